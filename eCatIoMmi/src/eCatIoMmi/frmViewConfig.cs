/*
 * Shows a modal settings form that decides which slave input/output items a view displays and how
 * it formats them, and hands the choices back through its public properties and fields. Either
 * constructor seeds those settings, from defaults or by copying an earlier instance, then builds a
 * check-box tree from stDfTB.stDefMix and a two-row preview grid. The Load handler rebuilds the
 * tree and, in picked-items mode, restores its checks from ItemsState. On OK, btnSave_Click turns
 * the selected mode into ItemsState, one byte per stDefMix slot with 1 meaning shown, and reads
 * the format radio buttons into inPoint, inWidth and inValue. Font and text colour are staged in
 * _ViewFont and _ViewForeColor, and cell colours in the two colour labels, until OK copies them
 * into the public values; the tree's uint Tags are the shared index between tree items and
 * ItemsState slots.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using eCatIoMmi.Properties;
using System.ComponentModel;
using System.Drawing;

namespace eCatIoMmi
{
    ///======================================================================
    ///  <summary>
    ///  Input/Output情報表示設定ウィンドウｸﾗｽ
    ///  
    ///      Input/Output情報表示設定ｳｨﾝﾄﾞｳ画面
    /// </summary>
    public class frmViewConfig : System.Windows.Forms.Form
    {

        #region    ---------- 宣言 ----------

        //---->| 表示対象      
        /// <summary>
        /// Input/Output情報表示対象(すべてのスレーブ/特定スレーブ/独自表示)
        /// </summary>
        public int ViewMode { get; set; }

        /// <summary>
        /// Input/Output情報対象のスレーブ番号
        /// </summary>
        public int TargetSlave { get; set; }

        /// <summary>
        /// Inputを表示するかどうかの設定
        /// </summary>
        public bool InputState { get; set; }

        /// <summary>
        /// Outputを表示するかどうかの設定
        /// </summary>
        public bool OutputState { get; set; }

        /// <summary>
        /// Input/Outputを独自表示にした場合の表示アイテム状態
        /// </summary>
        public byte[] ItemsState { get; set; }
        //<----|

        //---->| 表示文字列フォント                
        /// <summary>
        /// Input/Output情報データの文字列フォント
        /// </summary>
        public Font ViewFont { get; set; }
        //<----|

        //---->| Inputセル背景色                   
        /// <summary>
        /// Input/Output情報データのセル背景色(Input)
        /// </summary>
        public Color InputBackColor { get; set; }
        //<----|

        //---->| Outputセル背景色                   
        /// <summary>
        /// Input/Output情報データのセル背景色(Output)
        /// </summary>
        public Color OutputBackColor { get; set; }
        //<----|

        //---->| 表示文字列色                    
        /// <summary>
        /// Input/Output情報データの文字列色
        /// </summary>
        public Color ViewForeColor { get; set; }
        //<----|

        /// <summary>
        /// slave情報データ構造体
        /// </summary>
        public eCSlvDef stDfTB;


        /// <summary>
        /// Input/Output情報データの文字列フォント
        /// </summary>
        private Font _ViewFont;

        /// <summary>
        /// Input/Output情報データの文字列色
        /// </summary>
        private Color _ViewForeColor;

        /// <summary>
        /// ビット位置表示形式(10 or 16)
        /// </summary>
        public int inPoint;

        /// <summary>
        /// ビット幅表示形式(10 or 16)
        /// </summary>
        public int inWidth;

        /// <summary>
        /// 値表示形式(1 or 10 or 16 or 2)
        /// </summary> 
        public int inValue;
        #endregion

        #region    ---------- コンストラクタ,デストラクタ ------------

        /// <summary>
        /// デストラクター
        /// </summary>
        ~frmViewConfig()
        {
            // Finalizer: drops the settings references and disposes the colour picker currently
            // held in colDigBack.
            stDfTB = null;
            ViewFont = null;
            ItemsState = null;
            colDigBack.Dispose();
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="stDefTB">slave情報データ構造体</param>
        public frmViewConfig(ref eCSlvDef stDefTB)
        {
            //---->| フォーム初期化
            InitializeComponent();
            //<----|

            //---->| 各インスタンス生成
            ViewMode = (int)eEcVwMode.EC_VW_ALL;
            // The spinner's minimum is 1, so 1 is the smallest valid slave number.
            TargetSlave = 1;
            // Both directions start on, so both check box pairs start checked and the pair
            // handlers have nothing to correct.
            InputState = true;
            OutputState = true;

            // Keeps the caller's reference. The tree builder, the save methods and the Load
            // handler all read stDefMix, unDefMixMax and stIFInfo through stDfTB, so it must be
            // set before fnLoad_forTreeView runs below.
            stDfTB = stDefTB;

            // Replaces the ColorDialog created in InitializeComponent.
            colDigBack = new ColorDialog();

            // Two separate Font objects: _ViewFont is what the font dialog changes and the preview
            // shows after a pick, while ViewFont is the value handed out, overwritten from
            // _ViewFont only on OK.
            _ViewFont = new Font("ＭＳ ゴシック", 9F);
            ViewFont = new Font("ＭＳ ゴシック", 9F);

            // The text colour follows the same split: _ViewForeColor is staged by the font dialog,
            // ViewForeColor is committed in btnSave_Click.
            ViewForeColor = Color.Black;
            _ViewForeColor = Color.Black;

            // Cancel is the result unless OK succeeds in btnSave_Click.
            DialogResult = DialogResult.Cancel;
            //<----|

            //---->| 各項目設定
            fnLoad_forTreeView();

            // TargetSlave is -1 after the "all" or "picked items" modes. Assigning that to the
            // spinner (minimum 1) would throw, so only positive values are applied.
            if (0 < TargetSlave)
            {
                // Runs after the tree is built. NumericUpDown rejects values outside its designer
                // range of 1 to 65535.
                numSlaveNumber.Value = TargetSlave;
            }

            // Setting a radio button's Checked raises its CheckedChanged handler, which enables
            // only the controls that belong to that mode.
            switch (ViewMode)
            {
                case (int)eEcVwMode.EC_VW_ALL:
                    rdoViewSelect1.Checked = true;
                    break;
                case (int)eEcVwMode.EC_VW_ONLYSLAVE:
                    rdoViewSelect2.Checked = true;
                    break;
                case (int)eEcVwMode.EC_VW_ITEMLIST:
                    rdoViewSelect3.Checked = true;
                    break;
                // Unknown modes fall back to "all slaves" and normalise ViewMode to match.
                default:
                    rdoViewSelect1.Checked = true;
                    ViewMode = (int)eEcVwMode.EC_VW_ALL;
                    break;
            }

            // The "all" and "one slave" check box pairs start from the same two flags.
            chkInputAll.Checked = InputState;
            // Assigning Checked raises the pair handlers. With both flags true, no handler has to
            // re-check the partner box.
            chkInputTarget.Checked = InputState;

            chkOutputAll.Checked = OutputState;
            chkOutputTarget.Checked = OutputState;

            // The defaults come from the label colours set in the designer (Honeydew and
            // LavenderBlush).
            InputBackColor = lblColorInput.BackColor;
            OutputBackColor = lblColorOutput.BackColor;

            // Decimal, decimal and EC_AUTO match the buttons the designer checks by default
            // (rdoPointDeci, rdoWidthDeci and rdoValueDefinition), so fields and buttons agree
            // before any save.
            inPoint = (int)eEcValDefDc.EC_DEC;
            inWidth = (int)eEcValDefDc.EC_DEC;
            inValue = (int)eEcValDefVl.EC_AUTO;

            // Must run after colDigBack is created, because it fills the picker's custom colours.
            // It must also follow the font and text colour setup, because it shows ViewFont and
            // ViewForeColor.
            fnLoad_forGridSample();
            //<----|
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="stDefTB">slave情報データ構造体</param>
        /// <param name="setViewConfig">現在の表示設定情報インスタンス(null時は初期化)</param>
        public frmViewConfig(ref eCSlvDef stDefTB, ref frmViewConfig setViewConfig)
        {
            //---->| フォーム初期化
            InitializeComponent();
            //<----|

            //---->| 各インスタンス生成
            if (setViewConfig == null)
            {
                // With no earlier instance, applies the same defaults as the one-argument
                // constructor, in the same order and for the same reasons.
                ViewMode = (int)eEcVwMode.EC_VW_ALL;
                TargetSlave = 1;
                InputState = true;
                OutputState = true;

                stDfTB = stDefTB;

                // Creates this form's own picker. Only the copy branch below shares one with an
                // earlier form.
                colDigBack = new ColorDialog();

                _ViewFont  = new Font("ＭＳ ゴシック", 9F);
                ViewFont = new Font("ＭＳ ゴシック", 9F);

                ViewForeColor = Color.Black;
                _ViewForeColor = Color.Black;

                DialogResult = DialogResult.Cancel;

                // Built now so the tree holds content before Load. frmChildConfig_Load clears and
                // rebuilds it.
                fnLoad_forTreeView();

                if (0 < TargetSlave)
                {
                    numSlaveNumber.Value = TargetSlave;
                }
                switch (ViewMode)
                {
                    case (int)eEcVwMode.EC_VW_ALL:
                        rdoViewSelect1.Checked = true;
                        break;
                    case (int)eEcVwMode.EC_VW_ONLYSLAVE:
                        rdoViewSelect2.Checked = true;
                        break;
                    case (int)eEcVwMode.EC_VW_ITEMLIST:
                        rdoViewSelect3.Checked = true;
                        break;
                    default:
                        rdoViewSelect1.Checked = true;
                        ViewMode = (int)eEcVwMode.EC_VW_ALL;
                        break;
                }

                chkInputAll.Checked = InputState;
                chkInputTarget.Checked = InputState;

                chkOutputAll.Checked = OutputState;
                chkOutputTarget.Checked = OutputState;

                InputBackColor = lblColorInput.BackColor;
                OutputBackColor = lblColorOutput.BackColor;

                inPoint = (int)eEcValDefDc.EC_DEC;
                inWidth = (int)eEcValDefDc.EC_DEC;
                inValue = (int)eEcValDefVl.EC_AUTO;
            }
            else
            {
                // Copies settings from an earlier dialog. The ColorDialog, fonts and stDfTB are
                // reference assignments, so both forms share those objects.
                ViewMode = setViewConfig.ViewMode;
                TargetSlave = setViewConfig.TargetSlave;
                InputState = setViewConfig.InputState;
                OutputState = setViewConfig.OutputState;
                // ItemsState refers to the earlier form's array. Every save method assigns a fresh
                // array before writing, so saving here leaves that array unchanged, and
                // fnSet_ViewMode2 only reads it.
                ItemsState = setViewConfig.ItemsState;

                stDfTB = setViewConfig.stDfTB;

                colDigBack = setViewConfig.colDigBack;
                // Both the committed and the staged font and colour are copied. If the earlier
                // form picked a font and then closed without OK, the two differ: the preview
                // starts on ViewFont, but the font dialog opens on the staged pick.
                ViewFont = setViewConfig.ViewFont;
                _ViewFont = setViewConfig._ViewFont;
                ViewForeColor = setViewConfig.ViewForeColor;
                _ViewForeColor = setViewConfig._ViewForeColor;

                // Inherits the earlier dialog's result rather than resetting it to Cancel.
                DialogResult = setViewConfig.DialogResult;

                //---->| 各項目設定
                fnLoad_forTreeView();

                // After a save in "all slaves" or "picked items" mode the copied TargetSlave is
                // -1, so the spinner keeps its designer value of 1.
                if (0 < TargetSlave)
                {
                    numSlaveNumber.Value = TargetSlave;
                }

                // Selecting EC_VW_ITEMLIST here only enables the tree. Its checks are restored
                // from ItemsState in the Load handler, after the tree is rebuilt.
                switch (ViewMode)
                {
                    case (int)eEcVwMode.EC_VW_ALL:
                        rdoViewSelect1.Checked = true;
                        break;
                    case (int)eEcVwMode.EC_VW_ONLYSLAVE:
                        rdoViewSelect2.Checked = true;
                        break;
                    case (int)eEcVwMode.EC_VW_ITEMLIST:
                        rdoViewSelect3.Checked = true;
                        break;
                    default:
                        rdoViewSelect1.Checked = true;
                        ViewMode = (int)eEcVwMode.EC_VW_ALL;
                        break;
                }

                // Both check box pairs get the same copied flags. After a save in picked-items
                // mode those flags are both true.
                chkInputAll.Checked = InputState;
                chkInputTarget.Checked = InputState;

                chkOutputAll.Checked = OutputState;
                chkOutputTarget.Checked = OutputState;

                // The colours go to lblColorInput/lblColorOutput as well, because btnSave_Click
                // reads them from the labels.
                InputBackColor = setViewConfig.InputBackColor;
                OutputBackColor = setViewConfig.OutputBackColor;
                lblColorInput.BackColor = InputBackColor;
                lblColorOutput.BackColor = OutputBackColor;
                // The number formats are copied as plain ints. fnValrdochk, called next, turns
                // them back into radio selections.
                inPoint = setViewConfig.inPoint;
                inWidth = setViewConfig.inWidth;
                inValue = setViewConfig.inValue;
                // Reflects the copied number formats in the radio buttons. Unknown values select
                // decimal, or "definition" for the value format.
                fnValrdochk();
                //<----|
            }

            // Both branches end here. In the copy branch the labels and ViewFont are already set,
            // so the preview shows the copied colours and font.
            fnLoad_forGridSample();
        }
        #endregion

        #region    ---------- メソッド ------------
        /// <summary>
        /// スレーブ要素のツリー展開
        /// </summary>
        private void fnLoad_forTreeView()
        {
            // Rebuilds the tree as "All slaves" > "Slave N" > "Input"/"Output" > item name. Each
            // item's Tag is a running uint index into stDfTB.stDefMix and ItemsState. That index
            // lets fnSave_ViewMode2 and fnSet_ViewMode2 map tree checks to array positions.
            uint uTagCnt                    = 0;
            uint unSlaveNo                  = 0;

            string strSlave                 = "";

            TreeNode tndSlave               = null;
            TreeNode tndType                = null;

            // Clears the designer's placeholder nodes and any earlier build, so calling this again
            // does not duplicate nodes.
            treeItemList.Nodes.Clear();

            // The single root node. Both tree walkers, fnSave_ViewMode2 and fnSet_ViewMode2,
            // expect items exactly four levels down: root, slave, group, item.
            TreeNode tndAllSlaves = treeItemList.Nodes.Add("All slaves", "All slaves");
            uTagCnt = 0;
            unSlaveNo = 0;

            try
            {
                TreeNode tndItem;

                // bTmpState holds the byIoState of the previous entry. byte.MaxValue means no
                // group node has been opened yet for the current slave.
                byte bTmpState = byte.MaxValue;

                // Walks stDefMix in array order. Every entry before the first empty name gets the
                // next uTagCnt, so each item's Tag equals its position in stDefMix, which is what
                // ItemsState indexing relies on.
                foreach (var headerItem in stDfTB.stDefMix)
                {
                    // An entry with an empty name ends the list. Entries after it never appear in
                    // the tree and get no Tag index.
                    if (headerItem.chName.Length == 0)
                    {
                        break;
                    }

                    // A new slave node is started on the first entry (unSlaveNo still 0) or when
                    // the slave number changes. Entries for one slave are grouped only if they are
                    // adjacent in stDefMix.
                    if (unSlaveNo == 0 || unSlaveNo != headerItem.woSlaveNo)
                    {
                        strSlave = "Slave " + headerItem.woSlaveNo;

                        // Nodes.Add(key, text) uses the slave label as both key and text.
                        tndSlave = tndAllSlaves.Nodes.Add(strSlave, strSlave);

                        // tndType keeps the slave node so that group nodes are added under it.
                        // tndSlave is then reused for the current Input or Output group node.
                        tndType = tndSlave;

                        // A woSlaveNo of 0 leaves unSlaveNo at 0, so every such entry takes this
                        // branch and gets its own "Slave 0" node.
                        unSlaveNo = headerItem.woSlaveNo;
                        // Reset to the sentinel so the first entry of each slave always opens a
                        // new Input/Output group node.
                        bTmpState = byte.MaxValue;

                        if (byte.MaxValue == bTmpState || bTmpState != headerItem.byIoState)
                        {
                            bTmpState = headerItem.byIoState;

                            // Any state other than the input value is listed under "Output".
                            if (headerItem.byIoState == (byte)eEcState.EC_STATE_INPUT)
                            {
                                // EC_STATE_INPUT is the only state tested. The save methods use
                                // the same input/other split, so tree grouping and ItemsState
                                // agree.
                                tndSlave = tndType.Nodes.Add("Input", "Input");
                            }
                            else
                            {
                                tndSlave = tndType.Nodes.Add("Output", "Output");
                            }
                        }

                        // Tag is stored as a boxed uint. Readers unbox it with (uint), which
                        // requires this exact type.
                        tndItem = tndSlave.Nodes.Add(headerItem.chName);
                        // Example: entries (slave 1, input), (slave 1, input), (slave 1, output),
                        // (slave 2, input) get Tags 0 to 3. The tree becomes Slave 1 > Input {0,
                        // 1}, Output {2} and Slave 2 > Input {3}.
                        tndItem.Tag = uTagCnt++;
                    }
                    else
                    {
                        // Always set by then, because the first entry takes the branch above and
                        // sets it.
                        if (tndSlave != null)
                        {
                            // Within one slave, a new "Input"/"Output" node is added each time the
                            // state differs from the previous entry. Alternating entries therefore
                            // create repeated group nodes.
                            if (byte.MaxValue == bTmpState || bTmpState != headerItem.byIoState)
                            {
                                bTmpState = headerItem.byIoState;

                                if (headerItem.byIoState == (byte)eEcState.EC_STATE_INPUT)
                                {
                                    tndSlave = tndType.Nodes.Add("Input", "Input");
                                }
                                else
                                {
                                    tndSlave = tndType.Nodes.Add("Output", "Output");
                                }

                            }

                            tndItem = tndSlave.Nodes.Add(headerItem.chName);
                            tndItem.Tag = uTagCnt++;
                        }
                    }
                }

                // Expands every level so item check boxes can be seen without clicking.
                treeItemList.ExpandAll();
                // Scrolls back to the root after ExpandAll. Any exception while building is
                // swallowed, which leaves a partial tree.
                treeItemList.Nodes[0].EnsureVisible();
            }
            catch
            {
            }
        }

        /// <summary>
        /// slave情報表示用のセル背景色を設定
        /// </summary>
        /// <param name="colInput">Inputセル背景色(Honeydew)</param>
        /// <param name="colOutput">Outputセル背景色(LavenderBlush)</param>
        private void fnSetSampleGridColor(Color colInput, Color colOutput)
        {
            // SelectionBackColor is set equal to BackColor so a selected preview cell keeps the
            // chosen colour. Row 0 is input and row 1 is output, so the grid needs at least two
            // rows.
            for (int count = 0; count < grdSample.ColumnCount; count++)
            {
                // The DataGridView indexer is [column, row], so this colours every column of row
                // 0.
                grdSample[count, 0].Style.BackColor = colInput;
                grdSample[count, 0].Style.SelectionBackColor = colInput;
            }

            //Output項から色付け開始
            for (int count = 0; count < grdSample.ColumnCount; count++)
            {
                grdSample[count, 1].Style.BackColor = colOutput;
                grdSample[count, 1].Style.SelectionBackColor = colOutput;
            }
        }

        /// <summary>
        /// 例プレビュー表示
        /// </summary>
        private void fnLoad_forGridSample()
        {
            // After these declarations, the picker's two custom colour slots are filled from the
            // labels as Win32 COLORREF ints: red in the low byte, then green, then blue. Example:
            // Honeydew (240, 255, 240) packs to 240 | 65280 | 15728640 = 15794160.
            uint uJ;
            uint uI;

            //スレーブ表示例用のセル背景色設定用
            colDigBack.CustomColors = new int[]
            {
                lblColorInput.BackColor.R | lblColorInput.BackColor.G << 8 |
                    lblColorInput.BackColor.B << 16,
                lblColorOutput.BackColor.R | lblColorOutput.BackColor.G << 8 |
                    lblColorOutput.BackColor.B << 16
            };

            //---->| 例プレビュー
            // Load builds the preview again, so the rows of an earlier build are removed first.
            grdSample.Rows.Clear();
            // Four values per row, matching Column1 to Column4. The strings are sample text only.
            grdSample.Rows.Add("Slave 1_Input_Sample", "0xF4", "16", "65535");
            // Fixed preview rows. Row 0 takes the input colour and row 1 the output colour in
            // fnSetSampleGridColor.
            grdSample.Rows.Add("Slave 2_Output_Sample", "0x10", "32", "0xFFFFFFFF");

            //ヘッダー名指定
            grdSample.Rows[0].HeaderCell.Value = "1";
            grdSample.Rows[1].HeaderCell.Value = "2";

            //セル幅自動調整
            grdSample.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            //背景色変更
            fnSetSampleGridColor(lblColorInput.BackColor, lblColorOutput.BackColor);

            //行の高さを設定
            grdSample.Rows[0].Height = (grdSample.Height / 2) - 1;
            // Splits the grid height between the two rows. Example: a 48-pixel grid gives each row
            // 48/2-1 = 23.
            grdSample.Rows[1].Height = (grdSample.Height / 2) - 1;


            for (uI = 0; uI < grdSample.Rows.Count; uI++)
            {
                for (uJ = 0; uJ < grdSample.ColumnCount; uJ++)
                {
                    // The selection foreground follows the chosen text colour so a selected cell
                    // keeps the preview's look.
                    grdSample[(int)uJ, (int)uI].Style.SelectionForeColor = ViewForeColor;
                }
            }

            // フォント名と設定されているポイント数を表示
            txtFontBox.Text = ViewFont.Name + ", " + ViewFont.SizeInPoints + "pt";

            // Shows the committed ViewFont and ViewForeColor. btnFontDlg_Click later replaces
            // these with the staged values.
            grdSample.RowsDefaultCellStyle.Font = ViewFont;
            grdSample.RowsDefaultCellStyle.ForeColor = ViewForeColor;
        }
        #endregion

        #region    ---------- イベント ------------

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void frmChildConfig_Load(object sender, EventArgs e)
        {
            // Clears whatever the constructor built and rebuilds from stDfTB, so the item Tags
            // match stDefMix positions again.
            fnLoad_forTreeView();

            // The tree is rebuilt here, which clears its checks. Picked items must be reapplied
            // after the rebuild, not before.
            if (ViewMode == (int)eEcVwMode.EC_VW_ITEMLIST)
            {
                // ItemsState must hold an array here. It is set only by a save method or by the
                // copy constructor.
                fnSet_ViewMode2();
            }
            // Rebuilt after the tree, so the preview reflects any colours the constructor put into
            // the labels.
            fnLoad_forGridSample();

            // Shows the stored window title only when it is non-empty. Otherwise the designer
            // default text stays.
            if (stDfTB.stIFInfo.chWindowTitle.Length != 0)
            {
                txtWndName.Text = stDfTB.stIFInfo.chWindowTitle;
            }
        }

        /// <summary>
        /// Input/Output情報全般の表示内容イベント
        /// </summary>
        private void fnSave_ViewMode0()
        {
            // Mode "all slaves": an item is marked 1 if its direction is enabled. TargetSlave -1
            // means no single slave is selected.
            this.ViewMode = (int)eEcVwMode.EC_VW_ALL;
            // Reads the "all slaves" pair, not the one-slave pair.
            this.InputState = this.chkInputAll.Checked;
            this.OutputState = this.chkOutputAll.Checked;
            this.TargetSlave = -1;

            if (this.InputState && this.OutputState)
            {
                // Both directions enabled marks every slot 1, including slots past the first empty
                // name.
                this.ItemsState = Enumerable.Repeat<byte>((byte)1, (int)stDfTB.unDefMixMax).ToArray<byte>();
            }
            else
            {
                // ItemsState always has unDefMixMax slots. stDefMix must hold at least that many
                // entries, because it is indexed by the same i.
                this.ItemsState = Enumerable.Repeat<byte>((byte)0, (int)stDfTB.unDefMixMax).ToArray<byte>();

                // ToList().Count equals ItemsState.Length, so i can reach every slot.
                for (Int32 i = 0; i < this.ItemsState.ToList().Count; i++)
                {
                    // Same stop rule as the tree: items after the first empty name never get a
                    // Tag, and they stay 0 here too.
                    if (stDfTB.stDefMix[i].chName.Length == 0)
                    {
                        // Stops at the first empty name. Later slots keep 0.
                        return;
                    }

                    // Example: Input on, Output off, entries (input, output, input, empty name)
                    // give ItemsState 1, 0, 1, 0, and every later slot stays 0.
                    if (this.InputState && stDfTB.stDefMix[i].byIoState == (byte)eEcState.EC_STATE_INPUT)
                    {
                        this.ItemsState[i] = 1;
                    }
                    else if (this.OutputState && stDfTB.stDefMix[i].byIoState != (byte)eEcState.EC_STATE_INPUT)
                    {
                        this.ItemsState[i] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Input/Output情報表示スレーブ指定
        /// </summary>
        private void fnSave_ViewMode1()
        {
            // Mode "one slave": only entries whose woSlaveNo equals the spinner value and whose
            // direction is enabled get 1.
            ViewMode = (int)eEcVwMode.EC_VW_ONLYSLAVE;
            InputState = chkInputTarget.Checked;
            OutputState = chkOutputTarget.Checked;
            // Converts the decimal spinner value to int. Its designer range keeps it between 1 and
            // 65535.
            TargetSlave = (int)numSlaveNumber.Value;

            // Every slot starts at 0, so entries of other slaves and entries past the first empty
            // name stay hidden.
            ItemsState = Enumerable.Repeat<byte>((byte)0, (int)stDfTB.unDefMixMax).ToArray<byte>();

            for (Int32 i = 0; i < ItemsState.ToList().Count; i++)
            {
                if (stDfTB.stDefMix[i].chName.Length == 0)
                {
                    return;
                }

                // Example: TargetSlave 2 with both directions on and entries (slave 1, input),
                // (slave 2, input), (slave 2, output) gives 0, 1, 1.
                if (TargetSlave == stDfTB.stDefMix[i].woSlaveNo)
                {
                    if (InputState && stDfTB.stDefMix[i].byIoState == (byte)eEcState.EC_STATE_INPUT)
                    {
                        ItemsState[i] = 1;
                    }
                    else if (OutputState && stDfTB.stDefMix[i].byIoState != (byte)eEcState.EC_STATE_INPUT)
                    {
                        ItemsState[i] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Input/Output情報表示項目指定
        /// </summary>
        private void fnSave_ViewMode2()
        {
            // Mode "picked items": both direction flags are forced true because the choice comes
            // from the tree checks alone.
            ViewMode = (int)eEcVwMode.EC_VW_ITEMLIST;
            InputState = true;
            OutputState = true;			//最終的にInputとOutputはどっちも表示
            TargetSlave = -1;

            // Slots start at 0, and only tagged tree items overwrite them.
            ItemsState = Enumerable.Repeat<byte>((byte)0, (int)stDfTB.unDefMixMax).ToArray<byte>();

            byte byState;

            // The four nested loops follow the depth that fnLoad_forTreeView builds. A node at any
            // other depth would not be read.
            foreach (TreeNode tndRoot in treeItemList.Nodes)
            {
                foreach (TreeNode tndSlave in tndRoot.Nodes)
                {
                    foreach (TreeNode tndType in tndSlave.Nodes)
                    {
                        foreach (TreeNode tndItem in tndType.Nodes)
                        {
                            // Only item nodes carry a Tag. Root, slave and group nodes have none.
                            if (tndItem.Tag != null)
                            {
                                // Only the item's own Checked state is used. Group and slave
                                // checks are not read.
                                if (tndItem.Checked)
                                {
                                    byState = 1;
                                }
                                else
                                {
                                    byState = 0;
                                }

                                // The Tag index chooses the slot. Slots with no tree node (after
                                // the first empty name) stay 0.
                                ItemsState[(uint)tndItem.Tag] = byState;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Input/Output情報表示項目設定状態のアイテム状態
        /// </summary>
        private void fnSet_ViewMode2()
        {
            // Restores tree checks from ItemsState. ItemsState must already be set with at least
            // as many slots as the highest Tag. Each assignment raises AfterCheck, which also
            // updates the group and root nodes.
            foreach (TreeNode tndRoot in treeItemList.Nodes)
            {
                foreach (TreeNode tndSlave in tndRoot.Nodes)
                {
                    foreach (TreeNode tndType in tndSlave.Nodes)
                    {
                        foreach (TreeNode tndItem in tndType.Nodes)
                        {
                            if (tndItem.Tag != null)
                            {
                                // Any byte other than 1 leaves the item unchecked.
                                if (ItemsState[(uint)tndItem.Tag] == 1)
                                {
                                    tndItem.Checked = true;
                                }
                                else
                                {
                                    tndItem.Checked = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 「保存」ボタンクリックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The font and colour from the font dialog are only staged in
            // _ViewFont/_ViewForeColor. They take effect here, so Cancel discards them.
            int iInputOutputCheck = 0;

            ViewForeColor = _ViewForeColor;
            ViewFont = _ViewFont;
            // Cell colours are committed from the labels, where the colour pickers left them.
            InputBackColor = lblColorInput.BackColor;
            OutputBackColor = lblColorOutput.BackColor;

            // The checked mode button chooses which method fills ItemsState, TargetSlave and the
            // direction flags.
            if (rdoViewSelect1.Checked)
            {
                fnSave_ViewMode0();
            }
            else if (rdoViewSelect2.Checked)
            {
                fnSave_ViewMode1();
            }
            else if (rdoViewSelect3.Checked)
            {
                fnSave_ViewMode2();
            }

            // Reads the number-format radio buttons into inPoint/inWidth/inValue. This runs before
            // the empty check below, so those values change even if the save is refused.
            fnrdoNowDisp();

            // Looks for at least one shown item. Example: if every slot is 0, the loop ends with
            // the counter equal to Length.
            for (iInputOutputCheck = 0; iInputOutputCheck < ItemsState.Length; iInputOutputCheck++)
            {
                if (ItemsState[iInputOutputCheck] == 1)
                {
                    break;
                }
            }

            // Example: a one-slave save for a slave number with no entries leaves every slot 0, so
            // the counter reaches Length and the message appears.
            if (iInputOutputCheck == ItemsState.Length)
            {
                // タイトル文字列
                string strTitle = Resources.E_MSG_TITLE;
                // メッセージ文字列
                string strMsg = Resources.E1001;

                // Nothing would be shown, so the message is shown and the dialog stays open.
                // DialogResult is not set to OK. The public settings above have already been
                // overwritten.
                MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // OK is assigned only on this path, after the empty check has passed.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 「キャンセル」ボタンクリックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so Esc reaches this handler. The staged
            // font, colour labels and tree checks are not copied into the public settings.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// すべてのスレーブ情報の表示ラジオボタンクリックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void rdoViewSelect1_CheckedChanged(object sender, EventArgs e)
        {
            // Enables only the controls that belong to the chosen mode. The controls of the other
            // modes keep their values but are disabled.
            this.lblSlaveNo.Enabled = false;
            this.numSlaveNumber.Enabled = false;
            this.treeItemList.Enabled = false;
            this.chkInputTarget.Enabled = false;
            this.chkOutputTarget.Enabled = false;
            this.chkInputAll.Enabled = true;
            this.chkOutputAll.Enabled = true;
        }

        /// <summary>
        /// 特定スレーブの情報のみ表示ラジオボタンクリックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void rdoViewSelect2_CheckedChanged(object sender, EventArgs e)
        {
            this.lblSlaveNo.Enabled = true;
            this.numSlaveNumber.Enabled = true;
            this.treeItemList.Enabled = false;
            this.chkInputTarget.Enabled = true;
            this.chkOutputTarget.Enabled = true;
            this.chkInputAll.Enabled = false;
            this.chkOutputAll.Enabled = false;
        }

        /// <summary>
        /// 特定情報のみ表示ラジオボタンクリックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void rdoViewSelect3_CheckedChanged(object sender, EventArgs e)
        {
            // In picked-items mode no check box pair is enabled, because fnSave_ViewMode2 forces
            // both directions on.
            this.lblSlaveNo.Enabled = false;
            this.numSlaveNumber.Enabled = false;
            this.treeItemList.Enabled = true;
            this.chkInputTarget.Enabled = false;
            this.chkOutputTarget.Enabled = false;
            this.chkInputAll.Enabled = false;
            this.chkOutputAll.Enabled = false;
        }

        /// <summary>
        /// ツリー項目チェックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void treeItemList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked on child and parent nodes below raises AfterCheck again. The handler
            // is detached for the whole cascade so it runs once per user click, and it is
            // reattached at the end.
            this.treeItemList.AfterCheck -= new TreeViewEventHandler(this.treeItemList_AfterCheck);

            try
            {
                // Downward pass: copies the clicked node's state to every descendant. It reaches
                // four levels below the clicked node, which covers root > slave > Input/Output >
                // item when the root is clicked.
                foreach (TreeNode tndRoot in e.Node.Nodes)
                {
                    // Example: checking the root sets every slave, group and item below it.
                    // Checking a group sets only its items, because the deeper loops find no
                    // children.
                    tndRoot.Checked = e.Node.Checked;

                    foreach (TreeNode tndSlave in tndRoot.Nodes)
                    {
                        tndSlave.Checked = e.Node.Checked;

                        foreach (TreeNode tndType in tndSlave.Nodes)
                        {
                            tndType.Checked = e.Node.Checked;

                            foreach (TreeNode tndItem in tndType.Nodes)
                            {
                                tndItem.Checked = e.Node.Checked;
                            }
                        }

                    }
                }

                // Upward pass: walks every ancestor up to the root.
                TreeNode tndParent = e.Node.Parent;

                bool blStateTemporary;

                // Example: checking the last unchecked item under Slave 1's Input group checks
                // that group. Slave 1 is then checked only if its Output group is checked too, and
                // the root only if every slave is.
                while (tndParent != null)
                {
                    blStateTemporary = true;

                    // Checking sets the parent only when every child of that parent is now
                    // checked. Example: with three items under "Input", the parent turns checked
                    // only after the third is ticked.
                    if (e.Node.Checked)
                    {
                        foreach (TreeNode tndStateTemporary in tndParent.Nodes)
                        {
                            if (tndStateTemporary.Checked != e.Node.Checked)
                            {
                                blStateTemporary = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // When unchecking, the clicked node is itself among its parent's children,
                        // so the first parent is always unchecked. Each ancestor above then sees
                        // an unchecked child and is unchecked too.
                        foreach (TreeNode tndStateTemporary in tndParent.Nodes)
                        {
                            if (tndStateTemporary.Checked == e.Node.Checked)
                            {
                                blStateTemporary = false;
                                break;
                            }
                        }
                    }

                    // The ancestor is set only when the test agrees with the new state. Otherwise
                    // it keeps its current check, and the walk still continues upward.
                    if (e.Node.Checked == blStateTemporary)
                    {
                        tndParent.Checked = e.Node.Checked;
                    }

                    tndParent = tndParent.Parent;
                }

            }
            catch (Exception ex)
            {
                // The handler is reattached on this path as well, because the catch does not
                // rethrow.
                Console.Write(ex.Message);
            }

            // Reattached after the cascade, so later user clicks are handled again.
            this.treeItemList.AfterCheck += new TreeViewEventHandler(this.treeItemList_AfterCheck);
        }

        /// <summary>
        /// すべてのInput情報表示チェックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void chkInputAll_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps at least one of the pair checked. Clearing the last one re-checks the other,
            // whose own handler then finds the pair non-empty.
            if (this.chkInputAll.Checked == false && this.chkOutputAll.Checked == false)
            {
                this.chkOutputAll.Checked = true;
            }
        }

        /// <summary>
        /// すべてのOutput情報表示チェックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void chkOutputAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkOutputAll.Checked == false && this.chkInputAll.Checked == false)
            {
                // Mirror of the input rule: clearing Output while Input is clear turns Input back
                // on.
                this.chkInputAll.Checked = true;
            }
        }

        /// <summary>
        /// 特定のInput情報表示チェックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void chkInputTarget_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the one-slave pair.
            if (this.chkInputTarget.Checked == false && this.chkOutputTarget.Checked == false)
            {
                this.chkOutputTarget.Checked = true;
            }
        }

        /// <summary>
        /// 特定のOutput情報表示チェックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void chkOutputTarget_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkOutputTarget.Checked == false && this.chkInputTarget.Checked == false)
            {
                this.chkInputTarget.Checked = true;
            }
        }

        /// <summary>
        /// Inputセル背景色クリックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void lblColorInput_Click(object sender, EventArgs e)
        {

            // Opens the picker at the current colour. The label and preview change only on OK.
            colDigBack.Color = lblColorInput.BackColor;
            if (colDigBack.ShowDialog() == DialogResult.OK)
            {
                lblColorInput.BackColor = colDigBack.Color;
                // Repaints both preview rows. The chosen colour reaches InputBackColor only when
                // btnSave_Click reads the label.
                fnSetSampleGridColor(lblColorInput.BackColor, lblColorOutput.BackColor);
            }
        }

        /// <summary>
        /// Outputセル背景色クリックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void lblColorOutput_Click(object sender, EventArgs e)
        {
            colDigBack.Color = lblColorOutput.BackColor;
            if (colDigBack.ShowDialog() == DialogResult.OK)
            {
                lblColorOutput.BackColor = colDigBack.Color;
                fnSetSampleGridColor(lblColorInput.BackColor, lblColorOutput.BackColor);
            }
        }

        /// <summary>
        /// 「フォント参照」ボタンクリックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void btnFontDlg_Click(object sender, EventArgs e)
        {
            // The picker opens on the staged font and colour, so repeated changes start from the
            // last choice, not the saved one.
            fonDigList.Font = _ViewFont;
            fonDigList.Color = _ViewForeColor;
            // FontMustExist rejects typed names of fonts that are not installed.
            // AllowVerticalFonts false hides vertical fonts from the list.
            fonDigList.FontMustExist = true;
            fonDigList.AllowVerticalFonts = false;
            // ShowColor must be on for the dialog to offer a colour, which becomes the staged text
            // colour below. ShowEffects adds the strikeout and underline options.
            fonDigList.ShowColor = true;
            fonDigList.ShowEffects = true;
            if (fonDigList.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The colour and font are staged only. ViewForeColor and ViewFont change in
            // btnSave_Click.
            _ViewForeColor = fonDigList.Color;
            _ViewFont = fonDigList.Font;

            // フォント名と設定されているポイント数を表示
            txtFontBox.Text = _ViewFont.Name + ", " + _ViewFont.SizeInPoints + "pt";

            // The preview shows the staged font and colour immediately, while ViewFont and
            // ViewForeColor stay unchanged until OK.
            grdSample.RowsDefaultCellStyle.Font = _ViewFont;
            grdSample.RowsDefaultCellStyle.ForeColor = _ViewForeColor;

            // Selected cells also get the staged colour, matching the loop in
            // fnLoad_forGridSample.
            for (int row = 0; row < grdSample.Rows.Count; row++)
            {
                for (int col = 0; col < grdSample.ColumnCount; col++)
                {
                    grdSample[col, row].Style.SelectionForeColor = _ViewForeColor;
                }
            }
        }

        /// <summary>
        /// すべて10進数選択のチェックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void rdoAllDeci_CheckedChanged(object sender, EventArgs e)
        {
            // Sets decimal for position, width and value together.
            this.rdoPointDeci.Checked = true;
            this.rdoValueDeci.Checked = true;
            this.rdoWidthDeci.Checked = true;
        }

        /// <summary>
        /// すべて16進数選択のチェックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void rdoAllHexa_CheckedChanged(object sender, EventArgs e)
        {
            // Sets hex for position, width and value together.
            this.rdoPointHexa.Checked = true;
            this.rdoValueHexa.Checked = true;
            this.rdoWidthHexa.Checked = true;
        }

        /// <summary>
        /// グループイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void rdobtn_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 表示形式状態取得
        /// </summary>
        private void fnrdoNowDisp()
        {
            // Any state other than decimal is stored as hex. The value group has a fourth choice:
            // "definition", mapped to EC_AUTO.
            if (this.rdoPointDeci.Checked)
            {
                inPoint = (int)eEcValDefDc.EC_DEC;
            }
            else
            {
                inPoint = (int)eEcValDefDc.EC_HEX;
            }

            if (this.rdoWidthDeci.Checked)
            {
                inWidth = (int)eEcValDefDc.EC_DEC;
            }
            else
            {
                inWidth = (int)eEcValDefDc.EC_HEX;
            }

            // Example: with rdoValueBinary checked, inValue becomes EC_BIN. With
            // rdoValueDefinition checked, the final else gives EC_AUTO.
            if (this.rdoValueDeci.Checked)
            { 
                inValue = (int)eEcValDefVl.EC_DEC; 
            }
            else if (this.rdoValueHexa.Checked)
            {
                inValue = (int)eEcValDefVl.EC_HEX;
            }
            else if (this.rdoValueBinary.Checked) 
            { 
                inValue = (int)eEcValDefVl.EC_BIN; 
            }
            else 
            { 
                inValue = (int)eEcValDefVl.EC_AUTO; 
            }
        }

        /// <summary>
        /// 引数の状態に合わせて表示形式設定を変更する
        /// </summary>
        void fnValrdochk() 
        {
            // Unknown stored formats fall back to decimal for position and width.
            switch (inPoint)
            {
                // Checking one button unchecks the others in the same GroupBox, because each
                // format set sits in its own group.
                case (int)eEcValDefDc.EC_DEC:
                    rdoPointDeci.Checked = true;
                    break;
                case (int)eEcValDefDc.EC_HEX:
                    rdoPointHexa.Checked = true;
                    break;
                default:
                    rdoPointDeci.Checked = true;
                    break;
            }

            switch (inWidth)
            {
                case (int)eEcValDefDc.EC_DEC:
                    rdoWidthDeci.Checked = true;
                    break;
                case (int)eEcValDefDc.EC_HEX:
                    rdoWidthHexa.Checked = true;
                    break;
                default:
                    rdoWidthDeci.Checked = true;
                    break;
            }

            // EC_AUTO has no case here. It reaches the default and selects rdoValueDefinition,
            // which fnrdoNowDisp maps back to EC_AUTO, so a save-and-copy round trip keeps the
            // value.
            switch (inValue)
            {
                case (int)eEcValDefVl.EC_BIN:
                    rdoValueBinary.Checked = true;
                    break;
                case (int)eEcValDefVl.EC_DEC:
                    rdoValueDeci.Checked = true;
                    break;
                case (int)eEcValDefVl.EC_HEX:
                    rdoValueHexa.Checked = true;
                    break;
                // Unknown value formats fall back to the "definition" option.
                default:
                    rdoValueDefinition.Checked = true;
                    break;
            }
        }
        #endregion

        
#region Windows Form Designer generated code
/// <summary>
/// Clean up any resources being used.
/// </summary>
	protected override void Dispose(bool disposing)
	{
		// components holds only what was constructed with it; in InitializeComponent that is
		// iglTreeItemList. Child controls are disposed through base.Dispose.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

/// <summary>
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("ノード1");
		System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("ノード2");
		System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("ノード3");
		System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("ノード0", 0, 1, new System.Windows.Forms.TreeNode[] {
																																			   treeNode33,
																																			   treeNode34,
																																			   treeNode35});
		System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("ノード5");
		System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("ノード6");
		System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("ノード4", 0, 1, new System.Windows.Forms.TreeNode[] {
																																			   treeNode37,
																																			   treeNode38});
		System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("ノード8");
		System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("ノード9");
		System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("ノード10");
		System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("ノード11");
		System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("ノード12");
		System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("ノード7", 0, 1, new System.Windows.Forms.TreeNode[] {
																																			   treeNode40,
																																			   treeNode41,
																																			   treeNode42,
																																			   treeNode43,
																																			   treeNode44});

        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();

		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewConfig));


		this.rdoViewSelect1 = new System.Windows.Forms.RadioButton();
		this.rdoViewSelect2 = new System.Windows.Forms.RadioButton();
		this.rdoViewSelect3 = new System.Windows.Forms.RadioButton();
		this.grbViewModeSelection = new System.Windows.Forms.GroupBox();
		this.chkOutputTarget = new System.Windows.Forms.CheckBox();
		this.chkInputTarget = new System.Windows.Forms.CheckBox();
		this.chkOutputAll = new System.Windows.Forms.CheckBox();
		this.chkInputAll = new System.Windows.Forms.CheckBox();
		this.treeItemList = new System.Windows.Forms.TreeView();
		this.label4 = new System.Windows.Forms.Label();
		this.lblSlaveNo = new System.Windows.Forms.Label();
		this.numSlaveNumber = new System.Windows.Forms.NumericUpDown();
		this.btnSave = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.iglTreeItemList = new System.Windows.Forms.ImageList(this.components);
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.txtWndName = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.btnFontDlg = new System.Windows.Forms.Button();
		this.txtFontBox = new System.Windows.Forms.TextBox();
		this.label6 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.grdSample = new System.Windows.Forms.DataGridView();
		this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.lblColorOutput = new System.Windows.Forms.Label();
		this.lblColorInput = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.colDigBack = new System.Windows.Forms.ColorDialog();
		this.fonDigList = new System.Windows.Forms.FontDialog();
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this.grpWidthDispFormat = new System.Windows.Forms.GroupBox();
		this.rdoWidthHexa = new System.Windows.Forms.RadioButton();
		this.rdoWidthDeci = new System.Windows.Forms.RadioButton();
		this.grpValueDispFormat = new System.Windows.Forms.GroupBox();
		this.rdoValueDefinition = new System.Windows.Forms.RadioButton();
		this.rdoValueBinary = new System.Windows.Forms.RadioButton();
		this.rdoValueHexa = new System.Windows.Forms.RadioButton();
		this.rdoValueDeci = new System.Windows.Forms.RadioButton();
		this.grpPointDispFormat = new System.Windows.Forms.GroupBox();
		this.rdoPointHexa = new System.Windows.Forms.RadioButton();
		this.rdoPointDeci = new System.Windows.Forms.RadioButton();
		this.grbViewModeSelection.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numSlaveNumber)).BeginInit();
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.grdSample)).BeginInit();
		this.groupBox3.SuspendLayout();
		this.grpWidthDispFormat.SuspendLayout();
		this.grpValueDispFormat.SuspendLayout();
		this.grpPointDispFormat.SuspendLayout();
		this.SuspendLayout();
		// 
		// rdoViewSelect1
		// 
		this.rdoViewSelect1.AutoSize = true;
		this.rdoViewSelect1.Location = new System.Drawing.Point(6, 17);
		this.rdoViewSelect1.Name = "rdoViewSelect1";
		this.rdoViewSelect1.Size = new System.Drawing.Size(157, 16);
		this.rdoViewSelect1.TabIndex = 3;
		this.rdoViewSelect1.TabStop = true;
		this.rdoViewSelect1.Text = "すべてのスレーブ情報の表示";
		this.rdoViewSelect1.UseVisualStyleBackColor = true;
		this.rdoViewSelect1.CheckedChanged += new System.EventHandler(this.rdoViewSelect1_CheckedChanged);
		// 
		// rdoViewSelect2
		// 
		this.rdoViewSelect2.AutoSize = true;
		this.rdoViewSelect2.Location = new System.Drawing.Point(6, 39);
		this.rdoViewSelect2.Name = "rdoViewSelect2";
		this.rdoViewSelect2.Size = new System.Drawing.Size(163, 16);
		this.rdoViewSelect2.TabIndex = 4;
		this.rdoViewSelect2.TabStop = true;
		this.rdoViewSelect2.Text = "特定スレーブの情報のみ表示";
		this.rdoViewSelect2.UseVisualStyleBackColor = true;
		this.rdoViewSelect2.CheckedChanged += new System.EventHandler(this.rdoViewSelect2_CheckedChanged);
		// 
		// rdoViewSelect3
		// 
		this.rdoViewSelect3.AutoSize = true;
		this.rdoViewSelect3.Location = new System.Drawing.Point(6, 61);
		this.rdoViewSelect3.Name = "rdoViewSelect3";
		this.rdoViewSelect3.Size = new System.Drawing.Size(116, 16);
		this.rdoViewSelect3.TabIndex = 5;
		this.rdoViewSelect3.TabStop = true;
		this.rdoViewSelect3.Text = "特定情報のみ表示";
		this.rdoViewSelect3.UseVisualStyleBackColor = true;
		this.rdoViewSelect3.CheckedChanged += new System.EventHandler(this.rdoViewSelect3_CheckedChanged);
		// 
		// grbViewModeSelection
		// 
		this.grbViewModeSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
		this.grbViewModeSelection.Controls.Add(this.chkOutputTarget);
		this.grbViewModeSelection.Controls.Add(this.chkInputTarget);
		this.grbViewModeSelection.Controls.Add(this.chkOutputAll);
		this.grbViewModeSelection.Controls.Add(this.chkInputAll);
		this.grbViewModeSelection.Controls.Add(this.treeItemList);
		this.grbViewModeSelection.Controls.Add(this.label4);
		this.grbViewModeSelection.Controls.Add(this.lblSlaveNo);
		this.grbViewModeSelection.Controls.Add(this.rdoViewSelect1);
		this.grbViewModeSelection.Controls.Add(this.rdoViewSelect2);
		this.grbViewModeSelection.Controls.Add(this.rdoViewSelect3);
		this.grbViewModeSelection.Controls.Add(this.numSlaveNumber);
		this.grbViewModeSelection.Location = new System.Drawing.Point(12, 272);
		this.grbViewModeSelection.Name = "grbViewModeSelection";
		this.grbViewModeSelection.Size = new System.Drawing.Size(570, 298);
		this.grbViewModeSelection.TabIndex = 6;
		this.grbViewModeSelection.TabStop = false;
		this.grbViewModeSelection.Text = "項目設定";
		// 
		// chkOutputTarget
		// 
		this.chkOutputTarget.AutoSize = true;
		this.chkOutputTarget.Location = new System.Drawing.Point(306, 39);
		this.chkOutputTarget.Name = "chkOutputTarget";
		this.chkOutputTarget.Size = new System.Drawing.Size(86, 16);
		this.chkOutputTarget.TabIndex = 14;
		this.chkOutputTarget.Text = "Output 情報";
		this.chkOutputTarget.UseVisualStyleBackColor = true;
		this.chkOutputTarget.CheckedChanged += new System.EventHandler(this.chkOutputTarget_CheckedChanged);
		// 
		// chkInputTarget
		// 
		this.chkInputTarget.AutoSize = true;
		this.chkInputTarget.Location = new System.Drawing.Point(211, 39);
		this.chkInputTarget.Name = "chkInputTarget";
		this.chkInputTarget.Size = new System.Drawing.Size(77, 16);
		this.chkInputTarget.TabIndex = 13;
		this.chkInputTarget.Text = "Input 情報";
		this.chkInputTarget.UseVisualStyleBackColor = true;
		this.chkInputTarget.CheckedChanged += new System.EventHandler(this.chkInputTarget_CheckedChanged);
		// 
		// chkOutputAll
		// 
		this.chkOutputAll.AutoSize = true;
		this.chkOutputAll.Location = new System.Drawing.Point(306, 17);
		this.chkOutputAll.Name = "chkOutputAll";
		this.chkOutputAll.Size = new System.Drawing.Size(86, 16);
		this.chkOutputAll.TabIndex = 12;
		this.chkOutputAll.Text = "Output 情報";
		this.chkOutputAll.UseVisualStyleBackColor = true;
		this.chkOutputAll.CheckedChanged += new System.EventHandler(this.chkOutputAll_CheckedChanged);
		// 
		// chkInputAll
		// 
		this.chkInputAll.AutoSize = true;
		this.chkInputAll.Location = new System.Drawing.Point(211, 17);
		this.chkInputAll.Name = "chkInputAll";
		this.chkInputAll.Size = new System.Drawing.Size(77, 16);
		this.chkInputAll.TabIndex = 11;
		this.chkInputAll.Text = "Input 情報";
		this.chkInputAll.UseVisualStyleBackColor = true;
		this.chkInputAll.CheckedChanged += new System.EventHandler(this.chkInputAll_CheckedChanged);
		// 
		// treeItemList
		// 
		this.treeItemList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.treeItemList.CheckBoxes = true;
		this.treeItemList.Indent = 19;
		this.treeItemList.ItemHeight = 16;
		this.treeItemList.Location = new System.Drawing.Point(24, 84);
		this.treeItemList.Name = "treeItemList";
		treeNode33.Name = "ノード1";
		treeNode33.Text = "ノード1";
		treeNode34.Name = "ノード2";
		treeNode34.Text = "ノード2";
		treeNode35.Name = "ノード3";
		treeNode35.Text = "ノード3";
		treeNode36.ImageIndex = 0;
		treeNode36.Name = "ノード0";
		treeNode36.SelectedImageIndex = 1;
		treeNode36.Text = "ノード0";
		treeNode37.Name = "ノード5";
		treeNode37.Text = "ノード5";
		treeNode38.Name = "ノード6";
		treeNode38.Text = "ノード6";
		treeNode39.ImageIndex = 0;
		treeNode39.Name = "ノード4";
		treeNode39.SelectedImageIndex = 1;
		treeNode39.Text = "ノード4";
		treeNode40.Name = "ノード8";
		treeNode40.Text = "ノード8";
		treeNode41.Name = "ノード9";
		treeNode41.Text = "ノード9";
		treeNode42.Name = "ノード10";
		treeNode42.Text = "ノード10";
		treeNode43.Name = "ノード11";
		treeNode43.Text = "ノード11";
		treeNode44.Name = "ノード12";
		treeNode44.Text = "ノード12";
		treeNode45.ImageIndex = 0;
		treeNode45.Name = "ノード7";
		treeNode45.SelectedImageIndex = 1;
		treeNode45.Text = "ノード7";
		this.treeItemList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				 treeNode36,
																				 treeNode39,
																				 treeNode45});
		this.treeItemList.Size = new System.Drawing.Size(540, 194);
		this.treeItemList.TabIndex = 10;
		this.treeItemList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeItemList_AfterCheck);
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(128, 63);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(78, 12);
		this.label4.TabIndex = 9;
		this.label4.Text = "(下記より選択)";
		// 
		// lblSlaveNo
		// 
		this.lblSlaveNo.AutoSize = true;
		this.lblSlaveNo.Location = new System.Drawing.Point(405, 40);
		this.lblSlaveNo.Name = "lblSlaveNo";
		this.lblSlaveNo.Size = new System.Drawing.Size(72, 12);
		this.lblSlaveNo.TabIndex = 8;
		this.lblSlaveNo.Text = "スレーブ番号 :";
		// 
		// numSlaveNumber
		// 
		this.numSlaveNumber.Location = new System.Drawing.Point(479, 37);
		this.numSlaveNumber.Maximum = new System.Decimal(new int[] {
																	   65535,
																	   0,
																	   0,
																	   0});
		this.numSlaveNumber.Minimum = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
		this.numSlaveNumber.Name = "numSlaveNumber";
		this.numSlaveNumber.Size = new System.Drawing.Size(73, 19);
		this.numSlaveNumber.TabIndex = 6;
		this.numSlaveNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.numSlaveNumber.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
		this.numSlaveNumber.Value = new System.Decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
		// 
		// btnSave
		// 
		this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnSave.Location = new System.Drawing.Point(429, 576);
		this.btnSave.Name = "btnSave";
		this.btnSave.Size = new System.Drawing.Size(75, 23);
		this.btnSave.TabIndex = 8;
		this.btnSave.Text = "OK";
		this.btnSave.UseVisualStyleBackColor = true;
		this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
		// 
		// btnCancel
		// 
		this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(510, 576);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 9;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// iglTreeItemList
		// 
		this.iglTreeItemList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglTreeItemList.ImageStream")));
		this.iglTreeItemList.TransparentColor = System.Drawing.Color.Magenta;
		this.iglTreeItemList.Images.SetKeyName(0, "VSFolder_closed.png");
		this.iglTreeItemList.Images.SetKeyName(1, "VSFolder_open.png");
		this.iglTreeItemList.Images.SetKeyName(2, "input.png");
		this.iglTreeItemList.Images.SetKeyName(3, "output.png");
		// 
		// groupBox1
		// 
		this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBox1.Controls.Add(this.txtWndName);
		this.groupBox1.Controls.Add(this.label1);
		this.groupBox1.Location = new System.Drawing.Point(12, 12);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(570, 47);
		this.groupBox1.TabIndex = 10;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "ウィンドウ名設定";
		// 
		// txtWndName
		// 
		this.txtWndName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.txtWndName.Location = new System.Drawing.Point(75, 18);
		this.txtWndName.Name = "txtWndName";
		this.txtWndName.Size = new System.Drawing.Size(489, 19);
		this.txtWndName.TabIndex = 1;
		this.txtWndName.Text = "Input/Output 情報";
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(6, 21);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(66, 12);
		this.label1.TabIndex = 0;
		this.label1.Text = "ウィンドウ名 :";
		// 
		// groupBox2
		// 
		this.groupBox2.Anchor = (((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBox2.Controls.Add(this.btnFontDlg);
		this.groupBox2.Controls.Add(this.txtFontBox);
		this.groupBox2.Controls.Add(this.label6);
		this.groupBox2.Controls.Add(this.label5);
		this.groupBox2.Controls.Add(this.grdSample);
		this.groupBox2.Controls.Add(this.lblColorOutput);
		this.groupBox2.Controls.Add(this.lblColorInput);
		this.groupBox2.Controls.Add(this.label3);
		this.groupBox2.Controls.Add(this.label2);
		this.groupBox2.Location = new System.Drawing.Point(15, 65);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(570, 104);
		this.groupBox2.TabIndex = 11;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "表示設定";
		// 
		// btnFontDlg
		// 
		this.btnFontDlg.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.btnFontDlg.Location = new System.Drawing.Point(289, 68);
		this.btnFontDlg.Name = "btnFontDlg";
		this.btnFontDlg.Size = new System.Drawing.Size(96, 20);
		this.btnFontDlg.TabIndex = 12;
		this.btnFontDlg.Text = "フォント参照";
		this.btnFontDlg.UseVisualStyleBackColor = true;
		this.btnFontDlg.Click += new System.EventHandler(this.btnFontDlg_Click);
		// 
		// txtFontBox
		// 
		this.txtFontBox.Location = new System.Drawing.Point(140, 69);
		this.txtFontBox.Name = "txtFontBox";
		this.txtFontBox.Size = new System.Drawing.Size(148, 19);
		this.txtFontBox.TabIndex = 7;
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(8, 72);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(102, 12);
		this.label6.TabIndex = 6;
		this.label6.Text = "項目のフォント設定 :";
		// 
		// label5
		// 
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(196, 18);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(47, 12);
		this.label5.TabIndex = 5;
		this.label5.Text = "表示例 :";
		// 
		// grdSample
		// 
		this.grdSample.AllowUserToDeleteRows = false;
		this.grdSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.grdSample.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.grdSample.ColumnHeadersVisible = false;
		this.grdSample.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																						  this.Column1,
																						  this.Column2,
																						  this.Column3,
																						  this.Column4});
		this.grdSample.Location = new System.Drawing.Point(247, 15);
		this.grdSample.MultiSelect = false;
		this.grdSample.Name = "grdSample";
		this.grdSample.ReadOnly = true;
		this.grdSample.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
		dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle1.Format = "N0";
		dataGridViewCellStyle1.NullValue = null;
		dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.grdSample.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
		this.grdSample.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		this.grdSample.RowTemplate.Height = 21;
		this.grdSample.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.grdSample.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		this.grdSample.Size = new System.Drawing.Size(317, 48);
		this.grdSample.StandardTab = true;
		this.grdSample.TabIndex = 4;
		this.grdSample.TabStop = false;
		// 
		// Column1
		// 
		this.Column1.HeaderText = "Column1";
		this.Column1.MaxInputLength = 32;
		this.Column1.Name = "Column1";
		this.Column1.ReadOnly = true;
		// 
		// Column2
		// 
		this.Column2.HeaderText = "Column2";
		this.Column2.MaxInputLength = 32;
		this.Column2.Name = "Column2";
		this.Column2.ReadOnly = true;
		// 
		// Column3
		// 
		this.Column3.HeaderText = "Column3";
		this.Column3.MaxInputLength = 32;
		this.Column3.Name = "Column3";
		this.Column3.ReadOnly = true;
		// 
		// Column4
		// 
		this.Column4.HeaderText = "Column4";
		this.Column4.Name = "Column4";
		this.Column4.ReadOnly = true;
		// 
		// lblColorOutput
		// 
		this.lblColorOutput.BackColor = System.Drawing.Color.LavenderBlush;
		this.lblColorOutput.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblColorOutput.Location = new System.Drawing.Point(140, 44);
		this.lblColorOutput.Name = "lblColorOutput";
		this.lblColorOutput.Size = new System.Drawing.Size(37, 17);
		this.lblColorOutput.TabIndex = 3;
		this.lblColorOutput.Click += new System.EventHandler(this.lblColorOutput_Click);
		// 
		// lblColorInput
		// 
		this.lblColorInput.BackColor = System.Drawing.Color.Honeydew;
		this.lblColorInput.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblColorInput.Location = new System.Drawing.Point(140, 20);
		this.lblColorInput.Name = "lblColorInput";
		this.lblColorInput.Size = new System.Drawing.Size(37, 17);
		this.lblColorInput.TabIndex = 2;
		this.lblColorInput.Click += new System.EventHandler(this.lblColorInput_Click);
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(8, 46);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(129, 12);
		this.label3.TabIndex = 1;
		this.label3.Text = "Output 情報セル背景色 :";
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(8, 23);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(128, 12);
		this.label2.TabIndex = 0;
		this.label2.Text = "Input 情報セル背景色　 :";
		// 
		// colDigBack
		// 
		this.colDigBack.AnyColor = true;
		this.colDigBack.FullOpen = true;
		// 
		// groupBox3
		// 
		this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBox3.Controls.Add(this.grpWidthDispFormat);
		this.groupBox3.Controls.Add(this.grpValueDispFormat);
		this.groupBox3.Controls.Add(this.grpPointDispFormat);
		this.groupBox3.Location = new System.Drawing.Point(15, 175);
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.Size = new System.Drawing.Size(570, 91);
		this.groupBox3.TabIndex = 12;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = "表示形式設定";
		// 
		// grpWidthDispFormat
		// 
		this.grpWidthDispFormat.AutoSize = true;
		this.grpWidthDispFormat.Controls.Add(this.rdoWidthHexa);
		this.grpWidthDispFormat.Controls.Add(this.rdoWidthDeci);
		this.grpWidthDispFormat.Location = new System.Drawing.Point(152, 18);
		this.grpWidthDispFormat.Name = "grpWidthDispFormat";
		this.grpWidthDispFormat.Size = new System.Drawing.Size(142, 61);
		this.grpWidthDispFormat.TabIndex = 16;
		this.grpWidthDispFormat.TabStop = false;
		this.grpWidthDispFormat.Text = "ビット幅";
		// 
		// rdoWidthHexa
		// 
		this.rdoWidthHexa.AutoSize = true;
		this.rdoWidthHexa.Location = new System.Drawing.Point(71, 27);
		this.rdoWidthHexa.Name = "rdoWidthHexa";
		this.rdoWidthHexa.Size = new System.Drawing.Size(59, 16);
		this.rdoWidthHexa.TabIndex = 1;
		this.rdoWidthHexa.Text = "16進数";
		this.rdoWidthHexa.UseVisualStyleBackColor = true;
		// 
		// rdoWidthDeci
		// 
		this.rdoWidthDeci.AutoSize = true;
		this.rdoWidthDeci.Checked = true;
		this.rdoWidthDeci.Location = new System.Drawing.Point(6, 27);
		this.rdoWidthDeci.Name = "rdoWidthDeci";
		this.rdoWidthDeci.Size = new System.Drawing.Size(59, 16);
		this.rdoWidthDeci.TabIndex = 0;
		this.rdoWidthDeci.TabStop = true;
		this.rdoWidthDeci.Text = "10進数";
		this.rdoWidthDeci.UseVisualStyleBackColor = true;
		// 
		// grpValueDispFormat
		// 
		this.grpValueDispFormat.AutoSize = true;
		this.grpValueDispFormat.Controls.Add(this.rdoValueDefinition);
		this.grpValueDispFormat.Controls.Add(this.rdoValueBinary);
		this.grpValueDispFormat.Controls.Add(this.rdoValueHexa);
		this.grpValueDispFormat.Controls.Add(this.rdoValueDeci);
		this.grpValueDispFormat.Location = new System.Drawing.Point(300, 18);
		this.grpValueDispFormat.Name = "grpValueDispFormat";
		this.grpValueDispFormat.Size = new System.Drawing.Size(264, 61);
		this.grpValueDispFormat.TabIndex = 15;
		this.grpValueDispFormat.TabStop = false;
		this.grpValueDispFormat.Text = "値";
		// 
		// rdoValueDefinition
		// 
		this.rdoValueDefinition.AutoSize = true;
		this.rdoValueDefinition.Checked = true;
		this.rdoValueDefinition.Location = new System.Drawing.Point(187, 27);
		this.rdoValueDefinition.Name = "rdoValueDefinition";
		this.rdoValueDefinition.Size = new System.Drawing.Size(71, 16);
		this.rdoValueDefinition.TabIndex = 3;
		this.rdoValueDefinition.TabStop = true;
		this.rdoValueDefinition.Text = "定義指定";
		this.rdoValueDefinition.UseVisualStyleBackColor = true;
		// 
		// rdoValueBinary
		// 
		this.rdoValueBinary.AutoSize = true;
		this.rdoValueBinary.Location = new System.Drawing.Point(130, 27);
		this.rdoValueBinary.Name = "rdoValueBinary";
		this.rdoValueBinary.Size = new System.Drawing.Size(53, 16);
		this.rdoValueBinary.TabIndex = 2;
		this.rdoValueBinary.Text = "2進数";
		this.rdoValueBinary.UseVisualStyleBackColor = true;
		// 
		// rdoValueHexa
		// 
		this.rdoValueHexa.AutoSize = true;
		this.rdoValueHexa.Location = new System.Drawing.Point(67, 27);
		this.rdoValueHexa.Name = "rdoValueHexa";
		this.rdoValueHexa.Size = new System.Drawing.Size(59, 16);
		this.rdoValueHexa.TabIndex = 1;
		this.rdoValueHexa.Text = "16進数";
		this.rdoValueHexa.UseVisualStyleBackColor = true;
		// 
		// rdoValueDeci
		// 
		this.rdoValueDeci.AutoSize = true;
		this.rdoValueDeci.Location = new System.Drawing.Point(6, 27);
		this.rdoValueDeci.Name = "rdoValueDeci";
		this.rdoValueDeci.Size = new System.Drawing.Size(59, 16);
		this.rdoValueDeci.TabIndex = 0;
		this.rdoValueDeci.Text = "10進数";
		this.rdoValueDeci.UseVisualStyleBackColor = true;
		// 
		// grpPointDispFormat
		// 
		this.grpPointDispFormat.AutoSize = true;
		this.grpPointDispFormat.Controls.Add(this.rdoPointHexa);
		this.grpPointDispFormat.Controls.Add(this.rdoPointDeci);
		this.grpPointDispFormat.Location = new System.Drawing.Point(10, 18);
		this.grpPointDispFormat.Name = "grpPointDispFormat";
		this.grpPointDispFormat.Size = new System.Drawing.Size(136, 61);
		this.grpPointDispFormat.TabIndex = 14;
		this.grpPointDispFormat.TabStop = false;
		this.grpPointDispFormat.Text = "ビット位置";
		// 
		// rdoPointHexa
		// 
		this.rdoPointHexa.AutoSize = true;
		this.rdoPointHexa.Location = new System.Drawing.Point(71, 27);
		this.rdoPointHexa.Name = "rdoPointHexa";
		this.rdoPointHexa.Size = new System.Drawing.Size(59, 16);
		this.rdoPointHexa.TabIndex = 1;
		this.rdoPointHexa.Text = "16進数";
		this.rdoPointHexa.UseVisualStyleBackColor = true;
		// 
		// rdoPointDeci
		// 
		this.rdoPointDeci.AutoSize = true;
		this.rdoPointDeci.Checked = true;
		this.rdoPointDeci.Location = new System.Drawing.Point(6, 27);
		this.rdoPointDeci.Name = "rdoPointDeci";
		this.rdoPointDeci.Size = new System.Drawing.Size(59, 16);
		this.rdoPointDeci.TabIndex = 0;
		this.rdoPointDeci.TabStop = true;
		this.rdoPointDeci.Text = "10進数";
		this.rdoPointDeci.UseVisualStyleBackColor = true;
		// 
		// frmViewConfig
		// 
		this.AcceptButton = this.btnSave;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(596, 613);
		this.Controls.Add(this.groupBox3);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnSave);
		this.Controls.Add(this.grbViewModeSelection);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(612, 650);
		this.Name = "frmViewConfig";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "表示設定";
		this.Load += new System.EventHandler(this.frmChildConfig_Load);
		this.grbViewModeSelection.ResumeLayout(false);
		this.grbViewModeSelection.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.numSlaveNumber)).EndInit();
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.grdSample)).EndInit();
		this.groupBox3.ResumeLayout(false);
		this.groupBox3.PerformLayout();
		this.grpWidthDispFormat.ResumeLayout(false);
		this.grpWidthDispFormat.PerformLayout();
		this.grpValueDispFormat.ResumeLayout(false);
		this.grpValueDispFormat.PerformLayout();
		this.grpPointDispFormat.ResumeLayout(false);
		this.grpPointDispFormat.PerformLayout();
		this.ResumeLayout(false);

	}
		#endregion

        #region    ---------- 項目用定義変数 ------------
        //---->| Input/Output情報表示対象
        public System.Windows.Forms.RadioButton rdoViewSelect1;
        /// <summary>
        /// Together with rdoViewSelect1 above, these buttons correspond to EC_VW_ALL,
        /// EC_VW_ONLYSLAVE and EC_VW_ITEMLIST in the constructors and in btnSave_Click.
        /// </summary>
        public System.Windows.Forms.RadioButton rdoViewSelect2;
        public System.Windows.Forms.RadioButton rdoViewSelect3;

        //---->| 項目設定
        //----->| 特定スレーブの情報のみ表示
        public System.Windows.Forms.CheckBox chkOutputTarget;
        /// <summary>
        /// The one-slave pair. Below is the all-slaves pair. Each pair's handlers keep at least one
        /// box checked.
        /// </summary>
        public System.Windows.Forms.CheckBox chkInputTarget;

        //----->| すべてのスレーブ情報の表示
        public System.Windows.Forms.CheckBox chkOutputAll;
        public System.Windows.Forms.CheckBox chkInputAll;

        //----->| スレーブ番号
        public System.Windows.Forms.NumericUpDown numSlaveNumber;

        //----->| スレーブNO
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// lblSlaveNo is enabled together with numSlaveNumber, only in one-slave mode.
        /// </summary>
        private System.Windows.Forms.Label lblSlaveNo;

        //----->| 特定情報のみ表示
        private System.Windows.Forms.TreeView treeItemList;
        /// <summary>
        /// Image list with four keyed images, owned by the components container.
        /// </summary>
        private System.Windows.Forms.ImageList iglTreeItemList;

        //---->| ウィンドウタイトル
        public System.Windows.Forms.TextBox txtWndName;
        private System.Windows.Forms.Label label1;

        //---->| 表示設定
        //----->| セル背景色
        private System.Windows.Forms.ColorDialog colDigBack;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        #endregion

        #region    ---------- フォームデザイナで生成された変数 ---------
        //Required designer variable.
        private System.ComponentModel.IContainer components	= null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.Windows.Forms.GroupBox grbViewModeSelection;
        /// <summary>
        /// btnSave is the form's AcceptButton, so Enter runs btnSave_Click, including its empty
        /// check.
        /// </summary>
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

    　　#endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Read-only preview without scroll bars or column headers, rebuilt by fnLoad_forGridSample
        /// and recoloured by fnSetSampleGridColor.
        /// </summary>
        private System.Windows.Forms.DataGridView grdSample;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        /// <summary>
        /// The BackColor of these public labels is the working value of each cell colour until
        /// btnSave_Click copies it, and the copy constructor writes copied colours back into them.
        /// </summary>
        public System.Windows.Forms.Label lblColorOutput;
        public System.Windows.Forms.Label lblColorInput;
        /// <summary>
        /// Font picker, opened on the staged font and colour each time.
        /// </summary>
        private System.Windows.Forms.FontDialog fonDigList;
        /// <summary>
        /// Its text is built from Font.Name and SizeInPoints in two places: from the committed font
        /// in fnLoad_forGridSample and from the staged font in btnFontDlg_Click.
        /// </summary>
        public System.Windows.Forms.TextBox txtFontBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnFontDlg;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoWidthHexa;
        private System.Windows.Forms.RadioButton rdoWidthDeci;
        /// <summary>
        /// Checked by default in the designer, and saved as EC_AUTO.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoValueDefinition;
        private System.Windows.Forms.RadioButton rdoValueBinary;
        private System.Windows.Forms.RadioButton rdoValueHexa;
        private System.Windows.Forms.RadioButton rdoValueDeci;
        private System.Windows.Forms.RadioButton rdoPointHexa;
        private System.Windows.Forms.RadioButton rdoPointDeci;
        /// <summary>
        /// Each format set has its own group box, so the three sets of radio buttons are checked
        /// independently.
        /// </summary>
        private System.Windows.Forms.GroupBox grpWidthDispFormat;
        private System.Windows.Forms.GroupBox grpValueDispFormat;
        private System.Windows.Forms.GroupBox grpPointDispFormat;
    }
}

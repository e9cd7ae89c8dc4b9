/*
 * Shows EtherCAT memory entries from a shared definition table in a grid and refreshes their
 * values on a timer. On load, and again after the settings dialog returns OK, fnSetReConfig picks
 * rows from stDefMix by the view mode and direction settings in fmVConf. It wraps each row as an
 * eCatBase in ecDATA, binds the list through a new BindingSource and starts timerViewCycle. On
 * each tick, while the shared monitoring check box is checked, fnOverwriteGridData fetches the
 * table again and copies each row's value through the stDefMix index the row stored. Row colours
 * and write buttons are set when binding completes, and the write and bulk output windows receive
 * the table, settings and row data by reference.
 */
using mnLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using solnoria;
using System.Threading;
using System.Diagnostics;

namespace eCatIoMmi
{
    /// <summary>
    /// ecDATA, listVwBase and the grid rows are kept in the same order and length: every rebuild
    /// creates both lists together, and later code pairs them by row position.
    /// </summary>
    public class frmView : Form
    {
        //EtherCATマスタから割り当てメモリ情報取得
        public eCSlvDef stDfTB;
        /// <summary>
        /// Read by every row builder and by each refresh: view mode, target slave, direction flags,
        /// number bases, font and colours. The constructor does not set it, so it must be assigned
        /// before Load, which returns early while it is null.
        /// </summary>
        public frmViewConfig fmVConf;
        public mdiBaseParent mdBaseParent;

        //EtherCATメモリ情報画面のリスト群
        public List<eCatBase> ecDATA;

        //EtherCAT割り当てメモリ情報画面データグリッドソース
        public BindingSource bindDataGridSrc;

        /// <summary>
        /// Starts at 0 in the constructor and goes up by one on each tick that passes the
        /// monitoring check.
        /// </summary>
        uint unIntervalValue;

        //メモリ情報表示 表示設定フォームアドレス
        public frmMdiConfig fmMdiConfig;

        /// <summary>
        /// Created once in the constructor and reset at the start of each refresh; the elapsed
        /// milliseconds are shown in toolbarRunningTime.
        /// </summary>
        public Stopwatch spwStopWatch;

        //メモリ情報表示フォームより呼び戻し用
        public CheckBox MonitoringBtn;

        //メモリ情報表示フォームのメモリ書き込み設定画面
        public frmMemWrite fmMemWrite;

        //メモリ情報表示フォームのメモリ書き込み 表示形式設定
        public frmDispFormat fmDispFormat;

        //メモリ情報表示フォームの一括出力設定画面
        public frmOutputConfig fmOutputConfig;

        //メモリ情報表示フォームのビット検知設定画面
        public frmBitDetection fmBitDetection;

        //フォーカス移動可否フラグ
        public int inClosedFlag;

        //ビューベース（表示ベース）(10,16進)格納リスト
        public List<int> listVwBase;

        //128バイトの10進数
        public int inOffset16; //1バイト
        /// <summary>
        /// Both fields hold hex digit counts written by fnSetLength: one for the largest offset and
        /// one for the largest length in ecDATA.
        /// </summary>
        public int inLength16; //1バイト

        //最小化時の前回状態
        private FormWindowState fwsLastState;

        //Exit the frmPiView Form
        ~frmView()
        {
            // Only clears field references; nothing is disposed here. The timer is released
            // through the components container in Dispose.
            stDfTB = null;
            fmVConf = null;
            mdBaseParent = null;

            //Release the DataGridView source
            bindDataGridSrc = null;

            //リストを空に
            ecDATA = null;

            //ストップウォッチオブジェクトのリソースを解放する
            spwStopWatch = null;

            //メモリ情報表示 表示形式設定フォームを解放
            fmDispFormat = null;

        }

        /// <summary>
        /// The references are kept, not copied, so changes to the shared definition table, display
        /// settings and monitoring check box show up in this form.
        /// </summary>
        public frmView(ref eCSlvDef stDefTB, ref frmMdiConfig fmConfig, ref CheckBox chkMonitoring)
        {
            // Builds the grid, its eight columns and the timer; the timer starts disabled until
            // fnSetReConfig enables it.
            InitializeComponent();
            stDfTB = stDefTB;
            fmMdiConfig = fmConfig;
            unIntervalValue = 0;
            // The same stopwatch is reused for every refresh, so only the last refresh time is
            // kept.
            spwStopWatch = new Stopwatch();

            //メモリ情報表示フォームより呼び戻し用
            MonitoringBtn = chkMonitoring;

            //メモリ情報表示フォームのメモリ書込み表示形式設定画面
            fmDispFormat = new frmDispFormat();

            //MDI親フォームのアドレス参照
            mdBaseParent = mdiBaseParent.GetInstance();
        }

        /// <summary>
        /// Adds one unbound row with the entry's slave, name, offset, length and a value of 0,
        /// numbers its header from 1 and colours it by direction. unIndex must equal the position
        /// of the new row, since the row is addressed through Rows[unIndex], and fmVConf must
        /// already be set for the colours.
        /// </summary>
        private void fnAddGridItem(uint unIndex, eCSlvDef.eCatHeader stDEF)
        {
            //EtherCATマスタ画面にデータグリッドの行を追加
            gridMain.Rows.Add(stDEF.woSlaveNo, stDEF.chName, stDEF.dwOffset, stDEF.woLength, 0);

            //データグリッドの先頭列にindexを表示
            gridMain.Rows[(int)unIndex].HeaderCell.Value = (unIndex + 1).ToString();

            // A zero byIoState marks an input; every other value is painted as an output.
            if (stDEF.byIoState == 0)
            {
                //入力時
                gridMain.Rows[(int)unIndex].DefaultCellStyle.BackColor = fmVConf.InputBackColor;
            }
            else
            {
                //出力時
                gridMain.Rows[(int)unIndex].DefaultCellStyle.BackColor = fmVConf.OutputBackColor;
            }
        }


        //画面を開いたら、マスタ情報を抽出して、メモリ情報をデータグリッドに初期セット
        private void fnInitAllItems()
        {
            int index;
            // In the mixed view index numbers the rows and equals the stDefMix position, because
            // no entry is skipped there; in the filtered views inIndex carries that position
            // instead.
            int inIndex;

            // All three builders stop at the first entry whose name is empty, so any entries after
            // that are never shown.
            eCSlvDef.eCatHeader[] stDEF = null;

            //ビューベース（表示ベース）(10,16進)格納リスト
            listVwBase = new List<int>();

            // Any exception here is discarded, leaving ecDATA with only the rows added before the
            // failure.
            try
            {
                //データグリッドソースに設定する配列を初期化する
                ecDATA = new List<eCatBase>();

                //EtherCATマスタ情報の構造体を取得(スレーブ毎は、fnGetSlaveDataを参照)
                stDEF = stDfTB.stDefMix;

                // InputState alone picks the input view, both states pick the mixed view, and when
                // InputState is off the view is output-only whatever OutputState says.
                if (fmVConf.InputState)
                {
                    // Example: entries input, output, input give three rows with ArrayNo 0, 1 and
                    // 2.
                    if (fmVConf.OutputState)
                    {
                        //入力/出力 画面
                        //イテレータを初期化
                        index = 0;

                        //for 入力/出力の数だけ
                        foreach (eCSlvDef.eCatHeader i in stDEF)
                        {
                            //終端であれば
                            if (i.chName.Length == 0)
                            {
                                //ループを抜ける
                                break;
                            }

                            //データグリッドソースに設定する配列
                            ecDATA.Add(new eCatBase(i.woSlaveNo, i.chName, (int)i.dwOffset, fmVConf.inPoint,
                                i.woLength, fmVConf.inWidth, (int)i.qwValue, fnFirstValBase(fmVConf.inValue, i.byVwBase), i.byIoState,
                                index++));

                            //ビューベース（表示ベース）格納リスト
                            listVwBase.Add(i.byVwBase);

                        }
                    }
                    else
                    {
                        //入力 画面
                        //イテレータを初期化
                        index = 0;
                        // Example: entries input, output, input give two rows with ArrayNo 0 and
                        // 2, and listVwBase gets the bases of entries 0 and 2.
                        inIndex = 0;

                        //for 入力の数だけ
                        foreach (eCSlvDef.eCatHeader i in stDEF)
                        {
                            //終端であれば
                            if (i.chName.Length == 0)
                            {
                                //ループを抜ける
                                break;
                            }

                            //入力項目のみ
                            if (i.byIoState == 0)
                            {
                                // The stored index is inIndex, the position in stDefMix, not the
                                // position in ecDATA, because the refresh reads values back
                                // through this number.
                                ecDATA.Add(new eCatBase(i.woSlaveNo, i.chName, (int)i.dwOffset, fmVConf.inPoint,
                                    i.woLength, fmVConf.inWidth, (int)i.qwValue, fnFirstValBase(fmVConf.inValue, i.byVwBase), i.byIoState,
                                    inIndex));

                                //ビューベース（表示ベース）格納リスト
                                listVwBase.Add(i.byVwBase);
                            }
                            // Counts every entry, including output entries that are skipped, so
                            // inIndex stays equal to the stDefMix position.
                            inIndex++;

                        }
                    }
                }
                else
                {
                    //出力のみの場合は、
                    //イテレータを初期化
                    index = 0;
                    // Only an IoState of exactly 1 is kept here, and only exactly 0 in the input
                    // view, so an entry with any other IoState appears only in the mixed view.
                    inIndex = 0;

                    //for 出力の数だけ
                    foreach (eCSlvDef.eCatHeader i in stDEF)
                    {
                        //終端であれば
                        if (i.chName.Length == 0)
                        {
                            //ループを抜ける
                            break;
                        }

                        //出力項目のみ
                        if (i.byIoState == 1)
                        {
                            ecDATA.Add(new eCatBase(i.woSlaveNo, i.chName, (int)i.dwOffset, fmVConf.inPoint,
                                i.woLength, fmVConf.inWidth, (int)i.qwValue, fnFirstValBase(fmVConf.inValue, i.byVwBase), i.byIoState,
                                inIndex));

                            //ビューベース（表示ベース）格納リスト
                            listVwBase.Add(i.byVwBase);
                        }
                        // Counts every entry, including input entries that are skipped, so inIndex
                        // stays equal to the stDefMix position.
                        inIndex++;
                    }
                }

            }
            catch
            {
            }
        }


        //特定スレーブの入力、出力、入力/出力ついて
        //画面を開いたら、マスタ情報を抽出して、メモリ情報をデータグリッドに初期セット
        private void fnInitTargetSlave()
        {
            // Counts every entry of stDefMix, so the index stored in a row is its table position
            // even after other slaves are filtered out.
            int index = 0;

            eCSlvDef.eCatHeader[] stDEF = null;

            //ビューベース（表示ベース）(10,16進)格納リスト
            listVwBase = new List<int>();

            // The filter below repeats the direction rule for one slave. With InputState on,
            // OutputState on keeps both directions and off keeps IoState 0; with InputState off
            // only IoState 1 is kept. Example: TargetSlave 2, input only, entries (slave 1 in,
            // slave 2 out, slave 2 in) give one row with ArrayNo 2.
            try
            {
                //データグリッドソースに設定する配列を初期化する
                //配列新生を行う
                ecDATA = new List<eCatBase>();

                //EtherCATマスタ情報の構造体を取得(スレーブ毎は、fnGetSlaveDataを参照)
                // The refresh reads values back from stDefMix by the stored index, so the rows
                // always come from stDefMix; input-only and output-only pick by IoState below.
                stDEF = stDfTB.stDefMix;

                //for 入力の数だけ
                foreach (eCSlvDef.eCatHeader i in stDEF)
                {
                    //終端であれば
                    if (i.chName.Length == 0)
                    {
                        //ループを抜ける
                        break;
                    }

                    //対象のスレーブアドレスであるか判別する
                    if (i.woSlaveNo == fmVConf.TargetSlave
                        && (fmVConf.InputState ? (fmVConf.OutputState || i.byIoState == 0) : i.byIoState == 1))
                    {
                        //データグリッドソースに設定する配列
                        ecDATA.Add(new eCatBase(i.woSlaveNo, i.chName, (int)i.dwOffset, fmVConf.inPoint,
                            i.woLength, fmVConf.inWidth, (int)i.qwValue, fnFirstValBase(fmVConf.inValue, i.byVwBase), i.byIoState,
                            index));

                        //ビューベース（表示ベース）格納リスト
                        listVwBase.Add(i.byVwBase);

                    }

                    // Counts every entry, including other slaves and skipped directions, so the
                    // stored index is the position in stDefMix.
                    index++;
                }
            }
            catch (Exception f)
            {
                // Only the message is written to the console; the window shows the rows added
                // before the failure and gives no other sign.
                Console.Write(f.Message);
            }
        }


        //EtherCATマスタ情報のスレーブ毎の情報を抽出する
        //画面を開いたら、マスタ情報を抽出して、メモリ情報をデータグリッドに初期セット
        private void fnInitSelectItems()
        {
            // index walks stDefMix and ItemsState together up to unDefMixMax, so both must hold
            // that many entries, or the exception handler ends the build early. The empty-name end
            // marker is checked only on checked entries, so an unchecked empty entry does not stop
            // the loop.
            uint index;

            //EtherCATマスタ情報の構造体を取得(スレーブ毎は、fnGetSlaveDataを参照)
            eCSlvDef.eCatHeader[] stDEF = stDfTB.stDefMix;

            //ビューベース（表示ベース）(10,16進)格納リスト
            listVwBase = new List<int>();

            //「詳細設定」にて、表示 ＝ チェックを付けられた項目だけ
            //先頭から最大数までループ
            try
            {
                //データグリッドソースに設定する配列を初期化する
                //配列新生を行う
                ecDATA = new List<eCatBase>();

                //for 入力/出力の数だけ
                for (index = 0; index < stDfTB.unDefMixMax; index++)
                {
                    //チェックが入っていたら
                    if (fmVConf.ItemsState[index] != 0)
                    {
                        //終端であれば
                        if (stDEF[index].chName.Length == 0)
                        {
                            //ループを抜ける
                            break;
                        }

                        //データグリッドソースに設定する配列
                        ecDATA.Add(new eCatBase(stDEF[index].woSlaveNo, stDEF[index].chName, (int)stDEF[index].dwOffset, fmVConf.inPoint,
                            stDEF[index].woLength, fmVConf.inWidth, (int)stDEF[index].qwValue, fnFirstValBase(fmVConf.inValue, stDEF[index].byVwBase), stDEF[index].byIoState,
                            (int)index));

                        //ビューベース（表示ベース）格納リスト
                        // listVwBase is filled in step with ecDATA, so entry i holds the display
                        // base of row i; fnLoopValBase depends on that pairing.
                        listVwBase.Add(stDEF[index].byVwBase);
                    }
                }
            }
            catch (Exception g)
            {
                // As in fnInitTargetSlave, the rows built before the exception stay in ecDATA.
                Console.Write(g.Message);
            }
        }


        //画面ロード時に、表示を初期化
        private void frmPiView_Load(object sender, EventArgs e)
        {
            // Without the definition table or the view settings, loading stops and the grid stays
            // empty.
            if (stDfTB == null) return;

            if (fmVConf == null) return;

            //値変更時の更新ための、データグリッドテキストの行初期化
            gridMain.Rows.Clear();

            //メモリ情報閲覧画面の再配置
            fnSetReConfig();

            //一括出力
            if (solnoria.clsCommon.clsSystem.uiWriteInp == 0 && solnoria.clsCommon.clsSystem.uiWriteOut == 0)
            {
                // The bulk output button is offered when writing inputs or writing outputs is
                // allowed; it is hidden only when both flags are 0.
                btnOutput.Visible = false;
            }
            else
            {
                btnOutput.Visible = true;
            }
        }


        //メモリ情報閲覧画面の再配置
        private void fnSetReConfig()
        {
            // Each call stops the timer, rebuilds ecDATA and listVwBase, binds them through a new
            // BindingSource and then restarts the timer. As a result, no refresh runs against
            // half-built lists.
            int inRowNo;

            //再配置中は周期更新を停止
            timerViewCycle.Enabled = false;

            //データグリッドの列は自動生成しない
            gridMain.AutoGenerateColumns = false;
            gridMain.TopLeftHeaderCell.Value = "No.";
            // Row header width follows the displayed headers and row height follows cell content,
            // so a larger ViewFont widens and heightens rows.
            gridMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            gridMain.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            //表示フォント、文字色を設定
            gridMain.ColumnHeadersDefaultCellStyle.Font = fmVConf.ViewFont;
            gridMain.RowHeadersDefaultCellStyle.Font = fmVConf.ViewFont;
            gridMain.DefaultCellStyle.Font = fmVConf.ViewFont;
            gridMain.DefaultCellStyle.ForeColor = fmVConf.ViewForeColor;

            //表示モードに応じて、表示する項目を抽出
            switch (fmVConf.ViewMode)
            {
                case (int)eEcVwMode.EC_VW_ALL:
                    //全項目
                    fnInitAllItems();
                    break;
                case (int)eEcVwMode.EC_VW_ONLYSLAVE:
                    //特定スレーブ
                    fnInitTargetSlave();
                    break;
                case (int)eEcVwMode.EC_VW_ITEMLIST:
                    //選択項目
                    fnInitSelectItems();
                    break;
                // Any view mode value not listed falls back to showing all items.
                default:
                    fnInitAllItems();
                    break;
            }

            //データグリッドソースを設定
            bindDataGridSrc = new BindingSource(ecDATA, string.Empty);
            // Column numbers must follow the order set in InitializeComponent: 0 bit detection, 1
            // slave, 2 name, 3 offset, 4 length, 5 value, 6 bulk output, 7 write.
            // The property names are set before the source, so the columns are bound from the
            // first display on.
            gridMain.Columns[1].DataPropertyName = "SlaveNo";
            gridMain.Columns[2].DataPropertyName = "Name";
            gridMain.Columns[3].DataPropertyName = "Offset";
            gridMain.Columns[4].DataPropertyName = "Length";
            gridMain.Columns[5].DataPropertyName = "Value";
            // Setting DataSource binds the rows and raises DataBindingComplete, where the row
            // colours and write buttons are set.
            gridMain.DataSource = bindDataGridSrc;

            //監視周期を設定
            if (timerViewCycle.Interval != (int)solnoria.clsCommon.clsSystem.uiMoniCycle)
            {
                // The interval is copied only when it differs. A cycle of 0 would throw here,
                // because a Windows Forms timer interval must be at least 1 ms.
                timerViewCycle.Interval = (int)solnoria.clsCommon.clsSystem.uiMoniCycle;
            }

            if (gridMain.ColumnHeadersDefaultCellStyle.Alignment != DataGridViewContentAlignment.MiddleCenter)
            {
                gridMain.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            //項目名は左寄せ
            gridMain.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // A single selection keeps CurrentCell on the row whose write button was clicked, and
            // the write dialog reads its row from there.
            gridMain.MultiSelect = false;

            //行ヘッダに行番号を表示
            inRowNo = 1;
            // frmView_Shown numbers the headers again, with a progress bar, once the window is
            // visible.
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                row.HeaderCell.Value = inRowNo.ToString();
                inRowNo++;
            }

            //メモリ書き込み列の表示可否
            if (solnoria.clsCommon.clsSystem.uiWriteOut == 0)
            {
                // The write column is shown only when output writing is allowed.
                gridMain.Columns[7].Visible = false;
            }
            else
            {
                // Column 7 is MemWrite; its buttons are enabled or disabled per row when binding
                // completes.
                gridMain.Columns[7].Visible = true;
            }

            // Assigns again only when the grid style no longer matches the settings after binding.
            if (gridMain.DefaultCellStyle.Font != fmVConf.ViewFont)
            {
                gridMain.DefaultCellStyle.Font = fmVConf.ViewFont;
            }

            if (gridMain.DefaultCellStyle.ForeColor != fmVConf.ViewForeColor)
            {
                gridMain.DefaultCellStyle.ForeColor = fmVConf.ViewForeColor;
            }

            //周期更新を再開
            timerViewCycle.Enabled = true;
        }


        /* 詳細設定画面を表示クリックイベント */
        /* クリックしたら */
        private void btnConfig_Click(object sender, EventArgs e)
        {
            //表示設定フォームを呼び出して
            //戻り値がOKの場合のみ、表示設定フォームにて
            //表示設定値の更新し
            //メモリ情報表示フォームの表示設定：再設定する
            if (DialogResult.OK != fmVConf.ShowDialog(this))
            {
                //ＯＫボタン以外は再設定を行わない
                return;
            }

            //メモリ情報閲覧画面の再配置
            fnSetReConfig();
        }


        //頭列チェックボックスクリック
        private void gridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgvw = (DataGridView)sender;
            // Any exception while handling a click, from a cast, an index or the write dialog, is
            // discarded and the window stays open.
            try
            {
                //クリックしたセルがチェックボックスのところか
                if (e.RowIndex == -1)
                {
                    //選択された列名が"colbitDetection"ならば
                    if (dgvw.Columns[e.ColumnIndex].Name == "colbitDetection")
                    {
                        // The column's Tag holds the toggle state: null means the next header
                        // click checks every row and stores 1, and a set Tag means the next click
                        // clears every row and resets it. Example: first click checks all rows,
                        // second click clears all.
                        if (colbitDetection.Tag == null)
                        {
                            for (int i = 0; i < gridMain.RowCount; i++)
                            {
                                gridMain.Rows[i].Cells[0].Value = true;
                            }
                            colbitDetection.Tag = 1;
                        }
                        else
                        {
                            for (int i = 0; i < gridMain.RowCount; i++)
                            {
                                gridMain.Rows[i].Cells[0].Value = false;
                            }
                            colbitDetection.Tag = null;
                        }
                        return;
                    }

                    //選択された列名が"colOutput"ならば
                    if (dgvw.Columns[e.ColumnIndex].Name == "colOutput")
                    {
                        // Same toggle as above for the bulk output column, index 6, with its state
                        // kept in colOutput.Tag.
                        if (colOutput.Tag == null)
                        {
                            for (int i = 0; i < gridMain.RowCount; i++)
                            {
                                gridMain.Rows[i].Cells[6].Value = true;

                            }
                            colOutput.Tag = 1;
                        }
                        else
                        {
                            for (int i = 0; i < gridMain.RowCount; i++)
                            {
                                gridMain.Rows[i].Cells[6].Value = false;

                            }
                            colOutput.Tag = null;
                        }
                        return;
                    }

                }

                //選択された列名が"MemWrite"ならば
                if (dgvw.Columns[e.ColumnIndex].Name == "MemWrite")
                {
                    // Only an enabled write button opens the dialog; clicks on any other column
                    // return here.
                    DataGridViewDisableButtonCell buttonCell = (DataGridViewDisableButtonCell)gridMain.Rows[e.RowIndex].Cells[dgvw.Columns[e.ColumnIndex].Name];

                    //認識できたが、無効かどうか
                    if (!buttonCell.Enabled)
                    {
                        // A disabled button belongs to an input row, so the click does nothing.
                        return;
                    }
                }
                else
                {
                    return;
                }

                //メモリ値を書き込むために、書込み画面の呼び出し
                //EtherCATメモリ情報表示フォームのデータグリッド書込みボタンクリック
                fmMemWrite = new frmMemWrite(ref stDfTB, ecDATA[dgvw.CurrentCell.RowIndex], ref fmMdiConfig, ref MonitoringBtn, dgvw.CurrentCell.RowIndex);
                // The dialog receives the clicked row's eCatBase and row position. Because ecDATA
                // is bound in order, ecDATA[row] is the object shown in that row.
                fmMemWrite.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog blocks until the dialog closes; the form is then disposed, and
                // fmMemWrite still refers to the disposed object.
                fmMemWrite.ShowDialog(this);
                fmMemWrite.Dispose();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Refreshing the datagridview
        /// </summary>
        private void fnOverwriteGridData()
        {
            // The master is looked up by the node, process and input names in clsECat before any
            // data is read.
            int inLookup;
            int i;
            // Receives the display base for each row, which is either the global setting or the
            // row's own base from listVwBase.
            int tmpValBase = 0;
            uint tmpLength = 0;
            eCSlvDef.eCatHeader[] stDEF = null;

            //ストップウォッチを使用して、経過時間を計測
            this.spwStopWatch.Reset();
            this.spwStopWatch.Start();

            //EtherCATマスタの検索に失敗したら更新しない
            inLookup = stDfTB.mnApi.fnLookup(solnoria.clsCommon.clsECat.stNodeName, solnoria.clsCommon.clsECat.stPrcsName, solnoria.clsCommon.clsECat.stInpName);
            // A negative lookup result skips this refresh but leaves the timer running, so the
            // next tick tries again.
            if (inLookup < 0)
            {
                return;
            }

            //EtherCATマスタ情報のスレーブ毎の情報を抽出する
            //EtherCATマスタから最新のメモリ値を取得する
            stDEF = stDfTB.stDefMix;
            // Reloads stDEF by ref so the loop below reads values from this fetch and not from the
            // previous cycle.
            stDfTB.fnGetDefData2(solnoria.clsCommon.clsECat.stNodeName, stDfTB.strSlvDefMixName, (uint)stDfTB.inSlvDefMixSize, ref stDEF, ref tmpLength);

            // Change events stay off while every row is updated, so the grid redraws once after
            // the loop instead of once per changed field.
            bindDataGridSrc.RaiseListChangedEvents = false;

            //取得したEtherCATマスタから持ってきた値で更新する
            bindDataGridSrc.SuspendBinding();

            //datagridviewの更新
            for (i = 0; i < ecDATA.Count; i++)
            {
                // Each field is assigned only when it differs, so rows whose values did not change
                // are left untouched.
                if (ecDATA[i].OffsetBase != fmVConf.inPoint)
                {
                    ecDATA[i].OffsetBase = fmVConf.inPoint;
                }

                if (ecDATA[i].LengthBase != fmVConf.inWidth)
                {
                    ecDATA[i].LengthBase = fmVConf.inWidth;
                }

                // Example: with inValue set to EC_AUTO, row 3 takes listVwBase[3]; otherwise every
                // row takes inValue.
                tmpValBase = fnLoopValBase(fmVConf.inValue, i);

                if (ecDATA[i].ValueBase != tmpValBase)
                {
                    ecDATA[i].ValueBase = tmpValBase;
                }

                // ArrayNo indexes the freshly fetched stDefMix table; every view stores the row's
                // position in stDefMix.
                if (ecDATA[i]._Value != (int)stDEF[ecDATA[i].ArrayNo].qwValue)
                {
                    // qwValue is cast to int, so wider values keep only their low 32 bits.
                    ecDATA[i]._Value = (int)stDEF[ecDATA[i].ArrayNo].qwValue;
                }
            }

            //読み込み中のスクロール位置を記憶させて
            i = gridMain.FirstDisplayedScrollingRowIndex;

            #region Cacheした値を書き込む

            // Binding resumes before change events are turned back on. No change event is raised
            // for the edits in the loop, so the Refresh below is what repaints the grid from the
            // bound objects.
            bindDataGridSrc.ResumeBinding();
            bindDataGridSrc.RaiseListChangedEvents = true;

            #endregion

            //データグリッドを再描画する
            gridMain.Refresh();

            //最終のスクロール位置に戻す
            try
            {
                // Setting this throws when the row count has changed or the index is -1 with no
                // rows; it is caught so one tick does not stop the refresh.
                gridMain.FirstDisplayedScrollingRowIndex = i;
            }
            catch { }

            //ストップウォッチを停止
            this.spwStopWatch.Stop();
            // The time covers the lookup, the fetch and the grid update; a refresh skipped by a
            // failed lookup leaves the previous text.
            this.toolbarRunningTime.Text = string.Format("データ更新処理時間 : {0}ms", this.spwStopWatch.ElapsedMilliseconds);
        }

        //監視周期タイマ
        private void timerViewCycle_Tick(object sender, EventArgs e)
        {
            //フォームの表示設定画面にて設定＝タイマ停止した場合は処理を行わない
            if (MonitoringBtn.Checked == false)
            {
                // The timer stays enabled while monitoring is off, so ticks keep arriving and
                // return here until the box is checked again.
                return;
            }

            //次回に問題がないように、イベント停止処理
            timerViewCycle.Enabled = false;
            // The interval is read again after each refresh, so a changed uiMoniCycle takes effect
            // from the next cycle.
            unIntervalValue++;

            //現在のEtherCATマスタからメモリ情報を取得して
            //新しいデータをビューに反映
            fnOverwriteGridData();

            //タイマーのインターバル値を格納して、
            timerViewCycle.Interval = (int)solnoria.clsCommon.clsSystem.uiMoniCycle;

            //イベント再開
            timerViewCycle.Enabled = true;
        }

        #region "DataError対応追加"

        /// <summary>
        /// Runs after every binding, including the one caused by each rebuild. Rows are paired by
        /// position, so gridMain.Rows[p] must be the row showing ecDATA[p].
        /// </summary>
        private void gridMain_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            int p;

            for (p = 0; p < ecDATA.Count; p++)
            {
                // The cast requires the MemWrite column to hold DataGridViewDisableButtonCell
                // cells. The cell is looked up by the column name "MemWrite".
                DataGridViewDisableButtonCell buttonCell = (DataGridViewDisableButtonCell)gridMain.Rows[p].Cells["MemWrite"];
                // Nonzero IoState marks an output row: it gets the output colour and an enabled
                // write button. Input rows get the input colour and a disabled button.
                if (ecDATA[p].IoState != 0)
                {
                    //出力時
                    if (gridMain.Rows[p].DefaultCellStyle.BackColor == fmVConf.OutputBackColor)
                    {
                        //書き込みボタンを有効化
                        buttonCell.Enabled = true;

                        //すでに設定が完了済みであれば、そこで抜ける
                        return;
                    }

                    // Each return below leaves the whole handler at the first row whose colour
                    // already matches its direction, after setting that row's button; later rows
                    // keep their current colour and button state.
                    gridMain.Rows[p].DefaultCellStyle.BackColor = fmVConf.OutputBackColor;

                    //書き込みボタンを有効化
                    buttonCell.Enabled = true;
                }
                else
                {
                    //入力時
                    if (gridMain.Rows[p].DefaultCellStyle.BackColor == fmVConf.InputBackColor)
                    {
                        //書き込みボタンを無効化
                        buttonCell.Enabled = false;

                        //すでに設定が完了済みであれば、そこで抜ける
                        return;
                    }

                    gridMain.Rows[p].DefaultCellStyle.BackColor = fmVConf.InputBackColor;

                    //書き込みボタンを無効化
                    buttonCell.Enabled = false;

                }
            }
        }

        #endregion

        /// <summary>
        /// 一括出力をクリックした際に実行されるイベントです
        /// </summary>
        /// <param name="sender">オブジェクトソース</param>
        /// <param name="e">イベント引数</param>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            // Shows the check box column used to pick rows for bulk output.
            gridMain.Columns[6].Visible = true;

            // Only one settings window is kept; a closed one is made again. An open one is brought
            // to the front by setting TopMost on and then off.
            if (fmOutputConfig == null || fmOutputConfig.IsDisposed)
            {
                // The settings window gets references to the row list, the grid, the settings and
                // the table, plus the two write flags as integers. It is shown without blocking,
                // so this form keeps refreshing while it is open.
                fmOutputConfig = new frmOutputConfig(ref ecDATA, ref gridMain, ref fmVConf, ref stDfTB, (int)solnoria.clsCommon.clsSystem.uiWriteInp, (int)solnoria.clsCommon.clsSystem.uiWriteOut);
                fmOutputConfig.StartPosition = FormStartPosition.CenterScreen;
                fmOutputConfig.Show();
                return;
            }

            fmOutputConfig.TopMost = true;
            fmOutputConfig.TopMost = false;
        }

        //内部テーブルの件数が多いと、非常に時間がかかるので
        //進捗バーを設置
        private void frmView_Shown(object sender, EventArgs e)
        {
            //進捗バーをロード
            prgbarSlv.Visible = true;
            lblNowLoad.Visible = true;
            prgbarSlv.Minimum = 0;
            // The progress maximum is the row count at the moment the window is shown.
            prgbarSlv.Maximum = gridMain.Rows.Count;
            prgbarSlv.Value = 0;
            //進捗バーを1件づつ進める
            prgbarSlv.Step = 1;
            //現在の読込件数/最大件数の表示を0/最大件数で初期化
            lblNowLoad.Text = "0/" + prgbarSlv.Maximum + " 件";
            // i starts at 1 and is increased before the check, so messages are processed after
            // rows 99, 199 and so on.
            int i = 1;
            foreach (DataGridViewRow LowItem in gridMain.Rows)
            {
                //読込最中の行idxを明示
                LowItem.HeaderCell.Value = i.ToString();
                i++;
                //進捗バーを1件進める
                prgbarSlv.PerformStep();
                //読込最中の現在の読込件数/最大件数の表示
                lblNowLoad.Text = prgbarSlv.Value + "/" + prgbarSlv.Maximum + " 件";
                // The label is repainted after each row, so the count moves even between the
                // DoEvents calls.
                lblNowLoad.Refresh();
                //フリーズ防止に100件ごとにイベントを処理
                if ((i % 100) == 0)
                {
                    // DoEvents handles all queued messages, so timer ticks and clicks can run
                    // while this loop is still numbering rows.
                    Application.DoEvents();
                }
            }

            //読込終了してから非表示
            prgbarSlv.Visible = false;
            // The bar and label are hidden once every row has been numbered.
            lblNowLoad.Visible = false;
        }

        /// <summary>
        /// inIndex is a row position in ecDATA, so listVwBase must have been filled in step with
        /// ecDATA by the same build.
        /// </summary>
        private int fnLoopValBase(int inValBase, int inIndex)
        {
            //スレーブ毎の表示形式を選択している場合
            if (inValBase == (int)eEcValDefVl.EC_AUTO)
            {
                // Value 1 means each row uses its own stored base, looked up by row position; any
                // other value applies to every row.
                return listVwBase[inIndex];
            }

            // Example: a global setting other than EC_AUTO, such as 10 or 16, is returned for
            // every row and the row's own base is ignored.
            return inValBase;
        }

        //最初の処理
        //最初から10進か16進で表示する時
        private int fnFirstValBase(int inValBase, int inSlvBase)
        {
            // Same rule as fnLoopValBase, but it takes the per-entry base directly, because
            // listVwBase is still being filled while rows are built.
            return (inValBase == (int)eEcValDefVl.EC_AUTO)
                ? inSlvBase : inValBase;
        }

        /// <summary>
        /// Counts the hex digits needed for the largest offset and the largest length. Example:
        /// maximum offset 300 is 100101100 in binary, 9 bits, which rounds up to 3 hex digits.
        /// </summary>
        private void fnSetLength()
        {
            long maxVal = 0;
            int han;

            long maxLen = 0;
            int len;

            // The two maxima are tracked separately, so they can come from different rows.
            for (int i = 0; i < ecDATA.Count; i++)
            {
                if (maxVal < ecDATA[i]._Offset)
                {
                    maxVal = ecDATA[i]._Offset;
                }

                if (maxLen < ecDATA[i]._Length)
                {
                    maxLen = ecDATA[i]._Length;
                }
            }

            // Example: the largest length 16 gives 10000, 5 bits, which is one full group of 4
            // plus one, so 2 hex digits.
            string tmVal = Convert.ToString(maxVal, 2);

            // Whole groups of 4 bits give an exact digit count; any leftover bits need one more
            // digit. A zero maximum becomes "0", 1 bit, so 1 digit.
            if (tmVal.Length % 4 == 0)
            {
                han = (tmVal.Length / 4);
            }
            else
            {
                han = (tmVal.Length / 4) + 1;
            }

            string tmpLen = Convert.ToString(maxLen, 2);

            if (tmpLen.Length % 4 == 0)
            {
                len = (tmpLen.Length / 4);
            }
            else
            {
                len = (tmpLen.Length / 4) + 1;
            }

            // Both counts are replaced on every call and are not used by the grid in this form.
            inOffset16 = han;
            inLength16 = len;
        }

        #region "最小化時に隠したい項目の検討"

        //最小化時の表示対策
        private void frmView_Resize(object sender, EventArgs e)
        {
            //0番目の列は最小化時に表示する為に邪魔になるので隠したい
            if (fwsLastState == FormWindowState.Minimized)
            {
                // fwsLastState still holds the state before this resize, so column 0 is hidden on
                // the first resize after the window was minimized, which is the restore. Example:
                // Normal to Minimized stores Minimized; the restore then sees Minimized and hides
                // the column.
                if (gridMain.Columns[0].Visible == true)
                {
                    gridMain.Columns[0].Visible = false;
                }
            }
            // Saved for the next Resize event; the first event compares against the default,
            // Normal.
            fwsLastState = this.WindowState;

        }
        #endregion

        private void gridMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }

        /// <summary>
        /// Set to 1 and never cleared, because a closed form is not shown again.
        /// </summary>
        private void frmView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set when the form closes so that other code can tell the form is gone.
            inClosedFlag = 1;
        }

        /// <summary>
        /// The timer was created in the components container, so disposing the container also
        /// disposes and stops it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order added here fixes the indexes 0 to 7 used elsewhere. The timer interval
        /// is not set here; it keeps the default until fnSetReConfig copies uiMoniCycle.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmView));
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.colbitDetection = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSlaveNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOffset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutput = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MemWrite = new DataGridViewDisableButtonColumn();
            this.btnConfig = new System.Windows.Forms.Button();
            this.timerViewCycle = new System.Windows.Forms.Timer(this.components);
            this.toolbarRunningTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnOutput = new System.Windows.Forms.Button();
            this.prgbarSlv = new System.Windows.Forms.ProgressBar();
            this.lblNowLoad = new System.Windows.Forms.Label();
            this.dataGridViewDisableButtonColumn1 = new DataGridViewDisableButtonColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridMain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colbitDetection,
            this.colSlaveNo,
            this.colItemName,
            this.colOffset,
            this.colLength,
            this.colValue,
            this.colOutput,
            this.MemWrite});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridMain.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridMain.Location = new System.Drawing.Point(12, 39);
            this.gridMain.MultiSelect = false;
            this.gridMain.Name = "gridMain";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMain.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridMain.RowTemplate.Height = 21;
            this.gridMain.Size = new System.Drawing.Size(1003, 415);
            this.gridMain.TabIndex = 1;
            this.gridMain.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridMain_DataBindingComplete);
            this.gridMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gridMain_ColumnWidthChanged);
            this.gridMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellContentClick);
            // 
            // colbitDetection
            // 
            this.colbitDetection.HeaderText = "ビット検知";
            this.colbitDetection.Name = "colbitDetection";
            this.colbitDetection.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colbitDetection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colbitDetection.Visible = false;
            // 
            // colSlaveNo
            // 
            this.colSlaveNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = "0";
            this.colSlaveNo.DefaultCellStyle = dataGridViewCellStyle3;
            this.colSlaveNo.HeaderText = "Slave";
            this.colSlaveNo.MaxInputLength = 10;
            this.colSlaveNo.Name = "colSlaveNo";
            // 
            // colItemName
            // 
            this.colItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colItemName.HeaderText = "項目";
            this.colItemName.MaxInputLength = 128;
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.Width = 300;
            // 
            // colOffset
            // 
            this.colOffset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colOffset.DefaultCellStyle = dataGridViewCellStyle4;
            this.colOffset.HeaderText = "Offset (bit)";
            this.colOffset.MaxInputLength = 10;
            this.colOffset.Name = "colOffset";
            this.colOffset.ReadOnly = true;
            // 
            // colLength
            // 
            this.colLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLength.DefaultCellStyle = dataGridViewCellStyle5;
            this.colLength.HeaderText = "Length (bit)";
            this.colLength.MaxInputLength = 10;
            this.colLength.Name = "colLength";
            this.colLength.ReadOnly = true;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colValue.DefaultCellStyle = dataGridViewCellStyle6;
            this.colValue.HeaderText = "値";
            this.colValue.MaxInputLength = 64;
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            // 
            // colOutput
            // 
            this.colOutput.HeaderText = "一括出力";
            this.colOutput.Name = "colOutput";
            this.colOutput.Visible = false;
            // 
            // MemWrite
            // 
            this.MemWrite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.MemWrite.HeaderText = "メモリ書き込み";
            this.MemWrite.Name = "MemWrite";
            this.MemWrite.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MemWrite.Text = "書き込み";
            this.MemWrite.ToolTipText = "メモリ書き込み";
            this.MemWrite.UseColumnTextForButtonValue = true;
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(12, 10);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(98, 23);
            this.btnConfig.TabIndex = 2;
            this.btnConfig.Text = "表示設定";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // timerViewCycle
            // 
            this.timerViewCycle.Tick += new System.EventHandler(this.timerViewCycle_Tick);
            // 
            // toolbarRunningTime
            // 
            this.toolbarRunningTime.Name = "toolbarRunningTime";
            this.toolbarRunningTime.Size = new System.Drawing.Size(0, 17);
            // 
            // btnOutput
            // 
            this.btnOutput.Location = new System.Drawing.Point(116, 10);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(98, 23);
            this.btnOutput.TabIndex = 17;
            this.btnOutput.Text = "一括出力";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // prgbarSlv
            // 
            this.prgbarSlv.Location = new System.Drawing.Point(220, 10);
            this.prgbarSlv.Name = "prgbarSlv";
            this.prgbarSlv.Size = new System.Drawing.Size(135, 23);
            this.prgbarSlv.TabIndex = 18;
            // 
            // lblNowLoad
            // 
            this.lblNowLoad.AutoSize = true;
            this.lblNowLoad.BackColor = System.Drawing.Color.Transparent;
            this.lblNowLoad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNowLoad.Location = new System.Drawing.Point(361, 19);
            this.lblNowLoad.Name = "lblNowLoad";
            this.lblNowLoad.Size = new System.Drawing.Size(73, 14);
            this.lblNowLoad.TabIndex = 19;
            this.lblNowLoad.Text = "件数/総件数";
            // 
            // dataGridViewDisableButtonColumn1
            // 
            this.dataGridViewDisableButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewDisableButtonColumn1.HeaderText = "メモリ書き込み";
            this.dataGridViewDisableButtonColumn1.Name = "dataGridViewDisableButtonColumn1";
            this.dataGridViewDisableButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDisableButtonColumn1.Text = "書き込み";
            this.dataGridViewDisableButtonColumn1.ToolTipText = "メモリ書き込み";
            this.dataGridViewDisableButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "メモリ書き込み";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.Text = "書き込み";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // frmView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 466);
            this.Controls.Add(this.lblNowLoad);
            this.Controls.Add(this.prgbarSlv);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.gridMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmView";
            this.Text = "EtherCATメモリ情報";
            this.Load += new System.EventHandler(this.frmPiView_Load);
            this.Shown += new System.EventHandler(this.frmView_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmView_FormClosed);
            this.Resize += new System.EventHandler(this.frmView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the timer, so Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.ToolStripStatusLabel toolbarRunningTime;
        private System.Windows.Forms.Timer timerViewCycle;
        private DataGridViewDisableButtonColumn dataGridViewDisableButtonColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.ProgressBar prgbarSlv;
        private System.Windows.Forms.Label lblNowLoad;
        /// <summary>
        /// Its Tag doubles as the select-all state toggled by header clicks.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colbitDetection;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSlaveNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOffset;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        /// <summary>
        /// Its Tag doubles as the select-all state toggled by header clicks; the bulk output button
        /// makes the column visible.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colOutput;
        /// <summary>
        /// Handlers find this column by the name "MemWrite" and cast its cells to
        /// DataGridViewDisableButtonCell, so its Name and type must stay as set here.
        /// </summary>
        private DataGridViewDisableButtonColumn MemWrite;
    }
}

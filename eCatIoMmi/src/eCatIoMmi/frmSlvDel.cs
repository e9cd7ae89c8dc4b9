/*
 * Lists the slave definition file paths held in a shared ArrayList and lets the user make one of
 * them the first entry or blank the history. Index 0 of the list is the current path; the grid
 * shows only the non-empty entries from index 1 onward. The constructor keeps the caller's
 * structure and list, and Load runs fuDispInit. fuDispInit builds the per-column arrays, then the
 * grid, then the rows. Selecting rewrites the list and passes it to
 * stDfTB.InfoTB.fnSetStrSlaveDefPath, while deleting blanks entries in place and redraws. Two
 * further helpers write the paths to INI keys or to fixed 512-byte slots in shared memory.
 */
#region Using

using System;
using System.Collections;
using System.Windows.Forms;
using solnoria;

#endregion

namespace eCatIoMmi
{
    public partial class frmSlvDel : Form
    {
        #region Define

        /// <summary>
        /// Column positions. The same index is used in every per-column array, for the grid's
        /// Columns, and as the column argument of the grid indexer.
        /// </summary>
        private const int GRD_NO = 0;
        private const int GRD_PASSTITLE = 1;
        private const int GRD_PASS = 2;
        /// <summary>
        /// Values stored in inRtn. It is reset to 0 on Load, so it stays 0 if the form is closed
        /// without selecting or deleting.
        /// </summary>
        private const int RTN_DELETE = 1;
        private const int RTN_SELECT = 2;

        #endregion

        // 共通情報構造体
        public eCSlvDef stDfTB;

        // スレーブ定義ファイル保管用リスト
        public ArrayList ArrSlaveList;

        //--------------------------------------------------------------------
        //List Window用 
        //--------------------------------------------------------------------
        // ヘッダタイトル
        private string[] stHeaderName;
        // データソース
        private string[] stColumnName;
        // 幅
        private int[] inColumnWidth;
        // 表示・非表示
        private bool[] boColumnVisible;
        // ヘッダー位置
        private DataGridViewContentAlignment[] inHead;
        // 編集許可
        private bool[] boColumnReadOnly;
        // セル位置
        private DataGridViewContentAlignment[] CelAlig;
        //  ソートのタイプ
        private DataGridViewColumnSortMode[] SortMode;

        // 共有メモリー制御クラス：
        public mnSharedMemory clsShaMem;
        // 返却値：
        public int inRtn;

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~frmSlvDel()
        {
            // Only drops this form's reference to the shared structure.
            stDfTB = null;
        }

        // アプリケーション名
        private string stApplicationName = "ELDENIA-ECAT Monitor";

        /// <summary>
        /// Length of the per-column arrays, one per column (GRD_NO, GRD_PASSTITLE, GRD_PASS).
        /// </summary>
        private int inColumnNum = 3;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSlvDel()
        {
            // Leaves ArrSlaveList unset, but Load reads it through fnDispSlaveList, so it must be
            // assigned before the form is shown.
            InitializeComponent();
        }

        /// <summary>
        /// データ受け渡し付きコンストラクタ
        /// <param name="stDefTB">共通情報テーブル構造体</param>
        /// <param name="SlaveList">SLAVE定義ファイルのパスリスト</param>
        /// </summary>
        public frmSlvDel(ref eCSlvDef stDefTB, ref ArrayList SlaveList)
        {
            // The designer controls must exist before anything touches gridSlave.
            InitializeComponent();

            // Both fields hold the caller's own objects, so btnSelect_Click and btnDel_Click edit
            // the caller's list directly.
            stDfTB = stDefTB;
            ArrSlaveList = SlaveList;
        }

        /// <summary>
        /// Form Load処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSlvDel_Load(object sender, EventArgs e)
        {
            // 返却値初期化：
            inRtn = 0;

            // 画面表示初期化
            fuDispInit();
        }

        #region 関数

        /// <summary>
        /// スレーブグリッドの各列の設定
        /// </summary>
        private void fnSlaveGridInfo()
        {
            //------------------------------------------
            // 各列データソース
            //------------------------------------------
            stColumnName = new string[inColumnNum];
            // DataPropertyName values. Rows are added by hand in fnDispSlaveList, so these only
            // name the columns.
            stColumnName[GRD_NO] = "NO";
            stColumnName[GRD_PASSTITLE] = "PASSTITLE";
            stColumnName[GRD_PASS] = "PASS";

            //-------------
            // ヘッダタイトル
            //-------------
            stHeaderName = new string[inColumnNum];

            stHeaderName[GRD_NO] = "No";
            stHeaderName[GRD_PASSTITLE] = "タイトル";
            stHeaderName[GRD_PASS] = "パス";

            //-------------
            // 幅
            //-------------
            inColumnWidth = new int[inColumnNum];

            // The two visible columns take 605 pixels, inside the 610-pixel grid.
            inColumnWidth[GRD_NO] = 30;
            inColumnWidth[GRD_PASSTITLE] = 80;
            inColumnWidth[GRD_PASS] = 575;

            //-------------
            // 表示・非表示
            //-------------
            boColumnVisible = new bool[inColumnNum];

            boColumnVisible[GRD_NO] = true;
            // The title column is filled but hidden; only the number and the path are shown.
            boColumnVisible[GRD_PASSTITLE] = false;
            boColumnVisible[GRD_PASS] = true;

            //-------------
            // ヘッダー位置
            //-------------
            inHead = new DataGridViewContentAlignment[inColumnNum];

            inHead[GRD_NO] = DataGridViewContentAlignment.MiddleCenter;
            inHead[GRD_PASSTITLE] = DataGridViewContentAlignment.MiddleCenter;
            inHead[GRD_PASS] = DataGridViewContentAlignment.MiddleCenter;

            //--------------
            // 編集許可
            //--------------
            boColumnReadOnly = new bool[inColumnNum];

            // Every column is read-only, so the values btnSelect_Click reads back are the ones
            // fnDispSlaveList wrote.
            boColumnReadOnly[GRD_NO] = true;
            boColumnReadOnly[GRD_PASSTITLE] = true;
            boColumnReadOnly[GRD_PASS] = true;

            //-------------
            // セル位置
            //-------------
            CelAlig = new DataGridViewContentAlignment[inColumnNum];
            CelAlig[GRD_NO] = DataGridViewContentAlignment.MiddleCenter;
            CelAlig[GRD_PASSTITLE] = DataGridViewContentAlignment.MiddleLeft;
            CelAlig[GRD_PASS] = DataGridViewContentAlignment.MiddleLeft;

            //--------------
            // ソートのタイプ 
            //--------------
            SortMode = new DataGridViewColumnSortMode[inColumnNum];

            // With no sorting, row order stays the list order, and btnSelect_Click rebuilds the
            // list from the rows in that order.
            SortMode[GRD_NO] = DataGridViewColumnSortMode.NotSortable;
            SortMode[GRD_PASSTITLE] = DataGridViewColumnSortMode.NotSortable;
            SortMode[GRD_PASS] = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// スレーブグリッドの初期化
        /// </summary>
        private void fnInitSlaveGrid()
        {
            // Clearing the columns also drops existing rows, so a redraw after a delete does not
            // duplicate columns or rows.
            gridSlave.Columns.Clear();
            gridSlave.AllowUserToAddRows = false;
            gridSlave.RowHeadersVisible = false;
            gridSlave.AllowUserToResizeRows = false;
            gridSlave.MultiSelect = false;
            // Overridden further down by FullRowSelect; the later assignment is the one in effect.
            gridSlave.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // 行ヘッダの列幅ユーザー変更可
            gridSlave.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            // 自動列幅調整不要
            gridSlave.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            // 自動行高さ調整有効
            gridSlave.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // カラムヘッダーの行高さユーザー変更不可
            gridSlave.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 行の削除不可
            gridSlave.AllowUserToDeleteRows = false;

            // 行の背景色交代設定
            gridSlave.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;

            // 行選択
            gridSlave.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            //------------------------------------------
            // Font
            //------------------------------------------
            gridSlave.ColumnHeadersDefaultCellStyle.Font
                = new System.Drawing.Font("メイリオ", 9, System.Drawing.FontStyle.Bold);

            // Header cells use bold and body cells use regular weight, both in the same 9-point
            // face.
            gridSlave.RowsDefaultCellStyle.Font
                = new System.Drawing.Font("メイリオ", 9, System.Drawing.FontStyle.Regular);

            //------------------------------------------
            // ヘッダ名
            //------------------------------------------
            int inLoop = 0;

            // Adds one column per header. Columns[i] therefore lines up with index i in every
            // array.
            foreach (string stHdName in stHeaderName)
            {
                // Column name and header text are both the header title.
                gridSlave.Columns.Add(stHdName, stHdName);

                // inLoop matches the index of the column just added, so each column is paired with
                // its entry in stColumnName.
                gridSlave.Columns[inLoop].DataPropertyName = stColumnName[inLoop];

                inLoop++;
            }

            //------------------------------------------
            // 列幅
            //------------------------------------------
            inLoop = 0;

            // The loop variable col is not used; each column is reached by inLoop instead, which
            // follows the same order.
            foreach (DataGridViewColumn col in gridSlave.Columns)
            {
                //=======================================
                // 幅
                gridSlave.Columns[inLoop].Width = inColumnWidth[inLoop];

                //=======================================
                // 表示・非表示
                gridSlave.Columns[inLoop].Visible = boColumnVisible[inLoop];

                //=======================================
                // ヘッダー位置 
                gridSlave.Columns[inLoop].HeaderCell.Style.Alignment = inHead[inLoop];

                //=======================================
                // 編集許可
                gridSlave.Columns[inLoop].ReadOnly = boColumnReadOnly[inLoop];

                //=======================================
                // ソートタイプ
                gridSlave.Columns[inLoop].SortMode = SortMode[inLoop];

                //=======================================
                // セル位置
                gridSlave.Columns[inLoop].DefaultCellStyle.Alignment
                    = CelAlig[inLoop];

                inLoop++;
            }
        }

        /// <summary>
        /// スレーブ一覧
        /// </summary>
        private void fnDispSlaveList()
        {
            // Row numbers count only the non-empty entries. For example, if only entries 2 and 5
            // hold paths, they are shown as No 1 and No 2.
            int inNo = 1;


            // Starts at 1 so the current path at index 0 is never listed.
            for (int inLoop = 1; inLoop < ArrSlaveList.Count; inLoop++)
            {
                if (ArrSlaveList[inLoop].ToString() != "")
                {
                    // The hidden title is the list index padded to two digits. For example, index
                    // 3 gives "HdPath03".
                    gridSlave.Rows.Add(inNo
                                     , "HdPath" + inLoop.ToString("00")
                                     , ArrSlaveList[inLoop].ToString());
                    inNo++;
                }
            }

            // Removes any default selection so that fuDispInit's choice of row 0 is the only one.
            gridSlave.ClearSelection();
        }

        #endregion 関数

        #region イベント

        /// <summary>
        /// 閉じるボタン Click 処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 選択ボタン Click 処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // inNum is the total number of entries the rebuilt list holds.
            string stBefore = "";
            int inNum = 16;

            // With no rows there is no path to choose.
            if (gridSlave.RowCount == 0)
            {
                return;
            }

            // 現在のSLAVE定義ファイルパスを保持
            stBefore = ArrSlaveList[0].ToString();

            // SlaveList初期化
            ArrSlaveList.Clear();

            // When a current path exists it stays at the front and one fewer history slot is
            // filled, so the list still has 16 entries.
            if (stBefore != "")
            {
                ArrSlaveList.Add(stBefore);
                inNum--;
            }

            // スレーブパス格納 
            for (int inLoop = 0; inLoop < inNum; inLoop++)
            {
                // Grid rows come first in display order; the remaining slots are padded with empty
                // strings up to 16.
                if (inLoop < gridSlave.RowCount)
                {
                    ArrSlaveList.Add((string)gridSlave[GRD_PASS, inLoop].Value);
                }
                else
                {
                    ArrSlaveList.Add("");
                }
            }

            // Uses the row of the current cell, which is the row the user clicked.
            string stFilePath = (string)gridSlave[GRD_PASS
                , gridSlave.CurrentCell.RowIndex].Value;

            // Remove takes out the first matching entry, then the path is put back at the front.
            // For example, with current "A" and rows "B" and "C", the list is A,B,C plus blanks;
            // choosing C gives C,A,B plus blanks.
            ArrSlaveList.Remove(stFilePath);

            ArrSlaveList.Insert(0, stFilePath);

            // メモリに書き込み
            stDfTB.InfoTB.fnSetStrSlaveDefPath(ArrSlaveList);

            // Set before closing so inRtn reads RTN_SELECT once the form has gone.
            inRtn = RTN_SELECT;

            this.Close();
        }

        /// <summary>
        /// 全ての履歴削除ボタン Click 処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Nothing to delete when no history rows are shown.
            if (gridSlave.RowCount == 0)
            {
                return;
            }

            // Nothing changes unless the user confirms with OK.
            DialogResult res = MessageBox.Show(Properties.Resources.NOTICE_0001
                              , stApplicationName
                              , MessageBoxButtons.OKCancel
                              , MessageBoxIcon.Asterisk);

            // ＯＫクリック
            if (res == DialogResult.OK)
            {
                // Blanks entries 1 to 15 and keeps index 0, so the current path survives. The list
                // must have at least 16 entries.
                for(int inLoop = 1; inLoop < 16; inLoop++)
                {
                    ArrSlaveList[inLoop] = "";
                }

                //-------------------------------------------
                // 画面表示初期化
                //-------------------------------------------
                fuDispInit();

                // Set only when the history was cleared; a cancel leaves inRtn as it was.
                inRtn = RTN_DELETE;
            }
        }

        /// <summary>
        /// 現在の履歴をIniに保存
        /// </summary>
        private void fnIniWrite_SlvPath(ArrayList listSlv)
        {

            //-----------------------------------
            // 履歴削除
            //-----------------------------------
            string stVal   = "HdPath";
            // stLocal, inLocal and inCom are only filled by reference in fnIniRead.
            string stLocal = "";
            int inCom      = 0;
            int inLocal    = 0;

            // 情報取得
            clsCommon clsComm = new clsCommon();

            // Blanks keys HdPath00 through HdPath14 in section SYSTEM. For example, inLoop 7 gives
            // key HdPath07.
            for (int inLoop = 0; inLoop < 15; inLoop++)
            {
                fnInitWrite("SYSTEM"
                          , stVal + inLoop.ToString("00")
                          , "");
            }

            // Runs after the blanking loop, so it reads the INI after those keys have been
            // emptied.
            clsComm.fnIniRead(ref stLocal
                            , ref inLocal
                            , ref inCom);

            // スタティックバッファーメモリに保存
            stDfTB.InfoTB.fnSetStrSlaveDefPath(listSlv);

        }

        /// <summary>
        /// INIファイルに単データ書き込み
        /// <param name="vaSect">INIセッション名</param>
        /// <param name="vaInitVal">書込み値</param>
        /// </summary>
        private void fnInitWrite(string vaSect, string vaKey, string vaInitVal)
        {
            // A new clsIniFileIo is created for every single key written.
            clsIniFileIo clsIni = new clsIniFileIo();

            // 情報書出し：
            clsIni.fnIniStw(vaSect, vaKey, vaInitVal);
        }

        /// <summary>
        /// マルチリスト書き込み
        /// </summary>
        /// <param name="listSlave">スレーブパス格納配列</param>
        /// <returns></returns>
        private bool fnMemWrite_Ini_Slv(ArrayList listSlave)
        {
            // Offset of the first path slot in the shared block. The 16 slots of 512 bytes each
            // cover 8192 bytes after it.
            UInt32 inSlvMemPath 
                = 2536u;
            int inSlvPathSzBt   
                = 512;
            uint inAddress;
            byte[] strbuf = new byte[512];

            // Writes exactly 16 slots, so listSlave needs at least 16 entries.
            for (int inLoop = 0; inLoop < 16; inLoop++)
            {
                // GetBytes returns a new array of exactly the encoded length. It is padded with
                // zeros to the whole 512-byte slot, so a longer old path leaves nothing behind.
                // The ANSI code page is the one the block is read back with.
                strbuf = System.Text.Encoding.Default.GetBytes(listSlave[inLoop].ToString());
                // An encoding longer than 512 bytes is cut to its first 512 bytes.
                Array.Resize(ref strbuf, inSlvPathSzBt);

                // Each path has a fixed 512-byte slot starting at 2536 (chHdPath01). For example,
                // index 3 is written at 2536 + 3*512 = 4072.
                inAddress = (uint)(inSlvMemPath + (inSlvPathSzBt * inLoop));

                // 共通情報の領域へ書き込み。
                clsShaMem.fnWriteMemoryBytes(strbuf, (int)inAddress);

                // Clears by character count, not byte count. With a multi-byte code page,
                // multi-byte characters make the byte array longer than this count.
                Array.Clear(strbuf, 0, listSlave[inLoop].ToString().Length);
            }

            // Returns true on every pass that completes the loop.
            return true;
        }

        /// <summary>
        /// 画面表示初期化
        /// </summary>
        private void fuDispInit()
        {
            // 内部値作成
            fnSlaveGridInfo();

            // DataGridView
            fnInitSlaveGrid();

            // スレーブ一覧表示
            fnDispSlaveList();

            // デフォルト行選択
            if (gridSlave.RowCount != 0)
            {
                // Runs after fnDispSlaveList cleared the selection, so the first row starts
                // highlighted whenever there is one.
                gridSlave.Rows[0].Selected = true;
            }
        }

        #endregion 
    }
}

/*
 * Companion window for writing several items at once from the main memory grid. The constructor
 * hooks two events on that grid, so ticking or unticking its batch-output checkbox column rebuilds
 * this window's list. Each listed row's Tag holds the item's index in ecDATA, and ecDATA must
 * match the main grid row for row. The output button validates every row before writing any, then
 * writes each row to the input or output object according to its direction. Closing the window
 * unhooks the events and hides the checkbox column again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace eCatIoMmi
{
    /// <summary>
    /// 一括出力設定画面 (グリッドの一括出力列でチェックした項目にまとめて書き込む)
    /// </summary>
    public class frmOutputConfig : Form
    {
        /// <summary>
        /// COL_OUTPUT indexes gridMain and COL_NEWVALUE indexes this form's gridOutput, where it is
        /// the only editable column.
        /// </summary>
        private const int COL_OUTPUT = 6;      // メモリ情報画面の一括出力列
        private const int COL_NEWVALUE = 5;    // 出力値列

        //メモリ情報画面のリスト群とデータグリッド
        public List<eCatBase> ecDATA;
        public DataGridView gridMain;
        public frmViewConfig fmVConf;
        public eCSlvDef stDfTB;
        /// <summary>
        /// Copied from the caller; zero means items of that direction are never listed.
        /// </summary>
        private int inWriteInp;
        private int inWriteOut;

        private DataGridView gridOutput;
        private Button btnOutput;
        private Button btnClose;

        public frmOutputConfig(ref List<eCatBase> ecData, ref DataGridView grid, ref frmViewConfig fmViewConfig, ref eCSlvDef stDefTB, int writeInp, int writeOut)
        {
            InitializeComponent();

            ecDATA = ecData;
            gridMain = grid;
            fmVConf = fmViewConfig;
            stDfTB = stDefTB;
            inWriteInp = writeInp;
            inWriteOut = writeOut;

            gridMain.CurrentCellDirtyStateChanged += gridMain_CurrentCellDirtyStateChanged;
            gridMain.CellValueChanged += gridMain_CellValueChanged;
            fnDispList();
        }

        /// <summary>
        /// 一括出力列でチェックされ、書込みが許可された項目を一覧にする (入力済みの出力値は残す)
        /// </summary>
        private void fnDispList()
        {
            // Typed values are kept by item index so that a rebuild preserves them: if item 7 had
            // "12", its new row gets "12" again. Values of items that are no longer checked are
            // dropped.
            Dictionary<int, object> dicValue = new Dictionary<int, object>();
            foreach (DataGridViewRow row in gridOutput.Rows)
            {
                dicValue[(int)row.Tag] = row.Cells[COL_NEWVALUE].Value;
            }
            gridOutput.Rows.Clear();

            for (int i = 0; i < gridMain.Rows.Count && i < ecDATA.Count; i++)
            {
                eCatBase ecItem = ecDATA[i];
                // A cell that is null or does not yet hold a bool counts as unchecked.
                if (!(gridMain.Rows[i].Cells[COL_OUTPUT].Value is bool) || !(bool)gridMain.Rows[i].Cells[COL_OUTPUT].Value) continue;
                if ((ecItem.IoState == 0 ? inWriteInp : inWriteOut) == 0) continue;

                int inRow = gridOutput.Rows.Add(ecItem.SlaveNo, ecItem.Name, ecItem._Offset, ecItem._Length, ecItem.Value,
                    dicValue.ContainsKey(i) ? dicValue[i] : null);
                // btnOutput_Click uses this Tag to find the row's item in ecDATA.
                gridOutput.Rows[inRow].Tag = i;
                gridOutput.Rows[inRow].DefaultCellStyle.BackColor = (ecItem.IoState == 0) ? fmVConf.InputBackColor : fmVConf.OutputBackColor;
            }
        }

        //チェックボックスの変更を即時に確定する
        private void gridMain_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox cell stays dirty until focus leaves it; committing here raises
            // CellValueChanged at once, so the list follows each click.
            if (gridMain.IsCurrentCellDirty && gridMain.CurrentCell.ColumnIndex == COL_OUTPUT)
            {
                gridMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == COL_OUTPUT)
            {
                fnDispList();
            }
        }

        //出力ボタン：全行を確認してから書き込む
        private void btnOutput_Click(object sender, EventArgs e)
        {
            ulong[] ulValue = new ulong[gridOutput.Rows.Count];

            // EndEdit commits a cell that is still being typed in; otherwise its text would not
            // yet be in Value.
            gridOutput.EndEdit();
            // First pass validates all rows and stops at the first bad one, so nothing is written
            // unless every row is valid; an empty cell becomes "" and gets the please-enter
            // message.
            for (int i = 0; i < gridOutput.Rows.Count; i++)
            {
                eCatBase ecItem = ecDATA[(int)gridOutput.Rows[i].Tag];
                object objValue = gridOutput.Rows[i].Cells[COL_NEWVALUE].Value;
                string stMsg = frmMemWrite.fnCheckValue(objValue == null ? "" : objValue.ToString(), ecItem.ValueBase, ecItem._Length, out ulValue[i]);
                if (stMsg != null)
                {
                    MessageBox.Show(ecItem.Name + " : " + stMsg, Properties.Resources.E_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The second pass stops at the first failed write; rows before it stay written.
            for (int i = 0; i < gridOutput.Rows.Count; i++)
            {
                eCatBase ecItem = ecDATA[(int)gridOutput.Rows[i].Tag];
                string stObjName = (ecItem.IoState == 0) ? solnoria.clsCommon.clsECat.stInpName : solnoria.clsCommon.clsECat.stOutName;
                string stMsg = frmMemWrite.fnWriteValue(stDfTB, stObjName, ecItem._Offset, ecItem._Length, ulValue[i]);
                if (stMsg != null)
                {
                    MessageBox.Show(ecItem.Name + " : " + stMsg, Properties.Resources.E_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //閉じたら一括出力列を隠す
        private void frmOutputConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooking stops the main grid from rebuilding the list of a closed form.
            gridMain.CurrentCellDirtyStateChanged -= gridMain_CurrentCellDirtyStateChanged;
            gridMain.CellValueChanged -= gridMain_CellValueChanged;
            gridMain.Columns[COL_OUTPUT].Visible = false;
        }

        /// <summary>
        /// Only the sixth column (COL_NEWVALUE) is editable, and the user cannot add or delete
        /// rows, so every row comes from fnDispList and carries a Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridOutput = new System.Windows.Forms.DataGridView();
            this.btnOutput = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridOutput)).BeginInit();
            this.SuspendLayout();
            // 
            // gridOutput
            // 
            this.gridOutput.AllowUserToAddRows = false;
            this.gridOutput.AllowUserToDeleteRows = false;
            this.gridOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridOutput.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridOutput.ColumnCount = 6;
            string[] stHeader = { "Slave", "項目", "Offset (bit)", "Length (bit)", "現在値", "出力値" };
            for (int i = 0; i < stHeader.Length; i++)
            {
                this.gridOutput.Columns[i].HeaderText = stHeader[i];
                this.gridOutput.Columns[i].ReadOnly = (i != COL_NEWVALUE);
            }
            this.gridOutput.Location = new System.Drawing.Point(12, 12);
            this.gridOutput.Name = "gridOutput";
            this.gridOutput.RowHeadersVisible = false;
            this.gridOutput.Size = new System.Drawing.Size(600, 300);
            this.gridOutput.TabIndex = 0;
            // 
            // btnOutput
            // 
            this.btnOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutput.Location = new System.Drawing.Point(456, 322);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(75, 23);
            this.btnOutput.TabIndex = 1;
            this.btnOutput.Text = "出力";
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(537, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmOutputConfig
            // 
            this.ClientSize = new System.Drawing.Size(624, 357);
            this.Controls.Add(this.gridOutput);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.btnClose);
            this.Name = "frmOutputConfig";
            this.Text = "一括出力";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOutputConfig_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridOutput)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

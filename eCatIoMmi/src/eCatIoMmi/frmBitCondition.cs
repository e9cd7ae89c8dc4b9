/*
 * A modal dialog for picking one slave item and a bit-detection condition on it. The constructor
 * takes a slave definition table and a view-config form. Load copies each table entry into the
 * grid, colored as output or input, and tags the five condition radio buttons 1 to 5. The radio,
 * grid-click and base-switch handlers keep the three value boxes' enabled state, base and range
 * labels in step through fnMaxCaution, which reads the Length column of the current row. On 登録 the
 * checked tag, row index, parsed value and memo go into public fields and the dialog closes with
 * OK; otherwise DialogResult stays Cancel.
 */
namespace eCatIoMmi
{
    using System;
    using System.Windows.Forms;

    public partial class frmBitCondition : Form
    {
        /// <summary>
        /// Set by btnConditionSet_Click_1 to the tag of the checked condition button, 1 to 5.
        /// </summary>
        public int inRdoState = 0;
        public int inConditionVal = 0;
        /// <summary>
        /// Set on 登録 to the Slave and 項目 cell texts of the current grid row.
        /// </summary>
        public string strSlave = null;
        public string strSlaveName = null;
        /// <summary>
        /// Its first unDefMixMax entries become grid rows in order, so a grid row index is also an
        /// index into stDefMix.
        /// </summary>
        private eCSlvDef stDfTB;
        /// <summary>
        /// Supplies the input and output row background colors.
        /// </summary>
        private frmViewConfig fViewConfig;

        /// <summary>
        /// Results set on 登録: _uiMixIndex is the current grid row, _uiCondition the checked tag,
        /// _uiValue the parsed value (0 when the box is empty or the condition has no box),
        /// _strMemo the memo text.
        /// </summary>
        public ushort _uiMixIndex = 0;
        public ushort _uiCondition = 0;
        public uint _uiValue = 0;
        public string _strMemo = "";

        /// <summary>
        /// Sets neither stDfTB nor fViewConfig, both of which frmBitCondition_Load reads.
        /// </summary>
        public frmBitCondition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stDefTB"></param>
        /// <param name="fmViewConfig"></param>
        public frmBitCondition(ref eCSlvDef stDefTB, ref frmViewConfig fmViewConfig)
        {
            InitializeComponent();

            stDfTB = stDefTB;
            fViewConfig = fmViewConfig;

            // Starts as Cancel so that closing through btnCancel_Click reports Cancel; only
            // btnConditionSet_Click_1 changes it to OK.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Form_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBitCondition_Load(object sender, EventArgs e)
        {
            // Clearing first and allowing no new-row line keeps row i equal to table entry i,
            // which the coloring below and _uiMixIndex rely on.
            gridSlave.Rows.Clear();
            gridSlave.AllowUserToAddRows = false;

            for (int i = 0; i < stDfTB.unDefMixMax; i++ )
            {
                gridSlave.Rows.Add(stDfTB.stDefMix[i].woSlaveNo, stDfTB.stDefMix[i].chName, stDfTB.stDefMix[i].dwOffset, stDfTB.stDefMix[i].woLength);

                if (stDfTB.stDefMix[i].byIoState != 0)	// 出力
                {
                    gridSlave.Rows[i].DefaultCellStyle.BackColor = fViewConfig.OutputBackColor;
                }
                else									// 入力
                {
                    gridSlave.Rows[i].DefaultCellStyle.BackColor = fViewConfig.InputBackColor;
                }
            }
            gridSlave.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // 各ラジオボタンタグ情報セット
            txtUp.Enabled = false;
            txtDown.Enabled = false;
            txtEqual.Enabled = false;
            lblUpMax.Text = "";
            lblDownMax.Text = "";
            lblEqualMax.Text = "";
            lblUpMax.Enabled = false;
            lblDownMax.Enabled = false;
            lblEqualMax.Enabled = false;
            // fnMaxCaution reads the current cell's row, so the table needs at least one entry
            // here; it fills the range labels for that row.
            fnMaxCaution();

            // These tags are what RadioButton_Check returns and what btnConditionSet_Click_1
            // switches on: 1 rdoUp, 2 rdoDown, 3 rdoEqual, 4 rdoChange, 5 rdoNone.
            rdoUp.Tag = 1;
            rdoDown.Tag = 2;
            rdoEqual.Tag = 3;
            rdoChange.Tag = 4;
            rdoNone.Tag = 5;
        }

        /// <summary>
        /// ラジオボタン
        /// </summary>
        /// <param name="gpBox"></param>
        /// <param name="boFlag"></param>
        /// <returns></returns>
        private int RadioButton_Check(GroupBox gpBox, bool boFlag)
        {
            // Scans only direct children of gpBox, so the base buttons inside panel1 are skipped.
            // Returns the Tag of the last radio button whose Checked equals boFlag, or 0 if none
            // matches; with boFlag true, the one checked button among the five in groupBox2 gives
            // its tag.
            int inCount = 0;
            int inTag = 0;

            foreach (Control objCtrl in gpBox.Controls)
            {
                if (objCtrl.GetType().Name == "RadioButton")
                {
                    if( ((RadioButton)objCtrl).Checked == boFlag)
                    {
                        // Unboxes the int set in frmBitCondition_Load, so this needs Load to have
                        // run.
                        inTag = (int)objCtrl.Tag;
                    }
                    inCount++;
                }

            }
            return (inTag);
        }

        /// <summary>
        /// btnConditionSet_Click_1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConditionSet_Click_1(object sender, EventArgs e)
        {
            // Stays null for tags 4 and 5, which have no value box, leaving _uiValue at 0.
            TextBox txtCondition = null;

            inRdoState = 0;
            _uiValue = 0;
            _uiMixIndex = 0;
            _strMemo = "";

            // With true, yields the checked condition's tag, which feeds both _uiCondition and
            // inRdoState.
            int tag = RadioButton_Check(groupBox2,true);
            _uiCondition = (ushort)tag;

            switch (tag)
            {
                case 1:
                    txtCondition = txtUp;
                    break;
                case 2:
                    txtCondition = txtDown;
                    break;
                case 3:
                    txtCondition = txtEqual;
                    break;
                case 4:
                    txtCondition = null;
                    break;
            }
            inRdoState = tag;


            // Because Load added rows in table order, this row index is also the stDefMix index.
            _uiMixIndex = Convert.ToUInt16(gridSlave.CurrentCell.RowIndex);
            _strMemo = txtComment.Text;
            strSlave = Convert.ToString(gridSlave[0, gridSlave.CurrentCell.RowIndex].Value);
            strSlaveName = Convert.ToString(gridSlave[1, gridSlave.CurrentCell.RowIndex].Value);
            // Parses in the base chosen by rdoDecimal: hex text "1f" and decimal text "31" both
            // give 31. The key filter lets through only digits and a to f, so failing text is
            // mainly a number beyond uint range, which Convert rejects by throwing.
            if (txtCondition != null)
            {
                // An empty box leaves _uiValue at the 0 set at the top.
                if (txtCondition.Text == "")
                {
                    inConditionVal = 0;
                }
                else
                {
                    if (rdoDecimal.Checked)
                    {
                        _uiValue = Convert.ToUInt32(txtCondition.Text);
                    }
                    else
                    {
                        _uiValue = Convert.ToUInt32(txtCondition.Text, 16);
                    }
                }
            }
            // With OK set before Close, ShowDialog returns OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// btnCancel_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // DialogResult is still Cancel from the constructor.
            Close();
        }

        /// <summary>
        /// rdoUp_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoUp_CheckedChanged(object sender, EventArgs e)
        {
            // This does not test rdoUp.Checked, so the same steps also run when rdoUp loses its
            // check; the handler of the newly checked button then sets its own state. fnMaxCaution
            // runs after txtUp is enabled so that a one-bit item disables it again.
            txtUp.Enabled = true;
            txtDown.Enabled = false;
            txtEqual.Enabled = false;
            fnMaxCaution();
            lblUpMax.Enabled = true;
            lblDownMax.Enabled = false;
            lblEqualMax.Enabled = false;
        }

        /// <summary>
        /// rdoDown_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoDown_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as rdoUp_CheckedChanged for txtDown; for a one-bit item, fnMaxCaution
            // leaves txtDown disabled.
            txtUp.Enabled = false;
            txtDown.Enabled = true;
            txtEqual.Enabled = false;
            fnMaxCaution();
            lblUpMax.Enabled = false;
            lblDownMax.Enabled = true;
            lblEqualMax.Enabled = false;
        }

        /// <summary>
        /// rdoEqual_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoEqual_CheckedChanged(object sender, EventArgs e)
        {
            // fnMaxCaution never disables txtEqual, so it stays enabled for every length.
            txtUp.Enabled = false;
            txtDown.Enabled = false;
            txtEqual.Enabled = true;
            fnMaxCaution();
            lblUpMax.Enabled = false;
            lblDownMax.Enabled = false;
            lblEqualMax.Enabled = true;
        }

        /// <summary>
        /// rdoChange_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoChange_CheckedChanged(object sender, EventArgs e)
        {
            // This condition uses no value box or range label, so fnMaxCaution is not called.
            txtUp.Enabled = false;
            txtDown.Enabled = false;
            txtEqual.Enabled = false;
            lblUpMax.Enabled = false;
            lblDownMax.Enabled = false;
            lblEqualMax.Enabled = false;
        }

        /// <summary>
        /// rdoNone_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoNone_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps as rdoChange_CheckedChanged, since tag 5 also carries no value.
            txtUp.Enabled = false;
            txtDown.Enabled = false;
            txtEqual.Enabled = false;
            lblUpMax.Enabled = false;
            lblDownMax.Enabled = false;
            lblEqualMax.Enabled = false;
        }

        /// <summary>
        /// gridSlave_CellContentClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridSlave_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes the labels for the clicked row. fnMaxCaution can only disable txtUp and
            // txtDown, so the branches below re-enable the active box when the new row's Length
            // (column 3) is above 1, as when moving from a 1-bit row to an 8-bit row with rdoUp
            // checked.
            fnMaxCaution();

            if (rdoUp.Checked)
            {
                if (Convert.ToInt32(gridSlave[3, gridSlave.CurrentCell.RowIndex].Value) <= 1)
                {
                    txtUp.Enabled = false;
                }
                else
                {
                    txtUp.Enabled = true;
                }
            }
            else if (rdoDown.Checked)
            {
                if (Convert.ToInt32(gridSlave[3, gridSlave.CurrentCell.RowIndex].Value) <= 1)
                {
                    txtDown.Enabled = false;
                }
                else
                {
                    txtDown.Enabled = true;
                }
            }
        }

#region 20-36-14-02　ビット検知(MMIにおけるビット検出)
        /// <summary>
        /// KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-case A to F become lower case by adding 'a' - 'A' (32), so 'C' becomes 'c';
            // this happens in both modes, and decimal mode then rejects the letter.
            if (('A' <= e.KeyChar) && ('F' >= e.KeyChar))
            {
                e.KeyChar = Convert.ToChar( Convert.ToInt32(e.KeyChar) + ('a' - 'A'));
            }

            // 0x08 is backspace. Setting Handled drops every other key, so only digits, a to f in
            // hex mode, and backspace reach the box.
            if (rdoHexadecimal.Checked)     // 16進
            {
                if ((('0' <= e.KeyChar) && ('9' >= e.KeyChar))
                    || (('a' <= e.KeyChar) && ('f' >= e.KeyChar))
                    || (e.KeyChar == 0x08))
                { }
                else
                {
                    e.Handled = true;
                }
            }
            else    // 10進
            {
                if ((('0' <= e.KeyChar) && ('9' >= e.KeyChar))
                    || (e.KeyChar == 0x08))
                { }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 最大値の入力範囲を返す
        /// </summary>
        private void fnMaxCaution()
        {
            UInt32 unMax;

            // 誤入力注意
            // 最大値再表示 [0]○～[3]表示
            if (Convert.ToInt32(gridSlave[3, gridSlave.CurrentCell.RowIndex].Value) <= 1)
            {
                lblUpMax.Text = "(入力範囲は 0 です)";
                lblDownMax.Text = lblUpMax.Text;
                txtUp.Enabled = false;
                txtDown.Enabled = false;
            }
            else
            {
                if (rdoDecimal.Checked)
                {
                    lblUpMax.Text = "(入力範囲は 0～" + (Convert.ToInt32(gridSlave[3, gridSlave.CurrentCell.RowIndex].Value)-1).ToString() + " です)";
                }
                else
                {
                    unMax = (Convert.ToUInt32(gridSlave[3, gridSlave.CurrentCell.RowIndex].Value) - 1);     // Length-1
                    lblUpMax.Text = "(入力範囲は 0H～" + unMax.ToString("x") + "H です)";
                }
                lblDownMax.Text = lblUpMax.Text;
            }

            // [2] 値と一致した時
            unMax = 0;
            // Equal compares the whole field, so its range is 0 to 2^Length-1: Length 8 gives 255,
            // or ffH in hex. Length 0 or 1 shows 0 to 1. The hex branch converts to uint, which
            // holds the result for Length up to 32.
            if (Convert.ToInt32(gridSlave[3, gridSlave.CurrentCell.RowIndex].Value) <= 1)
            {
                if (rdoDecimal.Checked)
                {
                    lblEqualMax.Text = "(入力範囲は 0～1 です)";
                }
                else
                {
                    lblEqualMax.Text = "(入力範囲は 0H～1H です)";
                }
            }
            else
            {
                if (rdoDecimal.Checked)
                {
                    lblEqualMax.Text = "(入力範囲は 0～" + (Math.Pow(2, Convert.ToInt32(gridSlave[3, gridSlave.CurrentCell.RowIndex].Value)) - 1).ToString() + " です)";
                }
                else
                {
                    unMax = Convert.ToUInt32(Math.Pow(2, Convert.ToInt32(gridSlave[3, gridSlave.CurrentCell.RowIndex].Value)) - 1); // 2^Length - 1
                    lblEqualMax.Text = "(入力範囲は 0H～" + unMax.ToString("x") + "H です)";
                }
            }
        }

        /// <summary>
        /// rdoDecimal_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoDecimal_CheckedChanged(object sender, EventArgs e)
        {
            UInt32 unUp = 0;
            UInt32 unDown = 0;
            UInt32 unEqual = 0;

            // 16進は非表示
            lblHexa1.Visible = false;
            lblHexa2.Visible = false;
            lblHexa3.Visible = false;

            // On a switch, one base button loses its check and the other gains it. This handler
            // converts only when rdoDecimal loses it: the boxes still hold decimal text and are
            // rewritten as hex, so txtUp "10" becomes "a" and an empty txtEqual becomes "0".
            if (rdoDecimal.Checked)
            {   // 初期化中はこの後の処理は不要
                return;
            }

            // 高速起動による表示が崩れる対策
            try
            {
                // An empty box counts as 0. An unparsable box throws, and all three boxes are then
                // reset to "0", because they are always converted together.
                unUp = (txtUp.Text == "") ? 0 : Convert.ToUInt32(txtUp.Text);
                unDown = (txtDown.Text == "") ? 0 : Convert.ToUInt32(txtDown.Text);
                unEqual = (txtEqual.Text == "") ? 0 : Convert.ToUInt32(txtEqual.Text);
            }
            catch
            {
                txtUp.Text = "0";
                txtDown.Text = "0";
                txtEqual.Text = "0";
                fnMaxCaution();
                return;
            }

            // 表示方法を変更
            txtUp.Text = unUp.ToString("x");
            txtDown.Text = unDown.ToString("x");
            txtEqual.Text = unEqual.ToString("x");
            fnMaxCaution();
        }
        /// <summary>
        /// rdoHexadecimal_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoHexadecimal_CheckedChanged(object sender, EventArgs e)
        {
            UInt32 unUp = 0;
            UInt32 unDown = 0;
            UInt32 unEqual = 0;

            // 16進はHを表示
            lblHexa1.Visible = true;
            lblHexa2.Visible = true;
            lblHexa3.Visible = true;

            // Converts only when rdoHexadecimal loses its check: the boxes hold hex text and are
            // rewritten in decimal, so "ff" becomes "255".
            if (rdoHexadecimal.Checked)
            {   // 初期化中はこの後の処理は不要
                return;
            }

            // 高速起動による表示が崩れる対策
            try
            {
                // Lower-case hex digits from the key filter are accepted by the base-16 parse. An
                // empty box counts as 0.
                unUp = (txtUp.Text == "") ? 0 : Convert.ToUInt32(txtUp.Text,16);
                unDown = (txtDown.Text == "") ? 0 : Convert.ToUInt32(txtDown.Text,16);
                unEqual = (txtEqual.Text == "") ? 0 : Convert.ToUInt32(txtEqual.Text, 16);
            }
            catch
            {
                txtUp.Text = "0";
                txtDown.Text = "0";
                txtEqual.Text = "0";
                fnMaxCaution();
                return;
            }

            // 表示方法を変更
            txtUp.Text = unUp.ToString();
            txtDown.Text = unDown.ToString();
            txtEqual.Text = unEqual.ToString();
            fnMaxCaution();
        }
#endregion
    }
}

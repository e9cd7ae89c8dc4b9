/*
 * Dialog that writes a new value into one item's bits of the real-time process image, plus two
 * static helpers that frmOutputConfig also calls. The constructor shows the item's slave, name,
 * bit offset, bit length and current value. On the write button, fnCheckValue parses the text in
 * the item's radix and checks that it fits the bit length. fnWriteValue then looks up the object
 * handle and does a read-modify-write of only the bytes the item covers. The dialog closes with OK
 * only after both steps succeed.
 */
using System;
using System.Windows.Forms;
using MelneRa;

namespace eCatIoMmi
{
    /// <summary>
    /// メモリ書き込み画面 (グリッドの出力項目に値を書き込む)
    /// </summary>
    public class frmMemWrite : Form
    {
        //EtherCATマスタから割り当てメモリ情報取得
        public eCSlvDef stDfTB;

        //書き込み対象の項目
        public eCatBase ecItem;

        private Label lblSlaveTitle;
        private Label lblSlave;
        private Label lblNameTitle;
        private Label lblName;
        private Label lblOffsetTitle;
        private Label lblOffset;
        private Label lblLengthTitle;
        private Label lblLength;
        private Label lblValueTitle;
        private Label lblValue;
        private Label lblNewValueTitle;
        private TextBox txtNewValue;
        private Button btnWrite;
        private Button btnCancel;

        public frmMemWrite()
        {
            InitializeComponent();
        }

        public frmMemWrite(ref eCSlvDef stDefTB, eCatBase ecData, ref frmMdiConfig fmConfig, ref CheckBox chkMonitoring, int inRowIndex)
        {
            InitializeComponent();

            stDfTB = stDefTB;
            ecItem = ecData;

            lblSlave.Text = ecItem.SlaveNo.ToString();
            lblName.Text = ecItem.Name;
            lblOffset.Text = ecItem._Offset.ToString();
            lblLength.Text = ecItem._Length.ToString();
            lblValue.Text = ecItem.Value;
            lblNewValueTitle.Text = "書込み値 (" + fnBaseName(ecItem.ValueBase) + ")";
        }

        //書き込みボタン
        private void btnWrite_Click(object sender, EventArgs e)
        {
            ulong ulValue;
            string stMsg = fnCheckValue(txtNewValue.Text, ecItem.ValueBase, ecItem._Length, out ulValue);

            if (stMsg == null)
            {
                // This dialog always writes into the object named stOutName, whatever the item's
                // IoState; frmOutputConfig instead picks the input or output object by direction.
                stMsg = fnWriteValue(stDfTB, solnoria.clsCommon.clsECat.stOutName, ecItem._Offset, ecItem._Length, ulValue);
                if (stMsg == null)
                {
                    // Only a successful write closes the dialog; input errors (warning icon) and
                    // write failures (error icon) leave it open for another try.
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                MessageBox.Show(stMsg, Properties.Resources.E_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(stMsg, Properties.Resources.E_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        //表示形式の名称
        public static string fnBaseName(int inValueBase)
        {
            switch (inValueBase)
            {
                case 2: return "2進";
                case 8: return "8進";
                case 16: return "16進";
                default: return "10進";
            }
        }

        /// <summary>
        /// 入力値を表示形式の基数で数値に変換し、データ長に収まるか確認する
        /// </summary>
        /// <returns>null:正常 それ以外:エラーメッセージ</returns>
        public static string fnCheckValue(string stText, int inValueBase, int inLength, out ulong ulValue)
        {
            // Any base other than 2, 8 or 16 falls back to 10; for example, a ValueBase of 1 is
            // parsed as decimal.
            int inBase = (inValueBase == 2 || inValueBase == 8 || inValueBase == 16) ? inValueBase : 10;

            ulValue = 0;
            if (stText.Trim() == "")
            {
                return "書込み値を入力してください。";
            }
            try
            {
                // Any conversion exception, such as invalid digits or a value beyond 64 bits, is
                // reported as not being a number in this base.
                ulValue = Convert.ToUInt64(stText.Trim(), inBase);
            }
            catch
            {
                return "書込み値が" + fnBaseName(inBase) + "の数値ではありません。";
            }
            // Example: length 4 with value 0x1F gives 0x1F >> 4 = 1, so it is rejected, while 0xF
            // passes. Lengths of 64 or more skip the test because C# masks a ulong shift count to
            // 6 bits, so value >> 64 would equal value.
            if (inLength < 64 && (ulValue >> inLength) != 0)
            {
                return "書込み値がデータ長(" + inLength + "bit)に収まりません。";
            }
            return null;
        }

        /// <summary>
        /// PrcsName配下のオブジェクト(入力/出力イメージ)のビットに値を書き込む
        /// (ビットnはバイトn/8のビットn%8)
        /// </summary>
        /// <returns>null:正常 それ以外:エラーメッセージ</returns>
        public static string fnWriteValue(eCSlvDef stDefTB, string stObjName, int inOffset, int inLength, ulong ulValue)
        {
            int inHdl = stDefTB.mnApi.fnLookup(solnoria.clsCommon.clsECat.stNodeName, solnoria.clsCommon.clsECat.stPrcsName, stObjName);
            if (inHdl < 0)
            {
                return "書き込み先(" + stObjName + ")が見つかりません。[" + inHdl + "]";
            }

            // Example: offset 13 and length 6 give inTop 1, inBit 5 and a buffer of (5 + 6 + 7) /
            // 8 = 2 bytes, covering bits 5–7 of the first byte and bits 0–2 of the second.
            int inTop = inOffset / 8;
            int inBit = inOffset % 8;
            byte[] byBuf = new byte[(inBit + inLength + 7) / 8];
            try
            {
                // 読込み→該当ビットのみ変更→書込み
                INtime.ntxReadRtBytes(inHdl, inTop, byBuf, byBuf.Length);
                // Bit i of the value goes to buffer bit inBit, so the value's least significant
                // bit lands at the item's offset; bits outside the item keep what was just read.
                for (int i = 0; i < inLength; i++, inBit++)
                {
                    if (((ulValue >> i) & 1) != 0)
                    {
                        byBuf[inBit / 8] |= (byte)(1 << (inBit % 8));
                    }
                    else
                    {
                        byBuf[inBit / 8] &= (byte)~(1 << (inBit % 8));
                    }
                }
                INtime.ntxWriteRtBytes(byBuf, byBuf.Length, inHdl, inTop);
            }
            catch (INtimeException exp)
            {
                // Only INtimeException is caught and turned into a message with its status; other
                // exceptions propagate to the caller.
                return "書き込みに失敗しました。[" + exp.status + "]";
            }
            return null;
        }

        /// <summary>
        /// Title i and value label i share a row, with rows 26 pixels apart, so lblTitles,
        /// lblValues and stTitles must stay in the same order; the sixth title has no value label
        /// and lines up with txtNewValue.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSlaveTitle = new System.Windows.Forms.Label();
            this.lblSlave = new System.Windows.Forms.Label();
            this.lblNameTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblOffsetTitle = new System.Windows.Forms.Label();
            this.lblOffset = new System.Windows.Forms.Label();
            this.lblLengthTitle = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.lblValueTitle = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblNewValueTitle = new System.Windows.Forms.Label();
            this.txtNewValue = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // 項目名ラベル
            // 
            Label[] lblTitles = { lblSlaveTitle, lblNameTitle, lblOffsetTitle, lblLengthTitle, lblValueTitle, lblNewValueTitle };
            Label[] lblValues = { lblSlave, lblName, lblOffset, lblLength, lblValue };
            string[] stTitles = { "Slave", "項目", "Offset (bit)", "Length (bit)", "現在値", "書込み値" };
            for (int i = 0; i < lblTitles.Length; i++)
            {
                lblTitles[i].AutoSize = true;
                lblTitles[i].Location = new System.Drawing.Point(12, 15 + i * 26);
                lblTitles[i].Text = stTitles[i];
                this.Controls.Add(lblTitles[i]);
            }
            for (int i = 0; i < lblValues.Length; i++)
            {
                lblValues[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                lblValues[i].Location = new System.Drawing.Point(110, 12 + i * 26);
                lblValues[i].Size = new System.Drawing.Size(260, 20);
                this.Controls.Add(lblValues[i]);
            }
            // 
            // txtNewValue
            // 
            this.txtNewValue.Location = new System.Drawing.Point(110, 142);
            this.txtNewValue.Name = "txtNewValue";
            this.txtNewValue.Size = new System.Drawing.Size(260, 19);
            this.txtNewValue.TabIndex = 0;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(214, 175);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 1;
            this.btnWrite.Text = "書き込み";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(295, 175);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            // 
            // frmMemWrite
            // 
            this.AcceptButton = this.btnWrite;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 210);
            this.Controls.Add(this.txtNewValue);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMemWrite";
            this.Text = "メモリ書き込み";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

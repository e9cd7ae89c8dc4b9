/*
 * Offers a fixed-size dialog in which the user picks the radix for showing bit positions, bit
 * widths and values. The choice is kept in three public int fields for the owning code to read.
 * Each per-group radio button is wired to one shared handler, which recomputes all three fields
 * from the current button states. The two buttons of the 全て group check the matching button in
 * every group, and those changes run the same handler. [閉じる] only hides the form, so the same
 * instance and its fields persist between showings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace eCatIoMmi
{
    public class frmDispFormat : Form
    {
        // -----------------------------------------------------------------------
        // 機　　能： コンストラクタ
        // 注　　意：なし
        // -----------------------------------------------------------------------
        public frmDispFormat()
        {

            //この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();

            // The designer checks the buttons before their handlers are attached, so the fields
            // are read from them once here.
            fnrdoNowDisp();
        }

        // --------------------------------------------------------
        // 機　　能：表示設定ダイアログ定義
        // 注　　意：なし
        // --------------------------------------------------------
        public int inPoint;
        /// <summary>
        /// Radix for bit widths: 10 when 10進数 is checked in the ビット幅 group, otherwise 16.
        /// </summary>
        public int inWidth;
        /// <summary>
        /// Radix for values: 10, 16 or 2 for the matching button. 1 is not a base but the code used
        /// when 定義指定 is chosen.
        /// </summary>
        public int inValue;
        private IContainer components;
        private GroupBox grpAllDispFormat;
        private RadioButton rdoAllHexa;
        private RadioButton rdoAllDeci;
        private GroupBox grpWidthDispFormat;
        private RadioButton rdoWidthHexa;
        private RadioButton rdoWidthDeci;
        private GroupBox grpValueDispFormat;
        private RadioButton rdoValueDefinition;
        private RadioButton rdoValueBinary;
        private RadioButton rdoValueHexa;
        private RadioButton rdoValueDeci;
        private GroupBox grpPointDispFormat;
        private RadioButton rdoPointHexa;
        private RadioButton rdoPointDeci;
        private Button btnClose;

        // -----------------------------------------------------------------------
        // 機　　能： [10進数]を選択したとき
        // 入　　力： sender, e　: なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void rdoAllDeci_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Checking each group's decimal button unchecks that group's other buttons, and the
            // resulting CheckedChanged events run fnrdoNowDisp. As a result inPoint, inWidth and
            // inValue all end up as 10.
            rdoPointDeci.Checked = true;
            rdoValueDeci.Checked = true;
            rdoWidthDeci.Checked = true;
        }

        // -----------------------------------------------------------------------
        // 機　　能： [16進数]を選択したとき
        // 入　　力： sender, e　: なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void rdoAllHexa_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Same path as the decimal case, so after this all three fields read 16.
            rdoPointHexa.Checked = true;
            rdoValueHexa.Checked = true;
            rdoWidthHexa.Checked = true;
        }

        // -----------------------------------------------------------------------
        // 機　　能： [閉じる]ボタン選択時
        // 入　　力： sender, e　: なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            // Hiding instead of closing keeps the form and its radix fields alive, so the owner
            // can still read them and show the dialog again. With ControlBox turned off, this
            // button is the only visible way to leave.
            this.Visible = false;
        }

        // -----------------------------------------------------------------------
        // 機　　能： ロード時の処理
        // 入　　力： sender, e　: なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void frmDispFormat_Load(System.Object sender, System.EventArgs e)
        {
            // --- フォームサイズ変更不可 ---
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        // -----------------------------------------------------------------------
        // 機　　能： FnrdoNowDispを呼び出す処理
        // 入　　力： sender, e　: なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void rdobtn_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // One click raises this twice, once for the button being unchecked and once for the
            // one being checked. Because every field is recomputed from the current states each
            // time, the final values do not depend on the order of the two events.
            fnrdoNowDisp();
        }

        // -----------------------------------------------------------------------
        // 機　　能：各ラジオボタンの選択判定
        // 入　　力： rdoPointDeci, rdoPointHexa,
        //            rdoWidthDeci,rdoWidthHexa,
        //          　rdoValueDeci,rdoValueHexa,
        //            rdoValueBinary,rdoValueDefinition
        //            ラジオボタンのステータス
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void fnrdoNowDisp()
        {
            // --- ビット位置の設定 ---
            if (this.rdoPointDeci.Checked)
            {
                this.inPoint = 10;
            }
            else
            {
                // Any state other than decimal is taken as 16, including the case where neither
                // button is checked.
                this.inPoint = 16;
            }

            // --- ビット幅の設定 ---
            if (this.rdoWidthDeci.Checked)
            {
                this.inWidth = 10;
            }
            else
            {
                inWidth = 16;
            }

            // --- 値の設定 ---
            if (this.rdoValueDeci.Checked)
            {
                // Example: after 16進数 in 全て, rdoValueDeci is unchecked and rdoValueHexa is
                // checked, so the first test fails, the second passes and inValue becomes 16.
                this.inValue = 10;
            }
            else if (this.rdoValueHexa.Checked)
            {
                this.inValue = 16;
            }
            else if (this.rdoValueBinary.Checked)
            {
                this.inValue = 2;
            }
            else
            {
                // Reached when 定義指定 is checked, and also when none of the four value buttons is
                // checked.
                this.inValue = 1;
            }
        }

        // -----------------------------------------------------------------------
        // 機　　能： リソースを破棄する
        // 入　　力： disposing：破棄ﾓｰﾄﾞ
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose(), and only then are the components
            // released. When called from a finalizer, only the base class cleanup runs.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // -----------------------------------------------------------------------
        // 機　　能： Windows フォーム デザイナで使用されます。
        // 入　　力： なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： コンポーネント初期化関数  このメソッドの内容を
        //            Code エディタを使って変更しないでください。
        // -----------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.grpAllDispFormat = new System.Windows.Forms.GroupBox();
            this.rdoAllHexa = new System.Windows.Forms.RadioButton();
            this.rdoAllDeci = new System.Windows.Forms.RadioButton();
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
            this.btnClose = new System.Windows.Forms.Button();
            this.grpAllDispFormat.SuspendLayout();
            this.grpWidthDispFormat.SuspendLayout();
            this.grpValueDispFormat.SuspendLayout();
            this.grpPointDispFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAllDispFormat
            // 
            this.grpAllDispFormat.AutoSize = true;
            this.grpAllDispFormat.Controls.Add(this.rdoAllHexa);
            this.grpAllDispFormat.Controls.Add(this.rdoAllDeci);
            this.grpAllDispFormat.Location = new System.Drawing.Point(15, 326);
            this.grpAllDispFormat.Name = "grpAllDispFormat";
            this.grpAllDispFormat.Size = new System.Drawing.Size(250, 72);
            this.grpAllDispFormat.TabIndex = 13;
            this.grpAllDispFormat.TabStop = false;
            this.grpAllDispFormat.Text = "全て";
            // 
            // rdoAllHexa
            // 
            this.rdoAllHexa.AutoSize = true;
            this.rdoAllHexa.Location = new System.Drawing.Point(156, 32);
            this.rdoAllHexa.Name = "rdoAllHexa";
            this.rdoAllHexa.Size = new System.Drawing.Size(59, 16);
            this.rdoAllHexa.TabIndex = 1;
            this.rdoAllHexa.Text = "16進数";
            this.rdoAllHexa.UseVisualStyleBackColor = true;
            this.rdoAllHexa.CheckedChanged += new System.EventHandler(this.rdoAllHexa_CheckedChanged);
            // 
            // rdoAllDeci
            // 
            this.rdoAllDeci.AutoSize = true;
            this.rdoAllDeci.Checked = true;
            this.rdoAllDeci.Location = new System.Drawing.Point(6, 32);
            this.rdoAllDeci.Name = "rdoAllDeci";
            this.rdoAllDeci.Size = new System.Drawing.Size(59, 16);
            this.rdoAllDeci.TabIndex = 0;
            this.rdoAllDeci.TabStop = true;
            this.rdoAllDeci.Text = "10進数";
            this.rdoAllDeci.UseVisualStyleBackColor = true;
            this.rdoAllDeci.CheckedChanged += new System.EventHandler(this.rdoAllDeci_CheckedChanged);
            // 
            // grpWidthDispFormat
            // 
            this.grpWidthDispFormat.AutoSize = true;
            this.grpWidthDispFormat.Controls.Add(this.rdoWidthHexa);
            this.grpWidthDispFormat.Controls.Add(this.rdoWidthDeci);
            this.grpWidthDispFormat.Location = new System.Drawing.Point(15, 107);
            this.grpWidthDispFormat.Name = "grpWidthDispFormat";
            this.grpWidthDispFormat.Size = new System.Drawing.Size(250, 72);
            this.grpWidthDispFormat.TabIndex = 12;
            this.grpWidthDispFormat.TabStop = false;
            this.grpWidthDispFormat.Text = "ビット幅";
            // 
            // rdoWidthHexa
            // 
            this.rdoWidthHexa.AutoSize = true;
            this.rdoWidthHexa.Location = new System.Drawing.Point(156, 32);
            this.rdoWidthHexa.Name = "rdoWidthHexa";
            this.rdoWidthHexa.Size = new System.Drawing.Size(59, 16);
            this.rdoWidthHexa.TabIndex = 1;
            this.rdoWidthHexa.Text = "16進数";
            this.rdoWidthHexa.UseVisualStyleBackColor = true;
            this.rdoWidthHexa.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            // 
            // rdoWidthDeci
            // 
            this.rdoWidthDeci.AutoSize = true;
            this.rdoWidthDeci.Checked = true;
            this.rdoWidthDeci.Location = new System.Drawing.Point(6, 32);
            this.rdoWidthDeci.Name = "rdoWidthDeci";
            this.rdoWidthDeci.Size = new System.Drawing.Size(59, 16);
            this.rdoWidthDeci.TabIndex = 0;
            this.rdoWidthDeci.TabStop = true;
            this.rdoWidthDeci.Text = "10進数";
            this.rdoWidthDeci.UseVisualStyleBackColor = true;
            this.rdoWidthDeci.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            // 
            // grpValueDispFormat
            // 
            this.grpValueDispFormat.AutoSize = true;
            this.grpValueDispFormat.Controls.Add(this.rdoValueDefinition);
            this.grpValueDispFormat.Controls.Add(this.rdoValueBinary);
            this.grpValueDispFormat.Controls.Add(this.rdoValueHexa);
            this.grpValueDispFormat.Controls.Add(this.rdoValueDeci);
            this.grpValueDispFormat.Location = new System.Drawing.Point(15, 206);
            this.grpValueDispFormat.Name = "grpValueDispFormat";
            this.grpValueDispFormat.Size = new System.Drawing.Size(250, 95);
            this.grpValueDispFormat.TabIndex = 11;
            this.grpValueDispFormat.TabStop = false;
            this.grpValueDispFormat.Text = "値";
            // 
            // rdoValueDefinition
            // 
            this.rdoValueDefinition.AutoSize = true;
            this.rdoValueDefinition.Location = new System.Drawing.Point(156, 58);
            this.rdoValueDefinition.Name = "rdoValueDefinition";
            this.rdoValueDefinition.Size = new System.Drawing.Size(71, 16);
            this.rdoValueDefinition.TabIndex = 3;
            this.rdoValueDefinition.Text = "定義指定";
            this.rdoValueDefinition.UseVisualStyleBackColor = true;
            this.rdoValueDefinition.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            // 
            // rdoValueBinary
            // 
            this.rdoValueBinary.AutoSize = true;
            this.rdoValueBinary.Location = new System.Drawing.Point(6, 58);
            this.rdoValueBinary.Name = "rdoValueBinary";
            this.rdoValueBinary.Size = new System.Drawing.Size(53, 16);
            this.rdoValueBinary.TabIndex = 2;
            this.rdoValueBinary.Text = "2進数";
            this.rdoValueBinary.UseVisualStyleBackColor = true;
            this.rdoValueBinary.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            // 
            // rdoValueHexa
            // 
            this.rdoValueHexa.AutoSize = true;
            this.rdoValueHexa.Location = new System.Drawing.Point(156, 18);
            this.rdoValueHexa.Name = "rdoValueHexa";
            this.rdoValueHexa.Size = new System.Drawing.Size(59, 16);
            this.rdoValueHexa.TabIndex = 1;
            this.rdoValueHexa.Text = "16進数";
            this.rdoValueHexa.UseVisualStyleBackColor = true;
            this.rdoValueHexa.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            // 
            // rdoValueDeci
            // 
            this.rdoValueDeci.AutoSize = true;
            this.rdoValueDeci.Checked = true;
            this.rdoValueDeci.Location = new System.Drawing.Point(6, 18);
            this.rdoValueDeci.Name = "rdoValueDeci";
            this.rdoValueDeci.Size = new System.Drawing.Size(59, 16);
            this.rdoValueDeci.TabIndex = 0;
            this.rdoValueDeci.TabStop = true;
            this.rdoValueDeci.Text = "10進数";
            this.rdoValueDeci.UseVisualStyleBackColor = true;
            this.rdoValueDeci.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            // 
            // grpPointDispFormat
            // 
            this.grpPointDispFormat.AutoSize = true;
            this.grpPointDispFormat.Controls.Add(this.rdoPointHexa);
            this.grpPointDispFormat.Controls.Add(this.rdoPointDeci);
            this.grpPointDispFormat.Location = new System.Drawing.Point(15, 12);
            this.grpPointDispFormat.Name = "grpPointDispFormat";
            this.grpPointDispFormat.Size = new System.Drawing.Size(250, 72);
            this.grpPointDispFormat.TabIndex = 10;
            this.grpPointDispFormat.TabStop = false;
            this.grpPointDispFormat.Text = "ビット位置";
            // 
            // rdoPointHexa
            // 
            this.rdoPointHexa.AutoSize = true;
            this.rdoPointHexa.Location = new System.Drawing.Point(156, 32);
            this.rdoPointHexa.Name = "rdoPointHexa";
            this.rdoPointHexa.Size = new System.Drawing.Size(59, 16);
            this.rdoPointHexa.TabIndex = 1;
            this.rdoPointHexa.Text = "16進数";
            this.rdoPointHexa.UseVisualStyleBackColor = true;
            this.rdoPointHexa.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            // 
            // rdoPointDeci
            // 
            this.rdoPointDeci.AutoSize = true;
            this.rdoPointDeci.Checked = true;
            this.rdoPointDeci.Location = new System.Drawing.Point(6, 32);
            this.rdoPointDeci.Name = "rdoPointDeci";
            this.rdoPointDeci.Size = new System.Drawing.Size(59, 16);
            this.rdoPointDeci.TabIndex = 0;
            this.rdoPointDeci.TabStop = true;
            this.rdoPointDeci.Text = "10進数";
            this.rdoPointDeci.UseVisualStyleBackColor = true;
            this.rdoPointDeci.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(195, 413);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 29);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmDispFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(285, 452);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpAllDispFormat);
            this.Controls.Add(this.grpWidthDispFormat);
            this.Controls.Add(this.grpValueDispFormat);
            this.Controls.Add(this.grpPointDispFormat);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDispFormat";
            this.Text = "frmDispFormat";
            this.Load += new System.EventHandler(this.frmDispFormat_Load);
            this.grpAllDispFormat.ResumeLayout(false);
            this.grpAllDispFormat.PerformLayout();
            this.grpWidthDispFormat.ResumeLayout(false);
            this.grpWidthDispFormat.PerformLayout();
            this.grpValueDispFormat.ResumeLayout(false);
            this.grpValueDispFormat.PerformLayout();
            this.grpPointDispFormat.ResumeLayout(false);
            this.grpPointDispFormat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

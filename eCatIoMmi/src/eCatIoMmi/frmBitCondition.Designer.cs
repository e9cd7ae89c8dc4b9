namespace eCatIoMmi
{
    partial class frmBitCondition
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnConditionSet = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridSlave = new System.Windows.Forms.DataGridView();
            this.colSlaveNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOffset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblHexa3 = new System.Windows.Forms.Label();
            this.lblHexa2 = new System.Windows.Forms.Label();
            this.lblHexa1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoHexadecimal = new System.Windows.Forms.RadioButton();
            this.rdoDecimal = new System.Windows.Forms.RadioButton();
            this.lblEqualMax = new System.Windows.Forms.Label();
            this.lblDownMax = new System.Windows.Forms.Label();
            this.lblUpMax = new System.Windows.Forms.Label();
            this.txtDown = new System.Windows.Forms.TextBox();
            this.txtUp = new System.Windows.Forms.TextBox();
            this.txtEqual = new System.Windows.Forms.TextBox();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.rdoChange = new System.Windows.Forms.RadioButton();
            this.rdoEqual = new System.Windows.Forms.RadioButton();
            this.rdoDown = new System.Windows.Forms.RadioButton();
            this.rdoUp = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSlave)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConditionSet
            // 
            this.btnConditionSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConditionSet.Location = new System.Drawing.Point(287, 551);
            this.btnConditionSet.Name = "btnConditionSet";
            this.btnConditionSet.Size = new System.Drawing.Size(75, 23);
            this.btnConditionSet.TabIndex = 2;
            this.btnConditionSet.Text = "登録";
            this.btnConditionSet.UseVisualStyleBackColor = true;
            this.btnConditionSet.Click += new System.EventHandler(this.btnConditionSet_Click_1);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(368, 551);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.gridSlave);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 315);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "スレーブ項目選択";
            // 
            // gridSlave
            // 
            this.gridSlave.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSlave.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSlave.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSlaveNo,
            this.colItemName,
            this.colOffset,
            this.colLength});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridSlave.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridSlave.Location = new System.Drawing.Point(6, 18);
            this.gridSlave.Name = "gridSlave";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridSlave.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridSlave.RowTemplate.Height = 21;
            this.gridSlave.Size = new System.Drawing.Size(418, 291);
            this.gridSlave.TabIndex = 5;
            this.gridSlave.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSlave_CellContentClick);
            // 
            // colSlaveNo
            // 
            this.colSlaveNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = "0";
            this.colSlaveNo.DefaultCellStyle = dataGridViewCellStyle3;
            this.colSlaveNo.Frozen = true;
            this.colSlaveNo.HeaderText = "Slave";
            this.colSlaveNo.MaxInputLength = 10;
            this.colSlaveNo.Name = "colSlaveNo";
            this.colSlaveNo.ReadOnly = true;
            this.colSlaveNo.Width = 50;
            // 
            // colItemName
            // 
            this.colItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colItemName.Frozen = true;
            this.colItemName.HeaderText = "項目";
            this.colItemName.MaxInputLength = 128;
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.Width = 200;
            // 
            // colOffset
            // 
            this.colOffset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colOffset.DefaultCellStyle = dataGridViewCellStyle4;
            this.colOffset.Frozen = true;
            this.colOffset.HeaderText = "Offset (bit)";
            this.colOffset.MaxInputLength = 10;
            this.colOffset.Name = "colOffset";
            this.colOffset.ReadOnly = true;
            this.colOffset.Width = 50;
            // 
            // colLength
            // 
            this.colLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLength.DefaultCellStyle = dataGridViewCellStyle5;
            this.colLength.Frozen = true;
            this.colLength.HeaderText = "Length (bit)";
            this.colLength.MaxInputLength = 10;
            this.colLength.Name = "colLength";
            this.colLength.ReadOnly = true;
            this.colLength.Width = 50;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.lblHexa3);
            this.groupBox2.Controls.Add(this.lblHexa2);
            this.groupBox2.Controls.Add(this.lblHexa1);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.lblEqualMax);
            this.groupBox2.Controls.Add(this.lblDownMax);
            this.groupBox2.Controls.Add(this.lblUpMax);
            this.groupBox2.Controls.Add(this.txtDown);
            this.groupBox2.Controls.Add(this.txtUp);
            this.groupBox2.Controls.Add(this.txtEqual);
            this.groupBox2.Controls.Add(this.rdoNone);
            this.groupBox2.Controls.Add(this.rdoChange);
            this.groupBox2.Controls.Add(this.rdoEqual);
            this.groupBox2.Controls.Add(this.rdoDown);
            this.groupBox2.Controls.Add(this.rdoUp);
            this.groupBox2.Location = new System.Drawing.Point(12, 331);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(430, 152);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ビット検知条件";
            // 
            // lblHexa3
            // 
            this.lblHexa3.AutoSize = true;
            this.lblHexa3.Location = new System.Drawing.Point(241, 85);
            this.lblHexa3.Name = "lblHexa3";
            this.lblHexa3.Size = new System.Drawing.Size(13, 12);
            this.lblHexa3.TabIndex = 18;
            this.lblHexa3.Text = "H";
            this.lblHexa3.Visible = false;
            // 
            // lblHexa2
            // 
            this.lblHexa2.AutoSize = true;
            this.lblHexa2.Location = new System.Drawing.Point(241, 62);
            this.lblHexa2.Name = "lblHexa2";
            this.lblHexa2.Size = new System.Drawing.Size(13, 12);
            this.lblHexa2.TabIndex = 17;
            this.lblHexa2.Text = "H";
            this.lblHexa2.Visible = false;
            // 
            // lblHexa1
            // 
            this.lblHexa1.AutoSize = true;
            this.lblHexa1.Location = new System.Drawing.Point(241, 38);
            this.lblHexa1.Name = "lblHexa1";
            this.lblHexa1.Size = new System.Drawing.Size(13, 12);
            this.lblHexa1.TabIndex = 16;
            this.lblHexa1.Text = "H";
            this.lblHexa1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.rdoHexadecimal);
            this.panel1.Controls.Add(this.rdoDecimal);
            this.panel1.Location = new System.Drawing.Point(318, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(106, 28);
            this.panel1.TabIndex = 15;
            // 
            // rdoHexadecimal
            // 
            this.rdoHexadecimal.AutoSize = true;
            this.rdoHexadecimal.Location = new System.Drawing.Point(52, 6);
            this.rdoHexadecimal.Name = "rdoHexadecimal";
            this.rdoHexadecimal.Size = new System.Drawing.Size(47, 16);
            this.rdoHexadecimal.TabIndex = 15;
            this.rdoHexadecimal.Text = "16進";
            this.rdoHexadecimal.UseVisualStyleBackColor = true;
            this.rdoHexadecimal.CheckedChanged += new System.EventHandler(this.rdoHexadecimal_CheckedChanged);
            // 
            // rdoDecimal
            // 
            this.rdoDecimal.AutoSize = true;
            this.rdoDecimal.Checked = true;
            this.rdoDecimal.Location = new System.Drawing.Point(3, 6);
            this.rdoDecimal.Name = "rdoDecimal";
            this.rdoDecimal.Size = new System.Drawing.Size(47, 16);
            this.rdoDecimal.TabIndex = 14;
            this.rdoDecimal.TabStop = true;
            this.rdoDecimal.Text = "10進";
            this.rdoDecimal.UseVisualStyleBackColor = true;
            this.rdoDecimal.CheckedChanged += new System.EventHandler(this.rdoDecimal_CheckedChanged);
            // 
            // lblEqualMax
            // 
            this.lblEqualMax.AutoSize = true;
            this.lblEqualMax.Location = new System.Drawing.Point(260, 84);
            this.lblEqualMax.Name = "lblEqualMax";
            this.lblEqualMax.Size = new System.Drawing.Size(35, 12);
            this.lblEqualMax.TabIndex = 12;
            this.lblEqualMax.Text = "label3";
            // 
            // lblDownMax
            // 
            this.lblDownMax.AutoSize = true;
            this.lblDownMax.Location = new System.Drawing.Point(260, 62);
            this.lblDownMax.Name = "lblDownMax";
            this.lblDownMax.Size = new System.Drawing.Size(35, 12);
            this.lblDownMax.TabIndex = 11;
            this.lblDownMax.Text = "label2";
            // 
            // lblUpMax
            // 
            this.lblUpMax.AutoSize = true;
            this.lblUpMax.Location = new System.Drawing.Point(260, 38);
            this.lblUpMax.Name = "lblUpMax";
            this.lblUpMax.Size = new System.Drawing.Size(35, 12);
            this.lblUpMax.TabIndex = 10;
            this.lblUpMax.Text = "label1";
            // 
            // txtDown
            // 
            this.txtDown.Location = new System.Drawing.Point(168, 59);
            this.txtDown.Name = "txtDown";
            this.txtDown.Size = new System.Drawing.Size(67, 19);
            this.txtDown.TabIndex = 9;
            this.txtDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtUp
            // 
            this.txtUp.Location = new System.Drawing.Point(168, 35);
            this.txtUp.Name = "txtUp";
            this.txtUp.Size = new System.Drawing.Size(67, 19);
            this.txtUp.TabIndex = 8;
            this.txtUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtEqual
            // 
            this.txtEqual.Location = new System.Drawing.Point(168, 82);
            this.txtEqual.Name = "txtEqual";
            this.txtEqual.Size = new System.Drawing.Size(67, 19);
            this.txtEqual.TabIndex = 7;
            this.txtEqual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEqual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // rdoNone
            // 
            this.rdoNone.AutoSize = true;
            this.rdoNone.Checked = true;
            this.rdoNone.Location = new System.Drawing.Point(6, 126);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(42, 16);
            this.rdoNone.TabIndex = 4;
            this.rdoNone.TabStop = true;
            this.rdoNone.Text = "なし";
            this.rdoNone.UseVisualStyleBackColor = true;
            this.rdoNone.CheckedChanged += new System.EventHandler(this.rdoNone_CheckedChanged);
            // 
            // rdoChange
            // 
            this.rdoChange.AutoSize = true;
            this.rdoChange.Location = new System.Drawing.Point(6, 104);
            this.rdoChange.Name = "rdoChange";
            this.rdoChange.Size = new System.Drawing.Size(99, 16);
            this.rdoChange.TabIndex = 3;
            this.rdoChange.Text = "値が変化した時";
            this.rdoChange.UseVisualStyleBackColor = true;
            this.rdoChange.CheckedChanged += new System.EventHandler(this.rdoChange_CheckedChanged);
            // 
            // rdoEqual
            // 
            this.rdoEqual.AutoSize = true;
            this.rdoEqual.Location = new System.Drawing.Point(6, 82);
            this.rdoEqual.Name = "rdoEqual";
            this.rdoEqual.Size = new System.Drawing.Size(119, 16);
            this.rdoEqual.TabIndex = 2;
            this.rdoEqual.Text = "次の値と一致した時";
            this.rdoEqual.UseVisualStyleBackColor = true;
            this.rdoEqual.CheckedChanged += new System.EventHandler(this.rdoEqual_CheckedChanged);
            // 
            // rdoDown
            // 
            this.rdoDown.AutoSize = true;
            this.rdoDown.Location = new System.Drawing.Point(6, 60);
            this.rdoDown.Name = "rdoDown";
            this.rdoDown.Size = new System.Drawing.Size(156, 16);
            this.rdoDown.TabIndex = 1;
            this.rdoDown.Text = "次のビットが1から0になった時";
            this.rdoDown.UseVisualStyleBackColor = true;
            this.rdoDown.CheckedChanged += new System.EventHandler(this.rdoDown_CheckedChanged);
            // 
            // rdoUp
            // 
            this.rdoUp.AutoSize = true;
            this.rdoUp.Location = new System.Drawing.Point(6, 38);
            this.rdoUp.Name = "rdoUp";
            this.rdoUp.Size = new System.Drawing.Size(156, 16);
            this.rdoUp.TabIndex = 0;
            this.rdoUp.Text = "次のビットが0から1になった時";
            this.rdoUp.UseVisualStyleBackColor = true;
            this.rdoUp.CheckedChanged += new System.EventHandler(this.rdoUp_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.txtComment);
            this.groupBox3.Location = new System.Drawing.Point(12, 489);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(431, 45);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "メモ（ビット検知設定には関係ありません）";
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.Location = new System.Drawing.Point(6, 20);
            this.txtComment.MaxLength = 64;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(419, 19);
            this.txtComment.TabIndex = 0;
            // 
            // frmBitCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 586);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConditionSet);
            this.Name = "frmBitCondition";
            this.Text = "ビット検知条件設定";
            this.Load += new System.EventHandler(this.frmBitCondition_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSlave)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnConditionSet;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView gridSlave;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoChange;
        private System.Windows.Forms.RadioButton rdoEqual;
        private System.Windows.Forms.RadioButton rdoDown;
        private System.Windows.Forms.RadioButton rdoUp;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.TextBox txtEqual;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.TextBox txtDown;
        private System.Windows.Forms.TextBox txtUp;
        private System.Windows.Forms.Label lblEqualMax;
        private System.Windows.Forms.Label lblDownMax;
        private System.Windows.Forms.Label lblUpMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSlaveNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOffset;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdoHexadecimal;
        private System.Windows.Forms.RadioButton rdoDecimal;
        private System.Windows.Forms.Label lblHexa1;
        private System.Windows.Forms.Label lblHexa3;
        private System.Windows.Forms.Label lblHexa2;

    }
}

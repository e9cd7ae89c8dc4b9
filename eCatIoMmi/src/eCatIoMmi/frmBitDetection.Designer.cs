namespace eCatIoMmi {
    partial class frmBitDetection {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBitDetection));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConditionAdd = new System.Windows.Forms.Button();
            this.pnlCondition = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblComment = new System.Windows.Forms.Label();
            this.lblNo = new System.Windows.Forms.Label();
            this.picUp = new System.Windows.Forms.PictureBox();
            this.picChange = new System.Windows.Forms.PictureBox();
            this.picDown = new System.Windows.Forms.PictureBox();
            this.picEqual = new System.Windows.Forms.PictureBox();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnConditionDel = new System.Windows.Forms.Button();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEqual)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(1035, 243);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 27);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "登録";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(1105, 243);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 27);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConditionAdd
            // 
            this.btnConditionAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConditionAdd.Location = new System.Drawing.Point(12, 243);
            this.btnConditionAdd.Name = "btnConditionAdd";
            this.btnConditionAdd.Size = new System.Drawing.Size(94, 28);
            this.btnConditionAdd.TabIndex = 6;
            this.btnConditionAdd.Text = "条件追加";
            this.btnConditionAdd.UseVisualStyleBackColor = true;
            this.btnConditionAdd.Click += new System.EventHandler(this.btnConditionAdd_Click);
            // 
            // pnlCondition
            // 
            this.pnlCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCondition.AutoScroll = true;
            this.pnlCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCondition.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlCondition.Location = new System.Drawing.Point(12, 32);
            this.pnlCondition.Name = "pnlCondition";
            this.pnlCondition.Size = new System.Drawing.Size(1157, 205);
            this.pnlCondition.TabIndex = 5;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.lblComment);
            this.pnlHeader.Controls.Add(this.lblNo);
            this.pnlHeader.Location = new System.Drawing.Point(12, 12);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1157, 24);
            this.pnlHeader.TabIndex = 7;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(889, 4);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(195, 12);
            this.lblComment.TabIndex = 2;
            this.lblComment.Text = "メモ（ビット検知設定には関係ありません）";
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Location = new System.Drawing.Point(3, 4);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(19, 12);
            this.lblNo.TabIndex = 0;
            this.lblNo.Text = "No";
            // 
            // picUp
            // 
            this.picUp.Image = ((System.Drawing.Image)(resources.GetObject("picUp.Image")));
            this.picUp.Location = new System.Drawing.Point(317, 243);
            this.picUp.Name = "picUp";
            this.picUp.Size = new System.Drawing.Size(76, 35);
            this.picUp.TabIndex = 8;
            this.picUp.TabStop = false;
            this.picUp.Visible = false;
            // 
            // picChange
            // 
            this.picChange.Image = ((System.Drawing.Image)(resources.GetObject("picChange.Image")));
            this.picChange.Location = new System.Drawing.Point(399, 243);
            this.picChange.Name = "picChange";
            this.picChange.Size = new System.Drawing.Size(76, 35);
            this.picChange.TabIndex = 9;
            this.picChange.TabStop = false;
            this.picChange.Visible = false;
            // 
            // picDown
            // 
            this.picDown.Image = ((System.Drawing.Image)(resources.GetObject("picDown.Image")));
            this.picDown.Location = new System.Drawing.Point(563, 243);
            this.picDown.Name = "picDown";
            this.picDown.Size = new System.Drawing.Size(76, 35);
            this.picDown.TabIndex = 10;
            this.picDown.TabStop = false;
            this.picDown.Visible = false;
            // 
            // picEqual
            // 
            this.picEqual.Image = ((System.Drawing.Image)(resources.GetObject("picEqual.Image")));
            this.picEqual.Location = new System.Drawing.Point(481, 243);
            this.picEqual.Name = "picEqual";
            this.picEqual.Size = new System.Drawing.Size(76, 35);
            this.picEqual.TabIndex = 11;
            this.picEqual.TabStop = false;
            this.picEqual.Visible = false;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "追加";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "追加";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 50;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "削除";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Text = "削除";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn2.Width = 50;
            // 
            // dataGridViewButtonColumn3
            // 
            this.dataGridViewButtonColumn3.HeaderText = "削除";
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.Width = 50;
            // 
            // btnConditionDel
            // 
            this.btnConditionDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConditionDel.Location = new System.Drawing.Point(112, 243);
            this.btnConditionDel.Name = "btnConditionDel";
            this.btnConditionDel.Size = new System.Drawing.Size(94, 28);
            this.btnConditionDel.TabIndex = 12;
            this.btnConditionDel.Text = "条件削除";
            this.btnConditionDel.UseVisualStyleBackColor = true;
            this.btnConditionDel.Click += new System.EventHandler(this.btnConditionDel_Click);
            // 
            // frmBitDetection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1181, 281);
            this.ControlBox = false;
            this.Controls.Add(this.btnConditionDel);
            this.Controls.Add(this.picEqual);
            this.Controls.Add(this.picDown);
            this.Controls.Add(this.picChange);
            this.Controls.Add(this.picUp);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.btnConditionAdd);
            this.Controls.Add(this.pnlCondition);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBitDetection";
            this.Text = "ビット検知設定";
            this.Load += new System.EventHandler(this.frmBitDetection_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEqual)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn3;
        private System.Windows.Forms.Button btnConditionAdd;
        private System.Windows.Forms.Panel pnlCondition;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.PictureBox picUp;
        private System.Windows.Forms.PictureBox picChange;
        private System.Windows.Forms.PictureBox picDown;
        private System.Windows.Forms.PictureBox picEqual;
        private System.Windows.Forms.Button btnConditionDel;
    }
}

namespace eCatIoMmi
{
    partial class mdiBaseParent
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Timer timStatusCtrl;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdiBaseParent));
            this.timKnCheck = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpBitDetection = new System.Windows.Forms.GroupBox();
            this.chkBitDetection = new System.Windows.Forms.CheckBox();
            this.grpMasterState = new System.Windows.Forms.GroupBox();
            this.lblState = new System.Windows.Forms.Label();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblsScret = new System.Windows.Forms.Label();
            this.chkMonitoring = new System.Windows.Forms.CheckBox();
            this.grpMenu = new System.Windows.Forms.GroupBox();
            this.btnSlvSel = new System.Windows.Forms.Button();
            this.btnBitDetection = new System.Windows.Forms.Button();
            this.btnEvnConfig = new System.Windows.Forms.Button();
            this.btnIOSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.grpSlaveDef = new System.Windows.Forms.GroupBox();
            this.lblSelectSlvPath = new System.Windows.Forms.Label();
            this.btnSlaveDefReference = new System.Windows.Forms.Button();
            this.grpLogState = new System.Windows.Forms.GroupBox();
            this.lblStartEnload = new System.Windows.Forms.Label();
            this.pnlLogInfo = new System.Windows.Forms.Panel();
            this.lblOutStatus = new System.Windows.Forms.Label();
            this.lblInStatus = new System.Windows.Forms.Label();
            this.pnlOutStatus = new System.Windows.Forms.Panel();
            this.pnlInStatus = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnEventlogHist = new System.Windows.Forms.Button();
            this.lblEventlog = new System.Windows.Forms.Label();
            this.timeCatMStateCheck = new System.Windows.Forms.Timer(this.components);
            this.timPaint_eCatMStateflash = new System.Windows.Forms.Timer(this.components);
            this.timEndStatus = new System.Windows.Forms.Timer(this.components);
            this.timPaint_LoadStatus = new System.Windows.Forms.Timer(this.components);
            this.timStartStatus = new System.Windows.Forms.Timer(this.components);
            timStatusCtrl = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.grpBitDetection.SuspendLayout();
            this.grpMasterState.SuspendLayout();
            this.grpMenu.SuspendLayout();
            this.grpSlaveDef.SuspendLayout();
            this.grpLogState.SuspendLayout();
            this.pnlLogInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timKnCheck
            // 
            this.timKnCheck.Tick += new System.EventHandler(this.timKnCheck_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpBitDetection);
            this.panel1.Controls.Add(this.grpMasterState);
            this.panel1.Controls.Add(this.lblVer);
            this.panel1.Controls.Add(this.lblsScret);
            this.panel1.Controls.Add(this.chkMonitoring);
            this.panel1.Controls.Add(this.grpMenu);
            this.panel1.Controls.Add(this.grpSlaveDef);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(982, 144);
            this.panel1.TabIndex = 12;
            // 
            // grpBitDetection
            // 
            this.grpBitDetection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBitDetection.AutoSize = true;
            this.grpBitDetection.Controls.Add(this.chkBitDetection);
            this.grpBitDetection.Location = new System.Drawing.Point(608, 65);
            this.grpBitDetection.Name = "grpBitDetection";
            this.grpBitDetection.Size = new System.Drawing.Size(221, 74);
            this.grpBitDetection.TabIndex = 7;
            this.grpBitDetection.TabStop = false;
            this.grpBitDetection.Text = "ビット変化検知";
            this.grpBitDetection.Visible = false;
            // 
            // chkBitDetection
            // 
            this.chkBitDetection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBitDetection.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBitDetection.BackColor = System.Drawing.Color.Lime;
            this.chkBitDetection.Location = new System.Drawing.Point(7, 26);
            this.chkBitDetection.Name = "chkBitDetection";
            this.chkBitDetection.Size = new System.Drawing.Size(208, 30);
            this.chkBitDetection.TabIndex = 7;
            this.chkBitDetection.Text = "ビット検知中";
            this.chkBitDetection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBitDetection.UseVisualStyleBackColor = false;
            // 
            // grpMasterState
            // 
            this.grpMasterState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMasterState.AutoSize = true;
            this.grpMasterState.Controls.Add(this.lblState);
            this.grpMasterState.Location = new System.Drawing.Point(608, 2);
            this.grpMasterState.Name = "grpMasterState";
            this.grpMasterState.Size = new System.Drawing.Size(221, 64);
            this.grpMasterState.TabIndex = 1;
            this.grpMasterState.TabStop = false;
            this.grpMasterState.Text = "マスターステート";
            // 
            // lblState
            // 
            this.lblState.BackColor = System.Drawing.Color.Gray;
            this.lblState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblState.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblState.Location = new System.Drawing.Point(7, 17);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(208, 32);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "---";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVer
            // 
            this.lblVer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVer.AutoSize = true;
            this.lblVer.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVer.Location = new System.Drawing.Point(856, 9);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(55, 15);
            this.lblVer.TabIndex = 10;
            this.lblVer.Text = "Version";
            // 
            // lblsScret
            // 
            this.lblsScret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblsScret.BackColor = System.Drawing.SystemColors.Control;
            this.lblsScret.Location = new System.Drawing.Point(959, 0);
            this.lblsScret.Name = "lblsScret";
            this.lblsScret.Size = new System.Drawing.Size(22, 19);
            this.lblsScret.TabIndex = 9;
            this.lblsScret.DoubleClick += new System.EventHandler(this.lblsScret_DoubleClick);
            // 
            // chkMonitoring
            // 
            this.chkMonitoring.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMonitoring.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkMonitoring.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkMonitoring.Image = global::eCatIoMmi.Properties.Resources.IMG_MONITOR;
            this.chkMonitoring.Location = new System.Drawing.Point(858, 38);
            this.chkMonitoring.Name = "chkMonitoring";
            this.chkMonitoring.Size = new System.Drawing.Size(90, 64);
            this.chkMonitoring.TabIndex = 6;
            this.chkMonitoring.Text = "計測開始";
            this.chkMonitoring.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkMonitoring.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chkMonitoring.UseVisualStyleBackColor = true;
            this.chkMonitoring.CheckedChanged += new System.EventHandler(this.chkMonitoring_CheckedChanged);
            // 
            // grpMenu
            // 
            this.grpMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpMenu.Controls.Add(this.btnSlvSel);
            this.grpMenu.Controls.Add(this.btnBitDetection);
            this.grpMenu.Controls.Add(this.btnEvnConfig);
            this.grpMenu.Controls.Add(this.btnIOSave);
            this.grpMenu.Controls.Add(this.btnNew);
            this.grpMenu.Location = new System.Drawing.Point(2, 65);
            this.grpMenu.Name = "grpMenu";
            this.grpMenu.Size = new System.Drawing.Size(601, 74);
            this.grpMenu.TabIndex = 5;
            this.grpMenu.TabStop = false;
            this.grpMenu.Text = "メニュー";
            // 
            // btnSlvSel
            // 
            this.btnSlvSel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSlvSel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSlvSel.Image = global::eCatIoMmi.Properties.Resources.IMG_CLOCK;
            this.btnSlvSel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSlvSel.Location = new System.Drawing.Point(369, 18);
            this.btnSlvSel.Name = "btnSlvSel";
            this.btnSlvSel.Size = new System.Drawing.Size(115, 46);
            this.btnSlvSel.TabIndex = 7;
            this.btnSlvSel.Text = "スレーブ定義\r\nファイル履歴";
            this.btnSlvSel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSlvSel.UseVisualStyleBackColor = true;
            this.btnSlvSel.Click += new System.EventHandler(this.btnSlvSel_Click);
            // 
            // btnBitDetection
            // 
            this.btnBitDetection.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBitDetection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBitDetection.Location = new System.Drawing.Point(490, 18);
            this.btnBitDetection.Name = "btnBitDetection";
            this.btnBitDetection.Size = new System.Drawing.Size(105, 46);
            this.btnBitDetection.TabIndex = 6;
            this.btnBitDetection.Text = "ビット変化検知";
            this.btnBitDetection.UseVisualStyleBackColor = true;
            this.btnBitDetection.Visible = false;
            this.btnBitDetection.Click += new System.EventHandler(this.btnBitDetection_Click);
            // 
            // btnEvnConfig
            // 
            this.btnEvnConfig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnEvnConfig.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEvnConfig.Image = global::eCatIoMmi.Properties.Resources.IMG_CONFIG;
            this.btnEvnConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEvnConfig.Location = new System.Drawing.Point(248, 18);
            this.btnEvnConfig.Name = "btnEvnConfig";
            this.btnEvnConfig.Size = new System.Drawing.Size(115, 46);
            this.btnEvnConfig.TabIndex = 5;
            this.btnEvnConfig.Text = "環境設定";
            this.btnEvnConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEvnConfig.UseVisualStyleBackColor = true;
            this.btnEvnConfig.Click += new System.EventHandler(this.btnEvnConfig_Click);
            // 
            // btnIOSave
            // 
            this.btnIOSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnIOSave.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnIOSave.Image = global::eCatIoMmi.Properties.Resources.IMG_FLOPPY;
            this.btnIOSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIOSave.Location = new System.Drawing.Point(127, 18);
            this.btnIOSave.Name = "btnIOSave";
            this.btnIOSave.Size = new System.Drawing.Size(115, 46);
            this.btnIOSave.TabIndex = 1;
            this.btnIOSave.Text = "瞬時値保存";
            this.btnIOSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIOSave.UseVisualStyleBackColor = true;
            this.btnIOSave.Click += new System.EventHandler(this.btnIOSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNew.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNew.Image = global::eCatIoMmi.Properties.Resources.IMG_NEWDOC;
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Location = new System.Drawing.Point(6, 18);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(115, 46);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "スレーブ\u3000  構成作成";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // grpSlaveDef
            // 
            this.grpSlaveDef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSlaveDef.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpSlaveDef.Controls.Add(this.lblSelectSlvPath);
            this.grpSlaveDef.Controls.Add(this.btnSlaveDefReference);
            this.grpSlaveDef.Location = new System.Drawing.Point(2, 2);
            this.grpSlaveDef.Name = "grpSlaveDef";
            this.grpSlaveDef.Size = new System.Drawing.Size(601, 64);
            this.grpSlaveDef.TabIndex = 0;
            this.grpSlaveDef.TabStop = false;
            this.grpSlaveDef.Text = "スレーブ定義ファイル";
            // 
            // lblSelectSlvPath
            // 
            this.lblSelectSlvPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectSlvPath.BackColor = System.Drawing.SystemColors.Control;
            this.lblSelectSlvPath.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSelectSlvPath.Location = new System.Drawing.Point(10, 19);
            this.lblSelectSlvPath.Name = "lblSelectSlvPath";
            this.lblSelectSlvPath.Size = new System.Drawing.Size(502, 30);
            this.lblSelectSlvPath.TabIndex = 2;
            this.lblSelectSlvPath.Text = "---";
            this.lblSelectSlvPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSlaveDefReference
            // 
            this.btnSlaveDefReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSlaveDefReference.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSlaveDefReference.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSlaveDefReference.Image = global::eCatIoMmi.Properties.Resources.IMG_FOLDEROPEN;
            this.btnSlaveDefReference.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSlaveDefReference.Location = new System.Drawing.Point(518, 15);
            this.btnSlaveDefReference.Name = "btnSlaveDefReference";
            this.btnSlaveDefReference.Size = new System.Drawing.Size(77, 36);
            this.btnSlaveDefReference.TabIndex = 1;
            this.btnSlaveDefReference.Text = "参照";
            this.btnSlaveDefReference.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSlaveDefReference.UseVisualStyleBackColor = true;
            this.btnSlaveDefReference.Click += new System.EventHandler(this.btnSlaveDefReference_Click);
            // 
            // grpLogState
            // 
            this.grpLogState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLogState.AutoSize = true;
            this.grpLogState.Controls.Add(this.lblStartEnload);
            this.grpLogState.Controls.Add(this.pnlLogInfo);
            this.grpLogState.Location = new System.Drawing.Point(608, 65);
            this.grpLogState.Name = "grpLogState";
            this.grpLogState.Size = new System.Drawing.Size(221, 74);
            this.grpLogState.TabIndex = 8;
            this.grpLogState.TabStop = false;
            // 
            // lblStartEnload
            // 
            this.lblStartEnload.BackColor = System.Drawing.Color.GreenYellow;
            this.lblStartEnload.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStartEnload.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartEnload.Location = new System.Drawing.Point(7, 24);
            this.lblStartEnload.Name = "lblStartEnload";
            this.lblStartEnload.Size = new System.Drawing.Size(208, 32);
            this.lblStartEnload.TabIndex = 0;
            this.lblStartEnload.Text = "　・・・・・・・・・・・・・・・・・・・";
            this.lblStartEnload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLogInfo
            // 
            this.pnlLogInfo.BackColor = System.Drawing.Color.Gray;
            this.pnlLogInfo.Controls.Add(this.lblOutStatus);
            this.pnlLogInfo.Controls.Add(this.lblInStatus);
            this.pnlLogInfo.Controls.Add(this.pnlOutStatus);
            this.pnlLogInfo.Controls.Add(this.pnlInStatus);
            this.pnlLogInfo.Location = new System.Drawing.Point(7, 21);
            this.pnlLogInfo.Name = "pnlLogInfo";
            this.pnlLogInfo.Size = new System.Drawing.Size(208, 35);
            this.pnlLogInfo.TabIndex = 1;
            this.pnlLogInfo.Visible = false;
            // 
            // lblOutStatus
            // 
            this.lblOutStatus.AutoSize = true;
            this.lblOutStatus.Location = new System.Drawing.Point(31, 19);
            this.lblOutStatus.Name = "lblOutStatus";
            this.lblOutStatus.Size = new System.Drawing.Size(62, 12);
            this.lblOutStatus.TabIndex = 3;
            this.lblOutStatus.Text = "Out Mode:2";
            // 
            // lblInStatus
            // 
            this.lblInStatus.AutoSize = true;
            this.lblInStatus.Location = new System.Drawing.Point(33, 4);
            this.lblInStatus.Name = "lblInStatus";
            this.lblInStatus.Size = new System.Drawing.Size(63, 12);
            this.lblInStatus.TabIndex = 2;
            this.lblInStatus.Text = "IN　 Mode:1";
            // 
            // pnlOutStatus
            // 
            this.pnlOutStatus.BackColor = System.Drawing.Color.Red;
            this.pnlOutStatus.Location = new System.Drawing.Point(4, 21);
            this.pnlOutStatus.Name = "pnlOutStatus";
            this.pnlOutStatus.Size = new System.Drawing.Size(25, 10);
            this.pnlOutStatus.TabIndex = 1;
            // 
            // pnlInStatus
            // 
            this.pnlInStatus.BackColor = System.Drawing.Color.Red;
            this.pnlInStatus.Location = new System.Drawing.Point(4, 6);
            this.pnlInStatus.Name = "pnlInStatus";
            this.pnlInStatus.Size = new System.Drawing.Size(25, 10);
            this.pnlInStatus.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnEventlogHist);
            this.panel2.Controls.Add(this.lblEventlog);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 595);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(982, 43);
            this.panel2.TabIndex = 13;
            // 
            // btnEventlogHist
            // 
            this.btnEventlogHist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEventlogHist.Location = new System.Drawing.Point(8, 11);
            this.btnEventlogHist.Name = "btnEventlogHist";
            this.btnEventlogHist.Size = new System.Drawing.Size(100, 25);
            this.btnEventlogHist.TabIndex = 1;
            this.btnEventlogHist.Text = "イベント履歴";
            this.btnEventlogHist.UseVisualStyleBackColor = true;
            this.btnEventlogHist.Click += new System.EventHandler(this.btnEventlogHist_Click);
            // 
            // lblEventlog
            // 
            this.lblEventlog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEventlog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEventlog.Location = new System.Drawing.Point(114, 14);
            this.lblEventlog.Name = "lblEventlog";
            this.lblEventlog.Size = new System.Drawing.Size(853, 20);
            this.lblEventlog.TabIndex = 0;
            // 
            // timeCatMStateCheck
            // 
            this.timeCatMStateCheck.Tick += new System.EventHandler(this.timeCatMStateCheck_Tick);
            // 
            // timPaint_eCatMStateflash
            // 
            this.timPaint_eCatMStateflash.Tick += new System.EventHandler(this.timPaint_eCatMStateflash_Tick);
            // 
            // timEndStatus
            // 
            this.timEndStatus.Tick += new System.EventHandler(this.timEndStatus_Tick);
            // 
            // timPaint_LoadStatus
            // 
            this.timPaint_LoadStatus.Interval = 500;
            this.timPaint_LoadStatus.Tick += new System.EventHandler(this.timPaint_LoadStatus_Tick);
            // 
            // timStartStatus
            // 
            this.timStartStatus.Tick += new System.EventHandler(this.timStartStatus_Tick);
            // 
            // timStatusCtrl
            // 
            timStatusCtrl.Tick += new System.EventHandler(this.timStatusCtrl_Tick);
            // 
            // mdiBaseParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 638);
            this.Controls.Add(this.grpLogState);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(838, 552);
            this.Name = "mdiBaseParent";
            this.Text = "RSI-ECAT Monitor";
            this.MdiChildActivate += new System.EventHandler(this.mdiBaseParent_MdiChildActivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mdiBaseParent_FormClosing);
            this.Load += new System.EventHandler(this.mdiBaseParent_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpBitDetection.ResumeLayout(false);
            this.grpMasterState.ResumeLayout(false);
            this.grpMenu.ResumeLayout(false);
            this.grpSlaveDef.ResumeLayout(false);
            this.grpLogState.ResumeLayout(false);
            this.pnlLogInfo.ResumeLayout(false);
            this.pnlLogInfo.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timKnCheck;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpBitDetection;
        private System.Windows.Forms.CheckBox chkBitDetection;
        private System.Windows.Forms.GroupBox grpMasterState;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Label lblsScret;
        private System.Windows.Forms.CheckBox chkMonitoring;
        private System.Windows.Forms.GroupBox grpMenu;
        private System.Windows.Forms.Button btnSlvSel;
        private System.Windows.Forms.Button btnBitDetection;
        private System.Windows.Forms.Button btnEvnConfig;
        private System.Windows.Forms.Button btnIOSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.GroupBox grpSlaveDef;
        private System.Windows.Forms.Label lblSelectSlvPath;
        private System.Windows.Forms.Button btnSlaveDefReference;
        private System.Windows.Forms.GroupBox grpLogState;
        private System.Windows.Forms.Label lblStartEnload;
        private System.Windows.Forms.Panel pnlLogInfo;
        private System.Windows.Forms.Label lblOutStatus;
        private System.Windows.Forms.Label lblInStatus;
        private System.Windows.Forms.Panel pnlOutStatus;
        private System.Windows.Forms.Panel pnlInStatus;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnEventlogHist;
        private System.Windows.Forms.Label lblEventlog;
        private System.Windows.Forms.Timer timeCatMStateCheck;
        private System.Windows.Forms.Timer timPaint_eCatMStateflash;
        private System.Windows.Forms.Timer timEndStatus;
        private System.Windows.Forms.Timer timPaint_LoadStatus;
        private System.Windows.Forms.Timer timStartStatus;

    }
}

/*
 * Modal settings dialog for the monitor cycle, the log save cycle and a single logging switch. The
 * constructor copies the current values from the static settings in clsCommon into the controls.
 * After the dialog returns OK, the caller reads the values back through the three properties; the
 * dialog itself writes nothing back. btnOK will not close the dialog until both cycle boxes hold a
 * positive number, which is what lets the property getters parse without throwing.
 */
using System;
using System.Windows.Forms;

namespace eCatIoMmi
{
    /// <summary>
    /// 環境設定ダイアログ (モニタ周期、ログ保存周期、ログ保存の有無)
    /// </summary>
    public class frmMdiConfig : Form
    {
        private TextBox txtMonitorCycle;
        private TextBox txtLoggingCycle;
        private CheckBox chkLogging;
        private Label lblMonitorCycle;
        private Label lblLoggingCycle;
        private Button btnOK;
        private Button btnCancel;

        // -----------------------------------------------------------------------
        // 機　　能： コンストラクタ (現在の設定値で初期化)
        // -----------------------------------------------------------------------
        public frmMdiConfig()
        {
            InitializeComponent();

            MonitorCycle = solnoria.clsCommon.clsSystem.uiMoniCycle;
            LoggingCycle = solnoria.clsCommon.clsIOLog.uiSaveCycle;
            // The one checkbox stands for both directions: it starts checked if either input or
            // output saving is on.
            LoggingEnabled = (solnoria.clsCommon.clsIOLog.uiSaveInp != 0) || (solnoria.clsCommon.clsIOLog.uiSaveOut != 0);
        }

        /// <summary>
        /// モニタ取得周期(ms)
        /// </summary>
        public uint MonitorCycle
        {
            // uint.Parse throws on empty, non-numeric or out-of-range text, so read this property
            // only after btnOK has accepted the input.
            get { return uint.Parse(txtMonitorCycle.Text); }
            set { txtMonitorCycle.Text = value.ToString(); }
        }

        /// <summary>
        /// ログ保存周期(ms)
        /// </summary>
        public uint LoggingCycle
        {
            get { return uint.Parse(txtLoggingCycle.Text); }
            set { txtLoggingCycle.Text = value.ToString(); }
        }

        /// <summary>
        /// ログ保存の有無
        /// </summary>
        public bool LoggingEnabled
        {
            get { return chkLogging.Checked; }
            set { chkLogging.Checked = value; }
        }

        // -----------------------------------------------------------------------
        // 機　　能： OKボタン (周期が空、数値以外、0の場合は閉じない)
        // -----------------------------------------------------------------------
        private void btnOK_Click(object sender, EventArgs e)
        {
            uint uiCycle;

            // The boxes are checked in this order and the first bad one gets focus; for example
            // "0", "-5" and "abc" are all rejected.
            foreach (TextBox txtCycle in new TextBox[] { txtMonitorCycle, txtLoggingCycle })
            {
                if (!uint.TryParse(txtCycle.Text, out uiCycle) || uiCycle == 0)
                {
                    MessageBox.Show("周期には1以上の数値を入力してください。", Properties.Resources.E_MSG_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtCycle.Focus();
                    return;
                }
            }
            // Setting DialogResult on a modal form closes it; the Cancel button closes the form
            // through its own DialogResult.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// AcceptButton makes Enter run btnOK_Click's validation, and CancelButton makes Esc close
        /// the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMonitorCycle = new System.Windows.Forms.Label();
            this.txtMonitorCycle = new System.Windows.Forms.TextBox();
            this.lblLoggingCycle = new System.Windows.Forms.Label();
            this.txtLoggingCycle = new System.Windows.Forms.TextBox();
            this.chkLogging = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMonitorCycle
            // 
            this.lblMonitorCycle.AutoSize = true;
            this.lblMonitorCycle.Location = new System.Drawing.Point(12, 15);
            this.lblMonitorCycle.Name = "lblMonitorCycle";
            this.lblMonitorCycle.Text = "モニタ周期 (ms)";
            // 
            // txtMonitorCycle
            // 
            this.txtMonitorCycle.Location = new System.Drawing.Point(130, 12);
            this.txtMonitorCycle.Name = "txtMonitorCycle";
            this.txtMonitorCycle.Size = new System.Drawing.Size(100, 19);
            this.txtMonitorCycle.TabIndex = 0;
            // 
            // lblLoggingCycle
            // 
            this.lblLoggingCycle.AutoSize = true;
            this.lblLoggingCycle.Location = new System.Drawing.Point(12, 43);
            this.lblLoggingCycle.Name = "lblLoggingCycle";
            this.lblLoggingCycle.Text = "ログ保存周期 (ms)";
            // 
            // txtLoggingCycle
            // 
            this.txtLoggingCycle.Location = new System.Drawing.Point(130, 40);
            this.txtLoggingCycle.Name = "txtLoggingCycle";
            this.txtLoggingCycle.Size = new System.Drawing.Size(100, 19);
            this.txtLoggingCycle.TabIndex = 1;
            // 
            // chkLogging
            // 
            this.chkLogging.AutoSize = true;
            this.chkLogging.Location = new System.Drawing.Point(130, 68);
            this.chkLogging.Name = "chkLogging";
            this.chkLogging.TabIndex = 2;
            this.chkLogging.Text = "ログ保存";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(74, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(155, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            // 
            // frmMdiConfig
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 135);
            this.Controls.Add(this.lblMonitorCycle);
            this.Controls.Add(this.txtMonitorCycle);
            this.Controls.Add(this.lblLoggingCycle);
            this.Controls.Add(this.txtLoggingCycle);
            this.Controls.Add(this.chkLogging);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMdiConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "環境設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

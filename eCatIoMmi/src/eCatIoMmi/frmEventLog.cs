using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace eCatIoMmi
{
    /// <summary>
    /// Read-only viewer for event log lines that the caller owns and adds to. The list box is
    /// rebuilt from that list on load and each time the form becomes visible.
    /// </summary>
    public class frmEventLog : Form
    {
        private IContainer components;
        private ListBox listEventlog;

        // -----------------------------------------------------------------------
        // 機　　能： コンストラクタ
        // 注　　意：なし
        // -----------------------------------------------------------------------
        public frmEventLog()
        {
            //コード サポートのための InitializeComponent v
            InitializeComponent();
        }

        // -----------------------------------------------------------------------
        // 機　　能：イベントログを確認するダイアログ定義
        // 注　　意：なし
        // -----------------------------------------------------------------------
        ~frmEventLog()
        {
            // Clearing the reference in a finalizer does not release anything sooner, since the
            // object is already being collected.
            this.arrEvntlog = null;
        }
        /// <summary>
        /// This field initializer is replaced by the caller's list in the ref constructor. Both
        /// then share one ArrayList, so entries the caller adds later appear on the next refresh.
        /// </summary>
        public ArrayList arrEvntlog = new ArrayList();

        // -----------------------------------------------------------------------
        // 機　　能： コンストラクタ
        // 入　　力： arrEventlogList　: イベントログのArryList
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        public frmEventLog(ref ArrayList arrEventlogList)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Add any constructor code after InitializeComponent call
            arrEvntlog = arrEventlogList;
        }

        // -----------------------------------------------------------------------
        // 機　　能： ロード時の処理
        // 入　　力： sender, e　: なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void frmEventLog_Load(System.Object sender, System.EventArgs e)
        {
            // Load fires only the first time the form is shown. Later showings refresh through
            // VisibleChanged.
            fnEventlogDisp();
        }
        
        // -----------------------------------------------------------------------
        // 機　　能： 可視状態の読込み後処理
        // 入　　力： sender, e　: なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void frmEventLog_VisibleChanged(System.Object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                // Refresh only when the form becomes shown. When it is hidden the list box keeps
                // its old entries.
                fnEventlogDisp();
            }
        }

        // -----------------------------------------------------------------------
        // 機　　能： フォームを閉じるときの処理
        // 入　　力： sender, e　: なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void frmEventLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 終了処理キャンセル
            this.Visible = false;
            // Cancelling the user's close keeps the instance alive, so the shared list and the form
            // can be shown again. Closes started by the system, the application or the owning form
            // go through.
            e.Cancel = (e.CloseReason == CloseReason.UserClosing);
        }

        // -----------------------------------------------------------------------
        // 機　　能： イベントの詳細情報を表示する
        // 入　　力： なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        public void fnEventlogDisp()
        {
            // リストボックスを一旦消去
            this.listEventlog.Items.Clear();

            // IA格納数表示
            for (int inCnt = 0; inCnt < arrEvntlog.Count; inCnt++)
            {
                // IAの値を表示
                this.listEventlog.Items.Add(arrEvntlog[inCnt]);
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
            this.listEventlog = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listEventlog
            // 
            this.listEventlog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listEventlog.FormattingEnabled = true;
            this.listEventlog.ItemHeight = 12;
            this.listEventlog.Location = new System.Drawing.Point(12, 22);
            this.listEventlog.Name = "listEventlog";
            this.listEventlog.Size = new System.Drawing.Size(634, 112);
            this.listEventlog.TabIndex = 0;
            // 
            // frmEventLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 161);
            this.Controls.Add(this.listEventlog);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(680, 200);
            this.Name = "frmEventLog";
            this.Text = "イベントログ";
            this.Load += new System.EventHandler(this.frmEventLog_Load);
            this.VisibleChanged += new System.EventHandler(this.frmEventLog_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEventLog_FormClosing);
            this.ResumeLayout(false);
        }
    }
}

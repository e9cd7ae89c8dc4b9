/*
 * Provides a two-tab maintenance dialog. One tab shows and toggles the dwMntStop flag inside an
 * eCatIFInfoTB structure held in shared memory; the other sends a console show/hide request and
 * waits for a reply. The flag path copies the whole structure from the pointer returned by
 * clsShaMem.fnGetMemPtr into eCatTB_ShaMem, changes the copy, then writes the whole structure
 * back. A read must therefore precede each write, or the other fields would be written back with
 * stale values. The request path fills ReqMailTB_M, sends it through ReqMail_M to
 * stDfTB.stIFInfo.mbdInfodesk and receives on stDfTB.stIFInfo.mbdMainte.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using System.Drawing;

namespace eCatIoMmi
{
    public class frmMaintenance : Form
    {
        // メール受信タイムアウト
        private const int inTimeOut = 50000;

        // eCAT定義構造体
        public eCSlvDef stDfTB;
        // 要求メール
        private eCatRequestMail.eCatMsg ReqMailTB_M;
        private eCatRequestMail.LoadErrMsg ErrMsgTB_M;
        /// <summary>
        /// A single request object reused for every console request made by this form.
        /// </summary>
        private eCatRequestMail ReqMail_M;
        // 共有メモリの構造体
        private eCInfoTB.eCatIFInfoTB eCatTB_ShaMem;
        // 共有メモリクラスのオブジェクト
        public mnSharedMemory clsShaMem;

        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox groupBox1;
        private Button btnHideSend;
        private Button btnDispSend;
        private GroupBox groupBox2;
        /// <summary>
        /// Shows dwMntStop as last read or written; it is set on Load and after each toggle.
        /// </summary>
        private System.Windows.Forms.Label lblVal;
        private System.Windows.Forms.Label label1;
        private Button btnFlagCH;

        // -----------------------------------------------------------------------
        // 機　　能： コンストラクタ
        // 注　　意：なし
        // -----------------------------------------------------------------------
        public frmMaintenance()
        {
            // Builds only the controls. The handlers depend on stDfTB, ReqMail_M and clsShaMem,
            // which only the other constructor sets.
            InitializeComponent();
        }

        // -----------------------------------------------------------------------
        // 機　　能： コンストラクタ
        // 入　　力： stDefTB　：eCAT定義構造体参照
        //          　clsSha　：共有メモリクラスのオブジェクト
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意：なし
        // -----------------------------------------------------------------------
        public frmMaintenance(ref eCSlvDef stDefTB, ref mnSharedMemory clsSha)
        {
            // eCSlvDef is a class, so this form shares the caller's object.
            stDfTB = stDefTB;
            // The request and error objects are created once and reused by every call to
            // fnConsoleChange.
            ReqMailTB_M = new eCatRequestMail.eCatMsg();
            ErrMsgTB_M = new eCatRequestMail.LoadErrMsg();

            ReqMail_M = new eCatRequestMail();
            InitializeComponent();

            // 共有メモリクラスのオブジェクト
            clsShaMem = clsSha;
            // Holds default contents until fneCatIFInfoTB_Read replaces it with the shared-memory
            // data on Load.
            eCatTB_ShaMem = new eCInfoTB.eCatIFInfoTB();
        }

        // -----------------------------------------------------------------------
        // 機　　能： ロード時の処理
        // 入　　力： sender, e　: なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void frmMaintenance_Load(object sender, EventArgs e)
        {
            // Reading first makes the label show the current flag rather than the designer's
            // default text "0".
            fneCatIFInfoTB_Read();
            this.lblVal.Text = eCatTB_ShaMem.stINI.dwMntStop.ToString();
        }

        // -----------------------------------------------------------------------
        // 機　　能： コンソールの表示コマンド
        // 入　　力： sender, e　: なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void btnDispSend_Click(object sender, EventArgs e)
        {
            // コンソールを表示する
            fnConsoleChange(0);
        }

        // -----------------------------------------------------------------------
        // 機　　能： コンソールの非表示コマンド
        // 入　　力： sender, e　: なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void btnHideSend_Click(object sender, EventArgs e)
        {
            // コンソールを非表示にする
            fnConsoleChange(1);
        }

        // -----------------------------------------------------------------------
        // 機　　能： 保守用のコンソールを有効化/無効化する
        // 入　　力： ushort usDisp　0：有効化　1：無効化
        // 出　　力： なし
        // 戻 り 値： 成功:true　失敗:false
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private bool fnConsoleChange(ushort usDisp)
        {
            int intRetc = 0;

            // 0 asks for the console to be shown and 1 for it to be hidden, as passed by
            // btnDispSend_Click and btnHideSend_Click.
            ReqMailTB_M.woMsgID = usDisp;

            // objResp names the reply target, and the same value is used below as the target to
            // receive from.
            ReqMailTB_M.objResp = stDfTB.stIFInfo.mbdMainte;
            // コンソール変更のメール送信
            if ((intRetc = ReqMail_M.fnSendReqMsg((int)(stDfTB.stIFInfo.mbdInfodesk), ReqMailTB_M)) == 0)
            {
                // Waits for the reply using the inTimeOut limit of 50000. The receive result
                // replaces the send result in intRetc.
                intRetc = ReqMail_M.fnRecvReqMsg((int)(ReqMailTB_M.objResp), inTimeOut, ref ErrMsgTB_M);
            }
            else
            {
                // A non-zero send result ends the request here, without waiting for a reply.
                return false;
            }
            // Failure needs both a non-zero receive result and a non-zero reply target. Example:
            // intRetc 5 with objResp 0 makes the test false, so the method returns true.
            if ((intRetc != 0) && (ReqMailTB_M.objResp != 0))
            {
                return false;
            }

            // Both button handlers discard this result, so nothing on screen shows whether the
            // request succeeded.
            return true;
        }

        // -----------------------------------------------------------------------
        // 機　　能： 連動停止の値を見て変更する
        // 入　　力： なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private void btnFlagCH_Click(object sender, EventArgs e)
        {
            // Re-reading before toggling bases the change on the value currently in shared memory,
            // not the copy taken at Load.
            fneCatIFInfoTB_Read();
            // Any non-zero value becomes 0 and 0 becomes 1. Example: 2 → 0, then 0 → 1.
            if (eCatTB_ShaMem.stINI.dwMntStop == 0)
            {
                eCatTB_ShaMem.stINI.dwMntStop = 1;
            }
            else
            {
                eCatTB_ShaMem.stINI.dwMntStop = 0;
            }
            this.lblVal.Text = eCatTB_ShaMem.stINI.dwMntStop.ToString();
            // The write-back copies the entire structure, so any other fields are written back
            // with the values just read.
            fneCatIFInfoTB_Write();
        }

        // -----------------------------------------------------------------------
        // 機　　能： 共有メモリ（eCatIFInfoTB）の読み込み
        // 入　　力： なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private unsafe uint fneCatIFInfoTB_Read()
        {
            // ポインタ取得
            IntPtr ptr;

            // ポインタ変換用文字列
            string sp = "";
            // This buffer is only used to create a pointer variable. The pointer is replaced
            // straight away, so the HGlobal is freed at once.
            IntPtr ip = Marshal.StringToHGlobalAnsi(sp);
            byte* pb = (byte*)ip.ToPointer(); ;
            Marshal.FreeHGlobal(ip);

            // MMFの設定ポインタを取得
            pb = clsShaMem.fnGetMemPtr();

            // アンセーフ⇔セーフオブジェクト変換
            ptr = (IntPtr)pb;
            // 共有メモリから構造体取得
            eCatTB_ShaMem = (eCInfoTB.eCatIFInfoTB)Marshal.PtrToStructure(ptr, typeof(eCInfoTB.eCatIFInfoTB));

            // 正常終了
            return 0;
        }

        // -----------------------------------------------------------------------
        // 機　　能： 共有メモリ（eCatIFInfoTB）の書き込み
        // 入　　力： なし
        // 出　　力： なし
        // 戻 り 値： なし
        // 注　　意： なし
        // -----------------------------------------------------------------------
        private unsafe uint fneCatIFInfoTB_Write()
        {
            // ポインタ取得
            IntPtr ptr;

            // ポインタ変換用文字列
            string sp = "";
            // As in fneCatIFInfoTB_Read, this buffer only gives pb an initial value. pb is
            // replaced by the shared-memory pointer before any use, so the buffer is freed
            // straight away.
            IntPtr ip = Marshal.StringToHGlobalAnsi(sp);
            byte* pb = (byte*)ip.ToPointer(); ;
            Marshal.FreeHGlobal(ip);

            // MMFの設定ポインタを取得
            pb = clsShaMem.fnGetMemPtr();

            // アンセーフ⇔セーフオブジェクト変換
            ptr = (IntPtr)pb;
            // 構造体を共有メモリへ書き込み
            Marshal.StructureToPtr(eCatTB_ShaMem, ptr, true);
            // 正常終了
            return 0;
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
            // Only an explicit Dispose releases components; a finalizer call goes straight to the
            // base class cleanup.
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblVal = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFlagCH = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnHideSend = new System.Windows.Forms.Button();
            this.btnDispSend = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(537, 495);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(529, 469);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Initファイル";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblVal);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnFlagCH);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(214, 60);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "連動停止";
            // 
            // lblVal
            // 
            this.lblVal.AutoSize = true;
            this.lblVal.Location = new System.Drawing.Point(96, 25);
            this.lblVal.Name = "lblVal";
            this.lblVal.Size = new System.Drawing.Size(11, 12);
            this.lblVal.TabIndex = 1;
            this.lblVal.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "連動停止フラグ：";
            // 
            // btnFlagCH
            // 
            this.btnFlagCH.Location = new System.Drawing.Point(145, 18);
            this.btnFlagCH.Name = "btnFlagCH";
            this.btnFlagCH.Size = new System.Drawing.Size(60, 26);
            this.btnFlagCH.TabIndex = 0;
            this.btnFlagCH.Text = "変更";
            this.btnFlagCH.UseVisualStyleBackColor = true;
            this.btnFlagCH.Click += new System.EventHandler(this.btnFlagCH_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(529, 469);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "コマンド送信";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnHideSend);
            this.groupBox1.Controls.Add(this.btnDispSend);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(228, 79);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "コンソール";
            // 
            // btnHideSend
            // 
            this.btnHideSend.Location = new System.Drawing.Point(121, 18);
            this.btnHideSend.Name = "btnHideSend";
            this.btnHideSend.Size = new System.Drawing.Size(101, 55);
            this.btnHideSend.TabIndex = 1;
            this.btnHideSend.Text = "コンソール非表示\r\n送信\r\n";
            this.btnHideSend.UseVisualStyleBackColor = true;
            this.btnHideSend.Click += new System.EventHandler(this.btnHideSend_Click);
            // 
            // btnDispSend
            // 
            this.btnDispSend.Location = new System.Drawing.Point(6, 18);
            this.btnDispSend.Name = "btnDispSend";
            this.btnDispSend.Size = new System.Drawing.Size(101, 55);
            this.btnDispSend.TabIndex = 0;
            this.btnDispSend.Text = "コンソール表示\r\n送信\r\n";
            this.btnDispSend.UseVisualStyleBackColor = true;
            this.btnDispSend.Click += new System.EventHandler(this.btnDispSend_Click);
            // 
            // frmMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 519);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmMaintenance";
            this.Text = "保守";
            this.Load += new System.EventHandler(this.frmMaintenance_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

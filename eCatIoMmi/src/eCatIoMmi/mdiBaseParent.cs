/*
 * Runs the main MDI window of a monitor that talks to a real-time side through a 0x4000-byte named
 * shared-memory block and through request mailboxes. On load it creates the block (or finds the
 * eCatIoMnt process already running) and copies the settings into the managed struct
 * eCatTB_ShaMem. It then writes that struct back with dwProcCtrl set to MMI_CTRL_INI_SET and
 * starts timStartStatus. From there the timers drive everything: timStartStatus follows the
 * dwProcCtrl handshake up to MMI_CTRL_RUN_ECAT, timKnCheck watches the INtime kernel and builds
 * stDefTB, timeCatMStateCheck polls a one-byte master state, and timEndStatus waits for the
 * shutdown handshake. Shared memory is touched either as the whole struct (read, change, write
 * back) or at raw byte offsets, so both views must agree on the layout. Buttons send mailbox
 * requests and switch the slave definition file and its 16-entry history, and each event goes to a
 * daily log file and to an in-memory list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Text;
using MelneRa;
using solnoria;
using System.Drawing;
using System.Diagnostics;

namespace eCatIoMmi
{
    public partial class mdiBaseParent : Form
    {
        /// <summary>
        /// Message IDs placed in ReqMailTB.woMsgID before fnSendReqMsg. LOG_FOUT is 16, and the
        /// later members take 17 (HD_CHANGE) and 18 (INI_UPDATE) by implicit increment, so
        /// inserting a member between them shifts the numbers sent.
        /// </summary>
        enum eCatMSG : UInt16
        {
            LOG_FOUT = 16,
            HD_CHANGE,
            INI_UPDATE
        };

        public const int mnLogErr = 1;
        public const int mnLogMov = 2;
        public const int mnLogDbg = 3;

        // マスターステート
        public const int MNT_STATUS_MNT_NG   = 0;
        public const int MNT_STATUS_MEM_OK   = 1;
        public const int MNT_STATUS_INtime_OK = 2;
        public const int MNT_STATUS_NTXMEM_OK= 3;
        public const int MNT_STATUS_OBJ_OK   = 4;
        public const int MNT_STATUS_MNT_OK   = 5;
        /// <summary>
        /// MNT_STATUS_SLV_NG is the only master-state constant this class assigns. fnknStop stores
        /// it in inNowStartStatus, which keeps that field nonzero for the check in timKnCheck_Tick.
        /// </summary>
        public const int MNT_STATUS_SLV_NG   = 100;

        /// <summary>
        /// Reply codes a peer leaves in dwProcCtrl, compared by fnClientProc. IO_STATUS_MEM_R_OK,
        /// INTIME_ALIVE_OK, ECAT_ALIVE_OK and INTIME_ALIVE_NG carry the same numbers as
        /// MMI_CTRL_INI_RESP, RUN_RT, RUN_ECAT and STOP_RT below, so one word value is read under
        /// two names depending on which handler sees it.
        /// </summary>
        public const int IO_STATUS_MEM_R_OK = 0x1100;
        public const int IO_STATUS_INTIME_ALIVE_OK = 0x1010;
        public const int IO_STATUS_ECAT_ALIVE_OK = 0x2020;
        public const int IO_STATUS_INTIME_ALIVE_NG = 0x3030;
        public const int IO_STATUS_ECAT_ALIVE_NG = 0x4040;
        /// <summary>
        /// MNT_STATUS_INI_W_OK (1) and MNT_STATUS_ECAT_ALIVE (3) are request codes written by
        /// fnServerProc. They equal MMI_CTRL_INI_SET and MMI_CTRL_RT_CHECK, which is why
        /// timStartStatus_Tick treats a word of 1 as still waiting for the monitor engine.
        /// </summary>
        public const int MNT_STATUS_INI_W_OK = 1;
        public const int MNT_STATUS_INTIME_ALIVE = 3;
        public const int MNT_STATUS_ECAT_ALIVE = 3;
        /// <summary>
        /// Shutdown handshake values: FormClosing writes IO_STATUS_END into dwProcCtrl, and
        /// timEndStatus_Tick watches for IO_STATUS_END_STA (in progress) and IO_STATUS_END_FIN
        /// (done).
        /// </summary>
        public const uint IO_STATUS_END = 0x12345678;
        public const uint IO_STATUS_END_STA = 0x22446688;
        public const uint IO_STATUS_END_FIN = 0x99887766;
        public const uint IO_STATUS_ALIVE = 0x9ABCDEF0;
        public const uint IO_STATUS_ALIVE_OK = 0x33557799;
        /// <summary>
        /// Start-up handshake values in dwProcCtrl, switched on by timStartStatus_Tick. This class
        /// answers most of them by writing MMI_CTRL_RT_CHECK back, and it writes MMI_CTRL_INI_SET
        /// itself at load and again after the kernel returns.
        /// </summary>
        public const int MMI_CTRL_INI_RESP = 0x1100;
        public const int MMI_CTRL_RUN_RT = 0x1010;
        public const int MMI_CTRL_RUN_ECAT = 0x2020;
        public const int MMI_CTRL_STOP_RT = 0x3030;
        public const int MMI_CTRL_INI_SET = 1;
        public const int MMI_CTRL_RT_CHECK = 3;

        /// <summary>
        /// Used by fnIOExeStart when the configured monitor path is empty. fnMntCheck and the state
        /// check look for the same program by its process name without the extension.
        /// </summary>
        private static string IOEXENAME = "eCatIoMnt.exe";
        /// <summary>
        /// Incremented by fnCreateChildForm each time a child view is shown; nothing in this class
        /// decrements it when children close.
        /// </summary>
        private int inChildNumber;
        /// <summary>
        /// Timeout handed to fnRecvReqMsg_Slv and fnRecvReqMsg_Save while waiting on the reply
        /// mailbox; fnIniUpDateSend passes its own 30000 instead.
        /// </summary>
        private int inReqTOut = 5000;
        /// <summary>
        /// Last master-state byte shown. 0xFF is outside the five normal states, so the first state
        /// tick after it is set always redraws the label.
        /// </summary>
        private byte byMState = 0xFF;
        /// <summary>
        /// Cap for arrEventMegAll; fnAddEventLog drops the oldest line once the count passes this
        /// value.
        /// </summary>
        private int inEventlogMax = 1000;

        // <summary>
        // スレーブ定義ファイル情報テーブルオブジェクト要素格納用
        // </summary>
        public eCSlvDef stDefTB;

        /// <summary>
        /// Backing field for GetInstance; the constructor is private, so GetInstance is the way to
        /// obtain the window.
        /// </summary>
        private static mdiBaseParent _mdiBaseParent_instance = null;

        // <summary>
        // INtimeカーネルがOKの場合true
        // </summary>
        private bool boKnChecked;


        // <summary>
        // INtimeカーネル停止メッセージ表示済フラグ
        // </summary>
        bool boKnStopMSG;

        // <summary>
        // 環境設定ダイアログオブジェクト
        // </summary>
        public frmMdiConfig fmEnvConfig;

        public frmMemWrite fmMemWrite;

        // <summary>
        // マスターステート取得用ハンドル
        // </summary>
        int inMStateHdl;
        /// <summary>
        /// Colour chosen by the last timeCatMStateCheck_Tick; the flash timer alternates the state
        /// label between this colour and SystemColors.Control.
        /// </summary>
        System.Drawing.Color NowState;
        /// <summary>
        /// Created on the first press of the event history button and reused afterwards, sharing
        /// arrEventMegAll by reference.
        /// </summary>
        frmEventLog fmEventLog = null;

        // <summary>
        // Mdi駆動制御
        // </summary>
        private uint inMonitorDispFlag = 1;
        /// <summary>
        /// Restarted when the shutdown request is written; timEndStatus_Tick gives up once 10
        /// seconds have elapsed on it.
        /// </summary>
        Stopwatch EndTime = new Stopwatch();
        /// <summary>
        /// Caption for the message boxes shown while closing and when the kernel stops.
        /// </summary>
        private string stApplicationName = "RSI-ECAT Monitor";
        /// <summary>
        /// imgRun and imgStop are swapped onto chkMonitoring as its caption flips between start and
        /// stop.
        /// </summary>
        Bitmap imgRun;
        Bitmap imgStop;
        public int inOutputDisp;

        // <summary>
        // 共有メモリオブジェクト
        // 共有メモリ名
        // INIファイル情報格納ポインタ
        // </summary>
        public mnSharedMemory clsShaMem;
        /// <summary>
        /// Name of the shared block that fnStartUp creates with size uishaMemSize. If creation
        /// fails while the engine process is running, start-up ends with E1101.
        /// </summary>
        private const string stShaMemName = "eCatWinMem";
        /// <summary>
        /// Last dwProcCtrl value seen by timStartStatus_Tick. fnStartUp seeds it with 200 and
        /// fnknStop with MNT_STATUS_SLV_NG. timKnCheck_Tick enables the state-check timer only
        /// while it is nonzero; the field is unsigned, so its &lt;= 0 test means == 0.
        /// </summary>
        uint inNowStartStatus = 0;
        /// <summary>
        /// Last dwProcCtrl value seen during shutdown; timEndStatus_Tick acts only when the word
        /// differs from it, so each status is logged once.
        /// </summary>
        uint inNowEndStatus = 0;
        /// <summary>
        /// A value of 1 means close without asking. It is set when start-up fails or when the
        /// shutdown handshake ends or times out, and FormClosing checks it first.
        /// </summary>
        int inEndFlag = 0;
        /// <summary>
        /// Managed copy of the shared table. fneCatIFInfoTB_Read overwrites it from shared memory
        /// and fneCatIFInfoTB_Write copies it back whole, so every change must sit between a read
        /// and a write.
        /// </summary>
        public eCInfoTB.eCatIFInfoTB eCatTB_ShaMem;
        /// <summary>
        /// Handshake stage reached, set by timStartStatus_Tick and reset to 0 on kernel stop.
        /// timKnCheck_Tick builds stDefTB only when it equals IO_STATUS_ECAT_ALIVE_OK, which is the
        /// same number as MMI_CTRL_RUN_ECAT.
        /// </summary>
        private int inINt_eCat_Flag = 0;
        /// <summary>
        /// inINtime_ERR_Msg, ineCat_ERR_Msg and inIO_ERR_Msg each let their waiting message reach
        /// the event log once; nothing in this class sets them back to 0.
        /// </summary>
        private int inINtime_ERR_Msg = 0;
        private int ineCat_ERR_Msg = 0;
        private int inIO_ERR_Msg = 0;
        /// <summary>
        /// Absolute offsets of the start and end status words, used by fnMemWrite_Ini_Val for
        /// eStartStatus and eEndStatus; the end word sits 4 bytes after the start word.
        /// </summary>
        private const int inStartStatusPoint = 0x00003378;
        private const int inEndStatusPoint = 0x0000337C;
        public frmViewConfig glViewConfig;


        solnoria.clsCommon clsCom = new solnoria.clsCommon();
        /// <summary>
        /// ReqMail sends and receives the mailbox messages. ReqMailTB is a single request buffer
        /// that fnMsgBuffClear resets after each exchange, and ErrMsgTB receives up to 15 error
        /// entries from a slave file check.
        /// </summary>
        eCatRequestMail ReqMail;
        eCatRequestMail.eCatMsg ReqMailTB;
        eCatRequestMail.LoadErrMsg ErrMsgTB;
        /// <summary>
        /// Read only in mdiBaseParent_Load when inEndFlag is already 1: a non-empty value selects
        /// message E8001 with this text, and an empty value selects E8000.
        /// </summary>
        private string stIniErrMsg = "";
        /// <summary>
        /// Set to 1 when timKnCheck_Tick sees the kernel stop. On recovery it causes
        /// MMI_CTRL_INI_SET to be written again and the state-check timer to restart, after which
        /// it returns to 0.
        /// </summary>
        private int inINtimeStop = 0;

        /// <summary>
        ///  HMIサーバー起動要求処理用
        /// </summary>
        private int inStatusCheckCount = 0;
        /// <summary>
        /// Bits gathered by fnClientProc: 0x1 and 0x2 (together equal to MNT_STATUS_ECAT_ALIVE)
        /// come from the alive replies, and 0x10 from the memory-read reply. fnServerProc keeps
        /// asking until all three are set.
        /// </summary>
        private uint uiAllStateBit = 0;
        /// <summary>
        /// Request code last written by fnServerProc; fnClientProc reads replies against it and
        /// rewrites it when the word holds an unrelated value.
        /// </summary>
        private uint uiLastReqCommand = 0;
        /// <summary>
        /// Alternates timStatusCtrl_Tick between writing a request (true) and checking its reply
        /// (false).
        /// </summary>
        bool boServer = true;
        /// <summary>
        /// Size of the shared block, 0x4000 = 16384 bytes; fnshaMemClear writes this many zero
        /// bytes.
        /// </summary>
        private const ushort uishaMemSize = 0x4000;

        /// <summary>
        /// Byte offsets into the shared block for single 4-byte values written by
        /// fnMemWrite_Ini_Val. They must match the layout of eCInfoTB.eCatIFInfoTB, which
        /// fneCatIFInfoTB_Read and fneCatIFInfoTB_Write marshal over the same memory.
        /// </summary>
        [Flags()]
        private enum OFFSET_INI : int
        {
            /// <summary>RSI-ECAT処理状態</summary>
            dwProcState = 0x0000,
            /// <summary>RSI-ECAT処理終了ステータス</summary>
            dwProcFin = 0x0004,
            /// <summary>モニタ動作状態</summary>
            dwIoMoni = 0x008,
            /// <summary>ハンドラファイル選択状態</summary>
            dwHdFileState = 0x0210,
            /// <summary>エラーステータス</summary>
            dwProcErrSt = 0x0214,

            /// <summary>モニタ取得周期</summary>
            dwMoniCycle = 0x338, // 824,
            /// <summary>選択ハンドラファイル設定</summary>
            dwSelectHdPath = 0x33C,
            /// <summary>最大周回数</summary>
            dwIoMax = 0x340,
            /// <summary>擬似入出力モード</summary>
            dwSimulateMode = 0x344,
            /// <summary>コンソール表示/非表示</summary>
            dwConsole = 0x348,
            /// <summary>モニタ同時起動設定</summary>
            dwMmiStart = 0x34C,
            /// <summary>モニタ同時終了設定</summary>
            dwMmiStop = 0x350,
            /// <summary>ECAT無効化時間</summary>
            dwDisableTime = 0x354,

            /// <summary>保存(出力)周期</summary>
            dwSaveCycle = 0x358,
            /// <summary>入力保存指示</summary>
            dwSaveInp = 0x3E0,
            /// <summary>出力保存指示</summary>
            dwSaveOut = 0x3E4,
            /// <summary>
            /// These three pairs each hold a save word followed 4 bytes later by its mode word:
            /// 0x2600/0x2604, 0x2930/0x2934 and 0x2C60/0x2C64.
            /// </summary>
            dwInpSave = 0x2600,
            dwInpSaveMode = 0x2604,
            dwOutpSave = 0x2930,
            dwOutpSaveMode = 0x2934,
            dwMixSave = 0x2C60,
            dwMixSaveMode = 0x2C64,
        } ;

        /// <summary>
        /// Builds the window on the first call. The field is never cleared in this class, so every
        /// later call returns that same object.
        /// </summary>
        public static mdiBaseParent GetInstance()
        {
            if (_mdiBaseParent_instance == null)
            {
                _mdiBaseParent_instance = new mdiBaseParent();
            }
            return _mdiBaseParent_instance;
        }

        /// <summary>
        /// mdiBaseParentのコンストラクター
        /// </summary>
        private mdiBaseParent()
        {
            if (_mdiBaseParent_instance != null) return;
            // Controls are created first, because the constructor goes on to size the window and
            // the timers exist only after this call.
            InitializeComponent();
            this.boKnChecked = false;

            this.fmEnvConfig = new frmMdiConfig();

            this.fmMemWrite = new frmMemWrite();

            this.ReqMail = new eCatRequestMail();
            this.ReqMailTB = new eCatRequestMail.eCatMsg();
            this.ErrMsgTB = new eCatRequestMail.LoadErrMsg();
            // ErrTB must hold 15 entries, because fnMakeErrMsg and fnErrMsgBuffClear both index 0
            // through 14.
            this.ErrMsgTB.ErrTB = new eCatRequestMail.TAG_eCatReadHeader[15];
            // The request mailbox is set up once here, and every later request reuses ReqMailTB.
            ReqMail.fnCreateReqMBox(ref ReqMailTB);

            this.clsShaMem = new mnSharedMemory();  


            this.eCatTB_ShaMem = new eCInfoTB.eCatIFInfoTB();
            string stPath = System.Windows.Forms.Application.ExecutablePath;
            string AppPath = System.IO.Path.GetDirectoryName(stPath);
            imgRun = Properties.Resources.IMG_MONITOR;
            imgStop = Properties.Resources.IMG_STOP;
            // uiWindowSize is a percentage of the working area. For example, 80 gives inWix 0.8,
            // so a 1920x1040 working area yields a 1536x832 window centred on screen.
            double inWix = solnoria.clsCommon.clsSystem.uiWindowSize;
            inWix /= 100;
            this.MaximumSize = new System.Drawing.Size(0, 0);
            // At exactly 100 the window is placed manually at x -6 and made 12 pixels wider and 6
            // taller than the working area, so its frame reaches past both screen sides.
            if (solnoria.clsCommon.clsSystem.uiWindowSize == 100)
            {
                this.Padding = new System.Windows.Forms.Padding(0);
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                this.SetDesktopBounds(-6, 0, System.Windows.Forms.SystemInformation.WorkingArea.Width + 12, 
                                            System.Windows.Forms.SystemInformation.WorkingArea.Height + 6);
  
            }
            else
            {
                this.Height = (int)(System.Windows.Forms.SystemInformation.WorkingArea.Height * inWix);
                this.Width = (int)(System.Windows.Forms.SystemInformation.WorkingArea.Width * inWix);

                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            }
        }

        /// <summary>
        /// mdiBaseParentのデストラクター
        /// </summary>
        ~mdiBaseParent()
        {
            this.stDefTB = null;

            this.fmEnvConfig = null;
        }

        /// <summary>
        /// eCatWinMdiのロードイベントハンドラ
        /// </summary>
        private void mdiBaseParent_Load(object sender, EventArgs e)
        {
            solnoria.clsCommon cmCom = new solnoria.clsCommon();

            // The polling period of timeCatMStateCheck is taken once, at load, from
            // fmEnvConfig.MonitorCycle.
            timeCatMStateCheck.Interval = (int)fmEnvConfig.MonitorCycle;
            
            // All command buttons start disabled. timeCatMStateCheck_Tick and the file-selection
            // handlers enable them through fnbtnEnable and fnMonbtnEnable once a master state
            // arrives.
            this.btnSlaveDefReference.Enabled = false;
            this.btnNew.Enabled = false;
            this.btnIOSave.Enabled = false;
            this.chkMonitoring.Enabled = false;
            this.btnEvnConfig.Enabled = false;
            this.btnSlvSel.Enabled = false;
            // An empty message makes fnAddEventLog write only the session banner to the daily
            // file.
            fnAddEventLog("");
            fnAddEventLog(Properties.Resources.EVT_0001);
            // inEndFlag can already be 1 when the form loads. The window then reports the INI
            // error and closes, and FormClosing lets it go without asking.
            if (inEndFlag == 1)
            {
                if (stIniErrMsg != "")
                {
                    string strMsg = string.Format(Properties.Resources.E8001, stIniErrMsg);
                    string caption = Properties.Resources.E_MSG_TITLE;

                    MessageBox.Show(strMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    string strMsg = Properties.Resources.E8000;
                    string caption = Properties.Resources.E_MSG_TITLE;

                    MessageBox.Show(strMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.Close();
                return;
            }

 
            // When start-up fails, inEndFlag is set before Close, so FormClosing skips the
            // confirmation and only releases the shared memory handle.
            if (fnStartUp() == false)
            {
                inEndFlag = 1;
                this.Close();
                return;

            }
            // Order matters here. The read fills the local struct from shared memory,
            // fnMemWrite_Ini_all then overwrites only the settings fields in that copy, and the
            // write below publishes the whole struct together with the new dwProcCtrl.
            fneCatIFInfoTB_Read();
            fnMemWrite_Ini_all();


            //INtimeへ初期化が終了した事を通知する。
            eCatTB_ShaMem.dwProcCtrl = MMI_CTRL_INI_SET;
            fneCatIFInfoTB_Write();

            // The version label comes from the product version of the running assembly file.
            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            string strCaption = "Version ";
            this.lblVer.Text = strCaption + ver.ProductVersion;
            this.lblStartEnload.Text = " ・";
            // Starts the dot animation and the handshake poll; timStartStatus_Tick stops both once
            // dwProcCtrl reaches MMI_CTRL_RUN_ECAT.
            timPaint_LoadStatus.Enabled = true;
            
            timStartStatus.Enabled = true;

        }




        // <summary>
        // スレーブ定義ファイル参照ボタンのイベントハンドラ
        // </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void btnSlaveDefReference_Click(object sender, EventArgs e)
        {
            int inSelect = 0;
            OpenFileDialog ofd = new OpenFileDialog();

            // History as a 16-slot list with slot 0 as the current file; it is reordered below and
            // then handed to fnIOSend.
            ArrayList listDefFilePath = fnDefFileSort();

            //ファイルの種類
            ofd.Filter = "ヘッダー ファイル (*.h)/CSV (*.csv)|*.h;*.csv|すべてのファイル(*.*)|*.*";
            System.Windows.Forms.DialogResult dr =
                ofd.ShowDialog(this);

            if (dr != DialogResult.OK) return;

            //フルパスです
             string stOpenFilePath = ofd.FileName;

            ofd.InitialDirectory = stOpenFilePath;

            this.ReqMailTB.woMsgID = (ushort)eCatMSG.HD_CHANGE;
            this.ReqMailTB.objResp = stDefTB.stIFInfo.mbdMainte;

            string oldpath = stDefTB.stIFInfo.stINI.chHdPath01;
            String strOpen = stDefTB.stIFInfo.stINI.chHdPath01;

            // Choosing the current file again leaves the list unchanged. A path already in history
            // moves to the front, so [A,B,C,...] with C chosen becomes [C,A,B,...]. A new path D
            // is inserted in front, giving [D,A,B,C,...] with one entry more than before.
            if (strOpen != stOpenFilePath)
            {
                for (int i = 0; i < listDefFilePath.Count; i++)
                {
                    if (listDefFilePath[i].ToString() == stOpenFilePath)
                    {
                        this.lblSelectSlvPath.Text = stOpenFilePath;
                        listDefFilePath.Remove(stOpenFilePath);
                        listDefFilePath.Insert(0, stOpenFilePath);
                        inSelect = 1;
                        break;
                    }
                }
                if (inSelect == 0) listDefFilePath.Insert(0, stOpenFilePath);
                stDefTB.InfoTB.fnSetStrSlaveDefPath(listDefFilePath);
            }
            
            //フルパスからファイル名だけを取り出します
            string[] arr = stOpenFilePath.Split('\\');
            // The last piece after splitting on backslashes is the bare file name, so a path
            // ending in \line1.h gives line1.h; it is used only in the event log text.
            int iLength = arr.Length;
            string stFName = arr[iLength - 1];

            string EvMsg = string.Format(Properties.Resources.EVT_0022, stFName);
            fnAddEventLog(EvMsg);

            // fnIOSend hands the list to the real-time side and, on success, rewrites the INI and
            // rebuilds stDefTB. On failure it restores the previous list and label itself, so
            // nothing needs undoing here.
            bool bRt = fnIOSend(listDefFilePath);
            if (bRt == true)
            {
                fnDelChildForm();
                // The label shows clsSystem.stHdPath01 as it stands after fnIOSend, not the
                // dialog's raw selection.
                this.lblSelectSlvPath.Text = solnoria.clsCommon.clsSystem.stHdPath01;
                fnCreateChildForm(1);

                // Monitoring is re-enabled only when the state label no longer shows the clear
                // text set at MMI_CTRL_RUN_ECAT, that is, after a master state has been displayed.
                if (lblState.Text != Properties.Resources.LBLSTATE_CLEAR) fnMonbtnEnable();
                fnbtnEnable();
            }            
        }

        /// <summary>
        ///  スレーブ構成生成ボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            clsLog.Print("スレーブ構成生成ボタン押下");
            fnCreateChildForm(1);
        }

        /// <summary>
        ///  瞬時値保存ボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void btnIOSave_Click(object sender, EventArgs e)
        {
            int inRt = 0;

            clsLog.Print("瞬時値保存ボタン押下");
            // Requests an instant-value save (LOG_FOUT) from the process behind mbdInfodesk and
            // names mbdMainte as the mailbox for the reply.
            this.ReqMailTB.woMsgID = (ushort)eCatMSG.LOG_FOUT;
            this.ReqMailTB.objResp = stDefTB.stIFInfo.mbdMainte;
            clsLog.Print("I$ 送信先MBOXのハンドル[" + stDefTB.stIFInfo.mbdInfodesk.ToString("x") + "H]");
            int inRun = ReqMail.fnSendReqMsg(
                            (int)stDefTB.stIFInfo.mbdInfodesk,
                            this.ReqMailTB);
            if (inRun == 0)
            {
                clsLog.Print("I$ 応答用MBOXのハンドル[" + ReqMailTB.objResp.ToString("x") + "H]");
                // A nonzero result with a nonzero reply handle is reported as a failed save, and a
                // send failure (inRun nonzero) gets its own message. Every path ends in
                // fnMsgBuffClear, so the next request starts from an empty buffer.
                inRt = ReqMail.fnRecvReqMsg_Save((int)ReqMailTB.objResp, inReqTOut);

                if ((inRt != 0) && (this.ReqMailTB.objResp != 0))
                {
                    string strMsg = String.Format(Properties.Resources.E5015, stDefTB.stIFInfo.mbdInfodesk, ReqMailTB.objResp);
                    const string caption = "RSI-ECAT Monitor";

                    MessageBox.Show(strMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    string EvMsg = String.Format(Properties.Resources.EVT_5015, inRt, stDefTB.stIFInfo.mbdInfodesk, ReqMailTB.objResp);
                    fnAddEventLog(EvMsg);
                    fnMsgBuffClear();
                    return;
                }

            }
            else
            {
                string strMsg = String.Format(Properties.Resources.E5016, inRun, stDefTB.stIFInfo.mbdInfodesk, ReqMailTB.objResp);
                const string caption = "RSI-ECAT Monitor";

                MessageBox.Show(strMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                string EvMsg = String.Format(Properties.Resources.EVT_5016, inRun, stDefTB.stIFInfo.mbdInfodesk, ReqMailTB.objResp);
                fnAddEventLog(EvMsg);

                fnMsgBuffClear();
                return;
            }
            fnAddEventLog(Properties.Resources.EVT_5017);
            fnMsgBuffClear();

        }

        /// <summary>
        ///  ビット変化検知ボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void btnBitDetection_Click(object sender, EventArgs e)
        {
            clsLog.Print("ビット変化検知ボタン押下");
            // Both forms receive stDefTB by reference. frmBitDetection is shown modeless, so it
            // runs alongside the main window.
            frmViewConfig fmVConf = new frmViewConfig(ref this.stDefTB);
            frmBitDetection newFrm = new frmBitDetection(ref this.stDefTB,ref fmVConf);
            newFrm.Show();
        }

        /// <summary>
        ///  モニタ開始チェックボックスのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void chkMonitoring_CheckedChanged(object sender, EventArgs e)
        {
            string strMsg;
            string strCaption;
            string stEvMsg;

            // The branch is chosen by the caption, not by Checked. Every change of Checked,
            // whether from a click or from fnknStop, the state check or MdiChildActivate, runs
            // whichever branch the caption currently names.
            if (this.chkMonitoring.Text == Properties.Resources.BTN_MONITOR_START)
            {
                clsLog.Print(Properties.Resources.LOG_MONITOR_START);

                //INtimekernlが動いているかチェック
                if (fnCheckINtimeKernelRunning() != 0)
                {
                    //INtimeカーネル停止時の処理
                    stEvMsg = Properties.Resources.EVT_5001;
                    // A kernel that does not answer aborts the start before anything is written to
                    // shared memory; the caption and buttons stay as they were.
                    strMsg = Properties.Resources.E5001;
                    strCaption = Properties.Resources.E_MSG_TITLE;

                    MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fnAddEventLog(stEvMsg);
                    return;
                }

                //InfoMgrプログラムの生存確認
                int inObjHdl = 0;
                // A negative handle from fnLookup ends the start here, again leaving the caption
                // and buttons unchanged.
                inObjHdl = stDefTB.mnApi.fnLookup(solnoria.clsCommon.clsECat.stNodeName,
                    null, solnoria.clsCommon.clsECat.stPrcsName);
                if (inObjHdl < 0)
                {
                    stEvMsg = Properties.Resources.EVT_5002;
                    strMsg = Properties.Resources.E5002;
                    strCaption = Properties.Resources.E_MSG_TITLE;

                    MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fnAddEventLog(stEvMsg);
                    return;
                }


                // Starting monitoring writes 1 as a 4-byte value at OFFSET_INI.dwIoMoni (0x008)
                // directly in shared memory, not through eCatTB_ShaMem.
                fnMemWrite_Ini_Val(1, (int)TAG_eCatIFInfoTB.eInite.eIoMoni);
                chkMonitoring.Text = Properties.Resources.BTN_MONITOR_STOP;
                this.chkMonitoring.Image = imgStop;  //停止はブレイク画像
                fnAddEventLog(Properties.Resources.EVT_0003);
                this.btnSlaveDefReference.Enabled = false;
                this.btnNew.Enabled = false;
                this.btnSlvSel.Enabled = false;

            }
            else
            {
                clsLog.Print(Properties.Resources.LOG_MONITOR_STOP);

                // The stop value is written only while the kernel answers. After a kernel stop,
                // the caption and buttons below are still reset so the UI matches the unchecked
                // box.
                if (fnCheckINtimeKernelRunning() == 0)
                {
                    fnMemWrite_Ini_Val(0, (int)TAG_eCatIFInfoTB.eInite.eIoMoni);
                    // Keeps stDefTB's copy of the monitor flag in step with the shared word just
                    // written.
                    this.stDefTB.stIFInfo.dwIoMoni = 0;
                }

                chkMonitoring.Text = Properties.Resources.BTN_MONITOR_START;
                this.chkMonitoring.Image = imgRun;  //起動はRUN画像
                fnAddEventLog(Properties.Resources.EVT_0004);
                this.btnSlaveDefReference.Enabled = true;
                this.btnNew.Enabled = true;
                this.btnSlvSel.Enabled = true;


            }



        }

        /// <summary>
        /// 環境設定ボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void btnEvnConfig_Click(object sender, EventArgs e)
        {
            clsLog.Print(Properties.Resources.LOG_CONFIG_START);

            // 環境設定ダイアログに現在の値を設定
            this.fmEnvConfig.MonitorCycle = solnoria.clsCommon.clsSystem.uiMoniCycle;
            this.fmEnvConfig.LoggingCycle = solnoria.clsCommon.clsIOLog.uiSaveCycle;
            // The dialog has one logging switch for both directions. It shows on when either input
            // or output saving is nonzero, and on OK the same 1 or 0 is written to both.
            this.fmEnvConfig.LoggingEnabled = (((solnoria.clsCommon.clsIOLog.uiSaveInp == 0 ? 0 : 1) |
                                                (solnoria.clsCommon.clsIOLog.uiSaveOut == 0 ? 0 : 1)) != 0);

            try
            {
                if (DialogResult.OK != this.fmEnvConfig.ShowDialog())
                {
                    clsLog.Print(Properties.Resources.LOG_CONFIG_CANCEL);
                    return;
                }
                clsLog.Print(Properties.Resources.LOG_CONFIG_EXIT);

                solnoria.clsCommon.clsSystem.uiMoniCycle = this.fmEnvConfig.MonitorCycle;
                solnoria.clsCommon.clsIOLog.uiSaveCycle = this.fmEnvConfig.LoggingCycle;
                solnoria.clsCommon.clsIOLog.uiSaveInp = (uint)(this.fmEnvConfig.LoggingEnabled ?
                    1 :
                    0);
                solnoria.clsCommon.clsIOLog.uiSaveOut = (uint)(this.fmEnvConfig.LoggingEnabled ? 1 : 0);

                // Each setting goes to its own offset: MoniCycle 0x338, SaveCycle 0x358, SaveInp
                // 0x3E0 and SaveOut 0x3E4. The save flags are then written again into the spline
                // blocks at 0x29E8+0x60 = 0x2A48 (input) and 0x2D18+0x60 = 0x2D78 (output).
                fnMemWrite_Ini_Val(solnoria.clsCommon.clsSystem.uiMoniCycle, (int)TAG_eCatIFInfoTB.eInite.eMoniCycle);
                fnMemWrite_Ini_Val(solnoria.clsCommon.clsIOLog.uiSaveCycle, (int)TAG_eCatIFInfoTB.eInite.eSaveCycle);
                fnMemWrite_Ini_Val(solnoria.clsCommon.clsIOLog.uiSaveInp, (int)TAG_eCatIFInfoTB.eInite.eSaveInp);
                fnMemWrite_Ini_Val(solnoria.clsCommon.clsIOLog.uiSaveOut, (int)TAG_eCatIFInfoTB.eInite.eSaveOut);
                fnMemWrite_Spl_Val(solnoria.clsCommon.clsIOLog.uiSaveInp, 0);
                fnMemWrite_Spl_Val(solnoria.clsCommon.clsIOLog.uiSaveOut, 10);

                // Persists the same four values to the INI file. A failure here is only logged, so
                // shared memory can then hold values the file does not.
                solnoria.clsIniFileIo newIni = new solnoria.clsIniFileIo();
                try
                {
                    newIni.fnIniStw("LOG", "SaveCycle", solnoria.clsCommon.clsIOLog.uiSaveCycle.ToString());
                    newIni.fnIniStw("LOG", "SaveInp", solnoria.clsCommon.clsIOLog.uiSaveInp.ToString());
                    newIni.fnIniStw("LOG", "SaveOut", solnoria.clsCommon.clsIOLog.uiSaveOut.ToString());
                    newIni.fnIniStw("SYSTEM", "MoniCycle", solnoria.clsCommon.clsSystem.uiMoniCycle.ToString());
                }
                catch (Exception exp)
                {
                    clsLog.Print(string.Format(Properties.Resources.LOG_EXCEPTION, exp.Message, exp.Source, exp.StackTrace));
                }
            }
            catch (Exception exp)
            {
                clsLog.Print(string.Format(Properties.Resources.LOG_EXCEPTION, exp.Message, exp.Source, exp.StackTrace));
            }
            // Refreshes the log panel on every way out of the method, cancel included.
            fnLogState();
        }

        /// <summary>
        ///  スレーブ定義ファイル履歴ボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void btnSlvSel_Click(object sender, EventArgs e)
        {

            clsLog.Print("スレーブ定義ファイル履歴ボタン押下");

            ArrayList listSlave = fnDefFileSort();
            // The current file is captured before the dialog; it is put back on the label when
            // inRtn is 1.
            string strDefPath = stDefTB.stIFInfo.stINI.chHdPath01;

            // frmSlvDel edits listSlave in place. inRtn 0 means nothing changed, 1 relabels
            // without a new view, and any other value recreates the child view.
            frmSlvDel fmSlvDel = new frmSlvDel(ref stDefTB, ref listSlave);
            //画面生成
            fmSlvDel.StartPosition = FormStartPosition.CenterScreen;
            fmSlvDel.ShowDialog();

            if (fmSlvDel.inRtn != 0)
            {
                //変更有り

                bool bRt = fnIOSend(listSlave);
                // fnIOSend reports its own errors and restores the old list, so a false result
                // needs no handling here.
                if (bRt == true)
                {
                    if (fmSlvDel.inRtn == 1)
                    {
                        clsLog.Print("履歴すべて削除");
                        this.lblSelectSlvPath.Text = strDefPath;

                        if (lblState.Text != Properties.Resources.LBLSTATE_CLEAR) fnMonbtnEnable();
                        fnbtnEnable();
                    }
                    else
                    {
                        clsLog.Print("履歴からスレーブ定義ファイルを選択");

                        fnDelChildForm();
                        this.lblSelectSlvPath.Text = solnoria.clsCommon.clsSystem.stHdPath01;
                        fnCreateChildForm(1);

                        if (lblState.Text != Properties.Resources.LBLSTATE_CLEAR) fnMonbtnEnable();
                        fnbtnEnable();
                    }
                }
            }
            else
            {
                clsLog.Print("履歴画面で何もしていない。");
            }
          
        }

        /// <summary>
        /// 表示メニューの生成プルダウンのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void ShowNewForm(object sender, EventArgs e)
        {
            // Works like the new-configuration button: the view settings dialog is confirmed
            // first, then a child opens.
            fnCreateChildForm(1);

        }

        /// <summary>
        /// IOeCatWinMdiフォーム閉じるボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void mdiBaseParent_FormClosing(object sender, FormClosingEventArgs e)
        {

            string PtrStr = "";
            System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(PtrStr); //ポインタを取得する

            // A forced close (start-up failure, finished or timed-out shutdown) skips the
            // question: it stops the stopwatch, releases shared memory and logs.
            if (inEndFlag == 1)
            {
                //プログラム無理終了
                e.Cancel = false;
                EndTime.Stop();
                clsShaMem.fnCloseHandle();
                fnAddEventLog(Properties.Resources.EVT_0019);

                return;
            }


            clsLog.Print("閉じるボタン　OR　Alt＋F4押下");
            // メッセージボックスオブジェクトを作成
            DialogResult res = MessageBox.Show(Properties.Resources.NOTICE_0003,
                stApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            // Cancel is set before the answer is checked. A Cancel answer and the
            // shutdown-handshake path both keep the window open; only the paths that later set
            // Cancel to false close it.
            e.Cancel = true;
            fnAddEventLog(Properties.Resources.EVT_0020);

            if (res != DialogResult.OK)
            {
                fnAddEventLog(Properties.Resources.EVT_0021);
                return;
            }
            clsLog.Print("RSI-ECAT Monitor終了処理開始");
            lblState.Text = Properties.Resources.LBLSTATE_PREEXIT;
            lblState.BackColor = System.Drawing.Color.Red;
            this.timPaint_eCatMStateflash.Enabled = false;


            fnDelChildForm();


            this.btnSlaveDefReference.Enabled = false;
            this.btnNew.Enabled = false;
            this.btnIOSave.Enabled = false;
            this.chkMonitoring.Enabled = false;
            this.btnEvnConfig.Enabled = false;
            this.btnSlvSel.Enabled = false;
            this.btnEventlogHist.Enabled = false;

            this.timStartStatus.Enabled = false;

            // When the stop-together setting is nonzero, closing becomes a request. IO_STATUS_END
            // is written after a fresh read so other fields keep their current shared values, and
            // timEndStatus_Tick later sets inEndFlag and calls Close again.
            if (eCatTB_ShaMem.stINI.dwMntStop != 0)
            {
                fneCatIFInfoTB_Read();
                eCatTB_ShaMem.dwProcCtrl = IO_STATUS_END;
                fneCatIFInfoTB_Write();

                this.EndTime.Reset();
                this.EndTime.Start();
                timEndStatus.Enabled = true;
                //ログ情報エリアを終了処理中は非表示に
                ////////////////////////////////////////////////
                //ログ情報
                ////////////////////////////////////////////////

                this.lblStartEnload.Text = " ・";
                this.lblStartEnload.Visible = true;
                pnlLogInfo.Visible = false;
                grpLogState.Text = "";
                timPaint_LoadStatus.Enabled = true;
            }
            else
            {
                 // Without that setting, the window closes at once after a notice and releases
                 // shared memory itself.
                 DialogResult res2 =
                  MessageBox.Show(Properties.Resources.NOTICE_0002,
                      stApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = false;
                EndTime.Stop();
                clsShaMem.fnCloseHandle();
                fnAddEventLog(Properties.Resources.EVT_0002);

            }
        }

        // <summary>
        // イベントログに追加
        //  追加したイベントログは保存する。
        //  保存は1000行で止める。
        // </summary>
        // <param name="stEventMsg">追加するログ文字列</param>
        public ArrayList arrEventMegAll = new ArrayList();
        /// <summary>
        /// Appends to a daily file named "Event_", then the year and the two-digit month and day,
        /// then ".log". The name has no folder, so the file lands in the current working directory.
        /// </summary>
        public void fnAddEventLog(string stEventMsg)
        {
            string strFName = "";
            DateTime dtNow = DateTime.Now;

            {//ファイル名
                strFName = "Event_" +  dtNow.Year.ToString() + dtNow.Month.ToString("00") + dtNow.Day.ToString("00") + ".log";
            }
            // The writer opens before the try block, uses Shift_JIS and appends, so existing lines
            // are kept.
            StreamWriter sw = new StreamWriter(strFName, true, System.Text.Encoding.GetEncoding("shift_jis"));
            try
            {
                // An empty message marks a new session with a banner and returns before the label,
                // the history list or clsLog are touched.
                if (stEventMsg == "")
                {
                    sw.Write(sw.NewLine);
                    sw.Write(sw.NewLine);
                    sw.Write("***********************************************************" + sw.NewLine);
                    sw.Write("***********************************************************" + sw.NewLine);
                    sw.Write("* Start  EhterCATモニタ (" + dtNow.ToString() + ")             *" + sw.NewLine);
                    sw.Write("***********************************************************" + sw.NewLine);
                    sw.Write("***********************************************************" + sw.NewLine);

                        sw.Close();
                    return;
                }

                // The label shows the timestamped line, and the same text goes to the history list
                // and the debug log.
                lblEventlog.Text = dtNow.ToString("yyyy/MM/dd HH:mm:ss:fff") + "  " + stEventMsg;

                arrEventMegAll.Add(lblEventlog.Text);
                clsLog.Print(lblEventlog.Text);
                // With the cap at 1000, adding the 1001st line removes the oldest, so the list
                // never holds more than 1000 entries.
                if (inEventlogMax < arrEventMegAll.Count)
                {
                    arrEventMegAll.Remove(arrEventMegAll[0]);
                }


                sw.Write(lblEventlog.Text + sw.NewLine);
                sw.Close();

            }
            catch
            {

                 sw.Close();
            }

            try
            {
                // The bare message is printed again without its timestamp; a failure there goes to
                // the console instead of being thrown.
                clsLog.Print(stEventMsg);

            }
            catch (Exception eee)
            {
                System.Console.Write(eee.Message);

            }
        }

        /// <summary>
        ///  INtimeカーネル稼動チェック関数
        /// </summary>
        /// <returns>0:稼動中 それ以外:エラーステータス</returns>
        private int fnCheckINtimeKernelRunning()
        {
            try
            {
                // Only INtimeException is caught, and its status becomes the result; any other
                // exception type reaches the caller.
                INtime.ntxGetRootRtProcess(0);	// ダミー問い合わせ（動いていないとエラーが起こる。）
            }
            catch (INtimeException exp)
            {
                return exp.status;
            }
            return 0;
        }

        /// <summary>
        ///  イベント履歴ボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void btnEventlogHist_Click(object sender, EventArgs e)
        {
            //フレーム画面起動

            if (fmEventLog == null)
            {
                // The form keeps a reference to arrEventMegAll, so later log lines show after
                // fnEventlogDisp without creating a new form.
                fmEventLog = new frmEventLog(ref arrEventMegAll);
                fmEventLog.StartPosition = FormStartPosition.CenterScreen;
                fmEventLog.Show();
            }
            else
            {
                if (fmEventLog.Visible)
                {
                    fmEventLog.fnEventlogDisp();
                    // Setting TopMost and then clearing it brings the visible window to the front
                    // without leaving it pinned above others.
                    fmEventLog.TopMost = true;
                    fmEventLog.TopMost = false;
                    return;
                }
                else
                {
                    fmEventLog.Visible = true;
                }
            }
        }

        /// <summary>
        ///  INtimeカーネルに対して設定情報を書き込む
        /// </summary>
        /// <returns></returns>
        private bool fnMemWrite_Ini_all_OLD()
        {
            // Writes each setting straight into shared memory at its byte offset, one call per
            // field, instead of filling eCatTB_ShaMem. The helpers' results are not examined, and
            // the method returns true.
            ArrayList listSlave = fnDefFileSort();

            //INIファイルの書き込み
            fnMemWrite_Ini_Val(solnoria.clsCommon.clsSystem.uiMoniCycle, (int)TAG_eCatIFInfoTB.eInite.eMoniCycle);
            fnMemWrite_Ini_Val(solnoria.clsCommon.clsSystem.uiConsole, (int)TAG_eCatIFInfoTB.eInite.eConsole);
            fnMemWrite_Ini_Val(solnoria.clsCommon.clsSystem.uiMntStart, (int)TAG_eCatIFInfoTB.eInite.eMmiStart);
            fnMemWrite_Ini_Val(solnoria.clsCommon.clsSystem.uiMntStop, (int)TAG_eCatIFInfoTB.eInite.eMmiStop);
            fnMemWrite_Ini_Val(solnoria.clsCommon.clsSystem.uiDisableTime, (int)TAG_eCatIFInfoTB.eInite.eDisableTime);
            fnMemWrite_Ini_Val(solnoria.clsCommon.clsIOLog.uiSaveCycle, (int)TAG_eCatIFInfoTB.eInite.eSaveCycle);
            fnMemWrite_Ini_Val(solnoria.clsCommon.clsIOLog.uiSaveInp, (int)TAG_eCatIFInfoTB.eInite.eSaveInp);
            fnMemWrite_Ini_Val(solnoria.clsCommon.clsIOLog.uiSaveOut, (int)TAG_eCatIFInfoTB.eInite.eSaveOut);
            fnMemWrite_Ini_Str(solnoria.clsCommon.clsECat.stNodeName, (int)TAG_eCatIFInfoTB.eInfoState.eNodeName);
            fnMemWrite_Ini_Str(solnoria.clsCommon.clsECat.stPrcsName, (int)TAG_eCatIFInfoTB.eInfoState.ePrcsName);
            fnMemWrite_Ini_Str(solnoria.clsCommon.clsECat.stInpName, (int)TAG_eCatIFInfoTB.eInfoState.eInpName);
            fnMemWrite_Ini_Str(solnoria.clsCommon.clsECat.stOutName, (int)TAG_eCatIFInfoTB.eInfoState.eOutName);
            fnMemWrite_Ini_Str(solnoria.clsCommon.clsECat.stStatName, (int)TAG_eCatIFInfoTB.eInfoState.eStatName);
            fnMemWrite_Ini_Str(solnoria.clsCommon.clsSystem.stMntName, (int)TAG_eCatIFInfoTB.eInfoState.eMntName);
            fnMemWrite_Ini_Str(solnoria.clsCommon.clsIOLog.stPathInp, (int)TAG_eCatIFInfoTB.eInfoState.eLogFolderInp);
            fnMemWrite_Ini_Str(solnoria.clsCommon.clsIOLog.stPathOut, (int)TAG_eCatIFInfoTB.eInfoState.eLogFolderOut);

            // Slave paths go through fnMemWrite_Ini_Slv, which performs a full struct read and
            // write in the middle of these offset writes.
            fnMemWrite_Ini_Slv(listSlave);

            //起動スプライン定義 入力ログはeCatIoMntで指定する
            fnMemWrite_Spl_Str(solnoria.clsCommon.clsIOLog.stPathInp, 0);
            // Spline numbers 0 to 2 address the input block and 10 to 12 the output block; the
            // offsets are worked out in fnMemWrite_Spl_Str and fnMemWrite_Spl_Val.
            fnMemWrite_Spl_Str(solnoria.clsCommon.clsIOLog.stFnameInp, 1);
            fnMemWrite_Spl_Str(solnoria.clsCommon.clsIOLog.stBinNameInp, 2);
            fnMemWrite_Spl_Val(solnoria.clsCommon.clsIOLog.uiSaveInp, 0);
            fnMemWrite_Spl_Val(solnoria.clsCommon.clsIOLog.uiSaveModeInp, 1);
            //起動スプライン定義 出力ログはeCatIoMntで指定する
            fnMemWrite_Spl_Str(solnoria.clsCommon.clsIOLog.stPathOut, 10);
            fnMemWrite_Spl_Str(solnoria.clsCommon.clsIOLog.stFnameOut, 11);
            fnMemWrite_Spl_Str(solnoria.clsCommon.clsIOLog.stBinNameOut, 12);
            fnMemWrite_Spl_Val(solnoria.clsCommon.clsIOLog.uiSaveOut, 10);
            fnMemWrite_Spl_Val(solnoria.clsCommon.clsIOLog.uiSaveModeOut, 11);

            return true;
        }

        /// <summary>
        ///  INtimeカーネルに対して設定情報を書き込む
        /// </summary>
        /// <returns></returns>
        private bool fnMemWrite_Ini_all()
        {
            // Fills only the managed copy eCatTB_ShaMem from the static settings. Nothing reaches
            // shared memory until fneCatIFInfoTB_Write runs, as mdiBaseParent_Load does right
            // after.
            ArrayList listSlave = fnDefFileSort();

            //INIファイルの書き込み

            eCatTB_ShaMem.stINI.dwMoniCycle = solnoria.clsCommon.clsSystem.uiMoniCycle;
            eCatTB_ShaMem.stINI.dwConsole = solnoria.clsCommon.clsSystem.uiConsole;
            eCatTB_ShaMem.stINI.dwMntStart = solnoria.clsCommon.clsSystem.uiMntStart;
            eCatTB_ShaMem.stINI.dwMntStop = solnoria.clsCommon.clsSystem.uiMntStop;
            eCatTB_ShaMem.stINI.dwDisableTime = solnoria.clsCommon.clsSystem.uiDisableTime;
            eCatTB_ShaMem.stINI.dwSaveCycle = solnoria.clsCommon.clsIOLog.uiSaveCycle;
            eCatTB_ShaMem.stINI.dwSaveInp = solnoria.clsCommon.clsIOLog.uiSaveInp;
            eCatTB_ShaMem.stINI.dwSaveOut = solnoria.clsCommon.clsIOLog.uiSaveOut;
            eCatTB_ShaMem.stINI.chNodeName = solnoria.clsCommon.clsECat.stNodeName;
            eCatTB_ShaMem.stINI.chPrcsName = solnoria.clsCommon.clsECat.stPrcsName;
            eCatTB_ShaMem.stINI.chInpName = solnoria.clsCommon.clsECat.stInpName;
            eCatTB_ShaMem.stINI.chOutName = solnoria.clsCommon.clsECat.stOutName;
            eCatTB_ShaMem.stINI.chStatName = solnoria.clsCommon.clsECat.stStatName;
            eCatTB_ShaMem.stINI.chMntName = solnoria.clsCommon.clsSystem.stMntName;

            // All 16 history paths are copied, the same set fnMemWrite_Ini_Slv writes on its own.
            eCatTB_ShaMem.stINI.chHdPath01 = solnoria.clsCommon.clsSystem.stHdPath01;
            eCatTB_ShaMem.stINI.chHdPath02 = solnoria.clsCommon.clsSystem.stHdPath02;
            eCatTB_ShaMem.stINI.chHdPath03 = solnoria.clsCommon.clsSystem.stHdPath03;
            eCatTB_ShaMem.stINI.chHdPath04 = solnoria.clsCommon.clsSystem.stHdPath04;
            eCatTB_ShaMem.stINI.chHdPath05 = solnoria.clsCommon.clsSystem.stHdPath05;
            eCatTB_ShaMem.stINI.chHdPath06 = solnoria.clsCommon.clsSystem.stHdPath06;
            eCatTB_ShaMem.stINI.chHdPath07 = solnoria.clsCommon.clsSystem.stHdPath07;
            eCatTB_ShaMem.stINI.chHdPath08 = solnoria.clsCommon.clsSystem.stHdPath08;
            eCatTB_ShaMem.stINI.chHdPath09 = solnoria.clsCommon.clsSystem.stHdPath09;
            eCatTB_ShaMem.stINI.chHdPath10 = solnoria.clsCommon.clsSystem.stHdPath10;
            eCatTB_ShaMem.stINI.chHdPath11 = solnoria.clsCommon.clsSystem.stHdPath11;
            eCatTB_ShaMem.stINI.chHdPath12 = solnoria.clsCommon.clsSystem.stHdPath12;
            eCatTB_ShaMem.stINI.chHdPath13 = solnoria.clsCommon.clsSystem.stHdPath13;
            eCatTB_ShaMem.stINI.chHdPath14 = solnoria.clsCommon.clsSystem.stHdPath14;
            eCatTB_ShaMem.stINI.chHdPath15 = solnoria.clsCommon.clsSystem.stHdPath15;
            eCatTB_ShaMem.stINI.chHdPath16 = solnoria.clsCommon.clsSystem.stHdPath16;

            //起動スプライン定義
            eCatTB_ShaMem.stSmpINp.chLogFolder = solnoria.clsCommon.clsIOLog.stPathInp;
            // The input and output spline blocks get folder, log name, binary name, save flag and
            // save mode; these are the fields fnMemWrite_Ini_all_OLD wrote by offset into the
            // blocks at 0x29E8 and 0x2D18.
            eCatTB_ShaMem.stSmpINp.chLogName = solnoria.clsCommon.clsIOLog.stFnameInp;
            eCatTB_ShaMem.stSmpINp.chBinName = solnoria.clsCommon.clsIOLog.stBinNameInp;
            eCatTB_ShaMem.stSmpINp.dwSave = solnoria.clsCommon.clsIOLog.uiSaveInp;
            eCatTB_ShaMem.stSmpINp.dwSaveMode = solnoria.clsCommon.clsIOLog.uiSaveModeInp;
            eCatTB_ShaMem.stSmpOut.chLogFolder = solnoria.clsCommon.clsIOLog.stPathOut;
            eCatTB_ShaMem.stSmpOut.chLogName = solnoria.clsCommon.clsIOLog.stFnameOut;
            eCatTB_ShaMem.stSmpOut.chBinName = solnoria.clsCommon.clsIOLog.stBinNameOut;
            eCatTB_ShaMem.stSmpOut.dwSave = solnoria.clsCommon.clsIOLog.uiSaveOut;
            eCatTB_ShaMem.stSmpOut.dwSaveMode = solnoria.clsCommon.clsIOLog.uiSaveModeOut;
            return true;
        }

        /// <summary>
        ///  スレーブ定義ファイル情報格納用ファイル書込み領域を退避
        /// </summary>
        /// <returns>スレーブ定義ファイルパス一覧</returns>
        private ArrayList fnDefFileSort()
        {
            // Builds a fresh 16-slot list from HdPath01 to HdPath16, with slot 0 as the current
            // file. A null setting leaves "" in its slot, so callers can index 0 to 15 and compare
            // with "".
            ArrayList listDefFilePath = new ArrayList();


            for (int i = 0; i < 16;i++ ) listDefFilePath.Add("");
            if (solnoria.clsCommon.clsSystem.stHdPath01 != null) listDefFilePath[0] = solnoria.clsCommon.clsSystem.stHdPath01;
            if (solnoria.clsCommon.clsSystem.stHdPath02 != null) listDefFilePath[1] = solnoria.clsCommon.clsSystem.stHdPath02;
            if (solnoria.clsCommon.clsSystem.stHdPath03 != null) listDefFilePath[2] = solnoria.clsCommon.clsSystem.stHdPath03;
            if (solnoria.clsCommon.clsSystem.stHdPath04 != null) listDefFilePath[3] = solnoria.clsCommon.clsSystem.stHdPath04;
            if (solnoria.clsCommon.clsSystem.stHdPath05 != null) listDefFilePath[4] = solnoria.clsCommon.clsSystem.stHdPath05;
            if (solnoria.clsCommon.clsSystem.stHdPath06 != null) listDefFilePath[5] = solnoria.clsCommon.clsSystem.stHdPath06;
            if (solnoria.clsCommon.clsSystem.stHdPath07 != null) listDefFilePath[6] = solnoria.clsCommon.clsSystem.stHdPath07;
            if (solnoria.clsCommon.clsSystem.stHdPath08 != null) listDefFilePath[7] = solnoria.clsCommon.clsSystem.stHdPath08;
            if (solnoria.clsCommon.clsSystem.stHdPath09 != null) listDefFilePath[8] = solnoria.clsCommon.clsSystem.stHdPath09;
            if (solnoria.clsCommon.clsSystem.stHdPath10 != null) listDefFilePath[9] = solnoria.clsCommon.clsSystem.stHdPath10;
            if (solnoria.clsCommon.clsSystem.stHdPath11 != null) listDefFilePath[10] = solnoria.clsCommon.clsSystem.stHdPath11;
            if (solnoria.clsCommon.clsSystem.stHdPath12 != null) listDefFilePath[11] = solnoria.clsCommon.clsSystem.stHdPath12;
            if (solnoria.clsCommon.clsSystem.stHdPath13 != null) listDefFilePath[12] = solnoria.clsCommon.clsSystem.stHdPath13;
            if (solnoria.clsCommon.clsSystem.stHdPath14 != null) listDefFilePath[13] = solnoria.clsCommon.clsSystem.stHdPath14;
            if (solnoria.clsCommon.clsSystem.stHdPath15 != null) listDefFilePath[14] = solnoria.clsCommon.clsSystem.stHdPath15;
            if (solnoria.clsCommon.clsSystem.stHdPath16 != null) listDefFilePath[15] = solnoria.clsCommon.clsSystem.stHdPath16;
            return listDefFilePath;
        }
        
        /// <summary>
        ///  共有メモリ書込み_専用INI領域設定値書込み
        /// </summary>
        /// <param name="unSetData">設定情報（数値）</param>
        /// <param name="inSetDataNo">設定先領域指定</param>
        /// <returns></returns>
        private bool fnMemWrite_Ini_Val(uint unSetData, int inSetDataNo)
        {
            uint uiSetPoint = 0;
            byte[] bySetbuff;


            // Maps the field id to its byte offset; an id with no case returns false before
            // anything is written.
            switch (inSetDataNo)
            {
                case (int)TAG_eCatIFInfoTB.eInite.eProcState:
                    uiSetPoint = (uint)OFFSET_INI.dwProcState;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eProcFin:
                    uiSetPoint = (uint)OFFSET_INI.dwProcFin;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eIoMoni:
                    uiSetPoint = (uint)OFFSET_INI.dwIoMoni;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eHdFileState:
                    uiSetPoint = (uint)OFFSET_INI.dwHdFileState;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eProcErrSt:
                    uiSetPoint = (uint)OFFSET_INI.dwProcErrSt;
                    break;

                case (int)TAG_eCatIFInfoTB.eInite.eMoniCycle:
                    uiSetPoint = (uint)OFFSET_INI.dwMoniCycle;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eSelectHdPath:
                    uiSetPoint = (uint)OFFSET_INI.dwSelectHdPath;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eIoMax:
                    uiSetPoint = (uint)OFFSET_INI.dwIoMax;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eSimulateMode:
                    uiSetPoint = (uint)OFFSET_INI.dwSimulateMode;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eConsole:
                    uiSetPoint = (uint)OFFSET_INI.dwConsole;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eMmiStart:
                    uiSetPoint = (uint)OFFSET_INI.dwMmiStart;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eMmiStop:
                    uiSetPoint = (uint)OFFSET_INI.dwMmiStop;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eDisableTime:
                    uiSetPoint = (uint)OFFSET_INI.dwDisableTime;
                    break;

                case (int)TAG_eCatIFInfoTB.eInite.eSaveCycle:
                    uiSetPoint = (uint)OFFSET_INI.dwSaveCycle;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eSaveInp://ログ
                    uiSetPoint = (uint)OFFSET_INI.dwSaveInp;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eSaveOut://ログ
                    uiSetPoint = (uint)OFFSET_INI.dwSaveOut;
                    break;

                //以下保障領域
                case (int)TAG_eCatIFInfoTB.eInite.eInpSave:
                    uiSetPoint = (uint)OFFSET_INI.dwInpSave;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eInpSaveMode:
                    uiSetPoint = (uint)OFFSET_INI.dwInpSaveMode;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eOutpSave:
                    uiSetPoint = (uint)OFFSET_INI.dwOutpSave;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eOutpSaveMode:
                    uiSetPoint = (uint)OFFSET_INI.dwOutpSaveMode;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eMixSave:
                    uiSetPoint = (uint)OFFSET_INI.dwMixSave;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eMixSaveMode:
                    uiSetPoint = (uint)OFFSET_INI.dwMixSaveMode;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eStartStatus:
                    // The two status words use the class constants 0x3378 and 0x337C rather than
                    // members of OFFSET_INI.
                    uiSetPoint = inStartStatusPoint;
                    break;
                case (int)TAG_eCatIFInfoTB.eInite.eEndStatus:
                    uiSetPoint = inEndStatusPoint;
                    break;
                default:
                    return false;
            }
            // Always 4 bytes in the machine's byte order. For example, 1 for eIoMoni writes 01 00
            // 00 00 at offset 0x008 on a little-endian machine.
            bySetbuff = BitConverter.GetBytes(unSetData);
 
            // A nonzero result from fnWriteMemoryBytes is reported as false.
            if (clsShaMem.fnWriteMemoryBytes(bySetbuff, (int)uiSetPoint) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  共有メモリ書込み_専用INI領域設定文字列書込み
        /// </summary>
        /// <param name="strSetData">設定情報（文字列）</param>
        /// <param name="inSetDataNo">設定先領域指定</param>
        /// <returns></returns>
        private bool fnMemWrite_Ini_Str(string strSetData, int inSetDataNo)
        {
            int inSetLen;
            uint uiSetPoint = 0;
            const uint p0 = 56;
            const uint p1 = 312;
            const uint p2 = 864;
            const uint p3 = 928;
            const uint p4 = 944;
            const uint p5 = 960;
            const uint p6 = 976;
            const uint p7 = 1000;
            const uint p8 = 1512;
            const uint p9 = 2024;
            byte[] bySetbuff;
            // Each id maps to an absolute offset, from the node name at 56 and the process name at
            // 312 up to 2024; unknown ids return false.
            switch (inSetDataNo)
            {
                case (int)TAG_eCatIFInfoTB.eInfoState.eNodeName:
                    inSetLen = 256;
                    uiSetPoint = p0;
                    break;
                case (int)TAG_eCatIFInfoTB.eInfoState.ePrcsName:
                    inSetLen = 512;
                    uiSetPoint = p1;
                    break;
                case (int)TAG_eCatIFInfoTB.eInfoState.eInpName:
                    inSetLen = 64;
                    uiSetPoint = p2;
                    break;
                case (int)TAG_eCatIFInfoTB.eInfoState.eOutName:
                    inSetLen = 16;
                    uiSetPoint = p3;
                    break;
                case (int)TAG_eCatIFInfoTB.eInfoState.eStatName:
                    inSetLen = 16;
                    uiSetPoint = p4;
                    break;
                case (int)TAG_eCatIFInfoTB.eInfoState.eMntName:
                    inSetLen = 16;
                    uiSetPoint = p5;
                    break;
                case (int)TAG_eCatIFInfoTB.eInfoState.eLogFolderInp://ログ
                    inSetLen = 16;
                    uiSetPoint = p6;
                    break;
                case (int)TAG_eCatIFInfoTB.eInfoState.eHdPath://ログ
                    inSetLen = 512;
                    uiSetPoint = p7;
                    break;
                case (int)TAG_eCatIFInfoTB.eInfoState.eLogFolderOut:
                    inSetLen = 512;
                    uiSetPoint = p8;
                    break;
                case (int)TAG_eCatIFInfoTB.eInfoState.eDefFolderInp:
                    inSetLen = 512;
                    uiSetPoint = p9;
                    break;
                default:
                    return false;
            }
            bySetbuff = new byte[inSetLen];
            // The bytes written are the Shift_JIS encoding of strSetData, so their count follows
            // the string: a 5-character ASCII name writes 5 bytes at the chosen offset.
            bySetbuff = Encoding.GetEncoding("shift_jis").GetBytes(strSetData);
  
            if (clsShaMem.fnWriteMemoryBytes(bySetbuff, (int)uiSetPoint) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  共有メモリ書込み_専用保障領域(スプライン)設定文字列書込み
        /// </summary>
        /// <param name="strSetData">設定情報（文字列）</param>
        /// <param name="inSetDataNo">設定先領域指定</param>
        /// <returns></returns>
        private bool fnMemWrite_Spl_Str(string strSetData, int inSetDataNo)
        {
            int inSetLen;
            uint uiSetPoint;
            const uint DEF_SPAN_INP = 0x29E8;       // 入力ログ領域開始位置
            const uint DEF_SPAN_OUT = 0x2D18;       // 出力ログ領域開始位置
            const uint DEF_SPAN_ALL = 0x3048;       // 入出力ログ領域開始位置
            const uint DEF_POS_FOLDER = 0x0B0;      // ログフォルダ位置
            const uint DEF_POS_LOGNAME = 0x2B0;     // ログファイル名位置
            const uint DEF_POS_BINNAME = 0x2F0;     // バイナリファイル名位置

            // The tens digit picks the block (0 input at 0x29E8, 10 output at 0x2D18, 20 combined
            // at 0x3048) and the units digit picks the field. For example, 11 gives the output log
            // name at 0x2D18+0x2B0 = 0x2FC8.
            switch (inSetDataNo)
            {
                case 0:
                    inSetLen = 512;
                    uiSetPoint = DEF_SPAN_INP + DEF_POS_FOLDER;
                    break;
                case 1:
                    inSetLen = 64;
                    uiSetPoint = DEF_SPAN_INP + DEF_POS_LOGNAME;
                    break;
                case 2:
                    inSetLen = 64;
                    uiSetPoint = DEF_SPAN_INP + DEF_POS_BINNAME;
                    break;
                case 10:
                    inSetLen = 512;
                    uiSetPoint = DEF_SPAN_OUT + DEF_POS_FOLDER;
                    break;
                case 11:
                    inSetLen = 64;
                    uiSetPoint = DEF_SPAN_OUT + DEF_POS_LOGNAME;
                    break;
                case 12:
                    inSetLen = 64;
                    uiSetPoint = DEF_SPAN_OUT + DEF_POS_BINNAME;
                    break;
                case 20:
                    inSetLen = 512;
                    uiSetPoint = DEF_SPAN_ALL + DEF_POS_FOLDER;
                    break;
                case 21:
                    inSetLen = 64;
                    uiSetPoint = DEF_SPAN_ALL + DEF_POS_LOGNAME;
                    break;
                case 22:
                    inSetLen = 64;
                    uiSetPoint = DEF_SPAN_ALL + DEF_POS_BINNAME;
                    break;
                default:
                    return false;
            }


            byte[] bySetbuff;

            bySetbuff = new byte[inSetLen];
            bySetbuff = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(strSetData);

            if (clsShaMem.fnWriteMemoryBytes(bySetbuff, (int)uiSetPoint) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  共有メモリ書込み_専用保障領域(スプライン)設定値書込み
        /// </summary>
        /// <param name="uiSetData">設定情報（数値）</param>
        /// <param name="inSetDataNo">設定先領域指定</param>
        /// <returns></returns>
        private bool fnMemWrite_Spl_Val(uint uiSetData, int inSetDataNo)
        {
            uint uiSetPoint = 0;

            const uint DEF_SPAN_INP = 0x29E8;       // 入力ログ領域開始位置
            const uint DEF_SPAN_OUT = 0x2D18;       // 出力ログ領域開始位置
            const uint DEF_POS_SAVE = 0x60;         // 保存指示位置
            const uint DEF_POS_SAVEMODE = 0x64;     // 保存モード位置

            // Uses the same block numbering as fnMemWrite_Spl_Str, but only input and output. 0
            // and 10 are the save flag at +0x60, and 1 and 11 the save mode at +0x64; for example,
            // 1 gives 0x29E8+0x64 = 0x2A4C.
            switch (inSetDataNo)
            {
                case 0:
                    uiSetPoint = DEF_SPAN_INP + DEF_POS_SAVE;
                    break;
                case 1:
                    uiSetPoint = DEF_SPAN_INP + DEF_POS_SAVEMODE;
                    break;
                case 10:
                    uiSetPoint = DEF_SPAN_OUT + DEF_POS_SAVE;
                    break;
                case 11:
                    uiSetPoint = DEF_SPAN_OUT + DEF_POS_SAVEMODE;
                    break;
               default:
                    return false;
            }

            byte[] bySetbuff;

            // Writes 4 bytes; an unknown number or a failed write returns false.
            bySetbuff = BitConverter.GetBytes(uiSetData);
            if (clsShaMem.fnWriteMemoryBytes(bySetbuff, (int)uiSetPoint) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  共有メモリ書込み_スレーブ定義ファイルパス
        /// </summary>
        /// <param name="listSlave">スレーブ定義ファイル履歴格納用配列</param>
        /// <returns></returns>
        private bool fnMemWrite_Ini_Slv(ArrayList listSlave)
        {
            // Paths are copied into the local struct between a read and a write of the shared block.
            fneCatIFInfoTB_Read();

            // The values come from the clsSystem.stHdPath statics as they stand at the time of the
            // call. fnIniWrite_Slv calls this only after fnIniRead returns 0.
            eCatTB_ShaMem.stINI.chHdPath01 = solnoria.clsCommon.clsSystem.stHdPath01;
            eCatTB_ShaMem.stINI.chHdPath02 = solnoria.clsCommon.clsSystem.stHdPath02;
            eCatTB_ShaMem.stINI.chHdPath03 = solnoria.clsCommon.clsSystem.stHdPath03;
            eCatTB_ShaMem.stINI.chHdPath04 = solnoria.clsCommon.clsSystem.stHdPath04;
            eCatTB_ShaMem.stINI.chHdPath05 = solnoria.clsCommon.clsSystem.stHdPath05;
            eCatTB_ShaMem.stINI.chHdPath06 = solnoria.clsCommon.clsSystem.stHdPath06;
            eCatTB_ShaMem.stINI.chHdPath07 = solnoria.clsCommon.clsSystem.stHdPath07;
            eCatTB_ShaMem.stINI.chHdPath08 = solnoria.clsCommon.clsSystem.stHdPath08;
            eCatTB_ShaMem.stINI.chHdPath09 = solnoria.clsCommon.clsSystem.stHdPath09;
            eCatTB_ShaMem.stINI.chHdPath10 = solnoria.clsCommon.clsSystem.stHdPath10;
            eCatTB_ShaMem.stINI.chHdPath11 = solnoria.clsCommon.clsSystem.stHdPath11;
            eCatTB_ShaMem.stINI.chHdPath12 = solnoria.clsCommon.clsSystem.stHdPath12;
            eCatTB_ShaMem.stINI.chHdPath13 = solnoria.clsCommon.clsSystem.stHdPath13;
            eCatTB_ShaMem.stINI.chHdPath14 = solnoria.clsCommon.clsSystem.stHdPath14;
            eCatTB_ShaMem.stINI.chHdPath15 = solnoria.clsCommon.clsSystem.stHdPath15;
            eCatTB_ShaMem.stINI.chHdPath16 = solnoria.clsCommon.clsSystem.stHdPath16;
            fneCatIFInfoTB_Write();
            return true;
        }

        /// <summary>
        /// Writes one key to the INI file through a new clsIniFileIo; it is used for each history
        /// slot and for the selected index.
        /// </summary>
        private void fnInitWrite(string vaSect, string vaKey, string vaInitVal)
        {
            solnoria.clsIniFileIo IniIO = new solnoria.clsIniFileIo();
            IniIO.fnIniStw(vaSect, vaKey, vaInitVal);
        }

        /// <summary>
        ///  INIファイル書込み_スレーブ定義ファイルパス
        /// </summary>
        /// <param name="listSlave">スレーブ定義ファイル履歴格納用配列</param>
        /// <returns></returns>
        private bool fnIniWrite_Slv(ArrayList listSlave)
        {
            string strBefkey = "HdPath";
            string strNowkey;
            string strDefPath_ = "";
            int inLine_ = 0;
            int inErrCode_ = 0;
            int inNoVal = 1;

            int inRtINIFile;

            solnoria.clsCommon cmCom = new solnoria.clsCommon();

            // Writes keys HdPath01 to HdPath16 under SYSTEM from list slots 0 to 15 (i = 0 gives
            // "HdPath01"). The list must therefore hold at least 16 entries, and any entries
            // beyond 16 are not written.
            for (int i = 0; i < 16; i++)  
            {
                //書込み
                strNowkey = strBefkey + inNoVal.ToString("00");
                fnInitWrite("SYSTEM", strNowkey, listSlave[i].ToString());
                inNoVal = inNoVal + 1;

            }

            //ファイル存在チェック
            inRtINIFile = cmCom.fnIniRead(ref strDefPath_, ref inLine_, ref inErrCode_);
            // fnIniRead rereads the file. A nonzero result shows E8001 or E8002 (both with file,
            // line and code) or the generic E8000, and shared memory is then left unchanged.
            if (inRtINIFile != 0)
            {
                string strMsg;
                string strCaption;

                if ((ushort)FS.FileIo.Def.E_PGNM.E_SET_LEFT == inRtINIFile)
                {
                    strMsg = String.Format(Properties.Resources.E8001, strDefPath_, inLine_, inErrCode_);
                    strCaption = Properties.Resources.E_MSG_TITLE;

                }
                else if ((ushort)FS.FileIo.Def.E_PGNM.E_SET_RIGHT == inRtINIFile)
                {
                    strMsg = String.Format(Properties.Resources.E8002, strDefPath_, inLine_, inErrCode_);
                    strCaption = Properties.Resources.E_MSG_TITLE;
                }
                else
                {
                    strMsg = Properties.Resources.E8000;
                    strCaption = Properties.Resources.E_MSG_TITLE;
                }
                MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                fnMemWrite_Ini_Slv(listSlave);
            }



            // Returns true whether or not the reread succeeded.
            return true;
        }

        /// <summary>
        /// Writes the selected history index under SYSTEM/SelectHdPath, rereads the INI while
        /// ignoring the result, and returns true.
        /// </summary>
        private bool fnIniWrite_SlvNo(uint uiSlvNo)
        {
            string strBefkey = "SelectHdPath";
            string strNowkey;
            string strDefPath_ = "";
            int inLine_ = 0;
            int inErrCode_ = 0;

            solnoria.clsCommon cmCom = new solnoria.clsCommon();


            //書込み
            strNowkey = strBefkey;
            fnInitWrite("SYSTEM", strNowkey, uiSlvNo.ToString());
            cmCom.fnIniRead(ref strDefPath_, ref inLine_, ref inErrCode_);

            return true;
        }

        /// <summary>
        /// Polls the request mailbox with timeout 0 for slave errors into ErrMsgTB when stDefTB
        /// exists; the string it returns is always empty.
        /// </summary>
        private string fnErrSlvMsgSet()
        {
            string strErr = "";

            if (stDefTB != null)
            {
                ErrMsgTB = ReqMail.fnRecvReqMsg_SlvErr(
                        (int)stDefTB.stIFInfo.mbdInfodesk, 0);
            }

            return strErr;
        }


        private string fnMakeErrMsg(string strErrFile)
        {
            int i;
            int imax = 15;
            string strMsg = "";

            fnDefFileSort();

            for (i = 0; i < imax; i++)
            {
                if (ErrMsgTB.ErrTB[i].dwErrLine == 0) break;

                string EvMsg = "";
                switch (ErrMsgTB.ErrTB[i].dwErrCode)
                {
                    case (int)Def.ep.errEndOfData:
                        EvMsg = string.Format(Properties.Resources.EVT_5007, ErrMsgTB.ErrTB[i].dwErrLine);
                        break;
                    case (int)Def.ep.errIncorrect:
                        EvMsg = string.Format(Properties.Resources.EVT_5008, ErrMsgTB.ErrTB[i].dwErrLine);
                        break;
                    case (int)Def.ep.errOutOfRange:
                        EvMsg = string.Format(Properties.Resources.EVT_5018, ErrMsgTB.ErrTB[i].dwErrLine);
                        break;
                    case (int)Def.ep.errNoDefinition:
                        EvMsg = string.Format(Properties.Resources.EVT_5019, ErrMsgTB.ErrTB[i].dwErrLine);
                        break;
                    case (int)Def.ep.errMasterSlave:
                        EvMsg = string.Format(Properties.Resources.EVT_5020, ErrMsgTB.ErrTB[i].dwErrLine);
                        break;
                    case (int)Def.ep.errAddress:
                        EvMsg = string.Format(Properties.Resources.EVT_5021, ErrMsgTB.ErrTB[i].dwErrLine);
                        break;
                    default:
                        EvMsg = string.Format(Properties.Resources.EVT_5009, ErrMsgTB.ErrTB[i].dwErrLine, ErrMsgTB.ErrTB[i].dwErrCode);
                        break;
                }
                if (EvMsg.Length != 0) fnAddEventLog(EvMsg);
            }


            strMsg = String.Format(Properties.Resources.E1000, i.ToString(), strErrFile);

            // Clears ErrTB so a later check does not report these entries again.
            fnErrMsgBuffClear();
            return strMsg;
        }



        /// <summary>
        /// Resets the request buffer after each exchange, so every send sets woMsgID and objResp
        /// afresh.
        /// </summary>
        private void fnMsgBuffClear()
        {
            this.ReqMailTB.woStatus = 0;
            this.ReqMailTB.woMsgID = 0;
            this.ReqMailTB.objResp = 0;
            return;
        }


           /// <summary>
           /// Zeroes all 15 entries, which ends fnMakeErrMsg's scan at the first unused slot.
           /// </summary>
           private void fnErrMsgBuffClear()
        {
            for (int i = 0; i < 15; i++)
            {
                this.ErrMsgTB.ErrTB[i].dwErrCode = 0;
                this.ErrMsgTB.ErrTB[i].dwErrLine = 0;
            }
            return;
        }

        /// <summary>
        /// Starts the monitor program, falling back to IOEXENAME when the path is empty; uiDisp 0
        /// hides its console window. Any exception from Process.Start, such as a missing file,
        /// gives false.
        /// </summary>
        private bool fnIOExeStart(string stPath,uint uiDisp)
        {
            try
            {
                System.Diagnostics.ProcessStartInfo PSInfo = new System.Diagnostics.ProcessStartInfo();

                if (stPath == "") 
                {
                    stPath = IOEXENAME;
                }
                PSInfo.FileName = stPath;

                if (uiDisp == 0)
                {
                    PSInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    clsLog.Print(" IO部コンソール非表示起動設定");
                }
                else
                {
                    PSInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    clsLog.Print(" IO部コンソール表示起動設定");
                }
                System.Diagnostics.Process.Start(PSInfo);
                clsLog.Print(" IO部起動成功");
                return true;

            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Blanks the 16 history paths held in stDefTB only; the clsSystem statics, the INI file
        /// and shared memory are not touched.
        /// </summary>
        private void fnHistClear()
        {
            stDefTB.stIFInfo.stINI.chHdPath01 = "";
            stDefTB.stIFInfo.stINI.chHdPath02 = "";
            stDefTB.stIFInfo.stINI.chHdPath03 = "";
            stDefTB.stIFInfo.stINI.chHdPath04 = "";
            stDefTB.stIFInfo.stINI.chHdPath05 = "";
            stDefTB.stIFInfo.stINI.chHdPath06 = "";
            stDefTB.stIFInfo.stINI.chHdPath07 = "";
            stDefTB.stIFInfo.stINI.chHdPath08 = "";
            stDefTB.stIFInfo.stINI.chHdPath09 = "";
            stDefTB.stIFInfo.stINI.chHdPath10 = "";

            stDefTB.stIFInfo.stINI.chHdPath11 = "";
            stDefTB.stIFInfo.stINI.chHdPath12 = "";
            stDefTB.stIFInfo.stINI.chHdPath13 = "";
            stDefTB.stIFInfo.stINI.chHdPath14 = "";
            stDefTB.stIFInfo.stINI.chHdPath15 = "";
            stDefTB.stIFInfo.stINI.chHdPath16 = "";
        }

        private bool fnIOSend(ArrayList listDefFilePath)
        {
            int inBefCode = 0;
            string strMsg = "";


            // Backs up the current file and history so that each failure path below can restore
            // them.
            string strBac = stDefTB.stIFInfo.stINI.chHdPath01;
            ArrayList arrBac = fnDefFileSort();

            // The new list goes into stDefTB before the HD_CHANGE request is sent, and every
            // failure path puts arrBac back.
            stDefTB.InfoTB.fnSetStrSlaveDefPath(listDefFilePath);

            this.ReqMailTB.woMsgID = (ushort)eCatMSG.HD_CHANGE;
            this.ReqMailTB.objResp = stDefTB.stIFInfo.mbdMainte;
            clsLog.Print("I$ 送信先MBOXのハンドル[" + stDefTB.stIFInfo.mbdInfodesk.ToString("x") + "H]");
            int inRun = ReqMail.fnSendReqMsg(
                            (int)stDefTB.stIFInfo.mbdInfodesk,
                            this.ReqMailTB);
            if (inRun == 0)
            {
                clsLog.Print("I$ 応答用MBOXのハンドル[" + ReqMailTB.objResp.ToString("x") + "H]");
                inBefCode = ReqMail.fnRecvReqMsg_Slv((int)ReqMailTB.objResp, inReqTOut, ref ErrMsgTB);


                // A result of -1 with a reply handle is rolled back as a failed change; -1 with a
                // handle of 0 falls through to the success path below.
                if (inBefCode == -1)
                {
                    if ((this.ReqMailTB.objResp != 0))
                    {
                        this.lblSelectSlvPath.Text = strBac;
                        stDefTB.InfoTB.fnSetStrSlaveDefPath(arrBac);
                        string strMsg_ = Properties.Resources.E5010;
                        const string caption = "RSI-ECAT Monitor";

                        MessageBox.Show(strMsg_, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        fnAddEventLog(Properties.Resources.EVT_5010);
                        fnMsgBuffClear();
                        return false;
                    }

                }
                else if (inBefCode == 48)
                {
                    // For result 48, the entries fnRecvReqMsg_Slv placed in ErrMsgTB are logged
                    // one by one and summarised in a warning naming the chosen file.
                    strMsg = fnMakeErrMsg(listDefFilePath[0].ToString());
                    const string caption = "RSI-ECAT Monitor";
                    MessageBox.Show(strMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    clsLog.Print(strMsg);

                    stDefTB.InfoTB.fnSetStrSlaveDefPath(arrBac);
                    fnMsgBuffClear();

                    return false;
                }

            }
            else
            {
                this.lblSelectSlvPath.Text = strBac;
                stDefTB.InfoTB.fnSetStrSlaveDefPath(arrBac);
                string strMsg_ = String.Format(Properties.Resources.E5011, inRun, stDefTB.stIFInfo.mbdInfodesk, ReqMailTB.objResp);
                string EvMsg = String.Format(Properties.Resources.EVT_5011, inRun, stDefTB.stIFInfo.mbdInfodesk, ReqMailTB.objResp);
                const string caption = "RSI-ECAT Monitor";

                MessageBox.Show(strMsg_, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                fnAddEventLog(EvMsg);
                fnMsgBuffClear();
                return false;
            }
 
            // On success the INI is rewritten and stDefTB dropped. inMonitorDispFlag 0 stops
            // fnfirstDisp from opening a view by itself, and calling timKnCheck_Tick directly
            // rebuilds stDefTB at once if the handshake has reached IO_STATUS_ECAT_ALIVE_OK.
            fnMsgBuffClear();
            fnIniWrite_Slv(listDefFilePath);
            stDefTB = null;
            inMonitorDispFlag = 0;
            timKnCheck_Tick(0, null);
            fnAddEventLog(Properties.Resources.EVT_0016);


            return true;
        }
       
        #region アプリケーション リアルタイム・プロセス作成関数

        /// <summary>
        /// 子フォーム生成・関数
        /// </summary>
        /// <param name="inDisp">0以外の場合、表示設定ダイアログを表示する</param>
        private void fnCreateChildForm(int inDisp)
        {
            int inHight;
            int inTop;
            int inViewBottom;

            clsLog.Print("MDI画面生成");

            frmViewConfig fmVConf = new frmViewConfig(ref stDefTB);
            #region

            // With inDisp nonzero, the view settings dialog must be confirmed; cancelling returns
            // without a child.
            if (inDisp != 0)
            {
                if (DialogResult.OK != fmVConf.ShowDialog(this))
                {
                    return;
                }
            }



            frmView viewForm = new frmView(ref stDefTB, ref fmEnvConfig, ref chkMonitoring);

            // A window title stored in stDefTB overrides what the dialog holds, and that text
            // becomes the child's caption.
            if (stDefTB.stIFInfo.chWindowTitle.Length != 0)
            {
                fmVConf.txtWndName.Text = stDefTB.stIFInfo.chWindowTitle;
            }
            {
                viewForm.MdiParent = this;
                viewForm.fmVConf = fmVConf;
                viewForm.Text = fmVConf.txtWndName.Text;
                this.inChildNumber++;

            }

            // Height left between the top and bottom panels; a child whose bottom would come
            // within 50 pixels of it is shortened. For example, with 451 left, Top 20 and Height
            // 500: 20+500+50 = 570 > 451, so Height becomes 451-20-50 = 381.
            inHight = this.Height - (panel1.Height + panel2.Height);
            viewForm.Width = 900;
            viewForm.FormBorderStyle = FormBorderStyle.Sizable;

            viewForm.Show();

            // Top is read after Show, once the MDI parent has placed the child.
            inTop = viewForm.Top;
            inViewBottom = viewForm.Height;


            if (inHight < inTop + inViewBottom + 50)
            {
                viewForm.Height = inHight - viewForm.Top-50;
            }
            #endregion

            clsLog.Print("MDI画面生成完了");

        }

        /// <summary>
        ///  生成済みのフォーム破棄する関数
        /// </summary>
        private void fnDelChildForm()
        {

            // MdiChildren is copied into an array first, so closing children does not change the
            // collection being walked.
            Form[] ChFrm = this.MdiChildren;
            foreach (Form fm in ChFrm)
            {
                fm.Close();
                fm.Dispose();
            }
        }

        /// <summary>
        ///  子フォームアクティベイトイベントのハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void mdiBaseParent_MdiChildActivate(object sender, EventArgs e)
        {
 

            // Acts only when exactly one child remains. If that view reports inClosedFlag 1 while
            // monitoring is checked, unchecking the box runs chkMonitoring_CheckedChanged.
            if (MdiChildren.Length != 1)
            {
                return;
            }

            Form[] ChFrm = this.MdiChildren;
            foreach (Form fm in ChFrm)
            {
                // Every MDI child must be a frmView for this cast.
                frmView wkview = (frmView)fm;
                if (wkview.inClosedFlag == 1)
                {
                    if (chkMonitoring.Checked)
                    {
                        chkMonitoring.Checked = false;
                    }
                }
                else
                {
                    break;
                }
            }
            return;

        }

        /// <summary>
        ///  ログ情報グループの表示を行う
        /// </summary>
        private void fnLogState()
        {
            ////////////////////////////////////////////////
            //ログ情報
            ////////////////////////////////////////////////

            grpLogState.Text = "ログ情報";
            pnlLogInfo.Visible = true;

            // For each direction, the indicator is black with a black label when saving is off,
            // and yellow-green with a light grey label when saving is on. A mode of 0 shows
            // DEFIN_DATA and any other value BYTE_ALL.
            if (solnoria.clsCommon.clsIOLog.uiSaveInp == 0)
            {
                pnlInStatus.BackColor = System.Drawing.Color.Black;
                lblInStatus.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                pnlInStatus.BackColor = System.Drawing.Color.YellowGreen;
                lblInStatus.ForeColor = System.Drawing.Color.LightGray;
            }

            if (solnoria.clsCommon.clsIOLog.uiSaveModeInp == 0)
                lblInStatus.Text = "IN  DEFIN_DATA";
            else
                lblInStatus.Text = "IN  BYTE_ALL";


            if (solnoria.clsCommon.clsIOLog.uiSaveOut == 0)
            {
                pnlOutStatus.BackColor = System.Drawing.Color.Black;
                lblOutStatus.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                pnlOutStatus.BackColor = System.Drawing.Color.YellowGreen;
                lblOutStatus.ForeColor = System.Drawing.Color.LightGray;
            }

            if (solnoria.clsCommon.clsIOLog.uiSaveModeOut == 0)
                lblOutStatus.Text = "Out DEFIN_DATA";
            else
                lblOutStatus.Text = "Out BYTE_ALL";
        }

        /// <summary>
        ///  モニタエンジンプログラムがコンピュータ上で動いているかチェックする。
        /// </summary>
        private bool fnMntCheck()
        {
            // Scans all processes for the name eCatIoMnt, the program IOEXENAME starts; a single
            // match returns true.
            Process[] MntPlgNm = Process.GetProcesses();
            foreach (Process Prog in MntPlgNm)
            {
                if (Prog.ProcessName == "eCatIoMnt") return true;
            }
            return false;
        }

        /// <summary>
        ///  INtimeカーネル停止時の処理を行う
        /// </summary>
        private void fnknStop()
        {
            // Marks the stop as announced, so timKnCheck_Tick reports each outage once.
            boKnStopMSG = true;
            this.btnSlaveDefReference.Enabled = false;
            this.btnNew.Enabled = false;
            this.btnIOSave.Enabled = false;
            this.btnEvnConfig.Enabled = false;
            this.btnSlvSel.Enabled = false;
            // Clearing Checked fires chkMonitoring_CheckedChanged; with the kernel down, that
            // handler skips its shared-memory write.
            this.chkMonitoring.Checked = false;
            this.chkMonitoring.Enabled = false;

            lblState.Text = Properties.Resources.LBLSTATE_WAIT_INTIME;
            lblState.BackColor = System.Drawing.Color.Red;
            fnAddEventLog(Properties.Resources.EVT_5003);
            this.timeCatMStateCheck.Enabled = false;

            this.lblStartEnload.Text = " ・";
            this.lblStartEnload.Visible = true;
            pnlLogInfo.Visible = false;
            timPaint_LoadStatus.Enabled = true;

            this.lblSelectSlvPath.Text = "---";


            // Views and stDefTB are discarded; timKnCheck_Tick builds a new stDefTB once the
            // kernel and the handshake are back.
            fnDelChildForm();
            this.stDefTB = null;
            // Leaves a nonzero value so timKnCheck_Tick can re-enable the state-check timer once
            // stDefTB exists again.
            this.inNowStartStatus = MNT_STATUS_SLV_NG;
        }

        /// <summary>
        ///  共有メモリをクリアする
        /// </summary>
        private void fnshaMemClear()
        {
            // Zeroes the whole 0x4000-byte block through the write overload without an offset,
            // then rebuilds the settings in the local struct. They reach shared memory on the next
            // fneCatIFInfoTB_Write.
            byte[] bufAll = new byte[uishaMemSize];
            clsShaMem.fnWriteMemoryBytes(bufAll);

            fnMemWrite_Ini_all();

        }
        #endregion

        /// <summary>
        /// SCRETダブルクリックイベントハンドラ
        /// Ctrl+Shift+DoubleClickでメンテナンス画面を表示
        /// </summary>
        private void lblsScret_DoubleClick(object sender, EventArgs e)
        {
            // Ctrlキーが押されているか調べる
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control &&
                (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {

                // Reached only with both Ctrl and Shift held during the double-click; the label
                // turns red while the dialog is open.
                fnAddEventLog(Properties.Resources.EVT_8888);
                lblsScret.BackColor = System.Drawing.Color.Red;


                // The dialog gets stDefTB and clsShaMem by reference. After it closes, the local
                // struct is reread so it reflects anything written to shared memory meanwhile.
                frmMaintenance fmMaintenance = new frmMaintenance(ref stDefTB, ref clsShaMem);
                fmMaintenance.StartPosition = FormStartPosition.CenterScreen;
                fmMaintenance.ShowDialog();
                fneCatIFInfoTB_Read();

            }
            else
            {
                // A double-click without both modifiers just resets the colour.
                lblsScret.BackColor = SystemColors.Control;
            }

        }

        #region ボタンのON_OFF

        /// <summary>
        /// Configuration is always enabled, while new view and instant save need a current file.
        /// </summary>
        private void fnbtnEnable()
        {
            btnEvnConfig.Enabled = true;

            if (solnoria.clsCommon.clsSystem.stHdPath01 == "")
            {
                btnNew.Enabled = false;
                btnIOSave.Enabled = false;
            }
            else
            {
                btnNew.Enabled = true;
                btnIOSave.Enabled = true;
            }

            ArrayList listSlave = fnDefFileSort();
            // The history button needs a second file. Slots 1 to 15 are scanned, and the first
            // non-empty one enables the button and returns; ["A","","B",...] disables at slot 1,
            // then enables at slot 2. If every slot is empty, the button ends disabled.
            for (int i = 1; i < 16; i++)
            {
                if (listSlave[i].ToString() == "")
                {
                    btnSlvSel.Enabled = false;
                }
                else
                {
                    btnSlvSel.Enabled = true;
                    return;
                }



            }
           
        }

        /// <summary>
        /// Monitoring is allowed only with a current file; callers outside the state check also
        /// test the state label before calling this.
        /// </summary>
        private void fnMonbtnEnable()
        {
            if (solnoria.clsCommon.clsSystem.stHdPath01 == "")
            {
                chkMonitoring.Enabled = false;
            }
            else
            {
                chkMonitoring.Enabled = true;
            }

        }



        /// <summary>
        /// Runs on the calling thread: four 500 ms sleeps block it for about 2 seconds and leave
        /// the label at five dots.
        /// </summary>
        private void fnEndloading()
        {
            this.lblStartEnload.Text = "・";

            for (int i = 0; i < 4; i++)
            {
                Thread.Sleep(500);
                this.lblStartEnload.Text += "・";
            }



        }
        
        #endregion

        #region 起動、シャットダウン

        /// <summary>
        ///  起動時処理
        /// </summary>
        /// <returns></returns>
        private bool fnStartUp()
        {
            string strMsg;
            string caption;

            try
            {
                // There are two paths, depending on whether eCatIoMnt is already running. Both
                // create the shared block and seed both status fields with 200 before polling
                // starts.
                if (fnMntCheck())
                {
                    //IO実行中
                    lblState.Text = Properties.Resources.LBLSTATE_START_MONIENG;
                    lblState.BackColor = System.Drawing.Color.Red;
                    clsLog.Print(" IO部起動中");

                    // With the engine running, failure to create the block ends start-up with
                    // E1101 and false, which makes Load close the window.
                    if (0 == clsShaMem.fnCreateMemory(stShaMemName, (uint)uishaMemSize))
                    {
                        clsLog.Print(" IO部起動中_共有メモリ生成成功");
                        this.timStartStatus.Enabled = true;
                        this.inNowStartStatus = 200;

                        this.inNowEndStatus = 200;
                    }
                    else
                    {//共有メモリ存在アリ　IO実行処理中に起動かも
                        clsLog.Print(" IO部起動中_共有メモリが既に存在するので終了");
                        strMsg = Properties.Resources.E1101;
                        caption = "RSI-ECAT Monitor";
                        MessageBox.Show(strMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {//IO未実行
                    clsLog.Print(" IO部停止中");


                    // With the engine stopped, a failed creation is not reported and start-up
                    // still returns true.
                    if (0 == clsShaMem.fnCreateMemory(stShaMemName, (uint)uishaMemSize))
                    {//IO未実行＆共有メモリ作成
                        this.timStartStatus.Enabled = true;
                        this.inNowStartStatus = 200;
                        this.inNowEndStatus = 200;



                        // When uiMntStart is 1 the engine is launched; a launch failure is shown
                        // and logged but does not stop start-up.
                        if (solnoria.clsCommon.clsSystem.uiMntStart == 1)
                        {//起動スプライン定義

                            if (fnIOExeStart(solnoria.clsCommon.clsSystem.stMntName, solnoria.clsCommon.clsSystem.uiConsole) == false)
                            {
                                strMsg = Properties.Resources.E1102;
                                caption = "RSI-ECAT Monitor";
                                MessageBox.Show(strMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                fnAddEventLog(Properties.Resources.EVT_5013);
                            }

                        }
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                // Any exception is logged and returns false, which makes Load close the window.
                fnAddEventLog(exp.Message);
                return false;
            }
        }

        #endregion

        /// <summary>
        ///  INIファイル情報更新要求送信関数
        /// </summary>
        /// <param name="uiMHan">送信先メールボックスハンドル</param>
        /// <param name="uiRMHan">応答用メールボックスハンドル</param>
        private void fnIniUpDateSend(uint uiMHan,uint uiRMHan)
        {
            // Sends INI_UPDATE to uiMHan with uiRMHan as the reply mailbox and waits up to 30000
            // for the answer. Neither the result code nor any entries left in ErrMsgTB are acted
            // on.
            this.ReqMailTB.woMsgID = (ushort)eCatMSG.INI_UPDATE;

 
            this.ReqMailTB.objResp = uiRMHan;
            clsLog.Print("I$ 送信先MBOXのハンドル[" + uiMHan.ToString("x") + "H]");
            int inResp = ReqMail.fnSendReqMsg((int)uiMHan, this.ReqMailTB);

            if (inResp == 0)
            {
                clsLog.Print("I$ 応答用MBOXのハンドル[" + ReqMailTB.objResp.ToString("x") + "H]");
                int inBefCode = ReqMail.fnRecvReqMsg_Slv((int)ReqMailTB.objResp, 30000,
                                                    ref this.ErrMsgTB);
            }

        }

        /// <summary>
        ///  共有メモリからメールボックスハンドルを取得する関数
        /// </summary>
        /// <param name="uiMHan">送信先メールボックスハンドル</param>
        /// <param name="uiRMHan">応答用メールボックスハンドル</param>
        private unsafe void fnGetMailHan(ref uint uiMHan,ref uint uiRMHan)
        {

            // Reads two 4-byte words from the shared block, the target mailbox at 0x2C and the
            // reply mailbox at 0x30, through a 4-byte unmanaged scratch buffer that is freed
            // before returning.
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(4); //ポインタを取得する
            int inoffsetM = 0x0000002C;
            int inoffsetR = 0x00000030;
            int* intPtrStr_M = (int*)ptr.ToPointer();

            int inLen = 4;
            clsShaMem.fnGetMemPtr();

            clsShaMem.fnReadMemoryPtr((byte*)intPtrStr_M, inLen, inoffsetM);
            // Convert.ToUInt32 throws OverflowException for a negative int, so a stored handle
            // must stay below 0x80000000.
            uiMHan = Convert.ToUInt32(*intPtrStr_M);

            clsShaMem.fnReadMemoryPtr((byte*)intPtrStr_M, inLen, inoffsetR);
            uiRMHan = Convert.ToUInt32(*intPtrStr_M);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);




        }

        /// <summary>
        ///  画面起動関数
        /// </summary>
        private void fnfirstDisp()
        {
            // Acts only for the automatic first display: inMonitorDispFlag must be 1 (fnIOSend
            // clears it) and a current file must be set.
            if (solnoria.clsCommon.clsSystem.stHdPath01 != "")
            {

                if (inMonitorDispFlag == 1)
                {
                    //初回自動表示かつファイルが有効
                    if (File.Exists(solnoria.clsCommon.clsSystem.stHdPath01) == true)
                    {
                        this.lblSelectSlvPath.Text = solnoria.clsCommon.clsSystem.stHdPath01;
                        // The view opens without the settings dialog, and only when stDefTB holds
                        // slave data (stDefMix non-null).
                        if (this.stDefTB.stDefMix != null)
                            //グリッド表示
                            fnCreateChildForm(0);
                    }
                    else
                    {
                        string strPathChk = string.Format(Properties.Resources.E5014, solnoria.clsCommon.clsSystem.stHdPath01);
                        const string caption = "RSI-ECAT Monitor";

                        MessageBox.Show(strPathChk, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fnAddEventLog(Properties.Resources.EVT_5014);
                        //エラーになるので消す
                        string chSave = solnoria.clsCommon.clsSystem.stHdPath01;
                        // HdPath01 is blanked only while fnbtnEnable and fnMonbtnEnable run, so
                        // they disable the file-dependent buttons; it is then restored so the
                        // entry stays in history.
                        solnoria.clsCommon.clsSystem.stHdPath01 = "";

                        fnbtnEnable();
                        fnMonbtnEnable();

                        solnoria.clsCommon.clsSystem.stHdPath01 = chSave;

                    }



                }
            }
            else
            {
                this.lblSelectSlvPath.Text = "---";
            }
        }
    
        /// <summary>
        ///  共有メモリ読込み_専用INI領域情報読込み
        /// </summary>
        /// <returns></returns>
        private unsafe uint fneCatIFInfoTB_Read()
        {
            string PtrStr = "";
            System.IntPtr ptrBit = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(PtrStr);
            byte* intPtr = (byte*)ptrBit.ToPointer();
            System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrBit);

            // The start of the shared block is taken as the base of the struct.
            intPtr = clsShaMem.fnGetMemPtr();

            System.IntPtr ptr = (System.IntPtr)intPtr;

            // Replaces the whole managed copy, discarding local changes not yet written; the
            // method always returns 0.
            this.eCatTB_ShaMem = (eCInfoTB.eCatIFInfoTB)Marshal.PtrToStructure(ptr, typeof(eCInfoTB.eCatIFInfoTB));

            return 0;
        }

        /// <summary>
        ///  共有メモリ書込み_専用INI領域情報書込み
        /// </summary>
        /// <returns></returns>
        private unsafe uint fneCatIFInfoTB_Write()
        {
            string PtrStr = "";
            System.IntPtr ptrBit = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(PtrStr);
            byte* intPtr = (byte*)ptrBit.ToPointer();
            System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrBit);

            intPtr = clsShaMem.fnGetMemPtr();

            System.IntPtr ptr = (System.IntPtr)intPtr;

            // Copies the whole struct over the start of the shared block, so any field another
            // process changed since the last read is overwritten with the local value; this is why
            // callers read first.
            Marshal.StructureToPtr(this.eCatTB_ShaMem, ptr, true);

            return 0;
        }

        /// <summary>
        ///   ECAT エンジンプログラムのステートを点滅表示する
        /// </summary>
        private void timPaint_eCatMStateflash_Tick(object sender, EventArgs e)
        {
            // Toggles on each tick between NowState and the control colour; the state check sets
            // the interval to 500, 1000 or 3000 ms.
            System.Drawing.Color stOrdCol = SystemColors.Control;
            //色反転
            if (lblState.BackColor == NowState)
            {
                lblState.BackColor = stOrdCol;
            }
            else
            {
                lblState.BackColor = NowState;
            }
        }

        /// <summary>
        ///   起動中・・・・の点点をAPP画面に表示する
        /// </summary>
        private void timPaint_LoadStatus_Tick(object sender, EventArgs e)
        {
            // Adds one dot per 500 ms tick and restarts at " ・" once the text passes 19
            // characters. One cycle from 2 to 20 characters and back therefore takes 19 ticks,
            // about 9.5 seconds.
            if (lblStartEnload.Text.Length > 19)
            {
                lblStartEnload.Text = " ・";
            }
            else
            {
                lblStartEnload.Text += "・";
            }

        }

        /// <summary>
        ///   終了中ステータス受信停止用タイマーイベントハンドラ
        /// </summary>
        private void timEndStatus_Tick(object sender, EventArgs e)
        {
            // Ten seconds after the shutdown request without IO_STATUS_END_FIN, the wait ends with
            // a warning and a forced close. This timer runs at the default 100 ms interval.
            int inWat = 10;

            TimeSpan ts = EndTime.Elapsed;
            if (inWat <= ts.Seconds)
            {
                this.timEndStatus.Enabled = false;
                fnAddEventLog(Properties.Resources.EVT_5012);
                MessageBox.Show(Properties.Resources.E5012, "RSI-ECAT Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                inEndFlag = 1;
                this.Close();
       
            }
            else
            {
                // Only a change in dwProcCtrl is handled. Because inNowEndStatus starts at 200,
                // the first change seen is normally the IO_STATUS_END written by FormClosing,
                // which logs EVT_0017 through the default case.
                fneCatIFInfoTB_Read();

                if (this.inNowEndStatus != eCatTB_ShaMem.dwProcCtrl)
                {
                    this.inNowEndStatus = eCatTB_ShaMem.dwProcCtrl;
                }
                else return;

                switch (this.inNowEndStatus)
                {
                    case IO_STATUS_END_STA:
                        fnAddEventLog(Properties.Resources.EVT_0017);
                        break;

                    // Finished: inEndFlag lets the Close below pass through FormClosing without
                    // the question.
                    case IO_STATUS_END_FIN:
                        fnAddEventLog(Properties.Resources.EVT_0018);
                        this.timEndStatus.Enabled = false;
                        inEndFlag = 1;
                        this.Close();
                        break;

                    default:
                        fnAddEventLog(Properties.Resources.EVT_0017);
                        break;
                }
            }
        }

        /// <summary>
        ///  INtimeカーネル稼動チェック用タイマーイベントハンドラ
        /// </summary>
        private void timKnCheck_Tick(object sender, EventArgs e)
        {
            // Runs on every tick of timKnCheck and is also called directly by fnIOSend with a null
            // argument.
            if (fnCheckINtimeKernelRunning() != 0)
            {
                //INtimeカーネル停止時の処理
                if (boKnChecked)
                {
                    // A drop after a period of running resets both flags, so the stop is handled
                    // and announced once.
                    boKnChecked = false;
                    boKnStopMSG = false;
                }
                if (boKnStopMSG == false)
                {
                    // fnknStop sets boKnStopMSG before the modal box appears, so later ticks
                    // during the same outage skip this block.
                    fnknStop();
                    this.inINtimeStop = 1;
                    fnAddEventLog(Properties.Resources.EVT_0014);
                    MessageBox.Show(Properties.Resources.NOTICE_0010, stApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                this.inINt_eCat_Flag = 0;
                return;
            }

            // First good tick after start or after an outage: the start-status poll restarts.
            // After an outage, MMI_CTRL_INI_SET is also put back into the local struct and written
            // at the eProcFin slot through eCInfoTB.fnSetNumIFInfoTB.
            if (boKnChecked == false)
            {
                boKnChecked = true;
                this.timStartStatus.Enabled = true;
                if (this.inINtimeStop != 0)
                {
                    this.eCatTB_ShaMem.dwProcCtrl = MMI_CTRL_INI_SET;
                    eCInfoTB.fnSetNumIFInfoTB(ref clsShaMem, ref this.eCatTB_ShaMem, MMI_CTRL_INI_SET, (int)TAG_eCatIFInfoTB.eInite.eProcFin);
                }
            }

            // The state-check timer is re-armed once after an outage, and inINtimeStop is cleared.
            if (!timeCatMStateCheck.Enabled && (this.inINtimeStop == 1))
            {
                this.inINtimeStop = 0;
                this.timeCatMStateCheck.Enabled = true;
            }

            if (stDefTB == null)
            {
                // stDefTB is built only after the handshake reaches RUN_ECAT (0x2020). The local
                // struct is then refreshed, and fnfirstDisp may open the first view.
                if (inINt_eCat_Flag != IO_STATUS_ECAT_ALIVE_OK) return;


                {
                    this.stDefTB = new eCSlvDef(true, ref clsShaMem, solnoria.clsCommon.clsECat.stNodeName);

                        fneCatIFInfoTB_Read();
                        fnfirstDisp();

                    try
                    {
                        // On failure the handle is set to 0; timeCatMStateCheck_Tick looks it up
                        // again on every tick anyway.
                        inMStateHdl = stDefTB.mnApi.fnLookup(this.stDefTB.stIFInfo.stINI.chNodeName, this.stDefTB.stIFInfo.stINI.chPrcsName, this.stDefTB.stIFInfo.stINI.chStatName);
                    }
                    catch
                    {
                        inMStateHdl = 0;
                    }

                }
            }
            else
            {
                // With stDefTB present, the state-check timer is started unless inNowStartStatus
                // is 0.
                if (inNowStartStatus <= 0 ) return;

                if (!this.timeCatMStateCheck.Enabled)
                {
                    this.timeCatMStateCheck.Enabled = true;
                }

            }
        }

        /// <summary>
        ///   起動ステータス受信用タイマーイベントハンドラ
        /// </summary>
        private void timStartStatus_Tick(object sender, EventArgs e)
        {
            
            string PtrStr = "";
            System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(PtrStr); //ポインタを取得する

            // Each tick reads the shared table and reacts to the current dwProcCtrl. Values
            // without a case, such as the MMI_CTRL_RT_CHECK this handler writes, change nothing.
            fneCatIFInfoTB_Read();
            inNowStartStatus = this.eCatTB_ShaMem.dwProcCtrl;
            switch (inNowStartStatus)
            {
                case MMI_CTRL_INI_RESP:
                    // Acknowledges by writing MMI_CTRL_RT_CHECK (3) back; RUN_RT, STOP_RT and
                    // ECAT_ALIVE_NG get the same reply.
                    this.eCatTB_ShaMem.dwProcCtrl = MMI_CTRL_RT_CHECK;
                    fneCatIFInfoTB_Write();

                    this.lblState.BackColor = System.Drawing.Color.Red;
                    this.lblState.Text = Properties.Resources.LBLSTATE_WAIT_MONIENG;

                    if (inIO_ERR_Msg == 0)
                    {
                        inIO_ERR_Msg = 1;
                        fnAddEventLog(Properties.Resources.EVT_0013);
                    }
                    break;

                case MMI_CTRL_RUN_RT:
                    this.eCatTB_ShaMem.dwProcCtrl = MMI_CTRL_RT_CHECK;
                    fneCatIFInfoTB_Write();

                    this.lblState.BackColor = System.Drawing.Color.Red;
                    this.lblState.Text = Properties.Resources.LBLSTATE_WAIT_RSIECAT;
                    this.inINt_eCat_Flag = MMI_CTRL_RUN_RT;
                    // From RUN_RT on, the kernel watch runs too, so a kernel stop during the rest
                    // of start-up is caught.
                    this.timKnCheck.Enabled = true;

                    if (ineCat_ERR_Msg == 0)
                    {
                        ineCat_ERR_Msg = 1;
                        fnAddEventLog(Properties.Resources.EVT_0015);
                    }


                    break;

                case MMI_CTRL_RUN_ECAT:
                    this.lblState.BackColor = System.Drawing.Color.Gray;
                    this.lblState.Text = Properties.Resources.LBLSTATE_CLEAR;
                    this.inINt_eCat_Flag = MMI_CTRL_RUN_ECAT;
                    // RUN_ECAT ends the handshake: this timer stops, the loading animation gives
                    // way to the log panel, and the state and kernel timers take over.
                    this.timStartStatus.Enabled = false;
                    // マスターステート表示を次の監視周期で描き直す
                    this.byMState = 0xFF;

                    this.lblStartEnload.Visible = false;


                    ////////////////////////////////////////////////
                    //ログ情報
                    ////////////////////////////////////////////////
                    pnlLogInfo.Visible = true;
                    grpLogState.Text = "";
   

                    this.timPaint_LoadStatus.Enabled = false;

                    fnLogState();




                    this.timeCatMStateCheck.Enabled = true;
                    this.timKnCheck.Enabled = true;
                    break;

                case MMI_CTRL_STOP_RT:
                    this.lblState.BackColor = System.Drawing.Color.Red;
                    this.lblState.Text = Properties.Resources.LBLSTATE_WAIT_INTIME;
                    eCatTB_ShaMem.dwProcCtrl = MMI_CTRL_RT_CHECK;
                    fneCatIFInfoTB_Write();
                    this.inINt_eCat_Flag = MMI_CTRL_STOP_RT;

                    if (inINtime_ERR_Msg == 0)
                    {
                        inINtime_ERR_Msg = 1;
                        fnAddEventLog(Properties.Resources.EVT_0014);
                    }
                    break;

                case IO_STATUS_ECAT_ALIVE_NG:
                    this.lblState.BackColor = System.Drawing.Color.Red;
                    this.lblState.Text = Properties.Resources.LBLSTATE_WAIT_RSIECAT;
                    eCatTB_ShaMem.dwProcCtrl = MMI_CTRL_RT_CHECK;
                    fneCatIFInfoTB_Write();
                    this.inINt_eCat_Flag = IO_STATUS_ECAT_ALIVE_NG;

                    if (ineCat_ERR_Msg == 0)
                    {
                        ineCat_ERR_Msg = 1;
                        fnAddEventLog(Properties.Resources.EVT_0015);
                    }

                    break;


                // A value of 1 is also MMI_CTRL_INI_SET, which Load writes itself, so until the
                // other side answers the label shows the wait for the monitor engine.
                case MNT_STATUS_INI_W_OK:
                    this.lblState.BackColor = System.Drawing.Color.Red;
                    this.lblState.Text = Properties.Resources.LBLSTATE_WAIT_MONIENG;

                    if (inIO_ERR_Msg == 0)
                    {
                        inIO_ERR_Msg = 1;
                        fnAddEventLog(Properties.Resources.EVT_0013);
                    }
                    break;
            }


        }

        /// <summary>
        ///   ECAT エンジンプログラムのステートを監視するタイマーイベントハンドラ
        /// </summary>
        private void timeCatMStateCheck_Tick(object sender, EventArgs e)
        {
            byte byStat;
            string stStat = "";
            System.Drawing.Color stbkCol;
            int inCrsCheck = 0;
               try
            {
                // The handle is looked up and one byte read at offset 0 on every tick. Any
                // exception, including one from a missing stDefTB, counts as sManEmercy.
                inMStateHdl = stDefTB.mnApi.fnLookup(this.stDefTB.stIFInfo.stINI.chNodeName, this.stDefTB.stIFInfo.stINI.chPrcsName, this.stDefTB.stIFInfo.stINI.chStatName);
                byStat = INtime.ntxReadRt1Byte(inMStateHdl, 0);
            }
            catch
            {
                byStat = AppDef.sManEmercy; //不明な不具合(0x10)
            }

            // An unchanged normal state returns early, so it is logged once; error and unknown
            // states pass through the switch again on every tick.
            if (byMState == byStat)
            {
                if ((byStat == AppDef.sManStep)       ||    // ECAT Stepモード(0x0)
                    (byStat == AppDef.sManEntry)      ||    // ECAT Entry(0x1)
                    (byStat == AppDef.sManPreStart)   ||    // ECAT PreStartモード(0x2)
                    (byStat == AppDef.sManStart)      ||    // ECAT Startモード(0x4)
                    (byStat == AppDef.sManOperate))         // ECAT Operateモード(0x8)
                {
                    return;
                }
            }

            switch (byStat)
            {
                case AppDef.sManStep:   // ECATモード(PreOperation)初期化(0x0)
                    // Step state: the label is left blank on grey, monitoring is forced off and
                    // flashing stops.
                    chkMonitoring.Checked = false;
                    chkMonitoring.Enabled = false;
                    btnSlaveDefReference.Enabled = true;
                    stbkCol = System.Drawing.Color.Gray;

                    this.timPaint_eCatMStateflash.Enabled = false;

                    fnAddEventLog(Properties.Resources.EVT_0008);
                    fnbtnEnable();
                    break;
                case AppDef.sManEntry:   // ECATモード(Init)(0x1)
                    fnMonbtnEnable();
                    btnSlaveDefReference.Enabled = true;
                    stStat = "Init";
                    stbkCol = System.Drawing.Color.Yellow;

                    // The flash speed marks the state: 500 ms for Init, 1000 for Pre-Operational
                    // and 3000 for Safe-Operational, while Operational stays steady.
                    this.timPaint_eCatMStateflash.Interval = 500;
                    this.timPaint_eCatMStateflash.Enabled = true;

                    fnAddEventLog(Properties.Resources.EVT_0009);
                    fnbtnEnable();
                    break;

                case AppDef.sManPreStart: // ECATモード(Pre-Operational)(0x2)
                    fnMonbtnEnable();
                    btnSlaveDefReference.Enabled = true;
                    stStat = "Pre-Operational";
                    stbkCol = System.Drawing.Color.Yellow;

                    this.timPaint_eCatMStateflash.Interval = 1000;
                    this.timPaint_eCatMStateflash.Enabled = true;

                    fnAddEventLog(Properties.Resources.EVT_0010);
                    fnbtnEnable();
                    break;

                case AppDef.sManStart:    // ECATモード(Safe-Operational)(0x4)
                    fnMonbtnEnable();
                    btnSlaveDefReference.Enabled = true;
                    stStat = "Safe-Operational";
                    stbkCol = System.Drawing.Color.Yellow;
                    this.timPaint_eCatMStateflash.Interval = 3000;
                    this.timPaint_eCatMStateflash.Enabled = true;

                    fnAddEventLog(Properties.Resources.EVT_0011);
                    fnbtnEnable();
                    break;

                case AppDef.sManOperate:    // ECATモード(Operational)(0x8)
                    fnMonbtnEnable();
                    btnSlaveDefReference.Enabled = true;
                    stStat = "Operational";
                    stbkCol = System.Drawing.Color.GreenYellow;

                    this.timPaint_eCatMStateflash.Enabled = false;

                    fnAddEventLog(Properties.Resources.EVT_0012);
                    fnbtnEnable();
                    break;

                case AppDef.sManEmercy:    // ECATモード(MainteEntry)(0x10)
                default:

                    chkMonitoring.Checked = false;
                    chkMonitoring.Enabled = false;
                    btnSlaveDefReference.Enabled = false;

                    stStat = "Error";
                    stbkCol = System.Drawing.Color.Red;

                    this.timPaint_eCatMStateflash.Enabled = false;

                    //モニタエンジンがあるかどうか
                    Process[] MntPlgNm = Process.GetProcesses();

                    // Error path: if eCatIoMnt is not running, the label says the engine is
                    // awaited, and a log line is written once, on the 50th such tick.
                    inCrsCheck = 0;
                    foreach (Process Prog in MntPlgNm)
                    {
                        if (Prog.ProcessName == "eCatIoMnt")
                        {
                            inCrsCheck = 1;
                            break;
                        }
                    }
                    if (inCrsCheck == 0)
                    {
                        stStat = "モニタエンジン部起動待機中";
                        inStatusCheckCount++;
                        if (inStatusCheckCount == 50)
                        {
                            clsLog.Print("RSI-ECAT Monitorエンジン部起動待機中");
                        }
                        
                    }
                    else
                    {
                        // With the engine running but the kernel not yet confirmed, the tick ends
                        // here without updating byMState or the label.
                        if (boKnChecked == false) return;

                        // Emergency and unknown bytes log at most once every 51 ticks, because the
                        // counter resets after passing 50. An unknown byte is shown in hex, so
                        // 0x20 appears as "--20h--".
                        if (byStat == AppDef.sManEmercy)   // RSI-ECATモード(不具合(Emercyモード))(0x10)
                        {
                            stStat = Properties.Resources.LBLSTATE_WAIT_RSIECAT;
                            inStatusCheckCount++;
                            if (inStatusCheckCount > 50)
                            {
                                inStatusCheckCount = 0;
                                clsLog.Print(stStat);
                            }

                            
                        }
                        else
                        {
                            stStat = "--" + (byStat).ToString("X2") + "h--";
                            inStatusCheckCount++;
                            if (inStatusCheckCount > 50)
                            {
                                inStatusCheckCount = 0;
                                clsLog.Print(Properties.Resources.LBLSTATE_WAIT_RSIECAT + "[--" + (byStat).ToString("X2") + "h--]");
                            }
                            
                        }

                    }

                    

                    // Every error state also disables the file and configuration buttons.
                    this.btnNew.Enabled = false;
                    this.btnIOSave.Enabled = false;
                    this.btnEvnConfig.Enabled = false;
                    this.btnSlvSel.Enabled = false;
                    break;
            }

            // The byte is stored only here, so the early returns above leave the previous value
            // for the next comparison.
            byMState = byStat;
                this.lblState.Text = stStat;
                this.lblState.BackColor = stbkCol;
                NowState = stbkCol;
        }

        /// <summary>
        /// Each tick refreshes the local struct, then either writes the next request (server step)
        /// or checks the reply to the last one (client step).
        /// </summary>
        private void timStatusCtrl_Tick(object sender, EventArgs e)
        {
            fneCatIFInfoTB_Read();

            if (boServer)
            {
                fnServerProc();
                return;
            }

            fnClientProc();
        }

        #region HMIサーバー起動要求コントロール
        /// <summary>
        ///  HMIサーバー起動要求処理用
        /// </summary>
        private void fnClientProc()
        {
            // Replies to the alive request: INTIME_ALIVE_OK sets bit 0x1, ECAT_ALIVE_OK sets 0x1
            // and 0x2, and INTIME_ALIVE_NG clears both; each of these returns control to
            // fnServerProc. Any other value that differs from the request rewrites the request and
            // stays in the client step.
            if (MNT_STATUS_ECAT_ALIVE == uiLastReqCommand)
            {
                if (IO_STATUS_INTIME_ALIVE_OK == eCatTB_ShaMem.dwProcCtrl)
                {
                    uiAllStateBit |= 0x1;
                    boServer = true;
                }
                else if (IO_STATUS_ECAT_ALIVE_OK == eCatTB_ShaMem.dwProcCtrl)
                {
                    uiAllStateBit |= (0x1 | 0x2);
                    boServer = true;
                }
                else if (IO_STATUS_INTIME_ALIVE_NG == eCatTB_ShaMem.dwProcCtrl)
                {
                    uiAllStateBit &= ~(uint)(0x1 | 0x2);
                    boServer = true;
                }

                else if (uiLastReqCommand != eCatTB_ShaMem.dwProcCtrl)
                {
                    eCatTB_ShaMem.dwProcCtrl = uiLastReqCommand;
                    fneCatIFInfoTB_Write();
                }
            }
            else if (MNT_STATUS_INI_W_OK == uiLastReqCommand)
            {
                // For the INI request, only IO_STATUS_MEM_R_OK counts; it sets bit 0x10.
                if (IO_STATUS_MEM_R_OK == eCatTB_ShaMem.dwProcCtrl)
                {
                    uiAllStateBit |= 0x10;
                    boServer = true;

                }

                else if (uiLastReqCommand != eCatTB_ShaMem.dwProcCtrl)
                {
                    eCatTB_ShaMem.dwProcCtrl = uiLastReqCommand;
                    fneCatIFInfoTB_Write();

                }
            }
        }


        /// <summary>
        ///  HMIサーバー起動要求処理用
        /// </summary>
        private void fnServerProc()
        {
            // Asks for the alive check until bits 0x1 and 0x2 are both set, then for the INI
            // confirmation until 0x10 is set; with all three set it writes nothing and boServer
            // stays true. A reply of 0x1010 sets only 0x1, so the next server step asks for 3
            // again.
            if (MNT_STATUS_ECAT_ALIVE != (MNT_STATUS_ECAT_ALIVE & uiAllStateBit))
            {
                eCatTB_ShaMem.dwProcCtrl = MNT_STATUS_ECAT_ALIVE;
                uiLastReqCommand = MNT_STATUS_ECAT_ALIVE;
                boServer = false;
                fneCatIFInfoTB_Write();
            }
            else if (0x10 != (0x10 & uiAllStateBit))
            {
                eCatTB_ShaMem.dwProcCtrl = MNT_STATUS_INI_W_OK;
                uiLastReqCommand = MNT_STATUS_INI_W_OK;
                boServer = false;
                fneCatIFInfoTB_Write();
            }
        }
        #endregion 
    }

}

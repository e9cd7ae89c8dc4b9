using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace mnLog {
	/////////////////////////////////////////////////////////////////
	/////////////////////////////////////////////////////////////////

	/// <summary>
	/// ログ表示クラス
	/// </summary>
	public class mnLogClass {
		/// <summary>
		/// === ログモード ===
		/// 
		/// <para>
		/// デバッグ出力モード
		/// </para>
		/// </summary>
		public const uint DebugMode = 0x00000002;    // デバッグ用

		/// <summary>
		/// === ログモード ===
		/// 
		/// <para>
		/// リリース出力モード
		/// </para>
		/// </summary>
		public const uint ReleaseMode = 0x00000001;    // リリース用

		/// <summary>
		/// === ログモード ===
		/// 
		/// <para>
		/// エラー表示モード
		/// </para>
		/// </summary>
		public const uint ErrorMode = 0x00000000;    // エラー管理用

		/// <summary>
		/// メッセージサービスでエラー（受信待ちタイムアウト）になった回数
		/// </summary>
		private UInt64 _dwLoss;
		/// <summary>
		/// === ソケット受信バージョンアップ ===
		/// 
		/// 受信データ有り回数
		/// </summary>
		private UInt64 _dwClean;
		/// <summary>
		/// 返送データ受信タイムアウト回数
		/// </summary>
		private UInt64 _dwNonAns;
		/// <summary>
		/// メッセージ送信回数
		/// </summary>
		private UInt64 _dwMsgCnt;

		private IPEndPoint ipRemoteIpEndPoint;
		private Socket socket0;
		private byte[] rcvBytes = new byte[1];

		/// <summary>
		/// === ソケット受信バージョンアップ ===
		/// 
		/// 応答待ち時間x10ms
		/// <para>
		/// 0:受信待ちなし
		/// -1:無制限
		/// </para>
		/// </summary>
		private int _ResTimerOUT = 1;

		/// <summary>
		/// With the default Release level, DebugMode messages are dropped until LogMode is raised.
		/// </summary>
		private uint _LogMode = ReleaseMode;

		/// <summary>
		/// This is the executable file name without its directory, read once for all instances and
		/// used as the process tag in every line.
		/// </summary>
		private static string ProcName = Path.GetFileName(Environment.GetCommandLineArgs()[0]);

	#region プライベートメソッド

		/////////////////////////////////////////////////////////////////
		/////////////////////////////////////////////////////////////////

		///<summary>
		/// === ソケット受信バージョンアップ ===
		/// 
		/// ソケット作成関数
		/// </summary>
		private void CreateSocket(string stRemoteIp, int inRemotPort)
		{
			// The socket is not bound here. The first SendTo binds it to an ephemeral local port,
			// and replies come back on that port.
			socket0 = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
		}

	#endregion


	#region プロパティ

		/////////////////////////////////////////////////////////////////
		/////////////////////////////////////////////////////////////////

		/// <summary>
		/// === ソケット受信バージョンアップ ===
		/// 
		/// 応答待ち時間x10ms
		/// <para>
		/// 0:受信待ちなし
		/// -1:無制限
		/// </para>
		/// </summary>
		public int ResTimerOUT {
			get{
				return this._ResTimerOUT;
			}
			set{
				if (value >= -1) {
					_ResTimerOUT = value;
				}
			}
		}

		/// <summary>
		/// メッセージサービスでエラー（受信待ちタイムアウト）になった回数
		/// </summary>
		public UInt64 MSGLoss
		{
			get
			{
				return _dwLoss;
			}
			set
			{
				_dwLoss = value;
			}
		}

		/// <summary>
		/// === ソケット受信バージョンアップ ===
		/// 
		/// 受信データ有り回数
		/// </summary>
		public UInt64 MSGClean
		{
			get
			{
				return _dwClean;
			}
			set
			{
				_dwClean = value;
			}
		}

		/// <summary>
		/// 返送データ受信タイムアウト回数
		/// </summary>
		public UInt64 MSGNonAns
		{
			get
			{
				return _dwNonAns;
			}
			set
			{
				_dwNonAns = value;
			}
		}

		/// <summary>
		/// メッセージ送信回数
		/// </summary>
		public UInt64 RcvMsgCnt
		{
			get
			{
				return _dwMsgCnt;
			}
			set
			{
				_dwMsgCnt = value;
			}
		}
		
		/// <summary>
		/// === ログモード ===
		///
		/// <para>
		/// 現在のログモード
		/// </para>
		/// </summary>
		public uint LogMode {
			get{
				return this._LogMode;
			}
			set{
				this._LogMode = value;
			}
		}

	#endregion
	

	#region パブリックメソッド
		/////////////////////////////////////////////////////////////////
		/////////////////////////////////////////////////////////////////

		/// <summary>
		/// ログ表示コンストラクタ
		/// </summary>
		/// <param name="stRemoteIp">送信先IPアドレス</param>
		/// <param name="inRemotPort">送信先受信ポート番号</param>
		///
		public mnLogClass(String stRemoteIp,int inRemotPort)
		{
			#region 引数チェック

			// An empty address falls back to the local loopback address. A null address reaches
			// IPAddress.Parse, which throws.
			if(stRemoteIp=="") {
				stRemoteIp = "127.0.0.1";
			}
			// Port 0 falls back to 60000.
			if(inRemotPort==0){
				inRemotPort = 60000;
			}
			CreateSocket(stRemoteIp,inRemotPort);
			// A malformed address string makes IPAddress.Parse throw, and the constructor fails.
			ipRemoteIpEndPoint = new IPEndPoint(IPAddress.Parse(stRemoteIp),inRemotPort);

			#endregion
		}
			
		/// <summary>
		/// ログ表示デストラクタ
		/// </summary>
		/// 
		unsafe ~mnLogClass()
		{
			// === ソケット受信バージョンアップ ===
			socket0.Close();

			// mnLogSrvの稼動状態を無しにする。
			mnSharedMemory memobj = new mnSharedMemory("mnMemoryMutex");
			// The mapping is opened with write access, because the value below can only be written
			// when the view is writable.
			memobj.fnOpenMemory("mnLogSrvInfo",1);
			memobj.fnGetMemPtr();
			// The value is written as a 32-bit int at byte offset 36. It is written only if the
			// mapping exists and offset 36 plus 4 bytes fits in the view.
			memobj.fnSetMemoryVal((int)0x12345678,36);
			memobj.fnCloseHandle();
		}


		/// <summary>
		/// ログ表示を行います。(コンソールで表示）
		/// </summary>
		/// <param name="message">表示文字列</param>
		/// <param name="loLogMode">現在のログモード</param>
		public void DBPrint(String message, UInt32 loLogMode)
		{
			// Messages are sent only when their level is at or below the current mode. With
			// ReleaseMode (1), a DebugMode (2) message is dropped and an ErrorMode (0) message
			// always passes.
			if (_LogMode < loLogMode)
			{
				return;
			}


			DateTime dt = System.DateTime.Now;
			// Frame 0 is this method and frame 1 is its direct caller, so file and line come from
			// the caller's caller. Without debug symbols the file name is null and the line is 0.
			StackFrame sf = new StackFrame(2,true);

			string stFilePath = sf.GetFileName();	/// ファイルの絶対パスを取得
			int    inLine     = sf.GetFileLineNumber();	/// 行数を取得

			string hms = dt.ToString("yy/MM/dd HH:mm:ss");
			// The line has the form "yy/MM/dd HH:mm:ss[proc.exe]message [File.cs][42]", and a CR
			// LF is appended after it.
			string strMsg = hms + "[" + ProcName + "]" + message + " [" + Path.GetFileName(stFilePath) + "][" + inLine + "]";	/// 戻り値用文字列編集
			strMsg += "\r\n";

			// The count goes up before sending, so it also includes sends that later fail.
			_dwMsgCnt ++;
		    // The length passed here is in characters. fnSendUdp encodes the string itself and
		    // sends the full encoded byte array.
		    fnSendUdp(socket0,strMsg,strMsg.Length,_ResTimerOUT);
		}


		/// <summary>
		/// === ソケット受信バージョンアップ ===
		/// 
		/// 	UDP通信を行う
		///		送信：あり
		///		受信：あり
		///
		///	 [引数]
		///		nSock  ソケットインスタンス
		///		stData 送信データ
		///     nSize  送信データサイズ
		///		inTout 応答待ち時間
		///	
		///	 [返送値]
		///	   	INT：
		///			送信成功　0
		/// </summary>
		private Int32 fnSendUdp(Socket nSock, String stData, Int32 nSize, int inTout)
		{
			// The text goes out as Shift_JIS bytes, so the byte count can differ from the
			// character count.
			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");	// バイットストリーム変換
			Int32 nRet;
			Byte[] ans=new Byte[16];

			//////////////////////////////////////////////////////////////////////////
			//// ソケット受信バッファを空にして前回受信分を残さない
			for(;;) {
				//// タイムアウトを即時にする
				nSock.ReceiveTimeout = 1;
				//// データ受信サイズを獲得する
				nRet = nSock.Available;
				// Replies still queued from earlier sends are drained first, so an old reply is
				// not taken as the answer to this send. Each drained datagram is counted in
				// _dwClean.
				if (nRet <= 0) {
					break;
				}
				nRet = nSock.Receive(ans,SocketFlags.None);	// ここで受信済みのデータを削除する
				_dwClean ++;
			}
			//// 送信用データを編集する
			byte[] Buff = enc.GetBytes(stData);	// バイットストリームへ変換
			

			/////////////////////////////////////////////////////////////////////
			//// データを送信実施と応答検証
			try {
			    // A failed send is counted as a loss and returns -12 without waiting for a reply.
			    // DBPrint ignores the return value, so logging never stops the calling program.
			    nRet = nSock.SendTo(Buff,Buff.GetLength(0),SocketFlags.None,ipRemoteIpEndPoint);
			} catch(Exception e) {
				Console.WriteLine(e.ToString());
				_dwLoss ++;
				// lossしても対象アプリの処理を止めない。but recvuをディクリメントして呼び出し回数を減らしても無着信一致判定NGになる。
				return -12;
			}

			try {
			    // A reply is looked for only when the timeout is positive. Available is read at
			    // once, so a reply that has not yet arrived is counted as no answer.
			    if (inTout > 0 ) {
					//// タイムアウトを指定の時間待防御に設定する
				    nSock.ReceiveTimeout = inTout;
					//// データ受信サイズを獲得する
				    nRet = nSock.Available;
				    if ( nRet > 0 ) {
				        nRet = nSock.Receive(ans);
				    } else {
						// This counts sends with no reply waiting at the moment of the check.
						_dwNonAns ++;	// 応答待ちサービスで応答がなく待ちきめ時間を経過したか
				    }
				}
			} catch(Exception e) {
				Console.WriteLine(e.ToString());
				_dwLoss ++;
				// lossしても対象アプリの処理を止めない。but recvuをディクリメントして呼び出し回数を減らしても無着信一致判定NGになる。
				return -14;
			}
			return 0;
		}

	#endregion		// パブリックメソッド

	}	/// class mnLogClass

	/////////////////////////////////////////////////////////////////
	/////////////////////////////////////////////////////////////////
}	// namespace mnLog

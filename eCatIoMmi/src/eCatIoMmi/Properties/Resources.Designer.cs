namespace eCatIoMmi.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスによって使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("eCatIoMmi.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべて検索に対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   この厳密に型指定されたリソース クラスを使用して、すべてのリソース
        ///   参照に対する現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   「計測開始」 に類似した string を検索します。
        /// </summary>
        internal static string BTN_MONITOR_START {
            get {
                return ResourceManager.GetString("BTN_MONITOR_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測終了」 に類似した string を検索します。
        /// </summary>
        internal static string BTN_MONITOR_STOP {
            get {
                return ResourceManager.GetString("BTN_MONITOR_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「e-CAT IO-MMI」 に類似した string を検索します。
        /// </summary>
        internal static string E_MSG_TITLE {
            get {
                return ResourceManager.GetString("E_MSG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「メモリ確保に失敗しました。」 に類似した string を検索します。
        /// </summary>
        internal static string E1000 {
            get {
                return ResourceManager.GetString("E1000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「I/Oファイルがありません」 に類似した string を検索します。
        /// </summary>
        internal static string E1001 {
            get {
                return ResourceManager.GetString("E1001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「比較条件データが読み込めません」 に類似した string を検索します。
        /// </summary>
        internal static string E1101 {
            get {
                return ResourceManager.GetString("E1101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「t_54とt_64が分解能以下のデータ有り：&lt;MASTER&gt;{0}」 に類似した string を検索します。
        /// </summary>
        internal static string E1102 {
            get {
                return ResourceManager.GetString("E1102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「INtimeの動作を終了します」 に類似した string を検索します。
        /// </summary>
        internal static string E5001 {
            get {
                return ResourceManager.GetString("E5001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「INtimeとの通信を確立できませんでした」 に類似した string を検索します。
        /// </summary>
        internal static string E5002 {
            get {
                return ResourceManager.GetString("E5002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「IO通信子プロセス生成に失敗しました」 に類似した string を検索します。
        /// </summary>
        internal static string E5010 {
            get {
                return ResourceManager.GetString("E5010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Warning文を受信しました：&lt;コード{0}&gt;{1}」 に類似した string を検索します。
        /// </summary>
        internal static string E5011 {
            get {
                return ResourceManager.GetString("E5011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「eCAT通信子をシャットダウンします。」 に類似した string を検索します。
        /// </summary>
        internal static string E5012 {
            get {
                return ResourceManager.GetString("E5012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「eCAT通信子プロセスが異常終了しました」 に類似した string を検索します。
        /// </summary>
        internal static string E5014 {
            get {
                return ResourceManager.GetString("E5014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「IO通信子プロセスが異常終了しました」 に類似した string を検索します。
        /// </summary>
        internal static string E5015 {
            get {
                return ResourceManager.GetString("E5015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Error文を受信しました：&lt;コード{0}&gt;{1}」 に類似した string を検索します。
        /// </summary>
        internal static string E5016 {
            get {
                return ResourceManager.GetString("E5016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイル{0}がありません。」 に類似した string を検索します。
        /// </summary>
        internal static string E8000 {
            get {
                return ResourceManager.GetString("E8000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイル{0}が削除できませんでした。」 に類似した string を検索します。
        /// </summary>
        internal static string E8001 {
            get {
                return ResourceManager.GetString("E8001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイル{0}を書き込みモードでオープンできませんでした。」 に類似した string を検索します。
        /// </summary>
        internal static string E8002 {
            get {
                return ResourceManager.GetString("E8002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイル{0}を読み込みモードでオープンできませんでした。」 に類似した string を検索します。
        /// </summary>
        internal static string E8100 {
            get {
                return ResourceManager.GetString("E8100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測開始」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0001 {
            get {
                return ResourceManager.GetString("EVT_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0002 {
            get {
                return ResourceManager.GetString("EVT_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ビュー設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0003 {
            get {
                return ResourceManager.GetString("EVT_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ビュー読込」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0004 {
            get {
                return ResourceManager.GetString("EVT_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「最新コンフィグ読込」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0005 {
            get {
                return ResourceManager.GetString("EVT_0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「コンフィグ読込」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0006 {
            get {
                return ResourceManager.GetString("EVT_0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「コンフィグ保存」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0007 {
            get {
                return ResourceManager.GetString("EVT_0007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「0ｔトレースビュー」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0008 {
            get {
                return ResourceManager.GetString("EVT_0008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測データ更新」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0009 {
            get {
                return ResourceManager.GetString("EVT_0009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測設定終了」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0010 {
            get {
                return ResourceManager.GetString("EVT_0010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ビュー表示更新」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0011 {
            get {
                return ResourceManager.GetString("EVT_0011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Web表示開始」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0012 {
            get {
                return ResourceManager.GetString("EVT_0012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Web表示停止」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0013 {
            get {
                return ResourceManager.GetString("EVT_0013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Webブラウザ読込」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0014 {
            get {
                return ResourceManager.GetString("EVT_0014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「キーワード：{0}」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0015 {
            get {
                return ResourceManager.GetString("EVT_0015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測停止」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0016 {
            get {
                return ResourceManager.GetString("EVT_0016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「FRC補正設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0017 {
            get {
                return ResourceManager.GetString("EVT_0017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「DC補正設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0018 {
            get {
                return ResourceManager.GetString("EVT_0018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「DC遅延時間/FRC0遅延時間導出」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0019 {
            get {
                return ResourceManager.GetString("EVT_0019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「繰り返しトレース」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0020 {
            get {
                return ResourceManager.GetString("EVT_0020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「0ｔトレース停止」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0021 {
            get {
                return ResourceManager.GetString("EVT_0021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測設定→IO通信子」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_0022 {
            get {
                return ResourceManager.GetString("EVT_0022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ビュー表示更新」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5001 {
            get {
                return ResourceManager.GetString("EVT_5001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「コンフィグ読込」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5002 {
            get {
                return ResourceManager.GetString("EVT_5002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「コンフィグ保存」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5003 {
            get {
                return ResourceManager.GetString("EVT_5003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「FRC補正＆0tトレース設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5004 {
            get {
                return ResourceManager.GetString("EVT_5004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「DC補正＆繰り返しトレース設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5005 {
            get {
                return ResourceManager.GetString("EVT_5005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「繰り返しトレース設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5006 {
            get {
                return ResourceManager.GetString("EVT_5006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「DC補正設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5007 {
            get {
                return ResourceManager.GetString("EVT_5007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「DC遅延時間/FRC0遅延時間導出」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5008 {
            get {
                return ResourceManager.GetString("EVT_5008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「FRC補正＆0tトレース設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5009 {
            get {
                return ResourceManager.GetString("EVT_5009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「COMポート接続」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5010 {
            get {
                return ResourceManager.GetString("EVT_5010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「COMポート切断」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5011 {
            get {
                return ResourceManager.GetString("EVT_5011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「0ｔトレース設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5012 {
            get {
                return ResourceManager.GetString("EVT_5012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「0ｔトレースビュー」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5013 {
            get {
                return ResourceManager.GetString("EVT_5013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「電流波形トレースビュー」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5014 {
            get {
                return ResourceManager.GetString("EVT_5014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「I/O接点トレースビュー」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5015 {
            get {
                return ResourceManager.GetString("EVT_5015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「波形トレースビュー」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5016 {
            get {
                return ResourceManager.GetString("EVT_5016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「稼働波形トレースビュー」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5017 {
            get {
                return ResourceManager.GetString("EVT_5017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Webブラウザ読込」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5018 {
            get {
                return ResourceManager.GetString("EVT_5018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「キーワード：{0}」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5019 {
            get {
                return ResourceManager.GetString("EVT_5019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「FRC0遅延時間導出」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5020 {
            get {
                return ResourceManager.GetString("EVT_5020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「試験値設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_5021 {
            get {
                return ResourceManager.GetString("EVT_5021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「試験値設定」 に類似した string を検索します。
        /// </summary>
        internal static string EVT_8888 {
            get {
                return ResourceManager.GetString("EVT_8888", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (アイコン) に類似した System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon ICO_MAIN {
            get {
                object obj = ResourceManager.GetObject("ICO_MAIN", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   (アイコン) に類似した System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon ICO_NEWWND {
            get {
                object obj = ResourceManager.GetObject("ICO_NEWWND", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IMG_CLOCK {
            get {
                object obj = ResourceManager.GetObject("IMG_CLOCK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IMG_CONFIG {
            get {
                object obj = ResourceManager.GetObject("IMG_CONFIG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IMG_FLOPPY {
            get {
                object obj = ResourceManager.GetObject("IMG_FLOPPY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IMG_FOLDEROPEN {
            get {
                object obj = ResourceManager.GetObject("IMG_FOLDEROPEN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IMG_GOMIBOX {
            get {
                object obj = ResourceManager.GetObject("IMG_GOMIBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IMG_HISTORY {
            get {
                object obj = ResourceManager.GetObject("IMG_HISTORY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IMG_HISTORY2 {
            get {
                object obj = ResourceManager.GetObject("IMG_HISTORY2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IMG_MONITOR {
            get {
                object obj = ResourceManager.GetObject("IMG_MONITOR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IMG_NEWDOC {
            get {
                object obj = ResourceManager.GetObject("IMG_NEWDOC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IMG_RETURN {
            get {
                object obj = ResourceManager.GetObject("IMG_RETURN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IMG_STOP {
            get {
                object obj = ResourceManager.GetObject("IMG_STOP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   「状態：待機中」 に類似した string を検索します。
        /// </summary>
        internal static string LBLSTATE_CLEAR {
            get {
                return ResourceManager.GetString("LBLSTATE_CLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「状態：終了処理中」 に類似した string を検索します。
        /// </summary>
        internal static string LBLSTATE_PREEXIT {
            get {
                return ResourceManager.GetString("LBLSTATE_PREEXIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「状態：計測中」 に類似した string を検索します。
        /// </summary>
        internal static string LBLSTATE_START_MONIENG {
            get {
                return ResourceManager.GetString("LBLSTATE_START_MONIENG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「状態：RT-Process起動待ち」 に類似した string を検索します。
        /// </summary>
        internal static string LBLSTATE_WAIT_INTIME {
            get {
                return ResourceManager.GetString("LBLSTATE_WAIT_INTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「状態：計測準備中」 に類似した string を検索します。
        /// </summary>
        internal static string LBLSTATE_WAIT_MONIENG {
            get {
                return ResourceManager.GetString("LBLSTATE_WAIT_MONIENG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「状態：コンフィグ取込待ち」 に類似した string を検索します。
        /// </summary>
        internal static string LBLSTATE_WAIT_RSIECAT {
            get {
                return ResourceManager.GetString("LBLSTATE_WAIT_RSIECAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「中断」 に類似した string を検索します。
        /// </summary>
        internal static string LOG_CONFIG_CANCEL {
            get {
                return ResourceManager.GetString("LOG_CONFIG_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「終了」 に類似した string を検索します。
        /// </summary>
        internal static string LOG_CONFIG_EXIT {
            get {
                return ResourceManager.GetString("LOG_CONFIG_EXIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「開始」 に類似した string を検索します。
        /// </summary>
        internal static string LOG_CONFIG_START {
            get {
                return ResourceManager.GetString("LOG_CONFIG_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「【例外】{0}」 に類似した string を検索します。
        /// </summary>
        internal static string LOG_EXCEPTION {
            get {
                return ResourceManager.GetString("LOG_EXCEPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測開始」 に類似した string を検索します。
        /// </summary>
        internal static string LOG_MONITOR_START {
            get {
                return ResourceManager.GetString("LOG_MONITOR_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測停止」 に類似した string を検索します。
        /// </summary>
        internal static string LOG_MONITOR_STOP {
            get {
                return ResourceManager.GetString("LOG_MONITOR_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「動作モードを確認してます...」 に類似した string を検索します。
        /// </summary>
        internal static string NOTICE_0001 {
            get {
                return ResourceManager.GetString("NOTICE_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイルのディレクトリを選択してください」 に類似した string を検索します。
        /// </summary>
        internal static string NOTICE_0002 {
            get {
                return ResourceManager.GetString("NOTICE_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイルのディレクトリと名前を指定してください」 に類似した string を検索します。
        /// </summary>
        internal static string NOTICE_0003 {
            get {
                return ResourceManager.GetString("NOTICE_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「子プロセスを起動中です...」 に類似した string を検索します。
        /// </summary>
        internal static string NOTICE_0010 {
            get {
                return ResourceManager.GetString("NOTICE_0010", resourceCulture);
            }
        }
    }
}

/*
 * Holds the program's settings in static fields and provides start-up helpers. fnIniRead loads the
 * INI file next to the executable into clsSystem, clsECat and clsIOLog, where the dialogs read
 * them: first thirteen range-checked numbers from a table, then names and paths as plain strings.
 * fnInimnLog reads logging-client settings into the caller's variables. fnBootCheck guards against
 * a second running instance with a named shared-memory block. ProcApp launches another program and
 * logs, rather than throws, on failure.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace solnoria
{
    /// <summary>
    /// 共通設定 クラスの概要の説明です (INIファイルの設定値)
    /// </summary>
    public class clsCommon
    {
        /// <summary>
        /// These statics start at 0 or null and stay that way until fnIniRead succeeds; the
        /// settings dialog reads uiMoniCycle from here.
        /// </summary>
        public class clsSystem
        {
            public static uint uiMoniCycle;     // モニタ取得周期(ms)
            public static uint uiWindowSize;    // 画面サイズ(%)
            public static uint uiWriteInp;      // 入力書込み許可
            public static uint uiWriteOut;      // 出力書込み許可
            public static uint uiConsole;       // コンソール表示
            public static uint uiMntStart;      // モニタ同時起動
            public static uint uiMntStop;       // モニタ同時終了
            public static uint uiDisableTime;   // ECAT無効化時間
            public static string stMntName;     // モニタエンジン名
            public static string stHdPath01;
            public static string stHdPath02;
            public static string stHdPath03;
            public static string stHdPath04;
            public static string stHdPath05;
            public static string stHdPath06;
            public static string stHdPath07;
            public static string stHdPath08;
            public static string stHdPath09;
            public static string stHdPath10;
            public static string stHdPath11;
            public static string stHdPath12;
            public static string stHdPath13;
            public static string stHdPath14;
            public static string stHdPath15;
            public static string stHdPath16;
        }

        /// <summary>
        /// Names of the node, process and objects in the real-time system; frmMemWrite.fnWriteValue
        /// uses them to look up the object it writes.
        /// </summary>
        public class clsECat
        {
            public static string stNodeName;
            public static string stPrcsName;
            public static string stInpName;
            public static string stOutName;
            public static string stStatName;
        }

        /// <summary>
        /// uiSaveInp and uiSaveOut are 0 or 1; frmMdiConfig shows logging as enabled when either
        /// one is nonzero.
        /// </summary>
        public class clsIOLog
        {
            public static uint uiSaveCycle;
            public static uint uiSaveInp;
            public static uint uiSaveOut;
            public static uint uiSaveModeInp;
            public static uint uiSaveModeOut;
            public static string stPathInp;
            public static string stPathOut;
            public static string stFnameInp;
            public static string stFnameOut;
            public static string stBinNameInp;
            public static string stBinNameOut;
        }

        // 二重起動チェック用の共有メモリ(プロセス終了まで保持)
        private static mnSharedMemory clsBootMem;

        //===========================================================
        //
        //  int fnIniRead(ref string strIniPath, ref int inItem, ref int inValue)
        //
        //  Iniファイルから設定値を読み込む
        //
        //	【引数】	strIniPath: INIファイルのパス
        //				inItem:     不正な項目の番号(1～)
        //				inValue:    不正な項目の値
        //	【復帰値】	0:      成功
        //				0x8001: ファイルが無い
        //				0x8002: 項目内容が不正
        //===========================================================
        public int fnIniRead(ref string strIniPath, ref int inItem, ref int inValue)
        {
            // The path is the executable's path with its extension replaced, for example
            // eCatIoMmi.exe becomes eCatIoMmi.Ini. It is handed back through the ref argument so
            // the caller can name the file in a message.
            strIniPath = Path.ChangeExtension(Application.ExecutablePath, ".Ini");
            if (File.Exists(strIniPath) == false)
            {
                // Returns 0x8001 (32769) before any setting has been changed.
                return (int)FS.FileIo.Def.E_PGNM.E_SET_LEFT;
            }
            clsIniFileIo clsIni = new clsIniFileIo(strIniPath);

            // 数値項目(セクション、キー、初期値、下限、上限)
            string[,] stNumKey = {
                { "SYSTEM", "MoniCycle",   "100", "1", "60000" },
                { "SYSTEM", "WindowSize",  "100", "1", "100" },
                { "SYSTEM", "WriteInp",    "0",   "0", "1" },
                { "SYSTEM", "WriteOut",    "0",   "0", "1" },
                { "SYSTEM", "Console",     "0",   "0", "1" },
                { "SYSTEM", "MntStart",    "1",   "0", "1" },
                { "SYSTEM", "MntStop",     "1",   "0", "1" },
                { "SYSTEM", "DisableTime", "0",   "0", "60000" },
                { "LOG",    "SaveCycle",   "1000", "1", "60000" },
                { "LOG",    "SaveInp",     "0",   "0", "1" },
                { "LOG",    "SaveOut",     "0",   "0", "1" },
                { "LOG",    "SaveModeInp", "0",   "0", "1" },
                { "LOG",    "SaveModeOut", "0",   "0", "1" },
            };
            // Table row order fixes two things: the uiVal index copied out in the assignments
            // below and the 1-based item number reported in inItem, so adding or moving a row
            // means updating both.
            uint[] uiVal = new uint[stNumKey.GetLength(0)];
            for (int i = 0; i < uiVal.Length; i++)
            {
                // The lower and upper bounds for each item are parsed from the table's strings,
                // and the third column is passed as the default text.
                if (clsIni.fnIniReadValueAndCheckRange(stNumKey[i, 0], stNumKey[i, 1], stNumKey[i, 2],
                        uint.Parse(stNumKey[i, 3]), uint.Parse(stNumKey[i, 4]), ref uiVal[i]) == false)
                {
                    // Example: a failed WindowSize check reports inItem 2; inValue is whatever the
                    // range check left in uiVal[i], cast to int.
                    inItem = i + 1;
                    inValue = (int)uiVal[i];
                    // The static fields are assigned only after the whole loop, so a failure here
                    // leaves every setting as it was before the call.
                    return (int)FS.FileIo.Def.E_PGNM.E_SET_RIGHT;
                }
            }
            clsSystem.uiMoniCycle = uiVal[0];
            clsSystem.uiWindowSize = uiVal[1];
            clsSystem.uiWriteInp = uiVal[2];
            clsSystem.uiWriteOut = uiVal[3];
            clsSystem.uiConsole = uiVal[4];
            clsSystem.uiMntStart = uiVal[5];
            clsSystem.uiMntStop = uiVal[6];
            clsSystem.uiDisableTime = uiVal[7];
            clsIOLog.uiSaveCycle = uiVal[8];
            clsIOLog.uiSaveInp = uiVal[9];
            clsIOLog.uiSaveOut = uiVal[10];
            clsIOLog.uiSaveModeInp = uiVal[11];
            clsIOLog.uiSaveModeOut = uiVal[12];

            // String settings have no range check; they default to empty, except the ECAT names
            // below, which have non-empty defaults.
            clsSystem.stMntName = clsIni.fnIniStr("SYSTEM", "MntName", "");
            clsSystem.stHdPath01 = clsIni.fnIniStr("SYSTEM", "HdPath01", "");
            clsSystem.stHdPath02 = clsIni.fnIniStr("SYSTEM", "HdPath02", "");
            clsSystem.stHdPath03 = clsIni.fnIniStr("SYSTEM", "HdPath03", "");
            clsSystem.stHdPath04 = clsIni.fnIniStr("SYSTEM", "HdPath04", "");
            clsSystem.stHdPath05 = clsIni.fnIniStr("SYSTEM", "HdPath05", "");
            clsSystem.stHdPath06 = clsIni.fnIniStr("SYSTEM", "HdPath06", "");
            clsSystem.stHdPath07 = clsIni.fnIniStr("SYSTEM", "HdPath07", "");
            clsSystem.stHdPath08 = clsIni.fnIniStr("SYSTEM", "HdPath08", "");
            clsSystem.stHdPath09 = clsIni.fnIniStr("SYSTEM", "HdPath09", "");
            clsSystem.stHdPath10 = clsIni.fnIniStr("SYSTEM", "HdPath10", "");
            clsSystem.stHdPath11 = clsIni.fnIniStr("SYSTEM", "HdPath11", "");
            clsSystem.stHdPath12 = clsIni.fnIniStr("SYSTEM", "HdPath12", "");
            clsSystem.stHdPath13 = clsIni.fnIniStr("SYSTEM", "HdPath13", "");
            clsSystem.stHdPath14 = clsIni.fnIniStr("SYSTEM", "HdPath14", "");
            clsSystem.stHdPath15 = clsIni.fnIniStr("SYSTEM", "HdPath15", "");
            clsSystem.stHdPath16 = clsIni.fnIniStr("SYSTEM", "HdPath16", "");

            clsECat.stNodeName = clsIni.fnIniStr("ECAT", "NodeName", "NodeA");
            clsECat.stPrcsName = clsIni.fnIniStr("ECAT", "PrcsName", "eCatIoMnt");
            clsECat.stInpName = clsIni.fnIniStr("ECAT", "InpName", "eCatInp");
            clsECat.stOutName = clsIni.fnIniStr("ECAT", "OutName", "eCatOut");
            clsECat.stStatName = clsIni.fnIniStr("ECAT", "StatName", "eCatStat");

            clsIOLog.stPathInp = clsIni.fnIniStr("LOG", "PathInp", "");
            clsIOLog.stPathOut = clsIni.fnIniStr("LOG", "PathOut", "");
            clsIOLog.stFnameInp = clsIni.fnIniStr("LOG", "FnameInp", "");
            clsIOLog.stFnameOut = clsIni.fnIniStr("LOG", "FnameOut", "");
            clsIOLog.stBinNameInp = clsIni.fnIniStr("LOG", "BinNameInp", "");
            clsIOLog.stBinNameOut = clsIni.fnIniStr("LOG", "BinNameOut", "");
            return 0;
        }

        //===========================================================
        //
        //  void fnInimnLog()
        //
        //  Iniファイルから mnLog の設定値を読み込む
        //
        //===========================================================
        public void fnInimnLog(ref string stIP, ref uint uiMode, ref int inPort, ref string stCntSrv, ref int inEnable)
        {
            // Unlike fnIniRead, this reader is built without a path; the overloads with an int
            // default assign their result to the int and uint outputs.
            clsIniFileIo clsIni = new clsIniFileIo();

            stIP = clsIni.fnIniStr("mnLog", "IP", "127.0.0.1");
            // The mode default is clsLog.ReleaseMode converted to int, and the result is cast to
            // uint.
            uiMode = (uint)clsIni.fnIniStr("mnLog", "MODE", (int)clsLog.ReleaseMode);
            inPort = clsIni.fnIniStr("mnLog", "PORT", 60000);
            stCntSrv = clsIni.fnIniStr("mnLog", "CNTSRV", "");
            inEnable = clsIni.fnIniStr("mnLog", "Enable", 0);
        }

        //===========================================================
        //
        //  bool fnBootCheck()
        //
        //  二重起動チェック
        //
        //	【復帰値】	true:　起動可
        //				false: 既に起動している
        //===========================================================
        public bool fnBootCheck()
        {
            mnSharedMemory clsMem = new mnSharedMemory();

            // Only a result of -9 from creating the named block counts as already running; any
            // other result lets start-up continue.
            if (clsMem.fnCreateMemory("eCatIoMmiBootCheck") == -9)
            {
                return false;
            }
            // The static field keeps the block's object reachable until the process ends, instead
            // of leaving it to a local that goes out of scope.
            clsBootMem = clsMem;
            return true;
        }

        //===========================================================
        //
        //  void ProcApp(string stFile, string stArg, string stDir)
        //
        //  アプリケーション起動
        //
        //===========================================================
        public static void ProcApp(string stFile, string stArg, string stDir)
        {
            try
            {
                ProcessStartInfo PSInfo = new ProcessStartInfo(stFile);
                // A null argument string or directory leaves the ProcessStartInfo defaults in
                // place.
                if (stArg != null) PSInfo.Arguments = stArg;
                if (stDir != null) PSInfo.WorkingDirectory = stDir;
                Process.Start(PSInfo);
            }
            catch (Exception exp)
            {
                // Failures such as a missing file are only logged, so the caller cannot tell
                // whether the program started.
                clsLog.Print(exp.Message);
            }
        }
    }
}

/*
 * Runs the startup checks in a fixed order and returns 0 when the program may continue or 1 when
 * it must stop. The INI settings are read first, then mnLog.dll is looked for beside the
 * executable. Next the mnLog settings are loaded and, when enabled, the log connection is opened
 * and its server launched. Last, a second running instance is refused. Each failure is shown in an
 * error message box before returning.
 */
using System;
using System.Windows.Forms;
using System.IO;

using solnoria;
using eCatIoMmi.Properties;

namespace solnoria
{
    /// <summary>
    /// サブメイン クラスの概要の説明です
    /// </summary>
    class clsSubMain
    {
        public clsSubMain()
        {
        }
        public UInt16 fnInitial()
        {
            clsCommon objCommon = new clsCommon();
            // Nothing changes this, so reaching the end of fnInitial returns 0.
            UInt16 uiRet = 0;

            string strApPath = Application.ExecutablePath; // 実行ファイル(フルパス)
            string strDir = Path.GetDirectoryName(strApPath);   // フォルダ名

            String strMsg = "";

            int inRet = 0;

            string strIniPath = "";
            int inItem = 0;
            int inValue = 0;

            // The folder, not the full executable path, is kept in the shared system settings.
            clsComMem.clsSystem.srAppPath = strDir;

            // INIファイルの読み込み
            inRet = objCommon.fnIniRead(ref strIniPath, ref inItem, ref inValue);
            // Each failure path returns 1 so that startup can stop before any logging or instance
            // check is made.
            if (inRet != 0)
            {
                // 異常：INIファイルの読み込み失敗
                if (inRet == (int)FS.FileIo.Def.E_PGNM.E_SET_LEFT)        // [CONFIG]ファイルが無い場合
                {
                    // The INI path, item and value returned through fnIniRead's ref arguments are
                    // passed as the format arguments.
                    strMsg = string.Format(Resources.E8001, strIniPath, inItem, inValue);
                }
                else if (inRet == (int)FS.FileIo.Def.E_PGNM.E_SET_RIGHT)     // [CONFIG]ファイルが有り、項目内容が不正の場合
                {
                    strMsg = string.Format(Resources.E8002, strIniPath, inItem, inValue);
                }
                else
                {

                    // Any other nonzero code shows a fixed message with no details.
                    strMsg = Resources.E8000;
                }
                MessageBox.Show(strMsg, Resources.E_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // 全体の戻り値をセット
                return 1;
            }

            // mnLog.dllの存在チェック
            if (false == File.Exists(strDir + "\\mnLog.dll"))
            {
                MessageBox.Show("mnLog.DLL ファイルがありません。", "RSI-ECAT Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // 全体の戻り値をセット
                return 1;
            }


            // mnLogログの為に、IP等のデータ読み込む
            objCommon.fnInimnLog(
                ref clsComMem.smnLogIP,
                ref clsComMem.ulmnLogMODE,
                ref clsComMem.inmnPORT,
                ref clsComMem.smnLogCNTSRV,
                ref clsComMem.inEnable
                );

            // Only the value 1 enables logging and launches the log server; any other value leaves
            // the clsLog calls below as no-ops.
            if (1 == clsComMem.inEnable)
            {
                // mnLogﾛｸﾞ出力用を開く
                clsLog.CreateLog(clsComMem.smnLogIP, clsComMem.inmnPORT, clsComMem.ulmnLogMODE);

                // mnLog起動
                clsCommon.ProcApp(strDir + "\\" + clsComMem.smnLogCNTSRV, null, null);
            }

            // The banner is printed whether or not logging was enabled.
            clsLog.Print("");
            clsLog.Print("");
            clsLog.Print("*****************************************");
            clsLog.Print("* Start  EhterCATモニタ *");
            clsLog.Print("*****************************************");
            clsLog.Print("LogIP:" + clsComMem.smnLogIP + "Port:" + clsComMem.inmnPORT);

            // ファイル起動状態チェック
            if (objCommon.fnBootCheck() == false)
            {
                // 既に起動している場合
                strMsg = Resources.E8100;
                // This check runs after the log server is launched and the banner is printed, so a
                // refused second instance has done both before it returns.
                MessageBox.Show(strMsg, Resources.E_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);

                clsLog.Print(strMsg);

                // 全体の戻り値をセット
                return 1;
            }

            return uiRet;
        }

    }
}

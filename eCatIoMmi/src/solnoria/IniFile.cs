/*
 * Reads and writes Windows INI files through the kernel32 profile-string functions. IniFile binds
 * one file path and exposes a [section, key] indexer whose reads and writes record the API's
 * return value in LastResult. clsIniFileIo wraps an IniFile and adds the rules the program uses.
 * Reads strip a trailing ';' comment and, when CreateNewItem is set, write the default for a
 * missing key back to the file; numeric reads accept decimal or 0x-prefixed hex. Writes keep the
 * comment already stored after a value.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace solnoria
{
    class IniFile
    {
        string filePath;

        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpDefault,
            System.Text.StringBuilder lpReturnedstring,
            int nSize,
            string lpFileName);

        [DllImport("kernel32.dll")]
        private static extern int WritePrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpstring,
            string lpFileName);

        int inLastResult;

        public IniFile(string filePath)
        {
            this.filePath = filePath;
            inLastResult = 0;
        }

        // 最後の書込み結果
        public int LastResult
        {
            get { return inLastResult; }
            set { inLastResult = value; }
        }

        /// <summary>Iniファイルを参照、設定する(iniList[section, key])</summary>
        /// <param name="section">Section名</param>
        /// <param name="key">key名</param>
        public string this[string section, string key]
        {
            get
            {
                StringBuilder sb = new StringBuilder(256);
                // The buffer holds 256 characters, so longer values come back cut to 255. A
                // missing key reads as an empty string, which fnIniStr treats as absent.
                // LastResult gets the count of characters copied.
                inLastResult = GetPrivateProfileString(section, key, String.Empty, sb, sb.Capacity, this.filePath);
                return sb.ToString();
            }
            set
            {
                // LastResult gets WritePrivateProfileString's result, which is nonzero when the
                // write succeeded and zero when it failed.
                inLastResult = WritePrivateProfileString(section, key, value, this.filePath);
            }
        }

        /// <summary>Iniファイルを参照する(iniList.Get(section, key))</summary>
        /// <param name="section">Section名</param>
        /// <param name="key">key名</param>
        public string GetValue(string section, string key, string defaultvalue)
        {
            StringBuilder sb = new StringBuilder(256);
            // Unlike the indexer, a read here leaves LastResult unchanged and returns defaultvalue
            // for a missing key.
            GetPrivateProfileString(section, key, defaultvalue, sb, sb.Capacity, this.filePath);
            return sb.ToString();
        }
    } // class IniFile

    class clsIniFileIo
    {
        //基底クラスを変数として保持する
        private IniFile inip;
        /// <summary>
        /// Only fnIniStr checks this: when set, a key that reads as empty is written with the
        /// default before the default is returned.
        /// </summary>
        public bool CreateNewItem = false;      //INIﾌｧｲﾙに存在しない場合に、ｷｰを作る
        public bool OverwriteSameValue = false; //存在する場合、同じ値を指定でも再度登録

        //-------------------------------------------------------
        //
        //	clShekeIO::clsIniFileIO(string IniFileFullPath)
        //
        //  ﾌｧ-ﾙ名を指定して戻る
        //
        //  【引数】    なし
        //  【復帰値】  なし
        //-------------------------------------------------------
        public clsIniFileIo(string IniFileFullPath)
        {
            inip = new IniFile(IniFileFullPath);	//オブジェクトの生成
        }
        public clsIniFileIo()
        {
            // Without a path, the file takes the executable's own name with its extension changed
            // to .Ini, so tool.exe becomes tool.Ini in the same folder.
            inip = new IniFile(System.IO.Path.ChangeExtension(Application.ExecutablePath, ".Ini"));	//オブジェクトの生成
        }

        //-------------------------------------------------------
        //
        //	string fnStrSpt(string vaVal)
        //
        //  コメント;を外したキー文字列をセットして戻る
        //
        //  【引数】    なし
        //  【復帰値】  キー文字列
        //-------------------------------------------------------
        private string fnStrSpt(string vaVal)
        {
            string strVal;
            int i;

            // Cuts at the last ';', trims trailing spaces and recurses while a ';' remains, so the
            // result is the text before the first ';'. Example: "10 ;a;b" gives "10 ;a", then
            // "10". Leading spaces are kept.
            i = vaVal.LastIndexOf(';');
            if (i > 0)
            {
                strVal = vaVal.Substring(0, i);
            }
            else if (i == 0)
            {
                // A ';' in the first position means the whole value is comment, which yields an
                // empty string.
                strVal = "";
            }
            else
            {
                strVal = vaVal;
            }

            //右側のｽﾍﾟｰｽは消す
            strVal = strVal.TrimEnd();

            //ｺﾒﾝﾄが途中にｽﾍﾟｰｽが入った時は　再起で削除
            if (-1 != strVal.LastIndexOf(';'))
            {
                strVal = fnStrSpt(strVal);
            }

            return strVal;
        }

        //-------------------------------------------------------
        //
        //   string fnIniStr(string vaSect, string vaKey, string vaInitVal)
        //
        //  INIFｧ-ﾙから値を取得
        //
        //  【引数】    セクション、キー、記入が無かった時の値
        //  【復帰値】  なし
        //-------------------------------------------------------
        public string fnIniStr(string vaSect, string vaKey, string vaInitVal)
        {
            string strValue;
            try
            {

                strValue = inip[vaSect, vaKey];

                //値がＦｉｌｅに無いときは、発行するためのデフォールト値
                if (strValue == "")
                {
                    // An empty read is taken as a missing key. A key whose value is only a comment
                    // is not empty here, and it ends up as "" after stripping.
                    if (CreateNewItem)
                    {
                        inip[vaSect, vaKey] = vaInitVal;
                    }
                    strValue = vaInitVal;
                }
                // The default passes through the same stripping, so a default like "5 ;count" is
                // written with its comment but returned as "5".
                strValue = fnStrSpt(strValue); //コメント外し
                return strValue;
            }
            catch
            {
                // If anything throws, the default comes back as given, comment included.
                return vaInitVal;
            }
        }

        //-------------------------------------------------------
        //
        //	int fnGetBin(string vaVal)
        //
        //  16進数の表現を抽出して戻す
        //
        //  【引数】    データ(10or16進数)
        //  【復帰値】  数値
        //-------------------------------------------------------
        private int fnGetBin(string vaVal)
        {
            string strTemp = "";

            try
            {
                // Values of two characters or fewer skip the prefix test, so a bare "0x" goes to
                // the decimal parse and ends as 0.
                if (vaVal.Length > 2)
                {
                    strTemp = vaVal.Substring(0, 2);
                }
                if ((strTemp == "0x") || (strTemp == "0X"))
                {
                    // Convert with base 16 accepts the 0x prefix and reads eight hex digits as
                    // two's complement, so "0xFFFFFFFF" gives -1.
                    return System.Convert.ToInt32(vaVal, 16);
                }
                else
                {
                    return System.Convert.ToInt32(vaVal);
                }
            }
            catch
            {
                try
                {
                    // A value that still holds a ';' is retried with only the part before the
                    // first ';'.
                    if (-1 != vaVal.IndexOf(';'))
                    {
                        string[] strTmp = vaVal.Split(';');
                        return fnGetBin(strTmp[0]);
                    }
                    else
                    {
                        // Decimal numbers from 2147483648 to 4294967295 are read as uint and cast
                        // in the default unchecked context, so 4294967295 becomes -1. Anything
                        // still unreadable gives 0.
                        return (int)System.Convert.ToUInt32(vaVal);
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        //-------------------------------------------------------
        //
        //   int fnIniStr(string vaSect, string vaKey, int vaInitVal)
        //
        //  INIFｧ-ﾙから値を取得
        //
        //  【引数】    セクション、キー、記入が無かった時の値
        //  【復帰値】  None。
        //-------------------------------------------------------
        public int fnIniStr(string vaSect, string vaKey, int vaInitVal) //10進数:初期値はint型
        {
            string strValue;
            try
            {
                // The int default is passed as decimal text; a value that is present but
                // unreadable gives 0, not vaInitVal.
                strValue = fnIniStr(vaSect, vaKey, vaInitVal.ToString());
                return fnGetBin(strValue);
            }
            catch
            {
                return 0;
            }
        }

        //-------------------------------------------------------
        //
        //   int fnIniStr(string vaSect, string vaKey, int vaInitVal,string strComment)
        //
        //  INIFｧ-ﾙから値を取得
        //
        //  【引数】    セクション、キー、記入が無かった時の値
        //  【復帰値】  None。
        //-------------------------------------------------------
        public int fnIniStr(string vaSect, string vaKey, int vaInitVal, string strComment) //10進数:コメント付
        {
            string strValue;
            //10進数:初期値はint型
            try
            {
                // The comment is appended after " ;", so a created key is written as e.g. "5
                // ;retry count", while the stripped "5" is parsed.
                strValue = fnIniStr(vaSect, vaKey, vaInitVal.ToString() + " ;" + strComment);
                return fnGetBin(strValue);
            }
            catch
            {
                return 0;
            }
        }

        //-------------------------------------------------------
        //
        //   int fnIniStr(string vaSect, string vaKey, int vaInitVal)
        //
        //  INIFｧ-ﾙから値を取得
        //
        //  【引数】    セクション、キー、記入が無かった時の値
        //  【復帰値】  None。
        //-------------------------------------------------------
        public int fnIniStrRange(string vaSect, string vaKey, int vaInitVal, int inLow, int inHigh) //10進数:初期値int
        {
            string strValue;
            int inValue;
            try
            {
                strValue = fnIniStr(vaSect, vaKey, vaInitVal.ToString());
                inValue = fnGetBin(strValue);
                // Out-of-range values and exceptions give vaInitVal, but an unreadable value
                // parses to 0 and is returned when 0 lies within inLow..inHigh. Example: range
                // 1..10 with 20 stored returns vaInitVal.
                if (inValue < inLow || inHigh < inValue)	//範囲外チェック
                {
                    return vaInitVal;
                }
                else
                {
                    return inValue;
                }
            }
            catch
            {
                return vaInitVal;
            }
        }

        //-------------------------------------------------------
        // inLow==0 && inLow==inHighの場合　範囲チェックしない
        //-------------------------------------------------------
        public bool fnIniReadValueAndCheckRange(string vaSect, string vaKey, string vaInitVal, int inLow, int inHigh, ref int inValue)
        {
            string strValue;
            try
            {
                strValue = fnIniStr(vaSect, vaKey, vaInitVal);
                inValue = fnGetBin(strValue);
                // inLow and inHigh both 0 turn the check off, so any value returns true, including
                // 0 from an unreadable string.
                if ((0 == inLow) && (inLow == inHigh))
                {
                    return true;
                }
                // On false, inValue still holds the parsed number, since it is assigned before the
                // check; both bounds are inclusive.
                if (inValue < inLow || inHigh < inValue)	//範囲外チェック
                {
                    return false;
                }
                else
                {
                    return (true);
                }
            }
            catch
            {
                return (false);
            }
        }
        //-------------------------------------------------------
        // inLow==0 && inLow==inHighの場合　範囲チェックしない
        //-------------------------------------------------------
        public bool fnIniReadValueAndCheckRange(string vaSect, string vaKey, string vaInitVal, uint inLow, uint inHigh, ref uint inValue)
        {
            string strValue;
            try
            {
                strValue = fnIniStr(vaSect, vaKey, vaInitVal);
                // The int result is cast to uint, so "-1" stored in the file becomes 4294967295.
                inValue = (uint)fnGetBin(strValue);
                if ((0 == inLow) && (inLow == inHigh))
                {
                    return true;
                }
                // The bounds are compared unsigned, so stored values of 0x80000000 and up stay in
                // a range that reaches them.
                if (inValue < inLow || inHigh < inValue)	//範囲外チェック
                {
                    return false;
                }
                else
                {
                    return (true);
                }
            }
            catch
            {
                return (false);
            }
        }

        //-------------------------------------------------------
        //
        //   int fnIniStr(string vaSect, string vaKey, int vaInitVal,int n16)
        //
        //  INIFｧ-ﾙから値を取得
        //
        //  【引数】    セクション、キー、記入が無かった時の値、16進数ｽﾃｰﾀｽ
        //  【復帰値】  None。
        //-------------------------------------------------------
        public int fnIniStr(string vaSect, string vaKey, int vaInitVal, int n16)
        {
            string strValue;
            string strTemp;
            if (n16 == 16)
            {
                // X4 pads to at least four hex digits, so 255 becomes "0x00FF". A negative default
                // prints eight digits, e.g. -1 as "0xFFFFFFFF", which fnGetBin reads back as -1.
                strTemp = "0x" + vaInitVal.ToString("X4");
            }
            else
            {
                strTemp = vaInitVal.ToString();
            }
            strValue = fnIniStr(vaSect, vaKey, strTemp);
            return fnGetBin(strValue);
        }



        //-------------------------------------------------------
        //
        //   int fnIniStw(string vaSect, string vaKey, int vaInitVal)
        //
        //  INIFｧ-ﾙに指定値を書き込む
        //
        //  【引数】    セクション、キー、指定された値
        //  【復帰値】  inip.lastresultの値 0:成功
        //-------------------------------------------------------
        public int fnIniStw(string vaSect, string vaKey, string vaInitVal)	//文字列
        {
            string tmpstr;
            int j;
            try
            {
                // The current value is read first so its trailing comment survives the write.
                // Example: stored "10 ;timeout" with the new value "20" is written as "20
                // ;timeout". Only text from the last ';' is kept, so "10 ;a;b" becomes "20 ;b".
                tmpstr = inip[vaSect, vaKey];
                if (tmpstr != "")
                {
                    j = tmpstr.LastIndexOf(';');
                    if (j >= 0)
                    {
                        tmpstr = tmpstr.Substring(j, tmpstr.Length - j);
                        tmpstr = vaInitVal + " " + tmpstr;
                    }
                    else
                    {
                        tmpstr = vaInitVal;
                    }
                }
                else
                {
                    tmpstr = vaInitVal;
                }
                inip[vaSect, vaKey] = tmpstr;
                // Returns the indexer's LastResult from the write; an exception returns 0, the
                // same value the API gives for a failed write.
                return inip.LastResult;
            }
            catch
            {
                return (0);
            }
        }

        //-------------------------------------------------------
        //
        //  int fnIniStw(string vaSect, string vaKey, int vaInitVal)
        //
        //  INIFｧ-ﾙに指定値を書き込む(10進必要)
        //
        //  【引数】    セクション、キー、指定された値
        //  【復帰値】  inip.lastresultの値 0:成功
        //-------------------------------------------------------
        public int fnIniStw(string vaSect, string vaKey, int vaInitVal)	//整数
        {
            // Writes decimal text, and an existing comment is kept as in the string overload.
            return fnIniStw(vaSect, vaKey, vaInitVal.ToString());
        }

        //-------------------------------------------------------
        //
        //    int fnIniStw(string vaSect, string vaKey, int vaInitVal, int n16)
        //
        //  INIFｧ-ﾙの16進求める場合　
        //
        //  【引数】    セクション、キー、指定された値
        //  【復帰値】  inip.lastresultの値 0:成功
        //-------------------------------------------------------
        public int fnIniStw(string vaSect, string vaKey, int vaInitVal, int n16) //16進数
        {
            string strTemp;
            if (n16 == 16)
            {
                // Uses the same "0x" plus X4 form as the hex read, so the value reads back
                // unchanged; 4660 is written as "0x1234".
                strTemp = "0x" + vaInitVal.ToString("X4");
            }
            else
            {
                strTemp = vaInitVal.ToString();
            }
            return fnIniStw(vaSect, vaKey, strTemp);
        }

    } //class clsIniFileIO
}

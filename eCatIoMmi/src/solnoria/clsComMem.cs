/*
 * Holds program-wide settings as static fields, so no instance is needed: the mnLog connection
 * values and the application folder are filled in at startup by clsSubMain.fnInitial, and the
 * nested classes group system names, colours and grid style values.
 */
using System.Windows.Forms;

using solnoria;

namespace solnoria
{
    /// <summary>
    /// 共有メモリー クラスの概要の説明です
    /// </summary>
    public class clsComMem
    {
        /// <summary>
        /// These five fields are passed by ref to fnInimnLog in clsSubMain.fnInitial, which fills
        /// them before logging is opened.
        /// </summary>
        public static string smnLogIP;
        public static int	 inmnPORT;
        public static uint  ulmnLogMODE;
        public static int   inEnable;
        public static string smnLogCNTSRV;

        //===========================================================
        //
        //  bool fnIniRead()
        //
        //  Iniファイルから値をセット
        //
        //	【引数】	なし
        //	【復帰値】	true:　成功 
        //				false: 失敗
        //===========================================================
        public static bool fnIniRead()
        {
            //Iniファイルの読込(重要!)
            clsIniFileIo clsIni = new clsIniFileIo();

            // Only builds the reader for the executable's .Ini file; it returns true in every case
            // and sets none of the fields above.
            return (true);
        }


        public class clsSystem
        {
            /// <summary>
            /// Set by clsSubMain.fnInitial to the folder of the running executable.
            /// </summary>
            public static string      srAppPath;
            public static int       inShutDown;

            
            public static string SYSTEM_NAME;
            public static string FACILITY_NAME;
            public static string FACILITY_GROUP;

            public static string srSqlIllegalChar = "";
        }

        public class clsColor
        {
            /// <summary>
            /// These are 0xRRGGBB values, e.g. 0x00FFFF is (0,255,255); the trailing notes give a
            /// different order.
            /// </summary>
            public static int GOTFOCUS_BACKCOLOR = 0x00FFFF;   // （255,255,000）
            public static int LOSTFOCUS_BACKCOLOR = 0xFFFFFF;   // （255,255,255）
            public static int ERROR_BACKCOLOR = 0xFF00FF;   // （255,000,255）
            public static int LABEL_BACKCOLOR = 0xE0E0E0; // （224,224,224）
        }
        public class clsDataGrid
        {
            public static int DefaultCellStyle_SET = 1;
            /// <summary>
            /// As a 0xRRGGBB value this is (224,255,255).
            /// </summary>
            public static int DefaultCellStyle = 0xE0FFFF;
        }


    }
}

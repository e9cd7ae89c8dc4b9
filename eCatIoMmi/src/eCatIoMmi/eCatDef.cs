/*
 * Shared constants for the I/O monitor: display-mode and number-format enums, master state flag
 * bytes, definition-file error codes, numbered items of the shared settings table, and the result
 * codes returned by clsCommon.fnIniRead. Nothing here runs; other files compare against these
 * values. Several enums rely on implicit numbering, so their member order is part of their
 * meaning.
 */
namespace eCatIoMmi
{
    /// <summary>
    /// 表示モード (frmViewConfig.ViewMode)
    /// </summary>
    public enum eEcVwMode
    {
        EC_VW_ALL = 0,          // 全項目
        EC_VW_ONLYSLAVE = 1,    // 特定スレーブ
        EC_VW_ITEMLIST = 2,     // 選択項目
    }

    /// <summary>
    /// オフセット・データ長の表示形式
    /// </summary>
    public enum eEcValDefDc
    {
        /// <summary>
        /// Each value equals its radix, 10 or 16, so a member can be used directly wherever a
        /// number base is expected.
        /// </summary>
        EC_DEC = 10,
        EC_HEX = 16,
    }

    /// <summary>
    /// 値の表示形式 (EC_AUTO:スレーブ定義の表示形式)
    /// </summary>
    public enum eEcValDefVl
    {
        /// <summary>
        /// EC_AUTO is 1, which is not a radix; frmMemWrite.fnCheckValue and fnBaseName treat any
        /// base other than 2, 8 or 16 as decimal.
        /// </summary>
        EC_AUTO = 1,
        EC_BIN = 2,
        EC_DEC = 10,
        EC_HEX = 16,
    }

    /// <summary>
    /// IO方向 (eCatHeader.byIoState)
    /// </summary>
    public enum eEcState
    {
        /// <summary>
        /// Only the input direction is named here; frmOutputConfig tests IoState == 0 for input and
        /// treats any other value as output.
        /// </summary>
        EC_STATE_INPUT = 0,
    }

    /// <summary>
    /// マスターステート (StatNameの先頭バイト)
    /// </summary>
    public class AppDef
    {
        /// <summary>
        /// Each state after sManStep has its own bit, from 0x01 to 0x10, so states can be tested
        /// with a bit mask; sManStep has no bit set.
        /// </summary>
        public const byte sManStep = 0x00;      // Step
        public const byte sManEntry = 0x01;     // Init
        public const byte sManPreStart = 0x02;  // Pre-Operational
        public const byte sManStart = 0x04;     // Safe-Operational
        public const byte sManOperate = 0x08;   // Operational
        public const byte sManEmercy = 0x10;    // 不具合
    }

    /// <summary>
    /// スレーブ定義ファイル読込みエラーコード
    /// </summary>
    public class Def
    {
        public enum ep
        {
            errEndOfData = 1,
            errIncorrect = 2,
            errOutOfRange = 3,
            errNoDefinition = 4,
            errMasterSlave = 5,
            errAddress = 6,
        }
    }

    /// <summary>
    /// 共有メモリ設定項目番号 (fnMemWrite_Ini_Val, eCInfoTB.fnSetNumIFInfoTB)
    /// </summary>
    public class TAG_eCatIFInfoTB
    {
        public enum eInite
        {
            /// <summary>
            /// Members take implicit values from 0 (eProcState = 0 up to eEndStatus = 23), so
            /// inserting or reordering a member shifts every later number.
            /// </summary>
            eProcState,
            eProcFin,
            eIoMoni,
            eHdFileState,
            eProcErrSt,
            eMoniCycle,
            eSelectHdPath,
            eIoMax,
            eSimulateMode,
            eConsole,
            eMmiStart,
            eMmiStop,
            eDisableTime,
            eSaveCycle,
            eSaveInp,
            eSaveOut,
            eInpSave,
            eInpSaveMode,
            eOutpSave,
            eOutpSaveMode,
            eMixSave,
            eMixSaveMode,
            eStartStatus,
            eEndStatus,
        }

        public enum eInfoState
        {
            /// <summary>
            /// Also implicitly numbered, from eNodeName = 0 to eDefFolderInp = 9.
            /// </summary>
            eNodeName,
            ePrcsName,
            eInpName,
            eOutName,
            eStatName,
            eMntName,
            eLogFolderInp,
            eHdPath,
            eLogFolderOut,
            eDefFolderInp,
        }
    }
}

namespace FS.FileIo
{
    public class Def
    {
        /// <summary>
        /// INIファイル読込み結果 (clsCommon.fnIniRead)
        /// </summary>
        public enum E_PGNM
        {
            /// <summary>
            /// fnIniRead returns these values cast to int, 32769 and 32770, and returns 0 on
            /// success.
            /// </summary>
            E_SET_LEFT = 0x8001,    // ファイルが無い
            E_SET_RIGHT = 0x8002,   // 項目内容が不正
        }
    }
}

using System;

using MelneRa;
using WindowsWrapper = MelneRa;
using CsWmNtxAPI = eCatIoMmi.UnsNtxMap;    // .NetAPI処理を置き換え

namespace CsNtxAPI
{
    public class CsNtxMemory
    {
        //-------------------------------------------------------
        // WM用ダウロードツールで使う時
        //-------------------------------------------------------
        public CsWmNtxAPI unsApi = new  CsWmNtxAPI();
        //-------------------------------------------------------
        public CsNtxMemory()
        {
        }

        //===========================================================
        //
        //  int  fnGetSize(
        //           string   strNodeName
        //    ,       string   strProcName
        //    ,       string   strMemoryName
        //              )
        //
        //  Ｎｔｘ共有メモリ領域のサイズを求める (Win2 & iTRON4.0・・・?)
        //
        //	【引数】
        //      strNodeName     : (I)ﾉｰﾄﾞ名称 (WinProg/LocalNode ×Ｎ)
        //      strProcName    : (I)ﾌﾟﾛｾｽ名称
        //      strMemoryName  : (I)ｺｰﾗﾙ名 (SEF(.ieﾌｧｲﾙ)に記載の "共有メモリー"の名称)
        //
        //	【返却値】
        //		共有メモリ領域のサイズ (Byte単位)
        //	【特記】
        //===========================================================
        public int fnGetSize(string strNodeName, string strProcName, string strMemoryName)
        {
            int hTarget;
            uint uReadLength;
            ;
            int inRetStatus;

            try
            {
                hTarget = fnLookup(strNodeName, strProcName, strMemoryName);

                //タイプが異なる場合は異常終了
                if (INtime.NTX_TYPE_RT_SHARED_MEMORY != INtime.ntxGetType(hTarget))
                {
                    return (-2);
                }

                uReadLength = (uint)(INtime.ntxGetRtSize(hTarget));

                return (int)uReadLength;
            }
            catch (INtimeException e) // Ｎｔｘ例外処理
            {
                // Forces the sign bit, so every INtime error comes back negative and cannot be
                // mistaken for a size.
                inRetStatus = e.status | int.MinValue;
                return inRetStatus;
            }
            catch (Exception e) // 汎用例外処理
            {
                e.GetHashCode();
                return (-3);
            }

        }



 
        //===========================================================
        //
        //  int fnLookup(
        //          string   strNodeName
        //          string   strProcName
        //          string   strTargetName
        //                  )
        //
        //  指定のグループプロセスから、ローカルネームで
        //  Ntxハンドルを求める
        //
        //	【引数】
        //		strNodeName          :(I)ﾉｰﾄﾞ名称 (WinProg/LocalNode ×Ｎ)
        //		strProcName         :(I)検索対象の起動元プロセス名 
        //		strTargetName       :(I)検索対象のニックネーム(ｺｰﾗﾙ名)
        //
        //	【返却値】
        //		NTXハンドル
        //	【特記】
        //===========================================================
        public int fnLookup(string strNodeName, string strProcName, string strTargetName)
        {
            int hLocation, hRprocess, hNtxHandl;

            try
            {
                //ﾌﾟﾛｾｽID取得
                hLocation = INtime.ntxGetLocationByName(strNodeName);
                hRprocess = INtime.ntxGetRootRtProcess(hLocation);

                //ターゲットのハンドル情報を取得
                if (strProcName == null)
                {
                    hNtxHandl = hRprocess;
                }
                else
                {
                    hNtxHandl = INtime.ntxLookupNtxhandle(hRprocess, strProcName, INtime.NTX_NO_WAIT);

                    if (INtime.NTX_TYPE_RT_PROCESS != INtime.ntxGetType(hNtxHandl))
                    {
                        return (-1);
                    }


                }

                //ターゲットのハンドル情報を取得
                hNtxHandl = INtime.ntxLookupNtxhandle(hNtxHandl, strTargetName, INtime.NTX_NO_WAIT);

                return hNtxHandl;
            }
            catch
            {
                return (-2);
            }


        }

        //===========================================================
        //
        //  int fnReadSharedMemory(  )
        //
        //  Ｎｔｘ共有メモリから、ローカルネームでデータを読込む
        //
        //	【引数】
        //      strNodeName     : (I)ﾉｰﾄﾞ名称 (WinProg/LocalNode ×Ｎ)
        //      strProcName    : (I)検索対象の起動元プロセス名 
        //      strMemoryName  : (I)検索対象のニックネーム(ｺｰﾗﾙ名) SEF(.ieﾌｧｲﾙ)の共有メモリーに登録する。
        //      unStartOffset   : (I)読込み先頭位置 (byte単位)
        //      unReadLength    : (I)読込みデータ長 (byte単位) , (0L:先頭ｵﾌｾｯﾄから長さ不明の文字列)
        //      byBuffer        : (O)読込みバッファへのポインタ (byte型配列)
        //
        //	【返却値】
        //		0:成功
        //		0未満: エラーコード (xxxxx.h 参照) 
        //			 -2 :指定対象が異なる
        //	【特記】
        //===========================================================
        public int fnReadSharedMemory(string strNodeName, string strProcName, string strMemoryName, uint unStartOffset, uint unReadLength, ref byte[] byBuffer)
        {
            int hNtxHandl ;
            uint uReadLength;
            int inRetStatus;

            try
            {
                //ターゲットのハンドル情報を取得
                hNtxHandl = fnLookup(strNodeName, strProcName, strMemoryName);

                //タイプが異なる場合は異常終了
                if (INtime.NTX_TYPE_RT_SHARED_MEMORY != INtime.ntxGetType(hNtxHandl))
                {
                    return (-2);
                }


                uReadLength = (uint)(INtime.ntxGetRtSize(hNtxHandl));

                // The length is clamped to the bytes from unStartOffset to the object's end.
                if (uReadLength - unStartOffset < unReadLength)
                {
                    unReadLength = uReadLength - unStartOffset;
                }

                INtime.ntxReadRtBytes(hNtxHandl ,  (int)unStartOffset ,   byBuffer ,   (int)unReadLength );

                inRetStatus = (int)0;

            }
            catch (INtimeException e) // Ｎｔｘ例外処理
            {
                // As in fnGetSize the sign bit is forced, so every INtime error comes back negative.
                inRetStatus = e.status | int.MinValue;
            }
            catch (Exception e) // 汎用例外処理
            {
                e.GetHashCode();
                return (-3);
            }

            return (inRetStatus);

        }

        //-------------------------------------------------------
        //  fnSetMemory()
        //
        // DLLで作った共有メモリに　指定内容を設定
        // 
        // input  : memory handle :共有メモリのハンドル
        //　　　　　　set value: 0
        //            size /4 :1レジスタ分のメモリ領域
        // output : -1:共有メモリのハンドルが NG
        //           0:正常終了
        //
        //
        //-------------------------------------------------------
        public int fnSetMemory(int inMemHdl, int inSet, int inSetSize)
        {
            //　共有メモリとマップする　メモリ開始位置
            UInt64 uPtr = unsApi.MapMemory(inMemHdl);
            if (uPtr == 0)
            {
                return (int)(-1);
            }

            //UInt64型をIntPtr型に変換
            IntPtr hAreaPtr = new IntPtr((Int64)uPtr);

            unsApi.SetMemory(hAreaPtr, inSet, inSetSize);   // 送信バッファの初期化(位置　並び替え)
            return (int)(0);
        }

    }
}

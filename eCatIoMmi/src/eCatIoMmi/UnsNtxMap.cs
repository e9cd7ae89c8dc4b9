using System;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace eCatIoMmi
{
    /******
     * UnsNtxMap
     *****/
    public class UnsNtxMap
    {
        #region Member

        /// <summary>
        /// Segments mapped through this instance. A segment is added once per successful map and
        /// removed once per successful unmap, so mapping the same segment twice needs two unmaps.
        /// </summary>
        private List<int> lstSegs;

        #endregion

        #region Unsafe Method 

        /// <summary>
        ///     ntxUnmapRtSharedMemory の実行
        /// </summary>
        /// <param name="hSegment"></param>
        [DllImport("ntx.dll")]
        public static extern ushort ntxUnmapRtSharedMemory(Int32 hSegment);

        [DllImport("ntx.dll")]
        public static unsafe extern void* ntxMapRtSharedMemoryEx(Int32 hSegment, uint dwFlags
           );

        /// <summary>
        ///     memcpy の実行
        /// </summary>
        /// <param name="buf1"></param>
        /// <param name="buf2"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        [DllImport("msvcrt.dll")]
        public unsafe static extern void* memcpy(void* buf1, void* buf2, Int64 n);

        [DllImport("msvcrt.dll")]
        public unsafe static extern void* memset(void* buf1, int ch, int size);

        #endregion

        #region Method

        /// <summary>
        ///     destructor
        /// </summary>
        ~UnsNtxMap()
        {
            // A finalizer must not throw, so unmap failures are ignored.
            try
            {
                // ToArray takes a copy because UnmapMemory removes entries from lstSegs while the
                // loop runs.
                foreach(var iSeg in this.lstSegs.ToArray())
                {
                    this.UnmapMemory(iSeg);
                }
            }
            catch
            {
            }
            this.lstSegs = null;
        }

        /// <summary>
        ///     constructor
        /// </summary>
        public UnsNtxMap()
        {
            this.lstSegs = new List<int>();
        }

        /// <summary>
        ///     メモリマップを解除する
        /// </summary>
        /// <param name="segTarget">指定メモリセグメントｗ</param>
        /// <returns>
        ///     TRUE: 成功
        ///     FALSE: 失敗
        /// </returns>
        public ushort UnmapMemory(int segTarget)
        {
            ushort rtn = ntxUnmapRtSharedMemory(segTarget);
            // Zero is the success value here. A segment whose unmap fails stays listed, so the
            // finalizer tries it again.
            if(rtn == (ushort)0)
            {
                this.lstSegs.Remove(segTarget);
            }
            return rtn;
        }

        /// <summary>
        ///     メモリ使用
        /// </summary>
        /// <param name="segTarget">指定メモリセグメントｗ</param>
        /// <returns>
        ///     メモリの先頭アドレス
        /// </returns>
        public unsafe UInt64 MapMemory(int segTarget)
        {
            ulong ret = 0;

            // A zero result means the mapping failed, and the segment is not recorded.
            ret = (UInt64)ntxMapRtSharedMemoryEx(segTarget, MelneRa.INtime.NTX_MAP_WRITE | MelneRa.INtime.NTX_MAP_UNALIGNED);

            if(ret != 0)
            {
                this.lstSegs.Add(segTarget);
            }

            return ret;
        }

        /// <summary>
        ///     メモリ取得処理                                                       <br />
        ///     ※使用時は以下の文言記載のこと
        ///     fixed (BYTE *pRet = &XXXX.YYY[ 0 ])
        ///     {
        ///         API.CopyMemory((IntPtr)pRet, iplongMsg, (IntPtr)sizeof(TMGLONGMSG) );                   
        ///     }            
        /// </summary>
        /// <param name="dest"></param>
        /// <param name="src"></param>
        /// <param name="size"></param>
        /// <returns>
        ///     成功：１以上
        ///     失敗：０
        /// </returns>
        public unsafe UInt64 CopyMemory(void* dest, void* src, Int64 size)
        {
            return (UInt64)memcpy(dest, src, size);
        }

        /// <summary>
        ///     メモリ保存処理
        /// </summary>
        /// <param name="dest"></param>
        /// <param name="chset"></param>
        /// <param name="setsize"></param>
        /// <returns>
        ///     成功：１以上
        ///     失敗：０
        /// </returns>
        public unsafe UInt64 SetMemory(IntPtr dest, Int32 chset, Int32 setsize)
        {
            return (UInt64)memset(dest.ToPointer(), chset, setsize);
        }

        #endregion
    }
}

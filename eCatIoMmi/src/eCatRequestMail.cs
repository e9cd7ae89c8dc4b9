/*
 * Exchanges fixed 128-byte messages over INtime data mailboxes. An eCatMsg is marshalled to its
 * byte image and sent to a mailbox handle. Most receive methods block in ntxReceiveRtDataBytes
 * with the caller's inTout, then parse the bytes by hand as a 2-byte ID, a 2-byte status, a 4-byte
 * reply-mailbox handle and up to fifteen 8-byte error entries. fnCreateReqMBox makes a local
 * mailbox whose handle travels in objResp, so a receiver such as fnRecvReqMsg_SlvErr can answer to
 * it. Each method but the constructor catches its own exceptions and reports them as a return
 * code, a zero field or a console message.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MelneRa;
using CsNtxAPI;


//===========================================================
public class eCatRequestMail
{
    public string strReqMboxName;

    public eCatMsg steCatMsg;

    public CsNtxMemory mnApi;


    //---------------------------------------------------
    //　デストラクタ
    //
    //---------------------------------------------------
    ~eCatRequestMail()
    {
        strReqMboxName = null;
        mnApi = null;
    }

    /// <summary>
    /// eCatRequestMail クラスの概要の説明です
    /// </summary>
	public eCatRequestMail()
	{
        strReqMboxName = "eCatReqMBox";
        //-------------------------------------------------------
        // 他トロンから:Inime用
        //-------------------------------------------------------
        mnApi = new CsNtxMemory();

        return;
	}

    /// <summary>
    /// Pack = 1 with ANSI string marshalling gives 2 + 2 + 4 + 120 = 128 bytes, the size the
    /// receive buffers use. fnSetRecvData reads woMsgID, woStatus and objResp at offsets 0, 2 and
    /// 4.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct eCatMsg
    {
        [MarshalAs(UnmanagedType.U2)]
        public ushort woMsgID;          // 送信時は使いません
        [MarshalAs(UnmanagedType.U2)]
        public ushort woStatus;         // 戻り値
        [MarshalAs(UnmanagedType.U4)]
        public uint objResp;            // 送り先
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 120)]
        public string chBuffer;         // バッファチェック

    }

    // エラー
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TAG_eCatReadHeader
    {
        /// <summary>
        /// Each entry is 8 bytes on the wire; in fnSetRecvData an entry with dwErrLine 0 ends the
        /// list.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public uint dwErrLine;              // エラー発生行を格納
        [MarshalAs(UnmanagedType.U4)]
        public uint dwErrCode;              // エラー番号格納
    }

    //エラー関連まとめる構造体
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LoadErrMsg
    {
        /// <summary>
        /// SizeConst 3 only governs marshalling of this struct; the receive methods assign 15-entry
        /// arrays to ErrTB themselves.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
        public TAG_eCatReadHeader[] ErrTB;
    }
    
    //================================================================
    //　メールボックス作成
    //================================================================
    public void fnCreateReqMBox(ref eCatMsg stMsg)
    {
        try
        {
            int slh;

            //----------------------
            // 受信
            //----------------------
            slh = INtime.ntxCreateRtMailbox(INtime.NTX_LOCAL, INtime.NTX_DATA_MAILBOX);
            // The new mailbox's handle goes into objResp so the message can carry where to reply;
            // 0 marks that creation threw.
            stMsg.objResp = (uint)slh;
        }
        catch
        {
            stMsg.objResp = 0;
        }
    }
    //================================================================
    //　送信
    //================================================================
    public int fnSendReqMsg(int inSendMsgMboxHdl, eCatMsg MsgTB)
    {
        int size;
        IntPtr sendStrPtr;
        byte[] sendStrArray;

        try
        {
            size = Marshal.SizeOf(MsgTB);

            // StructureToPtr plus Copy produce the struct's exact byte image. The unmanaged block
            // is freed before sending, since only the managed copy is sent.
            sendStrPtr = Marshal.AllocHGlobal(size);
            sendStrArray = new byte[size];
            //変換
            Marshal.StructureToPtr(MsgTB, sendStrPtr, false);
            Marshal.Copy(sendStrPtr, sendStrArray, 0, size);
            Marshal.FreeHGlobal(sendStrPtr);

            INtime.ntxSendRtDataBytes(inSendMsgMboxHdl, sendStrArray, size);

            return 0;
        }
        catch (INtimeException isx)
        {
            // Only the low 16 bits of the INtime status are returned; other exceptions give
            // 0xffff, and success gives 0.
            int e = isx.status;
            e &= 0xffff;
            return e;
        }
        catch
        {
            return 0xffff;
        }
    }

    //================================================================
    //　受信
    //================================================================
    public int fnRecvReqMsg_Save(int inSendMsgMboxHdl, int inTout)
    {
        int size = 128;

        byte[] rcvbyte;
        ushort retStatus = 0;

        try
        {
            rcvbyte = new byte[size];

            //受信（同期受信）
            INtime.ntxReceiveRtDataBytes(inSendMsgMboxHdl, rcvbyte, inTout, size);

            //Byte型配列の構造体を内容とようにポインタ取出(戻り値は　ポインタ型)
            System.Runtime.InteropServices.GCHandle _handle = System.Runtime.InteropServices.GCHandle.
                                                                Alloc(rcvbyte, System.Runtime.InteropServices.GCHandleType.Pinned);
            IntPtr ptrRcv = _handle.AddrOfPinnedObject();

            //ポインタ取得した値を　構造体変換して戻す
            ptrRcv = ptrRcv + 2;  //2バイト分進める
            // Only woStatus is used, read from offset 2 past the 2-byte woMsgID. The -1 failure
            // code cannot clash with a status, since every ushort lies in 0..65535.
            retStatus = (ushort)Marshal.PtrToStructure(ptrRcv, typeof(ushort));
            _handle.Free();

            return (int)(retStatus);
        }
        catch
        {
            return -1;
        }
    }
    //---------------------------------------------------
    /// <summary>
    /// 受信　　slave 用
    /// </summary>
    //---------------------------------------------------
    public int fnRecvReqMsg_Slv(int inSendMsgMboxHdl, int inTout, ref LoadErrMsg ErrMsg)
    {
        int size = 128;
        byte[] rcvbyte;
        eCatMsg GetMsgTB = new eCatMsg();

        try
        {
            rcvbyte = new byte[size];

            // ErrTB gets a fresh 15-entry array before the receive, because fnSetRecvData writes
            // up to 15 entries into it and does not allocate.
            ErrMsg.ErrTB = new TAG_eCatReadHeader[15];

            //受信（同期受信）
            INtime.ntxReceiveRtDataBytes(inSendMsgMboxHdl, rcvbyte, inTout, size);

            //構造体にコピー
            fnSetRecvData(rcvbyte, ref GetMsgTB, ref ErrMsg);

            return (int)(GetMsgTB.woStatus);
        }
        catch
        {
            return -1;
        }
    }
    //---------------------------------------------------
    /// <summary>
    /// エラー 受信
    /// </summary>
    //---------------------------------------------------
    public LoadErrMsg fnRecvReqMsg_SlvErr(int inSendMsgMboxHdl, int inTout)
    {
        int size = 128;
        byte[] rcvbyte;
        LoadErrMsg ErrMsg = new LoadErrMsg();
        eCatMsg GetMsgTB = new eCatMsg();

        try
        {
            rcvbyte = new byte[size];

            ErrMsg.ErrTB = new TAG_eCatReadHeader[15];

            //受信（同期受信）
            INtime.ntxReceiveRtDataBytes(inSendMsgMboxHdl, rcvbyte, inTout, size);

            //構造体にコピー
            fnSetRecvData(rcvbyte, ref GetMsgTB, ref ErrMsg);

            //応答を返す
            fnSendReqMsg((int)GetMsgTB.objResp, new eCatMsg());

            // The empty eCatMsg sent just above goes to the mailbox named in objResp as the reply.
            // Its result is not checked, and ErrMsg is returned either way.
            return ErrMsg;
        }
        catch (Exception e)
        {
            Console.Write(e.Message);
            // On an exception the message goes to the console, and ErrMsg is returned with
            // whatever entries were filled.
            return ErrMsg;
        }
    }
    //---------------------------------------------------
    // 受信
    //---------------------------------------------------
    public int fnRecvReqMsg(int inSendMsgMboxHdl, int inTout, ref LoadErrMsg ErrMsg)
    {
        int size = 128;
        byte[] rcvbyte;

        try
        {
            rcvbyte = new byte[size];

            ErrMsg.ErrTB = new TAG_eCatReadHeader[15];

            //受信（同期受信）
            INtime.ntxReceiveRtDataBytes(inSendMsgMboxHdl, rcvbyte, inTout, size);

            // The received bytes are not parsed here: ErrMsg only gets 15 zeroed entries, and 0
            // just means the receive did not throw.
            return 0;
        }
        catch
        {
            return -1;
        }
    }

    //================================================================
    // ntx受信データ取得
    //================================================================
    public void fnSetRecvData(byte[] byReqMsg, ref eCatMsg MsgTB, ref LoadErrMsg ErrMsgTB)
    {
        // Any failure here, such as ErrTB being null or too short, is swallowed, leaving MsgTB and
        // ErrMsgTB partly filled.
        int size = 128;
        uint ErrSize = 15;

        try
        {
            // This allocation is not used for parsing, and is freed at once.
            IntPtr SRPtr = Marshal.AllocHGlobal(size);
            Marshal.FreeHGlobal(SRPtr);

            //固定化
            System.Runtime.InteropServices.GCHandle _handle = System.Runtime.InteropServices.GCHandle.Alloc(byReqMsg,
                                                                    System.Runtime.InteropServices.GCHandleType.Pinned);

            //構造体に戻す
            IntPtr ptrRcv = _handle.AddrOfPinnedObject();

            MsgTB.woMsgID = (ushort)Marshal.PtrToStructure(ptrRcv, typeof(ushort));

            ptrRcv = ptrRcv + 2;  //2バイト分進める
            MsgTB.woStatus = (ushort)Marshal.PtrToStructure(ptrRcv, typeof(ushort));

            ptrRcv = ptrRcv + 2;  //2バイト分進める
            MsgTB.objResp = (uint)Marshal.PtrToStructure(ptrRcv, typeof(uint));
            ptrRcv = ptrRcv + 4;  //4バイト分進める
            // The header is 8 bytes and each entry is 8 more, so fifteen entries end exactly at
            // byte 8 + 15 × 8 = 128. The loop relies on byReqMsg being that long when no
            // terminator appears.
            for (int i = 0; i < ErrSize; i++)
            {
                ErrMsgTB.ErrTB[i] = (TAG_eCatReadHeader)Marshal.PtrToStructure(ptrRcv, typeof(TAG_eCatReadHeader));
                ptrRcv = ptrRcv + 8;  //8バイト分進める
                // The terminating entry is stored before the break, so ErrTB keeps the zero-line
                // marker.
                if (ErrMsgTB.ErrTB[i].dwErrLine == 0)
                {
                    break;
                }
            }

            _handle.Free();


        }
        catch
        {

        }
    }

}

/*
 * Reads three tables of slave I/O signal definitions (input, output and mixed) from named
 * shared-memory objects on a node into arrays of fixed-layout records. The constructor creates the
 * memory wrappers and the info-table reader, and calls fnDefInitial only when reading is
 * requested. fnDefInitial first loads the interface info table, then gets each table's size and
 * fills its array through fnGetDefData2, which reads records from a mapped address. A record with
 * an empty signal name ends a table and trims its count. fnGetDefData reads the same way from a
 * copied buffer, and the time of each step is printed.
 */
using System;


using System.Runtime.InteropServices;
using System.Diagnostics;


namespace eCatIoMmi
{
  public class eCSlvDef
  {
    /// <summary>
    /// Pack = 1 removes padding, so a record is the plain sum of its fields. With the default ANSI
    /// strings that is 2+1+1+2+2+4+4+8+16+80+8 = 128 bytes, the stride used by both read loops.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct eCatHeader
    {
      [MarshalAs(UnmanagedType.U2)] public ushort woSlaveNo; // スレーブNo
      [MarshalAs(UnmanagedType.U1)] public byte byVwBase; // データ型
      [MarshalAs(UnmanagedType.U1)] public byte byIoState; // IO方向
      [MarshalAs(UnmanagedType.U2)] public ushort woLength; // データ長
      [MarshalAs(UnmanagedType.U2)] public ushort _reserved1; // アライン
      [MarshalAs(UnmanagedType.U4)] public UInt32 dwOffset; // オフセット値
      [MarshalAs(UnmanagedType.U4)] public UInt32 dwAryNo; // 配列番号
      [MarshalAs(UnmanagedType.U8)] public ulong qwValue; // 現在値
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)] public string chUnit; // 単位
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)] public string chName; // 信号名
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst=8)] public string _reserved2; // アライン
    };

    public string strSlvDefInName;
    public string strSlvDefOutName;
    public string strSlvDefMixName;
    public int inSlvDefInSize;
    public int inSlvDefOutSize;
    public int inSlvDefMixSize;
    /// <summary>
    /// Number of valid records in each array, which can be lower than the array length once the
    /// empty-name terminator is found.
    /// </summary>
    public uint unDefInMax;
    public uint unDefOutMax;
    public uint unDefMixMax;
    public uint unDefIFInfoMax;
    public eCatHeader[] stDefIn;
    public eCatHeader[] stDefOut;
    public eCatHeader[] stDefMix;
    public eCInfoTB.eCatIFInfoTB stIFInfo;
    public CsNtxAPI.CsNtxMemory mnApi;
    public UnsNtxMap unsApi;
    public eCInfoTB InfoTB;
    public string strWndTitle;

    ~eCSlvDef() 
    {
      // デストラクタ
      strSlvDefInName = null;
      strSlvDefOutName = null;
      mnApi = null;
      unsApi = null;
      stDefIn = null;
      stDefOut = null;
      stDefMix = null; 

    }


    public eCatRequestMail ReqMail = new eCatRequestMail() ;
    /// <summary>
    /// With blRead false the arrays stay null and the sizes stay zero until fnDefInitial is called.
    /// </summary>
    public eCSlvDef(bool blRead, ref mnSharedMemory mnshaMem, string strNodeName)
    {
      strSlvDefInName = "eCatSlvIoIn";
      strSlvDefOutName = "eCatSlvIoOut";
      strSlvDefMixName = "eCatSlvIoMix";
      inSlvDefInSize = 0;
      inSlvDefOutSize = 0;
      inSlvDefMixSize = 0;
      mnApi = new CsNtxAPI.CsNtxMemory();
      unsApi = new UnsNtxMap();
      InfoTB = new eCInfoTB(ref mnshaMem);
      ReqMail = new eCatRequestMail();      


      if (!blRead)
        return;

      fnDefInitial(strNodeName);
    }
    /// <summary>
    /// Returns false if any of the three sizes is negative, before any table is read. Read failures
    /// inside fnGetDefData2 do not change the result.
    /// </summary>
    public bool fnDefInitial(string strNodeName)
    {
      Stopwatch sw = Stopwatch.StartNew();
      sw.Reset();
      sw.Start();


      InfoTB.fnGetIFInfoTB(ref stIFInfo);

      sw.Stop();
      Console.WriteLine("fnGetIFInfoTB() : {0}ms ", sw.ElapsedMilliseconds);
      sw.Reset();
      sw.Start();


      inSlvDefInSize = mnApi.fnGetSize(strNodeName, null, strSlvDefInName);
      inSlvDefOutSize = mnApi.fnGetSize(strNodeName, null, strSlvDefOutName);
      inSlvDefMixSize = mnApi.fnGetSize(strNodeName, null, strSlvDefMixName);

      if ((inSlvDefInSize < 0) || (inSlvDefOutSize < 0) || (inSlvDefMixSize < 0))
      {
        return false;
      }

      // The cast to UInt32 happens only after the negative check, so the size cannot wrap to a
      // huge value.
      fnGetDefData2(strNodeName, strSlvDefInName, (UInt32)inSlvDefInSize, ref stDefIn, ref unDefInMax);

      sw.Stop();
      Console.WriteLine("fnGetDefData2(In ) : {0}ms ", sw.ElapsedMilliseconds);
      sw.Reset();
      sw.Start();


      fnGetDefData2(strNodeName, strSlvDefOutName, (UInt32)inSlvDefOutSize, ref stDefOut, ref unDefOutMax);
    
      sw.Stop();
      Console.WriteLine("fnGetDefData2(Out) : {0}ms ", sw.ElapsedMilliseconds);
      sw.Reset();
      sw.Start();


      fnGetDefData2(strNodeName, strSlvDefMixName, (UInt32)inSlvDefMixSize, ref stDefMix, ref unDefMixMax);

      sw.Stop();
      Console.WriteLine("fnGetDefData2(Mix) : {0}ms ", sw.ElapsedMilliseconds);


      return true;
    }

    static TimeSpan MeasureTime(System.Action action)
    {
      Stopwatch sw = Stopwatch.StartNew();
      action();
      sw.Stop();
      return sw.Elapsed;
    }

    public void fnGetDefData(string strNode, string strSvDef, UInt32 unSize, ref eCatHeader[] stDEF, ref UInt32 unMax)
    {

      Int32 inRet;
      Int32 inLeft;
      UInt32 unStSize;
        
      byte[] chBuf = new byte[unSize];


      unStSize = (UInt32)Marshal.SizeOf(typeof(eCatHeader));
      // Integer division drops a partial record: 1000 bytes give 1000 / 128 = 7 records, and the
      // last 104 bytes are ignored.
      unMax = unSize / unStSize;
      stDEF = new eCatHeader[unMax];

      inRet = mnApi.fnReadSharedMemory(strNode, null, strSvDef, 0, unSize, ref chBuf);
      if (inRet != 0)
      {
        return;
      }

      // Pinning keeps the buffer from moving while raw addresses into it are read, until h.Free.
      GCHandle h = GCHandle.Alloc(chBuf, GCHandleType.Pinned);
      IntPtr addr = h.AddrOfPinnedObject();

      for (inLeft = 0; inLeft < unMax; inLeft++)
      {
        stDEF[inLeft] = (eCatHeader)Marshal.PtrToStructure(addr, typeof(eCatHeader));
        addr = addr + (int)unStSize;

        // The first empty name ends the table. If record 3 is empty, unMax becomes 3 while the
        // array keeps length 7.
        if (stDEF[inLeft].chName.Length == 0)
        {
          unMax = (UInt32)inLeft;
          break;
        }
      }
      h.Free();

      chBuf = null;
    }

    public void fnGetDefData2(string strNode, string strSvDef, UInt32 unSize, ref eCatHeader[] stDEF, ref UInt32 unMax)
    {
      try
      {
      Int32 inLeft;
      UInt32 unStSize;
      Int32 inRet;
      ulong ulRt;

      unStSize = (UInt32)Marshal.SizeOf(typeof(eCatHeader));
      // The reuse check compares the array with the untrimmed record count from the size, not with
      // the trimmed unMax of the last read.
      unMax = unSize / unStSize;
      // An array left from an earlier call is reused only while the table keeps its size.
      if (stDEF == null || stDEF.Length != unMax)
      {
        stDEF = new eCatHeader[unMax];
      }


      // The non-negative lookup result is the handle passed to both MapMemory and UnmapMemory.
      inRet = mnApi.fnLookup(strNode, null, strSvDef);
      if (inRet < 0)
      {
        return;
      }
      // A zero address means the mapping failed, so no records are read.
      ulRt = unsApi.MapMemory(inRet);
      if (ulRt == 0)
      {
        return;
      }

      IntPtr addr = new IntPtr((long)ulRt);

      long unUint = (long)addr;
      Console.WriteLine("スタートメモリ位置:" + unUint.ToString());


      for (inLeft = 0; inLeft < unMax; inLeft++)
      {
        stDEF[inLeft] = (eCatHeader)Marshal.PtrToStructure(addr, typeof(eCatHeader));
        // Each record is copied out of mapped memory, then the pointer moves on by one record (128
        // bytes).
        addr = addr + (int)unStSize;
        if (stDEF[inLeft].chName.Length == 0)
        {
          unMax = (UInt32)inLeft;
          break;
        }
      }
      // The records have been copied out, so the segment is unmapped again.
      unsApi.UnmapMemory(inRet);

      }
      catch (Exception)
      {
        // Every exception is caught here, so the caller gets no signal and the array may be only
        // partly filled.
        Console.WriteLine("catch(301)");
      }
    }
  }
}

/*
 * Reads and writes one fixed-layout block of shared memory, whose start address comes from
 * mnSharedMemory.fnGetMemPtr. fnGetIFInfoTB copies the whole block, starting at byte 0, into an
 * eCatIFInfoTB value and traces part of it. Each set method changes one field in the caller's copy
 * and writes the same value into the block at a hard-coded byte offset. The copy and the memory
 * therefore agree only for fields written through these methods. fnGetIFInfoTB, fnSetStrIFInfoTB,
 * fnSetStrSlaveDefPath and the instance fnSetNumIFInfoTB use clsShaMem, which only the constructor
 * taking mnSharedMemory sets; the static overload takes the memory as a parameter instead.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;
using System.Diagnostics;
using mnLog;

public class eCInfoTB
{
    /// <summary>
    /// These are byte offsets of 4-byte fields, counted from the start of the shared block;
    /// fnSetNumIFInfoTB adds them to the block's address. The eCatSampling entries are 816 bytes
    /// apart (10544 − 9728 = 11360 − 10544 = 816), which is the size of one eCatSampli, and each
    /// SaveMode is 4 bytes past its Save.
    /// </summary>
    public enum SetNumIFInfoOffset
    {
        /* eCatIOTBIFInfo offset */
        dwProcStateOffset = 0, //!< dwProcState         (4byte) 
        dwProcCtrl = 4, //!<  dwProcCtrl          (4byte)
        dwIoMoniOffset = 8, //!<  dwIoMoni           (4byte)  
        dwHdFileStateOffset = 528, //!<  dwHdFileState         (4byte) 
        dwProcErrStOffset = 532, //!<  dwProcErrSt         (4byte) 

        /* eCatMntIni offset */
        dwMoniCycleOffset = 824, //!<  dwIoMoniCycle        (4byte) 
        dwSelectHdPathOffset = 828, //!<  dwSelectHdPath        (4byte)          
        dwIoMaxOffset = 832, //!<  dwIONum               (4byte) 
        dwSimulateModeOffset = 836, //!<  dwSimulateMode        (4byte) 
        dwConsoleOffset = 840, //!<  dwConsole             (4byte) 
        dwMmiStartOffset = 844, //!<  dwMmiStart            (4byte) 
        dwMmiStopOffset = 848, //!<  dwMmiStop         (4byte) 
        dwDisableTimeOffset = 852, //!<  dwDisableTime         (4byte) 
        dwSaveCycleOffset = 856,  //!<  dwSaveCycle           (4byte) 

        /* eCatSampling offset */
        dwInpSaveOffset = 9728, //!<  eCatSampling.dwSave(4byte)
        dwInpSaveModeOffset = 9732, //!<  eCatSampling.dwSaveMode(4byte)
        dwOutpSaveOffset = 10544, //!<  eCatSampling.dwSave(4byte)
        dwOutpSaveModeOffset = 10548, //!<  eCatSampling.dwSaveMode(4byte)
        dwMixSaveOffset = 11360, //!<  eCatSampling.dwSave(4byte)
        dwMixSaveModeOffset = 11364, //!<  eCatSampling.dwSaveMode(4byte)
        dwStartState = 12144,
        dwEndState = 12148,
    }

    /// <summary>
    /// Mirrors the whole shared block, which Marshal.PtrToStructure reads in one piece from byte 0,
    /// so field order and widths decide where each value lands. Pack = 1 leaves no padding, and
    /// each ByValTStr takes SizeConst bytes as 1-byte ANSI characters. That gives the offsets used
    /// elsewhere: four uints (16 bytes) plus chNewHdFile (512 bytes) put dwHdFileState at 528 and
    /// chProcErrMsg at 536.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct eCatIFInfoTB
    {
        [MarshalAs(UnmanagedType.U4)]
        public uint dwProcState;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwProcCtrl;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwIoMoni;
        [MarshalAs(UnmanagedType.U4)]
        public uint _reserved_a;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chNewHdFile;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwHdFileState;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwProcErrSt;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string chProcErrMsg;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwCtMoni;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwProcFlag;
        [MarshalAs(UnmanagedType.U4)]
        public uint mbdInfodesk;
        [MarshalAs(UnmanagedType.U4)]
        public uint mbdMainte;
        [MarshalAs(UnmanagedType.U4)]
        public uint thdMainte;
        [MarshalAs(UnmanagedType.U4)]
        public uint thdIoSample;
        [MarshalAs(UnmanagedType.U4)]
        public uint locNode;
        [MarshalAs(UnmanagedType.U4)]
        public uint semMainte;
        /// <summary>
        /// stINI begins at byte 824: chProcErrMsg ends at 536 + 256 = 792, and the eight uints from
        /// dwCtMoni through semMainte add 32.
        /// </summary>
        public eCInfoTB.eCatMntIni stINI;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chWindowTitle;
        public eCInfoTB.eCatSampli stSmpINp;
        public eCInfoTB.eCatSampli stSmpOut;
        public eCInfoTB.eCatSampli stSmpMix;
        [MarshalAs(UnmanagedType.U4)]
        public uint muxEsvCtrl;
    }

    /// <summary>
    /// Settings record nested at byte 824 of eCatIFInfoTB. Its ten leading uints fill bytes 824 to
    /// 863, so chNodeName starts at 864, and the text slots follow back to back. chHdPath01 lands
    /// at 824 + 1712 = 2536 (40 + 64 + 4×16 + 8 + 3×512 = 1712), and chHdPath02 to chHdPath16 each
    /// sit 512 bytes further on.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct eCatMntIni
    {
        [MarshalAs(UnmanagedType.U4)]
        public uint dwMoniCycle;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwSelectHdPath;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwIoMax;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwSimulateMode;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwConsole;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwMntStart;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwMntStop;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwDisableTime;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwSaveCycle;
        [MarshalAs(UnmanagedType.U4)]
        public uint _reserved_a;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chNodeName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string chPrcsName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string chInpName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string chOutName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string chStatName;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwSaveInp;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwSaveOut;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chPathInp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chPathOut;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chMntName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath01;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath02;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath03;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath04;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath05;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath06;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath07;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath08;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath09;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath10;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath11;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath12;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath13;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath14;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath15;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chHdPath16;
    }
    /// <summary>
    /// One sampling record of 816 bytes: twelve uints (48 bytes), then text slots of 64, 64, 512,
    /// 64 and 64 bytes. dwSave sits 32 bytes in and dwSaveMode 36, which matches the 4-byte gap
    /// between each Save and SaveMode offset in SetNumIFInfoOffset.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct eCatSampli
    {
        [MarshalAs(UnmanagedType.U4)]
        public uint dwTtlLogCount;
        [MarshalAs(UnmanagedType.U4)]
        public uint segVios;
        [MarshalAs(UnmanagedType.U4)]
        public uint pVios;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwViosSize;
        [MarshalAs(UnmanagedType.U4)]
        public uint segEcSDef;
        [MarshalAs(UnmanagedType.U4)]
        public uint pEcSDef;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwEcSDefCount;
        [MarshalAs(UnmanagedType.U4)]
        public uint fpSampling;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwSave;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwSaveMode;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwRenewFlag;
        [MarshalAs(UnmanagedType.U4)]
        public uint _reserved_a;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string stLgMHeader;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string stLgMData;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string chLogFolder;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chLogName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chBinName;
    }

    public uint unDefIFInfoMax;
    public eCatIFInfoTB stIFInfo;
    public CsNtxAPI.CsNtxMemory mnApi;
    public eCatIoMmi.UnsNtxMap unsApi;
    public mnSharedMemory clsShaMem;

    /// <summary>
    /// Only sets the three references to null; no shared memory is released or written here.
    /// </summary>
    ~eCInfoTB()
    {
        this.mnApi = null;
        this.unsApi = null;
        this.clsShaMem = null;
    }

    /// <summary>
    /// Creates the API helpers but leaves clsShaMem null. On an instance built this way, the read
    /// method and the instance write methods throw NullReferenceException when they call
    /// fnGetMemPtr. The static fnSetNumIFInfoTB still works, because it takes the memory as a
    /// parameter.
    /// </summary>
    public eCInfoTB()
    {
        this.mnApi = new CsNtxAPI.CsNtxMemory();
        this.unsApi = new eCatIoMmi.UnsNtxMap();
    }

    /// <summary>
    /// Keeps the caller's mnSharedMemory reference. Every later read and write asks it for the
    /// block's address through fnGetMemPtr, so no address is stored in this class.
    /// </summary>
    public eCInfoTB(ref mnSharedMemory mnshaMem)
    {
        this.mnApi = new CsNtxAPI.CsNtxMemory();
        this.unsApi = new eCatIoMmi.UnsNtxMap();
        this.clsShaMem = mnshaMem;
    }

    /// <summary>
    /// Replaces stInfoTB with a fresh copy of the whole block read from its start. Later memory
    /// changes reach this copy only when they are made through the set methods with the same
    /// stInfoTB.
    /// </summary>
    public unsafe void fnGetIFInfoTB(ref eCInfoTB.eCatIFInfoTB stInfoTB)
    {
        int num = Marshal.SizeOf(typeof(eCInfoTB.eCatIFInfoTB));
        stInfoTB = new eCInfoTB.eCatIFInfoTB();
        string s = "";
        byte* pDst = (byte*)(void*)Marshal.StringToHGlobalAnsi(s);
        Marshal.FreeHGlobal((IntPtr)(void*)pDst);
        byte* pMemPtr = this.clsShaMem.fnGetMemPtr();
        IntPtr ptr = (IntPtr)(void*)pMemPtr;
        // PtrToStructure builds a new managed value from the bytes, so stInfoTB is a snapshot
        // taken at this moment.
        stInfoTB = (eCInfoTB.eCatIFInfoTB)Marshal.PtrToStructure(ptr, typeof(eCInfoTB.eCatIFInfoTB));
        // Each value goes to the trace listeners on its own line with no label, so call order is
        // the only way to tell the values apart in the output. Of the sixteen path slots, only
        // chHdPath01 is traced.
        Trace.WriteLine(stInfoTB.dwProcState);
        Trace.WriteLine(stInfoTB.dwProcCtrl);
        Trace.WriteLine(stInfoTB.dwIoMoni);
        Trace.WriteLine(stInfoTB.dwHdFileState);
        Trace.WriteLine(stInfoTB.dwProcErrSt);
        Trace.WriteLine(stInfoTB.chProcErrMsg);
        Trace.WriteLine(stInfoTB.dwCtMoni);
        Trace.WriteLine(stInfoTB.dwProcFlag);
        Trace.WriteLine(stInfoTB.mbdInfodesk);
        Trace.WriteLine(stInfoTB.mbdMainte);
        Trace.WriteLine(stInfoTB.thdMainte);
        Trace.WriteLine(stInfoTB.thdIoSample);
        Trace.WriteLine(stInfoTB.locNode);
        Trace.WriteLine(stInfoTB.semMainte);
        Trace.WriteLine(stInfoTB.stINI.dwMoniCycle);
        Trace.WriteLine(stInfoTB.stINI.dwSelectHdPath);
        Trace.WriteLine(stInfoTB.stINI.dwIoMax);
        Trace.WriteLine(stInfoTB.stINI.dwSimulateMode);
        Trace.WriteLine(stInfoTB.stINI.dwConsole);
        Trace.WriteLine(stInfoTB.stINI.dwMntStart);
        Trace.WriteLine(stInfoTB.stINI.dwMntStop);
        Trace.WriteLine(stInfoTB.stINI.dwDisableTime);
        Trace.WriteLine(stInfoTB.stINI.dwSaveCycle);
        Trace.WriteLine(stInfoTB.stINI._reserved_a);
        Trace.WriteLine(stInfoTB.stINI.chNodeName);
        Trace.WriteLine(stInfoTB.stINI.chPrcsName);
        Trace.WriteLine(stInfoTB.stINI.chInpName);
        Trace.WriteLine(stInfoTB.stINI.chOutName);
        Trace.WriteLine(stInfoTB.stINI.chStatName);
        Trace.WriteLine(stInfoTB.stINI.chHdPath01);
        Trace.WriteLine(stInfoTB.stSmpINp.dwSave);
        Trace.WriteLine(stInfoTB.stSmpINp.dwSaveMode);
        Trace.WriteLine(stInfoTB.stSmpOut.dwSave);
        Trace.WriteLine(stInfoTB.stSmpOut.dwSaveMode);
        Trace.WriteLine(stInfoTB.stSmpMix.dwSave);
        Trace.WriteLine(stInfoTB.stSmpMix.dwSaveMode);
        // The last traced line is the block's base address.
        Trace.WriteLine(ptr);
    }

    /// <summary>
    /// Sets one numeric field by index: inSetDataNo 0 to 4 select top-level fields, and 5 to 13
    /// select the first nine uints of stINI. The chosen field in stInfoTB gets unSetData, and the
    /// same value is written at that field's byte offset in shared memory. Any other index returns
    /// with neither changed. Example: inSetDataNo 7 sets stINI.dwIoMax and writes at base + 832.
    /// </summary>
    public unsafe void fnSetNumIFInfoTB(ref eCInfoTB.eCatIFInfoTB stInfoTB, uint unSetData, int inSetDataNo)
    {
        // Stays 0 only on the default path, which returns before num1 is used, so every write uses
        // an offset chosen by the switch.
        uint num1 = 0;
        uint num2 = (uint)SetNumIFInfoOffset.dwProcStateOffset;
        uint num3 = (uint)SetNumIFInfoOffset.dwProcCtrl;
        uint num4 = (uint)SetNumIFInfoOffset.dwIoMoniOffset;
        uint num5 = (uint)SetNumIFInfoOffset.dwHdFileStateOffset;
        uint num6 = (uint)SetNumIFInfoOffset.dwProcErrStOffset;
        // Offsets 824 to 856 go up in steps of 4, one per consecutive uint in stINI. They are
        // the byte positions named in SetNumIFInfoOffset, not computed from
        // the struct layout.
        uint num7 = (uint)SetNumIFInfoOffset.dwMoniCycleOffset;
        uint num8 = (uint)SetNumIFInfoOffset.dwSelectHdPathOffset;
        uint num9 = (uint)SetNumIFInfoOffset.dwIoMaxOffset;
        uint num10 = (uint)SetNumIFInfoOffset.dwSimulateModeOffset;
        uint num11 = (uint)SetNumIFInfoOffset.dwConsoleOffset;
        uint num12 = (uint)SetNumIFInfoOffset.dwMmiStartOffset;
        uint num13 = (uint)SetNumIFInfoOffset.dwMmiStopOffset;
        uint num14 = (uint)SetNumIFInfoOffset.dwDisableTimeOffset;
        uint num15 = (uint)SetNumIFInfoOffset.dwSaveCycleOffset;
        int num16 = Marshal.SizeOf(typeof(eCInfoTB.eCatIFInfoTB));
        string s = "";
        byte* pDst = (byte*)(void*)Marshal.StringToHGlobalAnsi(s);
        Marshal.FreeHGlobal((IntPtr)(void*)pDst);
        byte* pMemPtr = this.clsShaMem.fnGetMemPtr();
        IntPtr ptr = (IntPtr)(void*)pMemPtr;
        switch (inSetDataNo)
        {
            case 0:
                stInfoTB.dwProcState = unSetData;
                num1 = num2;
                break;
            case 1:
                stInfoTB.dwProcCtrl = unSetData;
                num1 = num3;
                break;
            case 2:
                stInfoTB.dwIoMoni = unSetData;
                num1 = num4;
                break;
            case 3:
                stInfoTB.dwHdFileState = unSetData;
                num1 = num5;
                break;
            case 4:
                stInfoTB.dwProcErrSt = unSetData;
                num1 = num6;
                break;
            case 5:
                stInfoTB.stINI.dwMoniCycle = unSetData;
                num1 = num7;
                break;
            case 6:
                stInfoTB.stINI.dwSelectHdPath = unSetData;
                num1 = num8;
                break;
            case 7:
                stInfoTB.stINI.dwIoMax = unSetData;
                num1 = num9;
                break;
            case 8:
                stInfoTB.stINI.dwSimulateMode = unSetData;
                num1 = num10;
                break;
            case 9:
                stInfoTB.stINI.dwConsole = unSetData;
                num1 = num11;
                break;
            case 10:
                stInfoTB.stINI.dwMntStart = unSetData;
                num1 = num12;
                break;
            case 11:
                stInfoTB.stINI.dwMntStop = unSetData;
                num1 = num13;
                break;
            case 12:
                stInfoTB.stINI.dwDisableTime = unSetData;
                num1 = num14;
                break;
            case 13:
                stInfoTB.stINI.dwSaveCycle = unSetData;
                num1 = num15;
                break;
            default:
                return;
        }
        // Adds num1 to the base pointer as a byte count, not as a field index.
        ptr = (IntPtr)(void*)((byte*)(void*)ptr + num1);
        // In the default unchecked context the cast keeps the bit pattern, so 4294967295 is stored
        // as four 0xFF bytes and reads back unchanged through a uint field.
        Marshal.WriteInt32(ptr, (int)unSetData);
    }

    /// <summary>
    /// Uses the same index table and writes as the instance overload, but takes the shared memory
    /// as a parameter. It therefore needs no eCInfoTB instance and never touches clsShaMem. Offsets
    /// are read straight from SetNumIFInfoOffset.
    /// </summary>
    public static unsafe void fnSetNumIFInfoTB(ref mnSharedMemory mnShMem, ref eCInfoTB.eCatIFInfoTB stInfoTB, uint unSetData, int inSetDataNo)
    {
        uint num1 = 0;
        int num2 = Marshal.SizeOf(typeof(eCInfoTB.eCatIFInfoTB));
        string s = "";
        byte* pDst = (byte*)(void*)Marshal.StringToHGlobalAnsi(s);
        Marshal.FreeHGlobal((IntPtr)(void*)pDst);
        byte* pMemPtr = mnShMem.fnGetMemPtr();
        IntPtr ptr = (IntPtr)(void*)pMemPtr;
        switch (inSetDataNo)
        {
            case 0:
                stInfoTB.dwProcState = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwProcStateOffset;
                break;
            case 1:
                stInfoTB.dwProcCtrl = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwProcCtrl;
                break;
            case 2:
                stInfoTB.dwIoMoni = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwIoMoniOffset;
                break;
            case 3:
                stInfoTB.dwHdFileState = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwHdFileStateOffset;
                break;
            case 4:
                stInfoTB.dwProcErrSt = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwProcErrStOffset;
                break;
            case 5:
                stInfoTB.stINI.dwMoniCycle = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwMoniCycleOffset;
                break;
            case 6:
                stInfoTB.stINI.dwSelectHdPath = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwSelectHdPathOffset;
                break;
            case 7:
                stInfoTB.stINI.dwIoMax = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwIoMaxOffset;
                break;
            case 8:
                stInfoTB.stINI.dwSimulateMode = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwSimulateModeOffset;
                break;
            case 9:
                stInfoTB.stINI.dwConsole = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwConsoleOffset;
                break;
            case 10:
                stInfoTB.stINI.dwMntStart = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwMmiStartOffset;
                break;
            case 11:
                stInfoTB.stINI.dwMntStop = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwMmiStopOffset;
                break;
            case 12:
                stInfoTB.stINI.dwDisableTime = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwDisableTimeOffset;
                break;
            case 13:
                stInfoTB.stINI.dwSaveCycle = unSetData;
                num1 = (uint)SetNumIFInfoOffset.dwSaveCycleOffset;
                break;
            default:
                return;
        }
        // For index 0 the offset is 0, so dwProcState is written at the base address itself.
        ptr = (IntPtr)(void*)((byte*)(void*)ptr + num1);
        Marshal.WriteInt32(ptr, (int)unSetData);
    }

    /// <summary>
    /// Sets one text field by index: 0 is chProcErrMsg, 1 is chNewHdFile, 2 to 6 are the name
    /// fields of stINI, and 7 to 9 are chMntName, chPathInp and chPathOut. The string goes into the
    /// caller's copy and is encoded as Shift_JIS. The bytes are then zero-padded and copied into
    /// the field's fixed-width slot in shared memory. Other indexes return with nothing changed.
    /// </summary>
    public unsafe void fnSetStrIFInfoTB(ref eCInfoTB.eCatIFInfoTB stInfoTB, string strSetData, int inSetDataNo)
    {
        int inCopySize = 0;
        uint num1 = 0;
        // Byte offsets of the text slots from the block's base, derived from the Pack = 1 layout.
        // chProcErrMsg is at 536 (dwProcErrSt at 532 plus 4), and chNewHdFile is at 16, after four
        // uints; num3 is an offset, not a width.
        uint num2 = 536;
        uint num3 = 16;
        // chNodeName is at 864 (824 plus ten uints, 40 bytes). After its 64 bytes, each 16-byte
        // name slot follows: 928, 944, 960, 976.
        uint num4 = 864;
        uint num5 = 928;
        uint num6 = 944;
        uint num7 = 960;
        uint num8 = 976;
        // chStatName ends at 992, and dwSaveInp and dwSaveOut fill bytes 992 to 999. So chPathInp
        // is at 1000, chPathOut at 1512 and chMntName at 2024.
        uint num9 = 1000;
        uint num10 = 1512;
        uint num11 = 2024;
        // numArray2 stays zero past the copied bytes, which gives each slot its trailing zero
        // padding. Every case replaces numArray1 with the encoded string.
        byte[] numArray1 = new byte[512];
        byte[] numArray2 = new byte[512];
        Marshal.SizeOf(typeof(eCInfoTB.eCatIFInfoTB));
        string s = "";
        byte* pDst = (byte*)(void*)Marshal.StringToHGlobalAnsi(s);
        Marshal.FreeHGlobal((IntPtr)(void*)pDst);
        byte* pMemPtr = this.clsShaMem.fnGetMemPtr();
        IntPtr ptr = (IntPtr)(void*)pMemPtr;
        switch (inSetDataNo)
        {
            case 0:
                stInfoTB.chProcErrMsg = strSetData;
                // inCopySize is the slot width. Exactly that many bytes are written, so the
                // neighbouring field is left alone.
                inCopySize = 256;
                // Shift_JIS can use two bytes per character, so a 16-byte slot may hold fewer than
                // 16 characters.
                numArray1 = Encoding.GetEncoding("shift_jis").GetBytes(strSetData);
                num1 = num2;
                break;
            case 1:
                stInfoTB.chNewHdFile = strSetData;
                inCopySize = 512;
                numArray1 = Encoding.GetEncoding("shift_jis").GetBytes(strSetData);
                num1 = num3;
                break;
            case 2:
                stInfoTB.stINI.chNodeName = strSetData;
                inCopySize = 64;
                numArray1 = Encoding.GetEncoding("shift_jis").GetBytes(strSetData);
                num1 = num4;
                break;
            case 3:
                stInfoTB.stINI.chPrcsName = strSetData;
                inCopySize = 16;
                numArray1 = Encoding.GetEncoding("shift_jis").GetBytes(strSetData);
                num1 = num5;
                break;
            case 4:
                stInfoTB.stINI.chInpName = strSetData;
                inCopySize = 16;
                numArray1 = Encoding.GetEncoding("shift_jis").GetBytes(strSetData);
                num1 = num6;
                break;
            case 5:
                stInfoTB.stINI.chOutName = strSetData;
                inCopySize = 16;
                numArray1 = Encoding.GetEncoding("shift_jis").GetBytes(strSetData);
                num1 = num7;
                break;
            case 6:
                stInfoTB.stINI.chStatName = strSetData;
                inCopySize = 16;
                numArray1 = Encoding.GetEncoding("shift_jis").GetBytes(strSetData);
                num1 = num8;
                break;
            case 7:
                stInfoTB.stINI.chMntName = strSetData;
                inCopySize = 512;
                numArray1 = Encoding.GetEncoding("shift_jis").GetBytes(strSetData);
                // Case 7 takes num11 (2024), while cases 8 and 9 take num9 and num10, so index
                // order differs from memory order here.
                num1 = num11;
                break;
            case 8:
                stInfoTB.stINI.chPathInp = strSetData;
                inCopySize = 512;
                numArray1 = Encoding.GetEncoding("shift_jis").GetBytes(strSetData);
                num1 = num9;
                break;
            case 9:
                stInfoTB.stINI.chPathOut = strSetData;
                inCopySize = 512;
                numArray1 = Encoding.GetEncoding("shift_jis").GetBytes(strSetData);
                num1 = num10;
                break;
            default:
                return;
        }
        ptr = (IntPtr)(void*)((byte*)(void*)ptr + num1);
        // Throws ArgumentException if the encoded string is longer than 512 bytes. Otherwise the
        // bytes land at the start of the zeroed buffer.
        Array.Copy(numArray1, 0, numArray2, 0, numArray1.Length);
        // Copies exactly inCopySize bytes. A 10-byte encoding in a 16-byte slot writes the 10
        // bytes plus 6 zeros. An encoding of 16 bytes or more fills the slot with its first 16
        // bytes and leaves no zero.
        Marshal.Copy(numArray2, 0, ptr, inCopySize);
    }

    /// <summary>
    /// Writes listSlave entries 0 to 15 into the sixteen 512-byte path slots that start at byte
    /// 2536, the chHdPath01 to chHdPath16 positions. The list must hold at least 16 non-null
    /// entries; entries past 15 are ignored. Unlike the other setters, this method updates no
    /// eCatIFInfoTB copy.
    /// </summary>
    public unsafe void fnSetStrSlaveDefPath(ArrayList listSlave)
    {
        uint num1 = 0;
        uint num2 = 2536;
        int inCopySize = 512;
        byte[] numArray = new byte[512];
        int num3 = Marshal.SizeOf(typeof(eCInfoTB.eCatIFInfoTB));
        string s = "";
        byte* pDst = (byte*)(void*)Marshal.StringToHGlobalAnsi(s);
        Marshal.FreeHGlobal((IntPtr)(void*)pDst);
        byte* pMemPtr = this.clsShaMem.fnGetMemPtr();
        IntPtr ptr = (IntPtr)(void*)pMemPtr;
        for (int index = 0; index < 16; ++index)
        {
            // Uses Encoding.Default rather than the Shift_JIS encoding of fnSetStrIFInfoTB, so the
            // same text can produce different bytes in the two methods.
            numArray = Encoding.Default.GetBytes(listSlave[index].ToString());
            // Slot address for each entry is 2536 + 512 × index: entry 0 goes to 2536, and entry
            // 15 to 2536 + 7680 = 10216.
            num1 = num2 + (uint)(512 * index);
            this.fnInfoWrite((IntPtr)(void*)((byte*)(void*)ptr + num1), numArray, inCopySize);
        }
    }

    /// <summary>
    /// Copies bySetData into a zeroed 512-byte buffer and writes its first inCopySize bytes to
    /// ipMap, so shorter data is padded with zeros. Data over 512 bytes makes Array.Copy throw, and
    /// inCopySize over 512 makes Marshal.Copy throw.
    /// </summary>
    private void fnInfoWrite(IntPtr ipMap, byte[] bySetData, int inCopySize)
    {
        byte[] numArray = new byte[512];
        Array.Copy(bySetData, 0, numArray, 0, bySetData.Length);
        Marshal.Copy(numArray, 0, ipMap, inCopySize);
    }
}

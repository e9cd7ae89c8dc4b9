/*
 * Wraps the INtime NTX native API so managed code can find real-time objects, exchange mailbox
 * messages, and read or write shared-memory segments. NTX holds the raw P/Invoke declarations, and
 * INtime layers checks and marshalling over them. The handle lookups compare the native result
 * with -1 and throw INtimeException carrying ntxGetLastRtError. The segment helpers map the
 * segment, copy at a byte offset and unmap it in a finally block, once for every call. The
 * shared-memory helpers share no state between calls.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRa
{
    // Exception that is thrown when INTime returns an error.
    public class INtimeException : Exception
    {
        /// <summary>
        /// Int16 status code read from ntxGetLastRtError right after the failing call;
        /// ntxGetRtErrorName can turn it into a readable name.
        /// </summary>
        public Int16 status; 

        public INtimeException(Int16 s) { status = s; }
    }

    /// <summary>
    /// Raw Cdecl imports; string arguments are IntPtr, so the caller must allocate the ANSI buffer
    /// and free it, as the INtime lookup wrappers do.
    /// </summary>
    public class NTX
    {
        [DllImport("NTX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ntxLookupNtxhandle(int hRtProcess, IntPtr lpszName, UInt32 dwMilliseconds);

        [DllImport("NTX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ntxGetRootRtProcess(int hLoc);
       
        [DllImport("NTX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ntxGetLocationByName(IntPtr LocationName);

        /// <summary>
        /// Returns IntPtr.Zero when mapping fails, which is the only failure test the segment
        /// helpers make.
        /// </summary>
        [DllImport("NTX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ntxMapRtSharedMemoryEx(int hSegment, UInt32 dwFlags);

        [DllImport("NTX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int16 ntxGetType(Int32 hObject);

        [DllImport("NTX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int16 ntxGetLastRtError();

        [DllImport("NTX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int16 ntxUnmapRtSharedMemory(int hSegment);

        [DllImport("NTX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ntxGetRtSize(int hObject);

        [DllImport("NTX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int16 ntxFreeRtMemory(Int32 hObject);

        /// <summary>
        /// The returned native string is a constant owned by the library, so it comes back as a
        /// pointer that must not be freed; Marshal.PtrToStringAnsi gives the managed copy.
        /// </summary>
        [DllImport("NTX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ntxGetRtErrorName(Int16 Status);
        
        [DllImport("ntxext.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ntxCreateRtMailbox(int hLocation, UInt16 dwFlags);

        [DllImport("ntx.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ntxSendRtData(int hMailbox, Byte[] aSrc, int wActualLength);

        [DllImport("ntx.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ntxReceiveRtData(int hMailbox, byte[] pMessage, int dwMilliseconds, int dMax);
    }

    public class INtime
    {
        #region Constants
        /// <summary>
        /// Write helpers OR this with NTX_MAP_UNALIGNED, giving 0x00010004; read helpers pass only
        /// NTX_MAP_UNALIGNED.
        /// </summary>
        public const UInt32 NTX_MAP_WRITE = 0x0004;

        // This flag turns off memory alignment checks.
        public const UInt32 NTX_MAP_UNALIGNED = 0x00010000;

        public const int NTX_BAD_SIZE = -1;

        /// <summary>
        /// Sentinel that ntxGetRootRtProcess, ntxGetLocationByName and ntxLookupNtxhandle compare
        /// against before throwing.
        /// </summary>
        public const int NTX_BAD_NTXHANDLE = -1;

        public const Int16 NTX_TYPE_RT_PROCESS = 1;
        public const Int16 NTX_TYPE_RT_THREAD = 2;
        public const Int16 NTX_TYPE_MAILBOX = 3;
        public const Int16 NTX_TYPE_RT_SEMAPHORE = 4;
        public const Int16 NTX_TYPE_REGION = 5;
        public const Int16 NTX_TYPE_RT_SHARED_MEMORY = 6;
        public const Int16 NTX_TYPE_EXTENSION = 7;
        public const Int16 NTX_TYPE_PORT = 9;
        public const Int16 NTX_TYPE_POOL = 10;
        public const Int16 NTX_TYPE_HEAP = 10;               // NTX_TYPE_HEAP = NTX_TYPE_POOL
        public const Int16 NTX_TYPE_SERVICE = 11;
        public const Int16 NTX_TYPE_REFOBJ = 12;
        public const Int16 NTX_TYPE_ALARM = 13;
        public const Int16 NTX_TYPE_QUEUE = 513;
        public const Int16 NTX_TYPE_RSL_OBJECT = 1281;
        public const Int16 NTX_TYPE_RSL_REFERENCE = 1282;

        public const int NTX_UNDEFINED_LOCATION = -1;

        public const int NTX_NO_WAIT = 0;

        public const Int32 NTX_LOCAL = 0;

        public const Int32 NTX_DATA_MAILBOX = 32;
        #endregion

        public static bool Use_INtimeException;
        /// <summary>
        /// This function returns the NTX handle for the root process. The root process handle is the starting point for accessing all other INtime objects.
        /// </summary>
        public static int ntxGetRootRtProcess(int hLoc)
        {
            // A result of -1 means failure; the error status is fetched immediately after, before
            // any other NTX call is made.
            int result = NTX.ntxGetRootRtProcess(hLoc);
            if (NTX_BAD_NTXHANDLE == result)
            {
                throw new INtimeException(NTX.ntxGetLastRtError());
            }
            return result;
        }

        /// <summary>
        /// This function will return the NTX handle of the location object in the project that has the desired name.
        /// </summary>
        public static int ntxGetLocationByName(string NodeName)
        {
            // ptr starts at Zero so the finally block frees only a buffer that was actually
            // allocated.
            IntPtr ptr = IntPtr.Zero;
            int nResult = NTX_BAD_NTXHANDLE;
            try
            {
                // Copies NodeName into unmanaged memory as a null-terminated ANSI string;
                // characters outside the ANSI code page are converted by the marshaller.
                ptr = Marshal.StringToCoTaskMemAnsi(NodeName);
                nResult = NTX.ntxGetLocationByName(ptr);
                if (NTX_BAD_NTXHANDLE == nResult)
                {
                    throw new INtimeException(NTX.ntxGetLastRtError());
                }
            }
            finally
            {
                if (ptr != System.IntPtr.Zero)
                {
                    // Runs in finally, so the buffer is released even when INtimeException is
                    // thrown above.
                    Marshal.FreeCoTaskMem(ptr);
                }
            }

            return nResult;
        }

        /// <summary>
        /// This function searches the graph for an object with a given name. The hLocation handle determines the portion of the graph that will be searched. 
        /// </summary>
        public static int ntxLookupNtxhandle(int ProcDir, string ObjectName, UInt32 Timeout)
        {
            IntPtr ptr = IntPtr.Zero;
            int nResult = NTX_BAD_NTXHANDLE;
            try
            {
                ptr = Marshal.StringToCoTaskMemAnsi(ObjectName);
                // ProcDir is passed as the process handle that scopes the search, and Timeout goes
                // through unchanged in milliseconds.
                nResult = NTX.ntxLookupNtxhandle(ProcDir, ptr, Timeout);
                if (NTX_BAD_NTXHANDLE == nResult)
                {
                    throw new INtimeException(NTX.ntxGetLastRtError());
                }
            }
            finally
            {
                if (ptr != System.IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(ptr);
                }
            }

            return nResult;
        }

        /// <summary>
        /// This function returns the type of an INtime® object. Determine the type of an INtime object by reference.
        /// </summary>
        public static int ntxGetType(int hObject)
        {
            // No error check: the native Int16 result is widened to int and returned as is.
            int nResult = NTX.ntxGetType(hObject);
            return nResult;
        }

        /// <summary>
        /// Use this function to retrieve the total size in bytes of an INtime object and its related INtime data structure.
        /// </summary>
        public static int ntxGetRtSize(int hObject)
        {
            // The result is not compared with NTX_BAD_SIZE here, so callers must do that check
            // themselves.
            int nResult = NTX.ntxGetRtSize(hObject);
            return nResult;
        }

        /// <summary>
        /// This function dynamically builds a process-external mailbox.
        /// </summary>
        public static int ntxCreateRtMailbox(int hLocation, UInt16 dwFlags)
        {
            // The returned handle is passed back unchecked; the caller must test it.
            int nResult = NTX.ntxCreateRtMailbox(hLocation, dwFlags);
            return nResult;
        }

        /// <summary>
        /// This function sends a message to an RtMailbox.
        /// </summary>
        public static int ntxSendRtDataBytes(int hMailbox, Byte[] aSrc, int wActualLength)
        {
            // Returns the native result unchanged; wActualLength is the byte count handed to the
            // native call.
            int nResult = NTX.ntxSendRtData(hMailbox, aSrc, wActualLength);
            return nResult;
        }

        /// <summary>
        /// This function receives a message from an RtMailbox.
        /// </summary>
        public static int ntxReceiveRtDataBytes(int hMailbox, byte[] pMessage, int dwMilliseconds, int dMax)
        {
            // Returns the native result unchanged, with no exception on failure.
            int nResult = NTX.ntxReceiveRtData(hMailbox, pMessage, dwMilliseconds, dMax);
            return nResult;
        }

        #region Read data by segment
        /// <summary>
        /// Maps the segment, reads one byte and unmaps again. Reading four adjacent bytes this way
        /// maps four times, whereas ntxReadRtBytes with Length 4 maps once.
        /// </summary>
        public static Byte ntxReadRt1Byte(int Segment, int Offset)
        {
            IntPtr mapPtr = IntPtr.Zero;
            Byte[] readbuff = new Byte[1];
            try
            {
                // With alignment checks off, any byte Offset works; for example, Offset 3 is
                // accepted.
                mapPtr = NTX.ntxMapRtSharedMemoryEx(Segment, NTX_MAP_UNALIGNED);
                if (IntPtr.Zero != mapPtr)
                {
                    // Offset is added to the mapped base without any check against the segment's
                    // size, so Offset must lie inside the segment.
                    System.Runtime.InteropServices.Marshal.Copy(mapPtr + Offset, readbuff, 0, 1);
                }
                else
                {
                    // Thrown inside try; finally still runs, but because mapPtr is Zero no unmap
                    // is attempted.
                    throw new INtimeException(NTX.ntxGetLastRtError());
                }
            }
            finally
            {
                if (IntPtr.Zero != mapPtr)
                {
                    // Unmaps by segment handle rather than by pointer, and the status it returns
                    // is ignored.
                    NTX.ntxUnmapRtSharedMemory(Segment);
                } 
            }
            return readbuff[0];
        }

        public static Int16 ntxReadRt2Bytes(int Segment, int Offset)
        {
            IntPtr mapPtr = IntPtr.Zero;
            Int16[] readbuff = new Int16[1];
            try
            {
                mapPtr = NTX.ntxMapRtSharedMemoryEx(Segment, NTX_MAP_UNALIGNED);
                if (IntPtr.Zero != mapPtr)
                {
                    // Copies two raw bytes in host byte order; on a little-endian host, bytes
                    // 0x34, 0x12 at Offset yield 0x1234.
                    System.Runtime.InteropServices.Marshal.Copy(mapPtr + Offset, readbuff, 0, 1);
                }
                else
                {
                    throw new INtimeException(NTX.ntxGetLastRtError());
                }
            }
            finally
            {
                if (IntPtr.Zero != mapPtr)
                {
                    NTX.ntxUnmapRtSharedMemory(Segment);
                }
            }
            return readbuff[0];
        }

        public static int ntxReadRt4Bytes(int Segment, int Offset)
        {
            IntPtr mapPtr = IntPtr.Zero;
            int[] readbuff = new int[1];
            try
            {
                mapPtr = NTX.ntxMapRtSharedMemoryEx(Segment, NTX_MAP_UNALIGNED);
                if (IntPtr.Zero != mapPtr)
                {
                    // Copies four raw bytes in host byte order, and Offset through Offset+3 must
                    // lie within the segment.
                    System.Runtime.InteropServices.Marshal.Copy(mapPtr + Offset, readbuff, 0, 1);
                }
                else
                {
                    throw new INtimeException(NTX.ntxGetLastRtError());
                }
            }
            finally
            {
                if (IntPtr.Zero != mapPtr)
                {
                    NTX.ntxUnmapRtSharedMemory(Segment);
                }
            }
            return readbuff[0];
        }

        public static void ntxReadRtBytes(int Segment, int Offset, byte[] pDst, int Length)
        {
            IntPtr mapPtr = IntPtr.Zero;
            try
            {
                mapPtr = NTX.ntxMapRtSharedMemoryEx(Segment, NTX_MAP_UNALIGNED);
                if (IntPtr.Zero != mapPtr)
                {
                    // Fills pDst from index 0, so pDst must hold at least Length bytes; a Length
                    // of 0 copies nothing but still maps and unmaps.
                    System.Runtime.InteropServices.Marshal.Copy(mapPtr + Offset, pDst, 0, Length);
                }
                else
                {
                    throw new INtimeException(NTX.ntxGetLastRtError());
                }
            }
            finally
            {
                if (IntPtr.Zero != mapPtr)
                {
                    NTX.ntxUnmapRtSharedMemory(Segment);
                }
            }
        }
        #endregion

        #region Write data by segment
        public static void ntxWriteRt1Byte(Byte Value, int Segment, int Offset)
        {
            IntPtr mapPtr = IntPtr.Zero;
            Byte[] writebuff = { Value };
            try
            {
                // Write access must be requested explicitly, unlike in the read helpers.
                mapPtr = NTX.ntxMapRtSharedMemoryEx(Segment, NTX_MAP_WRITE | NTX_MAP_UNALIGNED);
                if (IntPtr.Zero != mapPtr)
                {
                    // The copy direction is reversed from the reads: the managed array goes into
                    // mapped memory at base plus Offset.
                    System.Runtime.InteropServices.Marshal.Copy(writebuff, 0, mapPtr + Offset, 1);
                }
                else
                {
                    throw new INtimeException(NTX.ntxGetLastRtError());
                }
            }
            finally
            {
                if (IntPtr.Zero != mapPtr)
                {
                    NTX.ntxUnmapRtSharedMemory(Segment);
                }
            }
        }

        public static void ntxWriteRt2Bytes(Int16 Value, int Segment, int Offset)
        {
            IntPtr mapPtr = IntPtr.Zero;
            Int16[] writebuff = { Value };
            try
            {
                mapPtr = NTX.ntxMapRtSharedMemoryEx(Segment, NTX_MAP_WRITE | NTX_MAP_UNALIGNED);
                if (IntPtr.Zero != mapPtr)
                {
                    // Stores the two bytes of Value in host byte order at Offset.
                    System.Runtime.InteropServices.Marshal.Copy(writebuff, 0, mapPtr + Offset, 1);
                }
                else
                {
                    throw new INtimeException(NTX.ntxGetLastRtError());
                }
            }
            finally
            {
                if (IntPtr.Zero != mapPtr)
                {
                    NTX.ntxUnmapRtSharedMemory(Segment);
                }
            }
        }

        public static void ntxWriteRt4Bytes(int Value, int Segment, int Offset)
        {
            IntPtr mapPtr = IntPtr.Zero;
            int[] writebuff = { Value };
            try
            {
                mapPtr = NTX.ntxMapRtSharedMemoryEx(Segment, NTX_MAP_WRITE | NTX_MAP_UNALIGNED);
                if (IntPtr.Zero != mapPtr)
                {
                    // Stores the four bytes of Value in host byte order at Offset through
                    // Offset+3.
                    System.Runtime.InteropServices.Marshal.Copy(writebuff, 0, mapPtr + Offset, 1);
                }
                else
                {
                    throw new INtimeException(NTX.ntxGetLastRtError());
                }
            }
            finally
            {
                if (IntPtr.Zero != mapPtr)
                {
                    NTX.ntxUnmapRtSharedMemory(Segment);
                }
            }
        }

        /// <summary>
        /// Copies size bytes from the start of Value. size must not exceed Value.Length, and
        /// Offset plus size must fit in the segment.
        /// </summary>
        public static void ntxWriteRtBytes(Byte[] Value, int size, int Segment, int Offset)
        {
            IntPtr mapPtr = IntPtr.Zero;
            try
            {
                mapPtr = NTX.ntxMapRtSharedMemoryEx(Segment, NTX_MAP_WRITE | NTX_MAP_UNALIGNED);
                if (IntPtr.Zero != mapPtr)
                {
                    // Copies the first size bytes of Value to base plus Offset.
                    System.Runtime.InteropServices.Marshal.Copy(Value, 0, mapPtr + Offset, size);
                }
                else
                {
                    throw new INtimeException(NTX.ntxGetLastRtError());
                }
            }
            finally
            {
                if (IntPtr.Zero != mapPtr)
                {
                    NTX.ntxUnmapRtSharedMemory(Segment);
                }
            }
        }
        #endregion
    }
}

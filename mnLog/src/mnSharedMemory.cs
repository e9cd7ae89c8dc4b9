/*
 * Wraps a named Win32 file mapping backed by the paging file, so that several processes can share
 * one block of memory by name. An instance first calls fnCreateMemory or fnOpenMemory, which maps
 * a view, keeps its base address and records its size from VirtualQuery. Every read and write then
 * checks the offset against that size, and every write also checks that the instance is in write
 * mode. String and byte-array copies are serialized by a named Mutex shared by every process that
 * uses the same name, while the typed value accessors read and write the view directly without
 * taking it. fnCloseHandle or the finalizer unmaps the view and closes the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;				// for using Mutex
using System.Text;					// for using StringBuilder


public class mnSharedMemory
{
	const UInt32 STANDARD_RIGHTS_REQUIRED						=	0x000F0000;
	const UInt32 SECTION_QUERY			=	0x0001;
	const UInt32 SECTION_MAP_WRITE		=	0x0002;
	const UInt32 SECTION_MAP_READ		=	0x0004;
	const UInt32 SECTION_MAP_EXECUTE	=	0x0008;
	const UInt32 SECTION_EXTEND_SIZE	=	0x0010;
	/// <summary>
	/// The mask combines the standard required rights with all five section bits, 0x000F0000 | 0x1F
	/// = 0x000F001F; fnCreateMemory maps its view with this full access.
	/// </summary>
	const UInt32 SECTION_ALL_ACCESS		=	(STANDARD_RIGHTS_REQUIRED	|SECTION_QUERY		|SECTION_MAP_WRITE	| SECTION_MAP_READ	| SECTION_MAP_EXECUTE	| SECTION_EXTEND_SIZE);
	const UInt32 FILE_MAP_ALL_ACCESS			=	SECTION_ALL_ACCESS;
	/// <summary>
	/// Page protection passed to CreateFileMapping, so that views of a created mapping can be both
	/// read and written.
	/// </summary>
	const UInt32 PAGE_READWRITE = 0x04;
   /// <summary>
   /// Win32 error code that CreateFileMapping leaves for GetLastError when a mapping with the given
   /// name already exists; in that case it still returns a handle to the existing object.
   /// </summary>
   const int ERROR_ALREADY_EXISTS           =  183;

	/// <summary>
	/// Managed mirror of the buffer that VirtualQuery fills in a 32-bit process; the class reads
	/// only RegionSize from it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	private struct MEMORY_BASIC_INFORMATION
	{
	  public IntPtr BaseAddress;
	  public IntPtr AllocationBase;
	  public UInt32 AllocationProtect;
	  public Int32  RegionSize;
	  public UInt32 State;
	  public UInt32 Protect;
	  public UInt32 Type;
	}

	/// <summary>
	/// Variant used when IntPtr.Size is 8; the matching VirtualQuery overload is chosen by the
	/// pointer type passed in.
	/// </summary>
	private struct MEMORY_BASIC_INFORMATION64
	{
	  public IntPtr BaseAddress;
	  public IntPtr AllocationBase;
	  public UInt32 AllocationProtect;
	  public Int64  RegionSize;
	  public UInt64 State;
	  public UInt64 Protect;
	  public UInt64 Type;
	}

	/// <summary>
	/// hFile is declared as UIntPtr so that an all-ones value of the process's pointer width can be
	/// passed, which asks Windows for a mapping backed by the paging file instead of a disk file.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError=true)]
		public static extern IntPtr CreateFileMapping(UIntPtr hFile, IntPtr lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, string lpName);
	[DllImport("kernel32.dll", SetLastError=true)]
		public static extern IntPtr MapViewOfFile	(IntPtr hFileMappingObject,  UInt32 dwDesiredAccess, UInt32 dwFileOffsetHigh, UInt32 dwFileOffsetLow, UInt32 dwNumberOfBytesToMap);
	/// <summary>
	/// Bound to the RtlMoveMemory export of kernel32; fnWriteMemory uses it to copy the UTF-16
	/// string buffer into the view.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
		public static extern void   CopyMemory	(IntPtr Destination, IntPtr Source, uint Length);
	[DllImport("kernel32.dll")]
		public static extern bool   UnmapViewOfFile(IntPtr lpBaseAddress);
	[DllImport("kernel32.dll")]
		static extern bool CloseHandle(IntPtr hObject);
	[DllImport("kernel32.dll", SetLastError=true)]
		public static extern IntPtr OpenFileMapping(UInt32 dwDesiredAccess,bool bInheritHandle,string lpName);
	[DllImport("kernel32.dll")]
		unsafe static extern UInt32 VirtualQuery(IntPtr lpAddress, MEMORY_BASIC_INFORMATION* lpBuffer, Int32 dwLength);
	[DllImport("kernel32.dll")]
		unsafe static extern UInt32 VirtualQuery(IntPtr lpAddress, MEMORY_BASIC_INFORMATION64* lpBuffer, Int32 dwLength);

	/// <summary>
	/// Handle of the mapping object; it is zero whenever nothing is open, and fnGetMemPtr and
	/// fnCloseHandle test it.
	/// </summary>
	private IntPtr m_memAreaHandle = IntPtr.Zero;
	/// <summary>
	/// Base address of the mapped view. Every read and write method returns -1 while it is zero,
	/// and create and open refuse with -1 while it is set, so an instance holds at most one view.
	/// </summary>
	private IntPtr m_memAreaPointer = IntPtr.Zero;
   	/// <summary>
   	/// Named mutex; only instances built with the same name, in any process, exclude each other.
   	/// </summary>
   	private Mutex  m_Mutex;
    /// <summary>
    /// Region size reported by VirtualQuery, counted in whole pages, so a view of a 100-byte
    /// mapping can report 4096; all offset checks compare against this value.
    /// </summary>
    private UInt32 m_memAreaSize;
    /// <summary>
    /// 1 permits writes; any other value makes every write method return -4. Only a successful
    /// create, or an open with nIoType 1, sets it to 1.
    /// </summary>
    private UInt32 m_IoMode;

	/////////////////////////////////////////////////////////////////
	/////////////////////////////////////////////////////////////////
	public mnSharedMemory()
	{
		// The mutex is not owned on creation; if a mutex of this name already exists, the instance
		// joins it.
		m_Mutex = new Mutex(false,"mnComonMemMutex");
	}
	/////////////////////////////////////////////////////////////////
	/////////////////////////////////////////////////////////////////
	public mnSharedMemory(string haSemName)
	{
		m_Mutex = new Mutex(false,haSemName);
	}
	/////////////////////////////////////////////////////////////////
	/////////////////////////////////////////////////////////////////
	~mnSharedMemory()
	{
		// Releases whatever is still held when fnCloseHandle was never called, unmapping the view
		// before closing the handle; each step runs only if its value is still set.
		if (m_memAreaPointer != IntPtr.Zero) {
			UnmapViewOfFile(m_memAreaPointer);	   // ビューをアンマップ
            m_memAreaPointer = IntPtr.Zero;
        }
		if (m_memAreaHandle != IntPtr.Zero) {
			CloseHandle(m_memAreaHandle);
            m_memAreaHandle = IntPtr.Zero;
        }
	}

    public int fnCreateMemory(string stObjName)
    {
        // With no size given, a 4096-byte mapping is requested.
        return fnCreateMemory(stObjName, 4096);
    }
    public int fnCreateMemory(string stObjName, UInt32 nCreateSize)
    {
        // nMemChk 0 makes an already existing mapping of the same name a failure (-9) rather than
        // something to join.
        return fnCreateMemory(stObjName, nCreateSize, 0);
    }
    /////////////////////////////////////////////////////////////////
	/////////////////////////////////////////////////////////////////
	public unsafe int fnCreateMemory(string stObjName,UInt32 nCreateSize, int nMemChk)
	{
        MEMORY_BASIC_INFORMATION mbi = new MEMORY_BASIC_INFORMATION();
        MEMORY_BASIC_INFORMATION64 mbi64 = new MEMORY_BASIC_INFORMATION64();

        // Return codes of this method: 0 mapped, -1 already mapped, -9 name already exists and
        // joining is not allowed, -8 any other failure.
        if (m_memAreaPointer != IntPtr.Zero)
        {
            return (-1);        // すでに実施済みである。
        }

		try {
			// IntPtr.Size is 4 in a 32-bit process; the all-ones handle value is built at the
			// matching width.
			if (IntPtr.Size == 4)
			{
				// ハンドルを作成
				m_memAreaHandle = CreateFileMapping((UIntPtr)UInt32.MaxValue, IntPtr.Zero, PAGE_READWRITE, 0, nCreateSize, stObjName);
			}
			else
			{
				// ハンドルを作成
				m_memAreaHandle = CreateFileMapping((UIntPtr)UInt64.MaxValue, IntPtr.Zero, PAGE_READWRITE, 0, nCreateSize, stObjName);
			}

			// Read immediately after CreateFileMapping, which is declared with SetLastError so the
			// code is kept for this call.
			int err = Marshal.GetLastWin32Error();
			// With a nonzero nMemChk an existing mapping is accepted and its view is mapped below,
			// in write mode, like a newly created one.
			if( err == ERROR_ALREADY_EXISTS && nMemChk == 0 )
			{
				// すでに存在しており作成できない
				CloseHandle(m_memAreaHandle);			// handleクローズ
				m_memAreaHandle = IntPtr.Zero;
				return -9;
			}

			// アドレス取得
			m_memAreaPointer = MapViewOfFile(m_memAreaHandle, FILE_MAP_ALL_ACCESS, 0, 0, 0); 
			// A length of 0 in MapViewOfFile maps the whole object. If CreateFileMapping returned
			// no handle, the mapping also fails, and the method ends with -8.
			if (m_memAreaPointer != IntPtr.Zero) {

				/// 取得したメモリ情報を取る。
				if ( IntPtr.Size == 4 ) {
		            // RegionSize is cast to UInt32; this size then bounds every offset used with
		            // this instance.
		            VirtualQuery(m_memAreaPointer, &mbi, Marshal.SizeOf(mbi));
			        m_memAreaSize= (UInt32)mbi.RegionSize;
				} else {
		            VirtualQuery(m_memAreaPointer, &mbi64, Marshal.SizeOf(mbi64));
			        m_memAreaSize= (UInt32)mbi64.RegionSize;
				}
				m_IoMode = 1;		// 書き込みモード
				return 0;
			} 
			// Mapping failed, so the handle is closed here and control falls through to the shared
			// failure reset.
			CloseHandle(m_memAreaHandle);					// handleクローズ
		}
		catch (Exception e)
		{
			// Exceptions are swallowed, so the caller only ever sees the -8 return code.
			e.ToString();
		}
		// Clears all state so that a later create or open call is not blocked by the -1
		// already-mapped check.
		m_IoMode = 0;			// 読み込みモードはレジスタにない共有メモリ
		m_memAreaHandle = IntPtr.Zero;
		m_memAreaPointer = IntPtr.Zero;
		return -8;				// 共有メモリ作成失敗
	}

    public int fnOpenMemory(string stObjName)
    {
        // Without an I/O type the mapping is opened read-only.
        return fnOpenMemory(stObjName, 0);
    }
    /////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////
    public unsafe int fnOpenMemory(string stObjName, int nIoType)
	{
        MEMORY_BASIC_INFORMATION mbi = new MEMORY_BASIC_INFORMATION();
        MEMORY_BASIC_INFORMATION64 mbi64 = new MEMORY_BASIC_INFORMATION64();

        const UInt32 FILE_MAP_READ = 0x0004;
		// Read access is the default; any nIoType other than 1 keeps it.
		UInt32 ioType = FILE_MAP_READ;	// アクセス最小レベル

        if (m_memAreaPointer != IntPtr.Zero) {
            return (-1);        // すでに実施済みである。
        }

		try {
			// FILE_MAP_WRITE gives a read and write view, so an instance opened this way can use
			// both the get and the set methods.
			if (nIoType == 1) {
				const int FILE_MAP_WRITE = 0x0002;	// アクセス最大レベル
				ioType = FILE_MAP_WRITE;
			}
			// ハンドル取得
			m_memAreaHandle = OpenFileMapping(ioType,false,stObjName);
			// OpenFileMapping returns no handle when no mapping of that name exists or access is
			// refused; both cases end with -9.
			if( m_memAreaHandle == IntPtr.Zero)
			{
				return -9;				// 指定ハンドルが存在しない
			}

			// アドレス取得
			m_memAreaPointer = MapViewOfFile(m_memAreaHandle, ioType, 0, 0, 0); 
			// A failed map closes the handle and returns -8.
			if (m_memAreaPointer != IntPtr.Zero) {
				/// 取得したメモリ情報を取る。
				if ( IntPtr.Size == 4 ) {
		            VirtualQuery(m_memAreaPointer, &mbi, Marshal.SizeOf(mbi));
			        m_memAreaSize= (UInt32)mbi.RegionSize;
				} else {
		            VirtualQuery(m_memAreaPointer, &mbi64, Marshal.SizeOf(mbi64));
			        m_memAreaSize= (UInt32)mbi64.RegionSize;
				}
				// For a read-only open m_IoMode stays 0, so every write method on this instance
				// returns -4 while every read method still works.
				if ( nIoType == 1 ) {
					m_IoMode = 1;		// 書き込みモード
				}
				return 0;
			}
			CloseHandle(m_memAreaHandle);	// handleクローズ
		}
		catch (Exception e)
		{
			e.ToString();
		}

		m_IoMode = 0;			// 読み込みモードはレジスタにない共有メモリ
		m_memAreaHandle = IntPtr.Zero;
		m_memAreaPointer = IntPtr.Zero;
		return -8;				// 共有メモリ作成失敗
	}
	
	/// <summary>
	/// Returns -1 when nothing is open, 0 after closing, and -8 if an exception was raised; in
	/// every case the pointer and handle end up zero.
	/// </summary>
	public int fnCloseHandle ()
	{
		///　マネージリソースを削除
		if (m_memAreaHandle == IntPtr.Zero) {return (-1);}
		try {
            m_IoMode=0;     // ハンドルクローズ状態
            m_memAreaSize = 0;
            // The view is unmapped before its mapping handle is closed.
            UnmapViewOfFile(m_memAreaPointer);	   // ビューをアンマップ
            m_memAreaPointer = IntPtr.Zero;
            CloseHandle(m_memAreaHandle);
            m_memAreaHandle = IntPtr.Zero;
            return (0);
        }
		catch
		{
            m_memAreaPointer = IntPtr.Zero;
            m_memAreaHandle = IntPtr.Zero;
			return (-8);
		}
	}
  
    /// <summary>
    /// Returns 0 before any successful create or open and after fnCloseHandle.
    /// </summary>
    public UInt32 fnGetMemSize()
    {
        return (m_memAreaSize);
    }

    ////////////////////////////////////////////////////////
	// ポインタ値取得
	////////////////////////////////////////////////////////
	public unsafe Byte* fnGetMemPtr()
	{
		// Returns null when no handle is open. The returned address is valid only until
		// fnCloseHandle or the finalizer unmaps the view.
		Byte* bTop = null;
		if (m_memAreaHandle == IntPtr.Zero)
		{
			return bTop;
		}
        bTop = (Byte*)m_memAreaPointer;
		return bTop;
	}

	////////////////////////////////////////////////////////
	// ポインタ減算値取得
	////////////////////////////////////////////////////////
	public unsafe int fnPtrSub(Byte* bTop, Byte* bEnd)
	{
		// Byte distance between two pointers into the view; for example, the base and base+16 give
		// 16.
		return (int)bEnd - (int)bTop;
	}

    public int fnWriteMemory(string strText)
    {
        return fnWriteMemory(strText, 0);
    }
    public int fnWriteMemory(string strText, int nOffset)
	{
		if (m_memAreaPointer == IntPtr.Zero)
		{
			return -1;
		}
		if (nOffset < 0)
		{
			return -2;
		}
		// Strings are stored as UTF-16, two bytes per char, followed by a terminating null char.
		// For example, "abc" at offset 0 occupies bytes 0 to 7.
		int nComp = (strText.Length + 1) * 2;
		// Example: "abc" needs 8 bytes, so at offset 4090 in a 4096-byte view 4090 + 8 = 4098
		// exceeds the size and the call returns -3 without writing.
		if (nOffset + nComp > m_memAreaSize)
		{
			return -3;
		}
		// Bounds are checked before write mode, so a read-only instance given an out-of-range
		// offset reports -3, not -4.
		if (m_IoMode != 1)
		{
			return -4;
		}
		// Waits with no time limit until every other holder of the same-named mutex has released
		// it.
		m_Mutex.WaitOne(-1, true);
		// The temporary unmanaged copy is freed before the mutex is released, also when the copy fails.
		IntPtr strPointer = Marshal.StringToHGlobalUni(strText);
		try {
			mnSharedMemory.CopyMemory(m_memAreaPointer + nOffset, strPointer, (UInt32)nComp);
		} finally {
			Marshal.FreeHGlobal(strPointer);
			m_Mutex.ReleaseMutex();
		}
		return 0;
	}

    public string fnReadMemory()
    {
        return (fnReadMemory(0));
    }
    public string fnReadMemory(int nOffset)
	{
        try {
            // Every failure path returns an empty string, so a caller cannot tell an error from an
            // empty stored string.
            if (m_memAreaPointer == IntPtr.Zero) {
                return("");
            }
            if (nOffset < 0) {
                return("");
            }
            // The offset must lie inside the view; an offset equal to the size returns an empty
            // string.
            if (nOffset >= m_memAreaSize) {
                return("");
            }
            // The lock covers only the copy out of the view; trimming at the null happens after it
            // is released.
            m_Mutex.WaitOne(-1, true);
		    // Reading stops at the first zero char or at the end of the view.
		    string strResult = Marshal.PtrToStringUni(m_memAreaPointer + nOffset, (int)(m_memAreaSize - nOffset) / 2);
		    m_Mutex.ReleaseMutex();
		    int nEnd = strResult.IndexOf('\0');
		    if (nEnd >= 0) {
		        strResult = strResult.Substring(0, nEnd);
		    }
            return strResult;
        }
		catch
		{
            return("");
        }
	}

    
	public int fnWriteMemoryBytes(byte[] byWriteData)
	{
		return fnWriteMemoryBytes(byWriteData,0);
	}
	public int fnWriteMemoryBytes(byte[] byWriteData, int nOffset)
		{
            if (m_memAreaPointer == IntPtr.Zero) {
                return -1;
            }
            if (nOffset < 0) {
                return -2;
            }
            // A zero-length array passes every check and copies nothing, returning 0.
            if (nOffset + byWriteData.Length > m_memAreaSize) {
                return -3;
            }
            if (m_IoMode != 1) {
                return -4;
            }
            IntPtr buffPointer;
            buffPointer = (IntPtr)m_memAreaPointer + nOffset;
            // The whole array is copied while the mutex is held, so another process using the same
            // mutex never sees half of it.
            m_Mutex.WaitOne(-1, true);
            Marshal.Copy(byWriteData, 0, buffPointer, byWriteData.Length);
            m_Mutex.ReleaseMutex();
            return 0;
        }





    ////////////////////////////////////////////////////////
    // Byte配列に読み出し
    ////////////////////////////////////////////////////////
    public unsafe int fnWriteMemoryPtr(Byte* byWriteData, int nSize)
    {
		return fnWriteMemoryPtr(byWriteData, nSize, 0);
	}
    public unsafe int fnWriteMemoryPtr(Byte* byWriteData, int nSize, int nOffset)
    {
        if (m_memAreaPointer == IntPtr.Zero)
        {
            return -1;
        }
        if (nOffset < 0)
        {
            return -2;
        }
        if (nOffset + nSize > m_memAreaSize)
        {
            return -3;
        }
        if (m_IoMode != 1)
        {
            return -4;
        }
        // The destination is computed before the lock; the loop then copies one byte at a time, so
        // a zero or negative nSize copies nothing and still returns 0.
        Byte* bWriteDat = (Byte*)(m_memAreaPointer + nOffset);
        m_Mutex.WaitOne(-1, true);
        for (int i = 0; i < nSize; i++)
        {
            *bWriteDat++ = *byWriteData++;
        }
        m_Mutex.ReleaseMutex();
        return 0;
    }




	////////////////////////////////////////////////////////
	// Byte配列に読み出し
	////////////////////////////////////////////////////////
	public int fnReadMemoryBytes(byte[] byReadData)
	{
		return fnReadMemoryBytes(byReadData,0);
	}
	public int fnReadMemoryBytes(byte[] byReadData, int nOffset)
	{
		// Reading needs no write mode, so these byte readers also work on a view opened read-only.
		if (m_memAreaPointer == IntPtr.Zero)
		{
			return -1;
		}
		if (nOffset < 0)
		{
			return -2;
		}
		// The array length sets how many bytes are copied; it must fit between nOffset and the end
		// of the view.
		if (nOffset + byReadData.Length > m_memAreaSize)
		{
			return -3;
		}
		IntPtr buffPointer;
		buffPointer = (IntPtr)m_memAreaPointer + nOffset;
		m_Mutex.WaitOne(-1, true);
		Marshal.Copy(buffPointer, byReadData, 0, byReadData.Length);
		m_Mutex.ReleaseMutex();
		return 0;
	}
        




    ////////////////////////////////////////////////////////
    // Byte配列に読み出し
    ////////////////////////////////////////////////////////
    public unsafe int fnReadMemoryPtr(Byte* byReadData, int nSize)
    {
        return fnReadMemoryPtr(byReadData, nSize, 0);
    }
    public unsafe int fnReadMemoryPtr(Byte* byReadData, int nSize, int nOffset)
    {
        if (m_memAreaPointer == IntPtr.Zero)
        {
            return -1;
        }
        if (nOffset < 0)
        {
            return -2;
        }
        if (nOffset + nSize > m_memAreaSize)
        {
            return -3;
        }
		// The source address is the view base plus nOffset; the caller must supply a buffer of at
		// least nSize bytes.
		Byte* bReadDat = (Byte*)m_memAreaPointer;
        bReadDat = (Byte*)((IntPtr)bReadDat + nOffset);
		m_Mutex.WaitOne(-1, true);
        for (int i = 0; i < nSize; i++)
        {
            *byReadData++ = *bReadDat++;
        }
		m_Mutex.ReleaseMutex();
        return 0;
    }


	public int fnGetMemoryVal(out UInt64 uiDat, int nOffset)
	{
		return fnGetMemoryVal(out uiDat, nOffset, 0);
	}

    public unsafe int fnGetMemoryVal(out UInt64 uiDat, int nOffset, UInt64 uiIni)
    {
        // The out value is set to the caller's default first, so on every error code the caller
        // receives uiIni.
        uiDat = uiIni;
        if (m_memAreaPointer == IntPtr.Zero)
        {
            return -1;
        }
        if (nOffset < 0)
        {
            return -2;
        }
        // Example: in a 4096-byte view, offset 4088 is the last position that still fits 8 bytes;
        // 4089 returns -3.
        if (nOffset + 8 > m_memAreaSize)
        {
            return -3;
        }
		Byte* bReadDat = (Byte*)m_memAreaPointer;
		// The 8 bytes are read through an Int64 pointer in the process's native byte order and
		// reinterpreted as unsigned; no mutex is taken.
		uiDat = (UInt64)(*(Int64*)(&bReadDat[nOffset]));
		return 0;
	}

    public unsafe int fnSetMemoryVal(UInt64 uiDat, int nOffset)
    {
		if (m_memAreaPointer == IntPtr.Zero)
		{
			return -1;
		}
		if (nOffset < 0)
		{
			return -2;
		}
		if (nOffset + 8 > m_memAreaSize)
		{
			return -3;
		}
		if (m_IoMode != 1)
		{
			return -4;
		}
		// Casting to Int64 in the default unchecked context keeps all 64 bits, so UInt64.MaxValue
		// is stored as eight 0xFF bytes.
		Byte* bWriteDat = (Byte*)m_memAreaPointer;
		*(Int64*)(&bWriteDat[nOffset]) = (Int64)uiDat;
		return 0;
	}

	public int fnGetMemoryVal(out UInt32 uiDat, int nOffset)
	{
		return fnGetMemoryVal(out uiDat, nOffset, 0);
	}
	public unsafe int fnGetMemoryVal(out UInt32 uiDat, int nOffset, UInt32 uiIni)
		{
			uiDat = uiIni;
            if (m_memAreaPointer == IntPtr.Zero)
            {
                return -1;
            }
            if (nOffset < 0)
            {
                return -2;
            }
            if (nOffset + 4 > m_memAreaSize)
            {
                return -3;
            }
            Byte* bReadDat = (Byte*)m_memAreaPointer;
            // Reads 4 bytes at the offset directly from the view, without the mutex.
            uiDat = *(UInt32*)(&bReadDat[nOffset]);
            return 0;
        }



		public unsafe int fnSetMemoryVal(UInt32 uiDat, int nOffset)
		{
            if (m_memAreaPointer == IntPtr.Zero)
            {
                return -1;
            }
            if (nOffset < 0)
            {
                return -2;
            }
            if (nOffset + 4 > m_memAreaSize)
            {
                return -3;
            }
            if (m_IoMode != 1)
            {
                return -4;
            }
		    // The Int32 cast keeps the same 32-bit pattern, so 0xFFFFFFFF is stored as four 0xFF
		    // bytes.
		    Byte* bWriteDat = (Byte*)m_memAreaPointer;
			*(Int32*)(&bWriteDat[nOffset]) = (Int32)uiDat;
			return 0;
		}


	public int fnGetMemoryVal(out UInt16 uiDat, int nOffset)
	{
		return fnGetMemoryVal(out uiDat, nOffset, 0);
	}
    public unsafe int fnGetMemoryVal(out UInt16 uiDat, int nOffset, UInt16 uiIni)
    {
        uiDat = uiIni;
        if (m_memAreaPointer == IntPtr.Zero)
        {
            return -1;
        }
        if (nOffset < 0)
        {
            return -2;
        }
        if (nOffset + 2 > m_memAreaSize)
        {
            return -3;
        }
		Byte* bReadDat = (Byte*)m_memAreaPointer;
		// Reads 2 bytes at the offset in native byte order.
		uiDat = *(UInt16*)(&bReadDat[nOffset]);
		return 0;
	}



	public unsafe int fnSetMemoryVal(UInt16 uiDat, int nOffset)
	{
    	if (m_memAreaPointer == IntPtr.Zero)
    	{
    	    return -1;
    	}
    	if (nOffset < 0)
    	{
    	    return -2;
    	}
    	if (nOffset + 2 > m_memAreaSize)
    	{
    	    return -3;
    	}
    	if (m_IoMode != 1)
    	{
    	    return -4;
    	}
    	Byte* bWriteDat = (Byte*)m_memAreaPointer;
    	*(UInt16*)(&bWriteDat[nOffset]) = uiDat;
    	return 0;
    }
	 
	public int fnGetMemoryVal(out Byte uiDat, int nOffset)
	{
		return fnGetMemoryVal(out uiDat, nOffset, 0);
	}
    public unsafe int fnGetMemoryVal(out Byte uiDat, int nOffset, Byte uiIni)
    {
        uiDat = uiIni;
        if (m_memAreaPointer == IntPtr.Zero)
        {
            return -1;
        }
        if (nOffset < 0)
        {
            return -2;
        }
        if (nOffset + 1> m_memAreaSize)
        {
            return -3;
        }
		Byte* bReadDat = (Byte*)m_memAreaPointer;
		// A single byte at nOffset, so every offset from 0 to size-1 is valid.
		uiDat = *(Byte*)(&bReadDat[nOffset]);
		return 0;
	}

	 public unsafe int fnSetMemoryVal(Byte uiDat, int nOffset)
	 {
    	if (m_memAreaPointer == IntPtr.Zero)
    	{
    	    return -1;
    	}
    	if (nOffset < 0)
    	{
    	    return -2;
    	}
    	if (nOffset + 1 > m_memAreaSize)
    	{
    	    return -3;
    	}
    	if (m_IoMode != 1)
    	{
    	    return -4;
    	}
    	Byte* bWriteDat = (Byte*)m_memAreaPointer;
    	*(Byte*)(&bWriteDat[nOffset]) = uiDat;
    	return 0;
	}

	public int fnGetMemoryVal(out Int64 uiDat, int nOffset)
	{
		return fnGetMemoryVal(out uiDat, nOffset, 0);
	}
    public unsafe int fnGetMemoryVal(out Int64 uiDat, int nOffset, Int64 uiIni)
    {
        uiDat = uiIni;
        if (m_memAreaPointer == IntPtr.Zero)
        {
            return -1;
        }
        if (nOffset < 0)
        {
            return -2;
        }
        if (nOffset + 8 > m_memAreaSize)
        {
            return -3;
        }
		Byte* bReadDat = (Byte*)m_memAreaPointer;
		// Signed 8-byte read; the value is taken as stored, with no conversion.
		uiDat = *(Int64*)(&bReadDat[nOffset]);
		return 0;
	}

	public unsafe int fnSetMemoryVal(Int64 uiDat, int nOffset)
    {
        if (m_memAreaPointer == IntPtr.Zero)
        {
            return -1;
        }
        if (nOffset < 0)
        {
            return -2;
        }
        if (nOffset + 8 > m_memAreaSize)
        {
            return -3;
        }
		if (m_IoMode != 1)
		{
			return -4;
		}
		Byte* bWriteDat = (Byte*)m_memAreaPointer;
		*(Int64*)(&bWriteDat[nOffset]) = uiDat;
		return 0;
	}

	public int fnGetMemoryVal(out Int32 uiDat, int nOffset)
	{
		return fnGetMemoryVal(out uiDat, nOffset, 0);
	}
	public unsafe int fnGetMemoryVal(out Int32 uiDat, int nOffset, Int32 uiIni)
	{
		uiDat = uiIni;
		if (m_memAreaPointer == IntPtr.Zero)
		{
			return -1;
		}
		if (nOffset < 0)
		{
			return -2;
		}
		if (nOffset + 4 > m_memAreaSize)
		{
			return -3;
		}
		// Signed 4-byte read in native byte order, without the mutex.
		Byte* bReadDat = (Byte*)m_memAreaPointer;
		uiDat = *(Int32*)(&bReadDat[nOffset]);
		return 0;
	}

	public unsafe int fnSetMemoryVal(Int32 uiDat, int nOffset)
	{
		if (m_memAreaPointer == IntPtr.Zero)
		{
			return -1;
		}
		if (nOffset < 0)
		{
			return -2;
		}
		if (nOffset + 4 > m_memAreaSize)
		{
			return -3;
		}
		if (m_IoMode != 1)
		{
			return -4;
		}
		Byte* bWriteDat = (Byte*)m_memAreaPointer;
		*(Int32*)(&bWriteDat[nOffset]) = uiDat;
		return 0;
	}

	public int fnGetMemoryVal(out Int16 uiDat, int nOffset)
	{
		return fnGetMemoryVal(out uiDat, nOffset, 0);
	}
	public unsafe int fnGetMemoryVal(out Int16 uiDat, int nOffset, Int16 uiIni)
	{
		uiDat = uiIni;
		if (m_memAreaPointer == IntPtr.Zero)
		{
			return -1;
		}
		if (nOffset < 0)
		{
			return -2;
		}
		if (nOffset + 2 > m_memAreaSize)
		{
			return -3;
		}
		Byte* bReadDat = (Byte*)m_memAreaPointer;
		uiDat = *(Int16*)(&bReadDat[nOffset]);
		return 0;
	}

	public unsafe int fnSetMemoryVal(Int16 uiDat, int nOffset)
	{
		if (m_memAreaPointer == IntPtr.Zero)
		{
			return -1;
		}
		if (nOffset < 0)
		{
			return -2;
		}
		if (nOffset + 2 > m_memAreaSize)
		{
			return -3;
		}
		if (m_IoMode != 1)
		{
			return -4;
		}
		Byte* bWriteDat = (Byte*)m_memAreaPointer;
		*(Int16*)(&bWriteDat[nOffset]) = uiDat;
		return 0;
    }
    

	public int fnGetMemoryVal(out SByte uiDat, int nOffset)
	{
		return fnGetMemoryVal(out uiDat, nOffset, 0);
	}
	public unsafe int fnGetMemoryVal(out SByte uiDat, int nOffset, SByte uiIni)
    {
        uiDat = uiIni;
        if (m_memAreaPointer == IntPtr.Zero)
        {
            return -1;
        }
        if (nOffset < 0)
        {
            return -2;
        }
        if (nOffset + 1> m_memAreaSize)
        {
            return -3;
        }
		Byte* bReadDat = (Byte*)m_memAreaPointer;
		uiDat = *(SByte*)(&bReadDat[nOffset]);
		return 0;
	}



	public unsafe int fnSetMemoryVal(SByte uiDat, int nOffset)
	{
    	if (m_memAreaPointer == IntPtr.Zero)
    	{
    	    return -1;
    	}
    	if (nOffset < 0)
    	{
    	    return -2;
    	}
    	if (nOffset + 1 > m_memAreaSize)
    	{
    	    return -3;
    	}
    	if (m_IoMode != 1)
    	{
    	    return -4;
    	}
		Byte* bWriteDat = (Byte*)m_memAreaPointer;
		*(SByte*)(&bWriteDat[nOffset]) = uiDat;
		return 0;
    }
    

	public int fnGetMemoryVal(out Char uiDat, int nOffset)
	{
		// Without an explicit default, a failed read yields a space character.
		return fnGetMemoryVal(out uiDat, nOffset, ' ');
	}
	public unsafe int fnGetMemoryVal(out Char uiDat, int nOffset, Char uiIni)
    {
        uiDat = uiIni;
        if (m_memAreaPointer == IntPtr.Zero)
        {
            return -1;
        }
        if (nOffset < 0)
        {
            return -2;
        }
        if (nOffset + 2 > m_memAreaSize)
        {
            return -3;
        }
		Byte* bReadDat = (Byte*)m_memAreaPointer;
		// The two bytes are read as a UInt16 and converted to a char, so they match the UTF-16
		// units written by fnWriteMemory.
		uiDat = (Char)(*(UInt16*)(&bReadDat[nOffset]));
		return 0;
	}



	public unsafe int fnSetMemoryVal(Char uiDat, int nOffset)
	{
    	if (m_memAreaPointer == IntPtr.Zero)
    	{
    	    return -1;
    	}
    	if (nOffset < 0)
    	{
    	    return -2;
    	}
    	if (nOffset + 2 > m_memAreaSize)
    	{
    	    return -3;
    	}
    	if (m_IoMode != 1)
    	{
    	    return -4;
    	}
    	// Writes one UTF-16 code unit (2 bytes), the same layout fnGetMemoryVal for Char reads
    	// back.
    	Byte* bWriteDat = (Byte*)m_memAreaPointer;
    	*(Char*)(&bWriteDat[nOffset]) = uiDat;
    	return 0;
    }
    
	 public int fnGetMemoryVal(out double uiDat, int nOffset)
    {
		return fnGetMemoryVal(out uiDat, nOffset, 0.0);
	}
	public unsafe int fnGetMemoryVal(out double uiDat, int nOffset, double uiIni)
    {
        uiDat = uiIni;
        if (m_memAreaPointer == IntPtr.Zero)
        {
            return -1;
        }
        if (nOffset < 0)
        {
            return -2;
        }
        if (nOffset + 8 > m_memAreaSize)
        {
            return -3;
        }
		Byte* bReadDat = (Byte*)m_memAreaPointer;
		// Reads the 8 raw bytes at the offset as an IEEE 754 double.
		uiDat = *(double*)(&bReadDat[nOffset]);
		return 0;
	}

	 public unsafe int fnSetMemoryVal(double uiDat, int nOffset)
    {
    	if (m_memAreaPointer == IntPtr.Zero)
    	{
    	    return -1;
    	}
    	if (nOffset < 0)
    	{
    	    return -2;
    	}
    	if (nOffset + 8 > m_memAreaSize)
    	{
    	    return -3;
    	}
    	if (m_IoMode != 1)
    	{
    	    return -4;
    	}
    	// Stores the double's 8 raw bytes without conversion, so the matching double getter
    	// returns the same value.
    	Byte* bWriteDat = (Byte*)m_memAreaPointer;
        *(double*)(&bWriteDat[nOffset]) = uiDat;
        return 0;
	}
};

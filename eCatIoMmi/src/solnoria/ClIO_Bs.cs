using System;
using System.Text;
using System.IO;
using mnLog;
using System.Xml.Serialization;   // XMLSerializer

namespace solnoria{
	//********************************************************************************
	// 함수: ClIO_Bs
	// 목적: 기본 IO 함수 만음
	//********************************************************************************
	internal class ClIO_Bs{ // 모든 함수는 정상이면 erSuccess를 리턴하고 비정상이면 실패코드를 리턴한다.

		// 에러 처리 변수
        private ClIO_Er clsErr = new ClIO_Er();

		// 상수
		public static readonly byte		byDirMAX		= 247;		// 최대 디렉토리 길이(유니코드)
		public static readonly int		inIniBufSize	= 1024;		// INI 파일용 버퍼 최대 크기

		// 함수 ID
		public static readonly ushort 		usOpen			= 513;
		public static readonly ushort 		usClose			= 514;

		public static readonly ushort		usUpdDate		= 515;
		public static readonly ushort		usCrtDate		= 516;
		public static readonly ushort		usAcsDate		= 517;
		public static readonly ushort		usFileSiz		= 518;
		public static readonly ushort		usFileNum		= 519;
		
		public static readonly ushort		usMove			= 520;
		public static readonly ushort		usCopy			= 521;
		public static readonly ushort		usDelete		= 522;
		
		public static readonly ushort		usFMove			= 523;
		public static readonly ushort		usFCopy			= 524;
		public static readonly ushort		usFDelete		= 525;
		
		public static readonly ushort		usIniRead		= 526;
		public static readonly ushort		usIniWrit		= 527;
		
		public static readonly ushort	    usXmlRead		= 528;
		public static readonly ushort	    usXmlWrit		= 529;

		public static readonly ushort		usRecdNum		= 530;
        public static readonly ushort		usIniRdEX		= 531;

		//********************************************************************************
		// 함 수 : fnFileOpen
		// 내 용 : 파일을 연다.(권한:읽기/쓰기, 커서위치:처음)
		// 인 자 : srFilePath - IP : 파일 경로
		//         fstFile    - OP : 파일 스트림 핸들 
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnFileOpen(string srFilePath, ref FileStream fstFile){
			ushort usLclID = 0;    
			try{
				usLclID		= 1;
				// 읽기/쓰기 권한으로 파일 스트림을 생성한다.
                fstFile     = System.IO.File.Open(srFilePath, FileMode.Open, FileAccess.ReadWrite);

				return ClErrCd.erSuccess;
			}
			catch (Exception ex){
                // On a throwing Open the out stream keeps whatever the caller passed in, so this
                // closes the caller's previous stream, not a new one.
                if (fstFile != null) { fstFile.Close(); }
				// usLclID tells which step threw; here only step 1 exists, so any failure is
				// reported with local ID 1 unless the exception occurs before it is set.
				ulong ulRtn	= clsErr.fnGetErr(usOpen, ex, usLclID);
				return ulRtn;
			}	
		} // End of "fnFileOpen()"

		//********************************************************************************
		// 함 수 : fnFileClose
		// 내 용 : 파일을 닫는다.
		// 인 자 : fstFile  - IP : 파일 스트림 핸들
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnFileClose(ref FileStream fstFile){
			ushort usLclID = 0;    
			try{
				usLclID		= 1;
				// 파일 스트림을 닫고 해제한다.
				fstFile.Close();

				return ClErrCd.erSuccess;
			}
			catch (Exception ex){
                ulong ulRtn = clsErr.fnGetErr(usClose, ex, usLclID);
				return ulRtn;
			}	
		} // End of "fnFileClose()"

		//********************************************************************************
		// 함 수 : fnGetFileUpdDate
		// 내 용 : 파일 수정일 정보를 가져온다.
		// 인 자 : srFilePath - IP : 파일명을 포함한 경로
		//         dtmDate    - OP : 수정 관련 날짜 정보를 담은 구조체
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnGetFileUpdDate(string srFilePath, ref DateTime dtmDate){			
			ushort usLclID	= 0;
            ulong ulRtn	= 0;
			try{
				usLclID		= 1;
                // The timestamp is read before the existence check because the API does not throw
                // for a missing file; the check at step 2 turns that case into an error instead of
                // returning a placeholder date.
                DateTime resdate = File.GetLastWriteTime(srFilePath);
				
				usLclID		= 2;
				// A missing file returns error code with local ID 2 and leaves dtmDate unchanged.
				if (!System.IO.File.Exists(srFilePath)){
					ulRtn		= clsErr.fnGetErr(usUpdDate, null, usLclID);
					return ulRtn;
				}

                dtmDate = resdate;
				
				return ClErrCd.erSuccess;
			}	// End of "try"
			catch (Exception ex){
				ulRtn	= clsErr.fnGetErr(usUpdDate, ex, usLclID);
				return ulRtn;
			} // End of "catch (Exception ex)"
		} // End of "fnGetFileUpdDate()"

		//********************************************************************************
		// 함 수 : fnGetFileCrtDate
		// 내 용 : 파일 생성일 정보를 가져 온다.
		// 인 자 : srFilePath - IP : 파일명을 포함한 경로
		//         dtmDate    - OP : 생성 관련 날짜 정보를 담은 구조체
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnGetFileCrtDate(string srFilePath, ref DateTime dtmDate){			
			ushort usLclID	= 0;
			ulong ulRtn	= 0;
			try{
				usLclID	= 1;
                DateTime resdate = File.GetCreationTime(srFilePath);

				usLclID		= 2;
				if (!System.IO.File.Exists(srFilePath)){
					ulRtn		= clsErr.fnGetErr(usCrtDate, null, usLclID);
					return ulRtn;
				}
				
				dtmDate = resdate;
				
				return ClErrCd.erSuccess;
			}	// End of "try"
			catch (Exception ex){
				ulRtn	= clsErr.fnGetErr(usCrtDate, ex, usLclID);
				return ulRtn;
			} // End of "catch (Exception ex)"
		} // End of "fnGetFileCrtDate()"

		//********************************************************************************
		// 함 수 : fnGetFileAcsDate
		// 내 용 : 파일 접근 정보를 가져온다.
		// 인 자 : srFilePath - IP : 파일명을 포함한 경로
		//         dtmDate    - OP : 접근 관련 날짜 정보를 담은 구조체
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnGetFileAcsDate(string srFilePath, ref DateTime dtmDate){			
			ushort usLclID	= 0;
			ulong  ulRtn	= 0;
			try{
				usLclID	= 1;
                DateTime resdate = File.GetLastAccessTime(srFilePath);

				usLclID		= 2;
				if (!System.IO.File.Exists(srFilePath)){					
					ulRtn		= clsErr.fnGetErr(usAcsDate, null, usLclID);
					return ulRtn;
				}
				
				dtmDate = resdate;
				
				return ClErrCd.erSuccess;
			}// End of "try"
			catch (Exception ex){
				ulRtn	= clsErr.fnGetErr(usAcsDate, ex, usLclID);
				return ulRtn;
			}// End of "catch (Exception ex)"
		}// End of "fnGetFileAcsDate()"

		//********************************************************************************
		// 함 수 : fnGetFileSize
		// 내 용 : 파일 사이즈를 알수 있다.
		// 인 자 : srFilePath - IP : 파일명을 포함한 경로 
		//         loSize - OP : 사이즈
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnGetFileSize(string srFilePath, ref long loSize){
			ushort usLclID = 0;
			ulong ulRtn = 0 ;
			try{
				usLclID		= 1;
				
				System.IO.FileInfo fiSpecifiedFile	=	new	System.IO.FileInfo(srFilePath);
				
				// Length throws FileNotFoundException for a missing file, which the catch maps to
				// an error code rather than a size of zero.
				loSize	=	fiSpecifiedFile.Length;
				
				// 성공 처리
				return ClErrCd.erSuccess;
			}	// End of "try"
			catch (Exception ex){ 
                ulRtn = clsErr.fnGetErr(usFileSiz, ex, usLclID);
				return	ulRtn;
			} // End of "catch (Exception ex)"
		}// End of "fnGetFileSize()"

		//********************************************************************************
		// 함 수 : fnGetFileNum
		// 내 용 : 디렉토리 안에 쌓여있는 파일들의 갯수를 가져온다.
		// 인 자 : srDirctry	- IP : 디렉토리
        //         srPattrn     - IP : 파일 패턴(EX> *.sib)
		//         inFileNum    - OP : 파일 갯수                                   
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnGetFileNum(string srDirctry, string srPattrn, ref int inFileNum){
			ushort usLclID = 0;
            string[] aFile = null;
			ulong ulRtn	= 0;
			
			try{
				usLclID		= 1;
				
				// 체크 : 디렉토리 길이
				if (srDirctry.Length > byDirMAX){
					ulRtn = clsErr.fnGetErr(usFileNum, null, usLclID);
					return ulRtn;
				}
				
				usLclID	= 2;
				// 파일 정보를 얻는다
				aFile		= System.IO.Directory.GetFiles(srDirctry, srPattrn);

				// Only files directly in srDirctry that match srPattrn are counted; subfolders are
				// not searched.
				inFileNum	= aFile.Length;

				// 성공리턴
				return ClErrCd.erSuccess;
			}
			catch (Exception ex) {
                ulRtn = clsErr.fnGetErr(usFileNum, ex, usLclID);
				return	ulRtn;
			}	// End of try

		}// End of "fnGetFileNum()"                                           

		//********************************************************************************
		// 함 수 : fnFileMove
		// 내 용 : 파일을 디렉터리 위치 이동시킨다.(같은 드라이버에서만, 이름변경 가능)
		// 인 자 : scSrcFile	- IP : 원본
		//         scDesFile	- IP : 목적지
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnFileMove(string srSrcFile, string srDesFile){
			ushort usLclID = 0;
			ulong ulRtn = 0;
             	
			try{
				usLclID		= 1;
                // File.Move fails if the destination already exists; no overwrite is attempted
                // here.
                System.IO.File.Move(srSrcFile, srDesFile);
				return	ClErrCd.erSuccess;
			}
            catch (Exception ex) {
                ulRtn = clsErr.fnGetErr(usMove, ex, usLclID);
				return	ulRtn;
			}	// End of try
			 		
		}// End of "fnFileMove()"
		
		//********************************************************************************
		// 함 수 : fnFileCopy
		// 내 용 : 파일을 다른 디렉터리로 복사한다.
		// 인 자 : scSrcFile	- IP : 원본
		//         scDesFile	- IP : 목적지
		//         boOver		- IP : 덮어쓰기 스위치
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnFileCopy(string srSrcFile, string srDesFile, bool boOver){
			ushort usLclID = 0;
			ulong ulRtn = 0;
             	
			try{
				usLclID		= 1;
                System.IO.File.Copy(srSrcFile, srDesFile, boOver);
				return	ClErrCd.erSuccess;
			}
            catch (Exception ex) {
                ulRtn = clsErr.fnGetErr(usCopy, ex, usLclID);
				return	ulRtn;
			}	// End of try
		}// End of "fnFileCopy()"

		//********************************************************************************
		// 함 수 : fnFileDelete
		// 내 용 : 해당 파일을 완전히 삭제한다.
		// 인 자 : srFilePath - IP : 파일명을 포함한 경로
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnFileDelete(string srFilePath){			
			ushort usLclID = 0;
			ulong ulrtn = 0 ;
			try{
				usLclID		= 1;
				// 체크 : 입력 주소가 없을 경우
				if (!System.IO.File.Exists(srFilePath)){
					ulrtn = clsErr.fnGetErr(usDelete, null, usLclID);
					return ulrtn;
				}
				
				usLclID		= 2;
				// 파일을 삭제한다
                System.IO.File.Delete(srFilePath);
				
				// 성공시 리턴
				return ClErrCd.erSuccess;
			}// End of "try"
			catch (Exception ex){
				ulrtn = clsErr.fnGetErr(usDelete, ex, usLclID);
				return	ulrtn;
			}// End of "catch (Exception ex)"
		}// End of "fnFileDelete()"

        // srPath is srFolder itself or lies inside it (compared by whole folder names, so
        // "C:\ab" is not inside "C:\a").
        private static bool fnInFolder(string srFolder, string srPath){
            char chSep = System.IO.Path.DirectorySeparatorChar;
            return (srPath.TrimEnd(chSep) + chSep).StartsWith(srFolder.TrimEnd(chSep) + chSep, StringComparison.Ordinal);
        }

        // 폴더 이동 //
		public ulong fnFolderMove(string srSrcFolder, string srDesFolder, bool boOver, bool boCret){
            //********************************************************************************
            // 함 수 : fnFolderMove
            // 내 용 : 폴더를 다른 디렉터리로 이동시킨다.
            // 인 자 : srSrcFolder - I : 원본 폴더
            //         srDesFolder - I : 목적지 폴더
            //         boOver      - I : 덮어쓰기 스위치
            //         boCret      - I : 경로 생성 스위치
            // 출 력 : 성공시 erSuccess, 실패시 실패코드
            //********************************************************************************
            ushort usLclID = 0;
            ulong ulRtn = 0;
            string srDrctry = null;
			
			try{
				usLclID		= 1;
				// 입력 폴더 경로 체크
				if (srSrcFolder == null){					
					ulRtn		= clsErr.fnGetErr(usFMove, null, usLclID);
					return		ulRtn;
				}
				
				usLclID	= 2;
                if (srDesFolder == null) {
					ulRtn		= clsErr.fnGetErr(usFMove, null, usLclID);
					return		ulRtn;
				}
				
				usLclID		= 3;
				// 길이 체크
				if (srSrcFolder.Length > byDirMAX){					
					ulRtn		= clsErr.fnGetErr(usFMove, null, usLclID);
					return		ulRtn;
				}
				
				usLclID		= 4;
                if (srDesFolder.Length > byDirMAX) {
					ulRtn		= clsErr.fnGetErr(usFMove, null, usLclID);
					return		ulRtn;
				}

				usLclID		= 11;
				// 상위 폴더에 생성하는 현상 체크
				// The destination is refused when it is the source folder or lies inside it, and
				// before anything is created.
                if (fnInFolder(srSrcFolder, srDesFolder) && srSrcFolder != "") {
					ulRtn		= clsErr.fnGetErr(usFMove, null, usLclID);
					return		ulRtn;
				}
				
				usLclID		= 5;
				// 무결성 체크
                if (System.IO.Directory.Exists(srDesFolder)){
					// An existing destination is accepted only when boOver is set; its contents
					// are merged with the source, not cleared first.
					if(!boOver){
						usLclID		= 6;
						ulRtn		= clsErr.fnGetErr(usFMove, null, usLclID);
						return		ulRtn;
					}					
				} else {					
					usLclID	= 7;					
                    // For a root path GetDirectoryName returns null and Directory.Exists(null) is
                    // false, so boCret must be set to create it.
                    srDrctry    = System.IO.Path.GetDirectoryName(srDesFolder);
					
					usLclID		= 8;
                    if (!System.IO.Directory.Exists(srDrctry) && boCret == false) {
						usLclID		= 9;
						ulRtn		= clsErr.fnGetErr(usFMove, null, usLclID);
						return		ulRtn;
					}

					usLclID		= 10;
                    // With boCret set, CreateDirectory builds every missing parent as well.
                    System.IO.Directory.CreateDirectory(srDesFolder);
				}
				
				usLclID		= 12;
				// 디렉토리 구분 확인
                if (srDesFolder[srDesFolder.Length - 1] != System.IO.Path.DirectorySeparatorChar){
					// \\ 없을경우 붙여줌
					srDesFolder	+= System.IO.Path.DirectorySeparatorChar;
				}

				usLclID		= 13;
				// 현제 폴더의 파일을 전송
				string[] aFiles = System.IO.Directory.GetFiles(srSrcFolder);

				usLclID	= 14;
				foreach(string srTemp in aFiles){
					// 동일명 파일 확인
                    string dest = srDesFolder + System.IO.Path.GetFileName(srTemp);

                    usLclID = 15;
                    // An existing destination file is deleted first because File.Move cannot
                    // overwrite; this happens even when boOver is false for a newly created
                    // destination.
                    if (System.IO.File.Exists(dest))
                    {
                        System.IO.File.Delete(dest);
                    }

                    usLclID = 16;
                    System.IO.File.Move(srTemp, srDesFolder + System.IO.Path.GetFileName(srTemp));
                                    
				}// End of "foreach(string srTemp in aFiles)"
				// 폴더 전송 처리를 반복
				usLclID		= 17;
                string[] aFolders = System.IO.Directory.GetDirectories(srSrcFolder);
				
				foreach(string srTemp in aFolders){
					// Subfolders are always moved with boCret true, since their parent was just
					// created or already exists; the first failing subfolder aborts the move and
					// leaves earlier items already moved.
					ulRtn		= fnFolderMove(srTemp, srDesFolder + System.IO.Path.GetFileName(srTemp), boOver, true);
					if (ulRtn != ClErrCd.erSuccess){
						return ulRtn;
					}
				}
				
				usLclID = 18;
				// 모든 처리가 끝났을 경우 폴더를 삭제한다
				System.IO.Directory.Delete(srSrcFolder);
				
				return ClErrCd.erSuccess;
			}// End of "try"
			catch (Exception ex) {
                ulRtn = clsErr.fnGetErr(usFMove, ex, usLclID);
				return	ulRtn;
			}// End of "catch (Exception ex)"
		}// End of "fnFolderMove()"
		
		//********************************************************************************
		// 함 수 : fnFolderCopy
		// 내 용 : 폴더를 다른 디렉터리로 복사시킨다.
		// 인 자 : srSrcFolder - I : 원본 폴더
		//         srDesFolder - I : 목적지 폴더
		//         boOver      - I : 덮어쓰기 스위치
		//         boCret      - I : 경로 생성 스위치
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnFolderCopy(string srSrcFolder, string srDesFolder, bool boOver, bool boCret){			
			ushort usLclID = 0;
			ulong ulRtn = 0;
			string srDrctry = null;
			
			try{
				usLclID		= 1;
				// 입력 폴더 경로 체크
				if (srSrcFolder == null){					
					ulRtn		= clsErr.fnGetErr(usFCopy, null, usLclID);
					return		ulRtn;
				}
				
				usLclID	= 2;
                if (srDesFolder == null) {
					ulRtn		= clsErr.fnGetErr(usFCopy, null, usLclID);
					return		ulRtn;
				}
				
				usLclID		= 3;
				// 길이 체크
				if (srSrcFolder.Length > byDirMAX){					
					ulRtn		= clsErr.fnGetErr(usFCopy, null, usLclID);
					return		ulRtn;
				}
				
				usLclID		= 4;
                if (srDesFolder.Length > byDirMAX) {
					ulRtn		= clsErr.fnGetErr(usFCopy, null, usLclID);
					return		ulRtn;
				}
				
				usLclID		= 12;
				// 상위 폴더에 생성하는 현상 체크
				// The destination is refused when it is the source folder or lies inside it, and
				// before anything is created.
                if (fnInFolder(srSrcFolder, srDesFolder) && srSrcFolder != ""){
					ulRtn		= clsErr.fnGetErr(usFCopy, null, usLclID);
					return		ulRtn;
				}
				
				usLclID		= 5;
				// 무결성 체크
                if (System.IO.Directory.Exists(srDesFolder)){
					// 덮어쓰기가 없을경우
					if(!boOver){						
						usLclID		= 6;
						ulRtn		= clsErr.fnGetErr(usFCopy, null, usLclID);
						return		ulRtn;
					}					
				} else {					
					usLclID	= 7;					
                    srDrctry    = System.IO.Path.GetDirectoryName(srDesFolder);
					
					usLclID		= 8;
                    if (!System.IO.Directory.Exists(srDrctry) && boCret == false) {
						usLclID		= 9;
						ulRtn		= clsErr.fnGetErr(usFCopy, null, usLclID);
						return		ulRtn;
					}

					usLclID		= 10;
                    System.IO.Directory.CreateDirectory(srDesFolder);

					usLclID		= 11;
					// 속성 변경
                    System.IO.File.SetAttributes(srDesFolder, System.IO.File.GetAttributes(srSrcFolder));
				}
				
				usLclID		= 13;
				// 디렉토리 구분 확인
                if (srDesFolder[srDesFolder.Length - 1] != System.IO.Path.DirectorySeparatorChar){
					// \\ 없을경우 붙여줌
					srDesFolder	+= System.IO.Path.DirectorySeparatorChar;
				}

				usLclID		= 14;
				// 현제 폴더의 파일을 전송
				string[] aFiles = System.IO.Directory.GetFiles(srSrcFolder);
				
				usLclID		= 15;
                foreach (string srTemp in aFiles)
                {
                    // Files are always copied with overwrite true, regardless of boOver, which
                    // only controls whether an existing destination folder is accepted.
                    System.IO.File.Copy(srTemp, srDesFolder + System.IO.Path.GetFileName(srTemp), true);
                }// End of "foreach(string srTemp in aFiles)"


				// 폴더 전송 처리를 반복
				usLclID		= 16;
                string[] aFolders = System.IO.Directory.GetDirectories(srSrcFolder);
				
				usLclID		= 17;
                foreach (string srTemp in aFolders)
                {
                    // Recursion passes boOver through, so an existing destination subfolder with
                    // boOver false stops the copy with what was copied so far left in place.
                    ulRtn = fnFolderCopy(srTemp, srDesFolder + System.IO.Path.GetFileName(srTemp), boOver, true);
                    if (ulRtn != ClErrCd.erSuccess)
                    {
                        return ulRtn;
                    }
                }
				
				return ClErrCd.erSuccess;
				
			}// End of "try"
			catch (Exception ex) {
                ulRtn = clsErr.fnGetErr(usFCopy, ex, usLclID);
				return	ulRtn;
			}// End of "catch (Exception ex)"
		}// End of "fnFolderCopy()"
		
		//********************************************************************************
		// 함 수 : fnFolderDelete
		// 내 용 : 폴더를 완전 삭제한다.
		// 인 자 : srFolderPath - I : 폴더경로
		//         boRdDel      - I : Readonly 자동제거
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnFolderDelete(string srFolderPath, bool boRdDel){
			ushort usLclID = 0;
			ulong ulRtn = 0;
			
			try{				
				usLclID		= 1;
				// 폴더 경로 체크
				if (srFolderPath.Length > byDirMAX){					
					ulRtn		= clsErr.fnGetErr(usFDelete, null, usLclID);
					return		ulRtn;
				}				

				usLclID		= 2;
				// 객체 생성
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(srFolderPath);
				
                if(boRdDel == true){
					// 하위 폴더 강제 제거를 위한 사전 작업 - 파일
					usLclID	= 3;
                    foreach (FileInfo fiFile in di.GetFiles())
                    {
                        // 설정 제거
                        if ((fiFile.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            fiFile.Attributes = FileAttributes.Normal;
                        }// End of "if ((fInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)"
                    } // End of "foreach(FileInfo fInfo in dInfo.GetFiles())

					// 하위 폴더 강제 제거를 위한 사전 작업 - 폴더 재귀
					usLclID	= 4;
                    string[] subdirectorys = System.IO.Directory.GetDirectories(srFolderPath);
					
					foreach(string s in subdirectorys){
						// Return codes of the recursive calls are ignored; any subfolder left
						// behind is still removed by the recursive Delete below or reported there.
						fnFolderDelete(s, true);
					}
					
					// 설정 제거
					usLclID	= 5;
                    if ((di.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        // Setting Directory replaces all other attribute flags on the folder, not
                        // just ReadOnly.
                        di.Attributes = FileAttributes.Directory;
                    }
				}// End of "if(boRdDel == true)"

				usLclID		= 6;
				// 폴더 제거
                di.Delete(true);
				
				// 성공시 리턴
				return ClErrCd.erSuccess;
			}// End of "try"
			catch (Exception ex) {
                ulRtn = clsErr.fnGetErr(usFDelete, ex, usLclID);
				return	ulRtn;
			}// End of "catch (Exception ex)"
		}// End of "fnFolderDelete()"
					
		//********************************************************************************
		// 함 수 : fnReadIniString
		// 내 용 : INI 파일에서 문자열로 읽어들인다
		// 인 자 : srSec        - I : 섹션
        //         srKey        - I : 키
        //         srDeflt      - I : 기본값
        //         srReslt      - O : 변경된 문자열
		//         srFilePath   - I : 경로
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public	ulong fnReadIniString(string srSec, string srKey, string srDeflt, ref string srReslt, string srFilePath){
            string srTmp    = null;
            ushort usLclID  = 0;
            ulong ulRtn     = 0;

            try {
                if (srSec == null)
                {
                    usLclID = 1;
                    srReslt = srDeflt;
                    ulRtn = clsErr.fnGetErr(usIniRead, null, usLclID);
                    return     ulRtn;
                }

                if (srKey == null)
                {
                    usLclID = 2;
                    srReslt = srDeflt;
                    ulRtn = clsErr.fnGetErr(usIniRead, null, usLclID);
                    return      ulRtn;
                }

                // A null default is refused because it would be passed on as the API default and
                // make a missing key indistinguishable from a blank one.
                if (srDeflt == null)
                {
                    usLclID = 3;
                    srReslt = srDeflt;
                    ulRtn = clsErr.fnGetErr(usIniRead, null, usLclID);
                    return     ulRtn;
                }

                if (srFilePath == null)
                {
                    usLclID = 4;
                    srReslt = srDeflt;
                    ulRtn = clsErr.fnGetErr(usIniRead, null, usLclID);
                    return     ulRtn;
                }

                // Ini 읽기 버퍼 - StringBuilder는 String과 달리 추가문자열을 더할 수있다.
                usLclID = 5;
                System.Text.StringBuilder srBuf = new System.Text.StringBuilder(inIniBufSize);

                // Ini읽기
                usLclID = 6;
                // Values longer than inIniBufSize - 1 characters (1023) are truncated by the API;
                // a missing key yields srDeflt, so the return value is not checked.
                IniFileHandler.GetPrivateProfileString(srSec, srKey, srDeflt, srBuf, (uint)inIniBufSize, srFilePath);

                // 문자열 뽑기
                srTmp = srBuf.ToString();

                // 주석처리 잘라버림
                usLclID = 7;
                // An inline comment is cut off at the first ';' only when it is not the first
                // character, e.g. "10 ; rpm" becomes "10", while ";x" is returned unchanged.
                if (srTmp.IndexOf(";") > 0)
                {
                    usLclID = 8;
                    srTmp = srTmp.Substring(0, srTmp.IndexOf(";"));

                    usLclID = 9;
                    srTmp = srTmp.TrimEnd();
                }

                // 성공리턴
                srReslt = srTmp;
                return ClErrCd.erSuccess;
            }// End of "try"
            catch (Exception ex)
            {
                ulRtn = clsErr.fnGetErr(usIniRead, ex, usLclID);
                return     ulRtn;
            }// End of "catch (Exception ex)"
		}// End of "fnReadIniString()"
        
		//********************************************************************************
		// 함 수 : fnWriteIniString
		// 내 용 : INI 파일에 문자를 쓰기
		// 인 자 : srSec		- I : 섹션
		//         srKey		- I : 키
		//         srData		- I : 쓸 데이터
		//         srFilePath	- I : 경로
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnWriteIniString(string srSec, string srKey, string srData, string srFilePath){			
			uint uiRtn	= 0;
            ushort usLclID = 0;
            ulong ulRtn = 0;
			
			try{
				// 체크 : 입력 주소가 없을 경우
				usLclID		= 1;
                if (srSec == null){
					ulRtn = clsErr.fnGetErr(usIniWrit, null, usLclID);
					return ulRtn;
				}
				
				usLclID		= 2;
                // The file must already exist; this method does not create it, unlike
                // fnReadIniStringEX.
                if (System.IO.File.Exists(srFilePath) == false){
					ulRtn = clsErr.fnGetErr(usIniWrit, null, usLclID);
					return ulRtn;
				}

				usLclID		= 3;
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(srFilePath);
				// 읽기 전용 체크
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    ulRtn = clsErr.fnGetErr(usIniWrit, null, usLclID);
					return ulRtn;
				}
				
				usLclID		= 4;
                // WritePrivateProfileString returns zero on failure; a null key or data would
                // delete the key or section rather than write.
                uiRtn = IniFileHandler.WritePrivateProfileString(srSec, srKey, srData, srFilePath);
				
				// 에러발생시 
                if (uiRtn == 0){
					ulRtn = clsErr.fnGetErr(usIniWrit, null, usLclID);
					return ulRtn;
				}
				
				// 성공시 리턴
				return ClErrCd.erSuccess;
			}// End of "try"
			catch (Exception ex){
				ulRtn = clsErr.fnGetErr(usIniWrit, ex, usLclID);
				return	ulRtn;
			}// End of "catch (Exception ex)"
		}// End of "fnWriteIniString()"

		//********************************************************************************
		// 함 수 : fnReadXmlStr
		// 내 용 : XML파일을 읽어서 스트링에 넣기 //팩틀리
		// 인 자 : srFilePath - I:경로
		//         objData    - O:읽기스트링
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnReadXmlStr(string srFilePath, ref object objData){
			ushort usLclID	= 0;
			ulong ulRtn = 0;
			Type dataType	= null;
            FileStream fs = null;
			
			try{            				
				usLclID		= 1;
				// 입력된 객체로 타입을 확인한다.
				dataType	= objData.GetType();
				
				// 객체 인터페이스 생성
                XmlSerializer srlPars	= new XmlSerializer(dataType);
				
				usLclID		= 2;
				// 파일 스트림 읽기전용으로 생성
				fs	= new FileStream(srFilePath, FileMode.Open, FileAccess.Read);
				
				// 스트림데이터를 수집하여 처리
				usLclID		= 3;
				// The deserialized object replaces the caller's reference; on failure objData
				// keeps the instance passed in.
				objData		= srlPars.Deserialize(fs);
				
				//메모리 파일을 닫음				
				usLclID		= 4;
				fs.Close();
				
				// 성공 처리
				return ClErrCd.erSuccess;
			}// End of "try" 
			catch (Exception ex){				
                if (fs != null) { fs.Close(); }
				ulRtn = clsErr.fnGetErr(usXmlRead, ex, usLclID);
				return	ulRtn;
			}// End of "catch (Exception ex)"
		}// End of "fnReadXmlStr()"

		//********************************************************************************
		// 함 수 : fnWriteXmlStr
		// 내 용 : XML파일 Write: 스트링 안에있는 내용을 xml로 변환 저장 //팩틀리
		// 인 자 : srFilePath - I : 경로
		//         objData    - I : 쓸 객체
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnWriteXmlStr(string srFilePath, object objData){
			ushort usLclID = 0;
			ulong ulRtn = 0;
			Type dataType = null;
			FileStream fs = null;
			
			try{
				// 입력된 객체로 타입을 확인한다.
				usLclID		= 1;
				dataType	= objData.GetType();

				// 객체 인터페이스 생성
                XmlSerializer srlPars = new XmlSerializer(dataType);

				// 파일 스트림 생성
				usLclID		= 2;
				// FileMode.Create truncates an existing file, so a serialization failure leaves a
				// partial or empty file behind.
				fs	= new FileStream(srFilePath, FileMode.Create);
				
				// 객체를 스트림에 직렬화 한다.
				usLclID		= 2;
				srlPars.Serialize(fs, objData);
				
				// 파일객체 히프 제거				
				usLclID		= 3;
				fs.Close();

				// 성공 처리
				return ClErrCd.erSuccess;
			}// End of "try" 
			catch (Exception ex){
                if (fs != null) { fs.Close(); }
				ulRtn = clsErr.fnGetErr(usXmlWrit, ex, usLclID);
				return	ulRtn;
			}// End of "catch (Exception ex)"
		}// End of "fnWriteXmlStr()"
		
		//********************************************************************************
		// 함 수 : fnGetRecNum
		// 내 용 : 파일 구조의 레코드 넘버를 가져온다.
		// 인 자 : srFilePath - IP : 파일명을 포함한 경로
		//         loSize     - IP : 레코드 1개의 사이즈
		//         loRecNum   - OP : 레코드 총 갯수
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public ulong fnGetRecdNum(string srFilePath, long loSize, ref long loRecNum){
			ushort usLclID	= 0;
			System.IO.FileInfo fiSpecifiedFile	= null;
			long loFileSize			= 0;
			ulong ulRtn 			= 0;
			long loTemp				= 0;
			
			try{
				usLclID	= 1;
				fiSpecifiedFile	= new	System.IO.FileInfo(srFilePath);
				
				loFileSize			= fiSpecifiedFile.Length;
				
				usLclID	= 2;
				// 입력 사이즈 체크
				if (loSize <= 0){
					ulRtn	= clsErr.fnGetErr(usRecdNum, null, usLclID);
					return ulRtn;
				}				

				usLclID	= 3;
				// 파일 사이즈
				loTemp	= loFileSize % loSize;
				
				// 사이즈가 맞지 않을경우
				if (loTemp != 0 ){
					ulRtn	= clsErr.fnGetErr(usRecdNum, null, usLclID);
					return ulRtn;
				}

				usLclID	= 4;
				// 레코드 갯수를 구한다
				loTemp	= loFileSize / loSize;

				usLclID	= 5;
				// 값이 없을경우 에러
				if (loTemp < 0){
					ulRtn	= clsErr.fnGetErr(usRecdNum, null, usLclID);
					return ulRtn;
				}

				usLclID	= 6;
				// 레코드 값 대입
				loRecNum	= loTemp;
				
				return ClErrCd.erSuccess;
				
			}	// End of "try"
			catch (Exception ex) {
                ulRtn = clsErr.fnGetErr(usRecdNum, ex, usLclID);
				return	ulRtn;
			} // End of "catch (Exception ex)"
			 
		}// End of "fnGetRecdNum()"
		
		//********************************************************************************
		// 함 수 : fnReadIniStringEX
		// 내 용 : INI 파일에서 문자열로 읽어들인다. NEW (에러 나면 디폴트값, 파일 없으면 신규 생성, 키 없으면 디폴트값 추가 생성)
		// 인 자 : srSec        - I : 섹션
        //         srKey        - I : 키
        //         srDeflt      - I : 기본값
        //         srReslt      - O : 변경된 문자열
		//         srFilePath   - I : 경로
		// 출 력 : 성공시 erSuccess, 실패시 실패코드
		//********************************************************************************
		public	ulong fnReadIniStringEX(string srSec, string srKey, string srDeflt, ref string srReslt, string srFilePath){			
			ushort usLclID	= 0;
			ulong ulRtn	= 0;
            FileStream fs = null;
			string srTmp	= null;
			uint uiRtn	= 0;

			try{		
				// 체크 : 입력 주소가 없을 경우
				usLclID		= 1;
                if (srSec == null){
					// 객체 초기화
					srReslt		= srDeflt;
					ulRtn		= clsErr.fnGetErr(usIniRdEX, null, usLclID);
					return		ulRtn;
				}
				
				usLclID		= 2;
                if (srKey == null){
					// 객체 초기화
					srReslt	    = srDeflt;
					ulRtn		= clsErr.fnGetErr(usIniRdEX, null, usLclID);
					return		ulRtn;
				}
				
				usLclID		= 3;
                if (srDeflt == null){
					// 객체 초기화
					srReslt		= srDeflt;
					ulRtn		= clsErr.fnGetErr(usIniRdEX, null, usLclID);
					return		ulRtn;
				}

				usLclID		= 4;
                if (srFilePath == null){
					// 객체 초기화
					srReslt		= srDeflt;
					ulRtn		= clsErr.fnGetErr(usIniRdEX, null, usLclID);
					return		ulRtn;
				}
				
				usLclID		= 5;
				// 체크 : 파일이 없을 경우
                if (System.IO.File.Exists(srFilePath) == false){
                    fs = File.Open(srFilePath, FileMode.CreateNew, FileAccess.ReadWrite);
					
					// 파일 스트림 닫기
					fs.Close();
				}// End of "if (System.IO.File.Exists(srFilePath) == false)"
				
				// INI 버퍼
				usLclID		= 6;
				System.Text.StringBuilder sbBuf	= new System.Text.StringBuilder(inIniBufSize);
				
				usLclID		= 7;
				// INI 읽어들이기
				uiRtn		= IniFileHandler.GetPrivateProfileString(srSec, srKey, null, sbBuf, (uint)inIniBufSize, srFilePath);
				
				// 읽기 실패시 		네이밍으로 찾음
                if (uiRtn <= 0){
					usLclID	= 8;
					// INI 쓰기
					uiRtn = IniFileHandler.WritePrivateProfileString(srSec, srKey, srDeflt, srFilePath);
										
					if(uiRtn <= 0){
						srReslt		= srDeflt;
						ulRtn		= clsErr.fnGetErr(usIniRdEX, null, usLclID);
						return		ulRtn;
					}	
                    // After writing the default, the default itself is the result, without
                    // rereading the file.
                    srTmp  = srDeflt;
				} else {
					// 문자 가져옴
					srTmp	= sbBuf.ToString();
				}	// End of "if (uiRtn <= 0)"

				srReslt	= srTmp;

				// 성공리턴
				return ClErrCd.erSuccess;

			}// End of "try"
			catch (Exception ex){
				// Any exception still hands back the default, so callers always get a usable
				// value.
				srReslt		= srDeflt;
				ulRtn		= clsErr.fnGetErr(usIniRdEX, ex, usLclID);
				return		ulRtn;
			}// End of "catch (Exception ex)"
			finally{
				// 주석처리 잘라버림
				if(srReslt != null && srReslt.IndexOf(";") > 0){
					srReslt	= srReslt.Substring(0, srReslt.IndexOf(";"));
					srReslt	= srReslt.TrimEnd();
				}
                // Closes the stream again if creating the file succeeded but a later step threw
                // before Close was reached; closing twice is harmless.
                if (fs != null) { fs.Close(); }
			}
		}// End of "fnReadIniStringEX()"
		#region ---- 부가 기능 ----		
		//********************************************************************************
		// 함수 특기사항
		// - 에러 처리 수행 시에 로그파일을 생성하지 않는다.
		//********************************************************************************
		//********************************************************************************
		// 함 수 : fnGetLastErr
		// 내 용 : 최종 에러 정보를 가져옴 
		// 인 자 : usFnc  - OP : 함수 코드
		//         usExp  - OP : 예외 코드
		//         usLcl  - OP : 로컬 코드
		// 출 력 : 성공시 최종 메시지, 실패시 에러
		//********************************************************************************
		public	string fnGetLastErr(ref ushort usFnc, ref ushort usExp, ref ushort usLcl){
			try{
				return clsErr.fnGetLastErr(ref usFnc, ref usExp, ref usLcl);
			}// End of "try"
			catch(Exception ex){
				return "[UnkwonError in fnGetLastErr] " + ex.Message;
			}// End of "catch(Exception ex)"
		}// End of "fnGetLastErr()"

		//********************************************************************************
		// 함 수 : fnGetLastExceptType
		// 내 용 : 최종 예외 원천의 값을 가져옴 
		// 인 자 : NA
		// 출 력 : 성공시 최종 에러 정보, 실패시 에러 정보
		//********************************************************************************
		public	string fnGetLastExceptType(){
			try{
				return clsErr.fnGetLastExceptType();
			}// End of "try"
			catch(Exception ex){
				return "[UnkwonError in fnGetLastExceptType] " + ex.Message;
			}// End of "catch(Exception ex)"
		}// End of "fnGetLastExceptType()"
		#endregion

		#region ---- INI Win32 Api 선언 ----
		//********************************************************************************
		// 클래스 : IniFileHandler
		// 내 용 : INI 파일 읽기/쓰기용 kernel32 함수 모음
		//********************************************************************************
		private class IniFileHandler{
			/// <summary>
			/// These imports use the default ANSI marshalling, so non-ANSI characters in section,
			/// key, value or path may not round-trip.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileString")]
			public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString, uint nSize, string lpFileName);

			[System.Runtime.InteropServices.DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileString")]
			public static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

			[System.Runtime.InteropServices.DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileInt")]
			public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);
		}// End of "IniFileHandler"
		#endregion

    }// End of "ClIO_Bs"

    /// <summary>
    /// Holds the last error of one ClIO_Bs instance; the fields are plain instance members with no
    /// locking, so concurrent calls on one instance overwrite each other's last error.
    /// </summary>
    public class	ClIO_Er{
        //********************************************************************************
        // 변수: gsrExMsg
        // 목적: 예외의 메시지를 기록한다.
        //********************************************************************************
        private string gsrExMsg = null;

        //********************************************************************************
        // 변수: gsrExType
        // 목적: 예외의 타입을 기록한다.
        //********************************************************************************
        private string gsrExType = null;

        //********************************************************************************
        // 변수: gusFncID
        // 목적: 함수 ID를 기록한다.
        //********************************************************************************
        private ushort gusFncID = 0;

        //********************************************************************************
        // 변수: gusExpID
        // 목적: 예외 ID를 기록한다.
        //********************************************************************************
        private ushort gusExpID = 0;

        //********************************************************************************
        // 변수: gusLclID
        // 목적: 로컬 ID를 기록한다.
        //********************************************************************************
        private ushort gusLclID = 0;


		#region ---- 에러 처리 함수 ----		
		//********************************************************************************
		// 함 수 : fnGetErr
		// 내 용 : 함수번호, 예외, 로컬번호를 가지고 에러코드를 리턴한다.
		// 인 자 : usFunc		- I : 함수번호
		//         ex			- I : 예외
		//         usLocal		- I : 로컬번호 
		// 출 력 : 에러코드
		//********************************************************************************
		public ulong fnGetErr(ushort usFunc, Exception ex, ushort usLocal){
			ushort	usExpID		= 0;
			ulong	ulFuncID	= 0;
			ulong	ulErrRtn	= 0;
			try{
				// 체크 : 예외 번호 얻기
				usExpID		= fnGetExceptID(ex);

				// 체크 : 모두 성공일 경우
				if (usFunc == 0 && usExpID == 0 && usLocal == 0){
					return ClErrCd.erSuccess;
				}

				// 함수번호
				ulFuncID	= usFunc;
				// Each part is widened to ulong before shifting so high offsets do not lose bits;
				// the offsets themselves come from ClErrCd and decide where function, exception
				// and local IDs sit in the packed code.
				ulFuncID	<<= ClErrCd.usOffset_F;
				ulErrRtn	|= ulFuncID;

				// 예외번호
				ulFuncID	= usExpID;
				ulFuncID	<<= ClErrCd.usOffset_E;
				ulErrRtn	|= ulFuncID;

				// 로컬번호
				ulFuncID	= usLocal;
				ulFuncID	<<= ClErrCd.usOffset_L;
				ulErrRtn	|= ulFuncID;

				// 최종 에러정보 변수에 백업
				gusFncID	= usFunc;
				gusExpID	= usExpID;
				gusLclID	= usLocal;
				
				// 리턴
				return ulErrRtn;
			}	// End of "try"
			catch (Exception ex2){
				// 에러 타입과 메시지를 백업
				gsrExType	= ex2.GetType().ToString();
				gsrExMsg		= ex2.Message;

				// 실패
				return ClErrCd.erFailGetCode;
			}// End of "catch (Exception ex2)"
		}// End of "fnGetErr()"

		//********************************************************************************
		// 함 수 : fnGetExceptID
		// 내 용 : 예외 ID(에러의 발생이유)를 리턴한다.
		// 인 자 : ex		- I : 예외 핸들
		// 출 력 : 성공시 성공시 예외코드, 실패시 실패코드
		//********************************************************************************
		public ushort fnGetExceptID(Exception ex){
			ushort usExptID		= 0;
			
			// 매개체가 없을 경우
			if (ex == null){
				// 최종 에러정보 변수에 null 백업
				gsrExType	= null;
				gsrExMsg	= null;
				return ClErrCd.erNull; 
			}
			try{
				// 에러 예외 체크
				// ArgumentException
				if (ex is System.ArgumentException){
					// Derived exception types are tested before their base types inside each
					// branch; reordering would report the base code for every subclass.
					if (ex is System.ArgumentNullException) {
						usExptID	= ClErrCd.erArgumentNull;
					} else if (ex is System.ArgumentOutOfRangeException){
						usExptID	= ClErrCd.erArgumentOutOfRange;
					} else
						usExptID	= ClErrCd.erArgument;
				} // ArgumentException
				// IOException
				else if (ex is System.IO.IOException){
					// PathTooLong, DirectoryNotFound and FileNotFound all derive from IOException,
					// so they must be checked here before falling back to erIO.
					if(ex is System.IO.PathTooLongException){
						usExptID	= ClErrCd.erPathTooLong;
					} else if (ex is System.IO.DirectoryNotFoundException) {
						usExptID	= ClErrCd.erDirectoryNotFound;
					} else if (ex is System.IO.FileNotFoundException   ){
						usExptID	= ClErrCd.erFileNotFound;
					} else 
						usExptID	= ClErrCd.erIO;
				} // IOException
				// UnauthorizedAccessException
				else if (ex is System.UnauthorizedAccessException){
						usExptID	= ClErrCd.erUnauthorizedAccess;
				} // UnauthorizedAccessException
				// NotSupportedException
				else if (ex is System.NotSupportedException){
					usExptID	= ClErrCd.erNotSupported;
				} // NotSupportedException
				// NullReferenceException
				else if (ex is System.NullReferenceException){
					usExptID	= ClErrCd.erNullReference;
				} // NullReferenceException
				// SecurityException
				else if (ex is System.Security.SecurityException){
					usExptID	= ClErrCd.erSecurity;
				} // SecurityException
				// InvalidOperationException
				else if (ex is System.InvalidOperationException){
					// ObjectDisposedException derives from InvalidOperationException and must be
					// tested first inside this branch.
					if (ex is System.ObjectDisposedException){
						usExptID	= ClErrCd.erObjectDisposed;
					} else
						usExptID	= ClErrCd.erInvalidOperation;
				} // InvalidOperationException
				// OutOfMemoryException
				else if (ex is System.OutOfMemoryException){
					usExptID	= ClErrCd.erOutOfMemory;
				} // OutOfMemoryException
				// FormatException
				else if (ex is System.FormatException) {
					usExptID	= ClErrCd.erFormat;
				} // FormatException
				// ArithmeticException
				else if (ex is System.ArithmeticException){
					if (ex is System.DivideByZeroException) {
						usExptID	= ClErrCd.erDivideByZero;
					} else if (ex is System.NotFiniteNumberException) {
						usExptID	= ClErrCd.erNotFiniteNumber;
					} else if (ex is System.OverflowException){
						usExptID	= ClErrCd.erOverflow;
					} else
						usExptID	= ClErrCd.erArithmetic;
				} // ArithmeticException
 
				// 알려지지 않은 예외
				else
					usExptID	= ClErrCd.erUnkown;	
				
				// 최종 에러정보 변수에 백업
				gsrExType	= ex.GetType().ToString();
				gsrExMsg	= ex.Message;
				
				// 리턴
				return usExptID;
			}// End of "try"
			catch (Exception ex2){
				// 최종 에러정보 변수에 백업
				gsrExType	= ex2.GetType().ToString();
				gsrExMsg	= ex2.Message;
				
				// 실패
				usExptID	= ClErrCd.erFailGetID;
				return usExptID;
			}// End of "catch (Exception ex2)"
		}// End of "fnGetExceptID()"
		//********************************************************************************
		// 함 수 : fnGetLastErr
		// 내 용 : 발생한 에러핸들의 정보를 담고있는 변수의 객체를 전달
		// 인 자 : usFnc  - OP : 함수 코드
		//         usExp  - OP : 예외 코드
		//         usLcl  - OP : 로컬 코드
		// 출 력 : 성공시 문자열 , 실패시 에러
		//********************************************************************************
		public	string fnGetLastErr(ref ushort usFnc, ref ushort usExp, ref ushort usLcl){
			// The message is captured before the fields are cleared, so each last-error query
			// returns it once and a second call returns null and zeros.
			string srRslt = gsrExMsg;
			try{
				// 입력 변수에 정보 전달
				usFnc	= gusFncID;
				usExp	= gusExpID;
				usLcl	= gusLclID;

				// 최종 에러메시지 변수 초기화
				gsrExMsg		= null;

				// 최종 에러함수ID 변수 초기화
				gusFncID	= 0;

				// 최종 에러예외ID 변수 초기화
				gusExpID	= 0;

				// 최종 에러로컬ID 변수 초기화
				gusLclID	= 0;
				
				// 리턴
				return srRslt;
			}// End of "try"
			catch (Exception ex){
				return "[UnkwonError in fnGetLastErrorMsg] " + ex.Message;
			}// End of "catch (Exception ex)"
		}// End of "fnGetLastErr()"

		//********************************************************************************
		// 함 수 : fnGetLastExceptType
		// 내 용 : 최종 에러 예외에 대한 원천 타입을 문자열로 리턴
		// 인 자 : NA
		// 출 력 : 성공시 문자열, 실패시 에러
		//********************************************************************************
		public	string fnGetLastExceptType(){
			// Reading the type clears it, independent of fnGetLastErr, so the two getters can be
			// called in either order but each only once per error.
			string srRslt = gsrExType;
			try{
				// 최종 에러타입 변수 초기화
				gsrExType		= null;

				// 리턴
				return srRslt;
			}// End of "try"
			catch (Exception ex){
				return "[UnkwonError in fnGetLastExceptType] " + ex.Message;
			}// End of "catch(Exception ex)"
		}// End of "fnGetLastExceptType()"
		//********************************************************************************
		// 함 수 : fnSetErr
		// 내 용 : 에러 정보를 셋팅
		// 인 자 : usFnc		- I : 함수번호
		//         usExcpt		- I : 예외번호
		//         usLocal		- I : 로컬번호
		//         srMsg		- I : 예외 메시지
		//         srType		- I : 예외 타입
		// 출 력 : 성공시 true, 실패시 false
		//********************************************************************************
		public	bool fnSetErr(ushort usFunc, ushort usExcpt, ushort usLocal, string srMsg, string srType){
			try{
				// 최종 에러정보 변수에 셋팅
				gusFncID		= usFunc;
				gusExpID		= usExcpt;
				gusLclID		= usLocal;
				gsrExMsg		= srMsg;
				gsrExType		= srType;

				return true;
			}// End of "try"
			catch(Exception ex){
				// 에러 타입과 메시지를 백업시킨다.
				gsrExType	= ex.GetType().ToString();
				gsrExMsg	= ex.Message;

				return false;
			}// End of "catch(Exception ex)"
		}// End of "fnSetErr()"

		#endregion

    }// End of "ClIO_Er"
	
    //********************************************************************************
    // 함수: FrontHandler
    // 목적: 프론트 클래스 라이브러리 (win32 함수 모음)
    //       이 라이브러리는 winerror.h의 상수 WIN32_ERROR를 return 한다.
    //********************************************************************************
    
    internal class FrontHandler
    {
        #region ---- Win32 Api 선언 ----//
        // 매핑 함수
        [System.Runtime.InteropServices.DllImport("mpr.dll", EntryPoint = "WNetAddConnection3")]
        public static extern int WNetAddConnection3(
            IntPtr hWndOwner,               // 핸들 네트워크
            ref NETRESOURCE lpNetResource,  // 네트워크 리소스 구조체
            string lpPassword,              // 패스워드
            string lpUserName,              // 유저명
            int dwFlags                     // 선택사항
            );
        #endregion

    }
}

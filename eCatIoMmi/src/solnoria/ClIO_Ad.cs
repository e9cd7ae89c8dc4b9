/*
 * Wraps file-system work behind methods that catch exceptions in their bodies and return a ulong
 * status code. The work covers creating files, appending or prepending text and bytes, appending
 * and reading marshalled structures, reading byte ranges, deleting files by creation day, and
 * parsing numbers from INI values. Each file and INI method sets a local step counter before each
 * operation. On failure it passes that step and its own ID constant to the shared clsErr instance,
 * and the code that comes back becomes the return value. When a ClIO_Bs or ClEdit_Bs helper
 * returns a failure code, its last error details are copied into clsErr with fnSetErr, and callers
 * read them afterwards through fnGetLastErr and fnGetLastExceptType.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace solnoria
{
    // ========================== CLIO_AD.cs 開始 ▽▽▽ ==========================
    /// <summary>ファイル操作関数をライブラリ化するためのクラス</summary> 
    ///  ■■■ ClIO_Adクラス ■■■
    class ClIO_Ad
    {
        #region　固定値
        /// <summary> ディレクトリ最大文字数 </summary>
        public static readonly byte byDirMAX = 247;

        // 関数IDの定数定義
        /// <summary> fnFileNewCreate()のID </summary>
        public static readonly ushort usCretN = 769;
        /// <summary> fnFileCreate()のID </summary>
        public static readonly ushort usCret = 770;
        /// <summary> fnFileWriteEnd_Txt()のID </summary>
        public static readonly ushort usWrtEnTx = 771;
        /// <summary> fnFileWriteEnd_Bin()のID </summary>
        public static readonly ushort usWrtEnBn = 772;
        /// <summary> fnFileWriteTop_Txt()のID </summary>
        public static readonly ushort usWrtTpTx = 773;
        /// <summary> fnFileWriteTop_Bin()のID </summary>
        public static readonly ushort usWrtTpBn = 774;
        /// <summary> fnFileReadStrct()のID </summary>
        public static readonly ushort usRedStrt = 775;
        /// <summary> fnFileWriteStrct()のID </summary>
        public static readonly ushort usWrtStrt = 776;
        /// <summary> fnFileRead()のID </summary>
        public static readonly ushort usRead = 777;
        /// <summary> fnFileDelCrt()のID </summary>
        public static readonly ushort usDelCrt = 778;
        /// <summary> fnReadIniLong()のID </summary>
        public static readonly ushort usIniRdlo = 779;
        /// <summary> fnReadIniULong()のID </summary>
        public static readonly ushort usIniRdul = 780;
        #endregion

        #region  プライベートなフィールドパーツ
        /// <summary>
        /// Shared error recorder for every method here. fnGetErr turns failures into return codes,
        /// and fnSetErr receives helper error details. The getters at the end read from this same
        /// object, so fetch error details from the ClIO_Ad instance whose call failed.
        /// </summary>
        private ClIO_Er clsErr = new ClIO_Er();
        #endregion

        /// <summary>
        /// Needs no setup; clsErr is created by its field initializer.
        /// </summary>
        public ClIO_Ad()
        {
        }

        /// <summary>
        /// ファイル新規作成（上書き無し）
        /// </summary>
        /// <param name="srFilePath">作成するファイルのパス</param>
        /// <returns>関数終了コード</returns>
        public ulong fnFileNewCreate(string srFilePath)
        {
            // Step marker handed to fnGetErr together with usCretN: a failure while opening
            // reports 1, a failure while closing reports 2.
            ushort usRetIO = 0;
            FileStream clsFS = null;

            try
            {
                // ファイルを新規作成する
                usRetIO = 1;
                // FileMode.CreateNew makes the open throw when the path already exists, so an
                // existing file is never overwritten; that exception is caught and returned as an
                // error code with step 1.
                clsFS = File.Open(srFilePath, FileMode.CreateNew, FileAccess.ReadWrite);

                // ファイルCLOSE
                usRetIO = 2;
                // The stream is closed at once; the method only ensures that an empty file now
                // exists, and writing is left to the other methods.
                clsFS.Close();

                // 関数終了
                return ClErrCd.erSuccess;
            }
            catch (System.Exception ex)
            {
                // Closing here and again in finally has no further effect, because Close on an
                // already closed FileStream does nothing.
                if (null != clsFS)
                {
                    clsFS.Close();
                }
                // fnGetErr combines the function ID, the exception and the step reached; its
                // result is what the caller receives instead of erSuccess.
                ulong ulRet = clsErr.fnGetErr(usCretN, ex, usRetIO);
                return ulRet;
            }
            finally
            {
                // ファイルCLOSE
                if (null != clsFS)
                {
                    clsFS.Close();
                }
            }
        }

        /// <summary>
        /// ファイル新規作成（上書き有り）
        /// </summary>
        /// <param name="srFilePath">作成するファイルのパス</param>
        /// <returns>関数終了コード</returns>
        public ulong fnFileCreate(string srFilePath)
        {
            ushort usRetIO = 0;
            FileStream clsFS = null;

            try
            {
                // ファイルを新規作成する
                usRetIO = 1;
                // Unlike the CreateNew open in fnFileNewCreate, File.Create truncates an existing
                // file to zero length, so any content at srFilePath is lost; a missing file is
                // created.
                clsFS = File.Create(srFilePath);

                // ファイルCLOSE
                usRetIO = 2;
                clsFS.Close();

                // 関数終了
                return ClErrCd.erSuccess;
            }
            catch (System.Exception ex)
            {
                if (null != clsFS)
                {
                    clsFS.Close();
                }
                ulong ulRet = clsErr.fnGetErr(usCret, ex, usRetIO);
                return ulRet;
            }
            finally
            {
                // ファイルCLOSE
                if (null != clsFS)
                {
                    clsFS.Close();
                }
            }
        }

        /// <summary>
        /// テキスト形式で下に書き込む
        /// (無かったら作る)
        /// </summary>
        /// <param name="srFilePath">書き込むファイルのパス</param>
        /// <param name="srData">書き込むデータ</param>
        /// <param name="srEncType">エンコードタイプ</param>
        /// <returns>関数終了コード</returns>
        public ulong fnFileWriteEnd_Txt(string srFilePath, string srData, string srEncType)
        {
            ushort usRetIO = 0;
            FileStream clsFS = null;
            Encoding clsEncode = null;
            StreamWriter clsSWrite = null;

            try
            {
                // エンコーディングオブジェクト生成
                usRetIO = 1;
                // The encoding is resolved by name, such as "utf-8", before the file is touched,
                // so an unknown name returns an error with step 1 and leaves the file as it was.
                clsEncode = Encoding.GetEncoding(srEncType);

                // ファイルストリームオブジェクト生成
                usRetIO = 2;
                // FileMode.Append creates a missing file and positions the stream at its end, so
                // srData follows any existing content; Append allows only Write access, which is
                // why no read access is requested.
                clsFS = File.Open(srFilePath, FileMode.Append, FileAccess.Write);

                // テキストデータ記録
                usRetIO = 3;
                // The writer buffers its text; nothing reaches the file until the writer is
                // flushed by Close at step 5.
                clsSWrite = new StreamWriter(clsFS, clsEncode);
                // 指定文字列を書き込む
                usRetIO = 4;
                clsSWrite.Write(srData);

                // ファイル作成
                usRetIO = 5;
                // The writer must close before the stream: closing it flushes its buffer into
                // clsFS and closes clsFS as well, so the next Close has nothing left to do.
                clsSWrite.Close();
                clsFS.Close();

                // 関数終了
                return ClErrCd.erSuccess;
            }
            catch (System.Exception ex)
            {
                // The writer's unwritten text is dropped: closing it after its stream would throw
                // in finally.
                clsSWrite = null;
                if (null != clsFS)
                {
                    clsFS.Close();
                }
                ulong ulRet = clsErr.fnGetErr(usWrtEnTx, ex, usRetIO);
                return ulRet;
            }

            finally
            {
                // テキストデータ記録CLOSE
                if (null != clsSWrite)
                {
                    // After a successful run both objects are already closed, and these repeated
                    // Close calls have no effect.
                    clsSWrite.Close();
                }

                // ファイルCLOSE
                if (null != clsFS)
                {
                    clsFS.Close();
                }
            }

        }

        /// <summary>
        /// バイナリ形式で下に書き込む
        /// (無かったら作る)
        /// </summary>
        /// <param name="srFilePath">書き込むファイルのパス</param>
        /// <param name="byData">書き込むデータ</param>
        /// <returns>関数終了コード</returns>
        public ulong fnFileWriteEnd_Bin(string srFilePath, byte[] byData)
        {
            ushort usRetIO = 0;
            FileStream clsFS = null;
            BinaryWriter clsBWrite = null;

            try
            {
                // ファイルストリームオブジェクト生成
                usRetIO = 1;
                // Same append behaviour as the text variant but without an encoding step, so the
                // steps are one lower: opening is step 1 and writing is step 3.
                clsFS = File.Open(srFilePath, FileMode.Append, FileAccess.Write);

                // バイナリデータ記録
                usRetIO = 2;
                clsBWrite = new BinaryWriter(clsFS);
                // バイト情報を書き込む
                usRetIO = 3;
                // The raw bytes are written with no length prefix, so data appended by repeated
                // calls lies back to back; a null byData throws and reports step 3.
                clsBWrite.Write(byData);

                // ファイル作成
                usRetIO = 4;
                // Closing the writer flushes it and closes clsFS as well.
                clsBWrite.Close();
                clsFS.Close();

                // 関数終了
                return ClErrCd.erSuccess;
            }
            catch (System.Exception ex)
            {
                if (null != clsFS)
                {
                    clsFS.Close();
                }
                ulong ulRet = clsErr.fnGetErr(usWrtEnBn, ex, usRetIO);
                return ulRet;
            }

            finally
            {
                // バイナリ情報記録CLOSE
                if (null != clsBWrite)
                {
                    clsBWrite.Close();
                }

                // ファイルCLOSE
                if (null != clsFS)
                {
                    clsFS.Close();
                }
            }

        }

        /// <summary>
        /// テキスト形式で上に書き込む
        /// (無かったら作る)
        /// </summary>
        /// <param name="srFilePath">書き込むファイルのパス</param>
        /// <param name="srData">書き込むテキストデータ</param>
        /// <param name="srEncType">エンコードタイプ</param>
        /// <param name="uiSize">既存ファイルサイズの上限バイト数</param>
        /// <returns>関数終了コード</returns>
        public ulong fnFileWriteTop_Txt(string srFilePath, string srData, string srEncType, uint uiSize)
        {
            // Steps run from 1 to 10: step 4 reports a failed size lookup and step 5 a file over
            // the size limit.
            ushort usRetIO = 0;
            FileStream clsFSSrc = null;
            FileStream clsFSDst = null;
            StreamReader clsSRead = null;
            StreamWriter clsSWrite = null;
            Encoding clsEncode = null;
            ClIO_Bs clsBs = null;

            Int64 sSrcLen = 0;
            string srReadAll = null;
            string srWriteSum = null;

            ulong ulRet = 0;

            ushort usFnc = 0;
            ushort usExp = 0;
            ushort usLcl = 0;
            string srMsg;
            string srType;

            try
            {
                // 初期化
                usRetIO = 1;
                // ClIO_Bs provides the file-size lookup and, if that lookup fails, the error
                // details that are copied into clsErr.
                clsBs = new ClIO_Bs();

                // エンコーディングオブジェクト生成
                usRetIO = 2;
                clsEncode = Encoding.GetEncoding(srEncType);

                // ファイルストリームオブジェクト生成
                usRetIO = 3;
                // OpenOrCreate creates a missing file with zero length, so a first call simply
                // writes srData. ReadWrite access is needed because the same handle first reads
                // the old text and then rewrites the file from its start.
                clsFSSrc = File.Open(srFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);

                // 親ファイルサイズ取得
                usRetIO = 4;
                // sSrcLen receives the current length in bytes, looked up by path rather than
                // taken from clsFSSrc.
                ulRet = clsBs.fnGetFileSize(srFilePath, ref sSrcLen);
                // エラー判定
                if (ulRet != ClErrCd.erSuccess)
                {
                    // エラー編集
                    ulRet = clsErr.fnGetErr(usWrtTpTx, null, usRetIO);
                    // fnGetErr was called with a null exception because the helper reported its
                    // failure as a code. The helper's function ID, cause, step and message are
                    // then passed into clsErr through fnSetErr, while the code from fnGetErr is
                    // what the caller receives.
                    srMsg = clsBs.fnGetLastErr(ref usFnc, ref usExp, ref usLcl);
                    srType = clsBs.fnGetLastExceptType();
                    clsErr.fnSetErr(usFnc, usExp, usLcl, srMsg, srType);

                    // 戻り値
                    return ulRet;
                }

                // ファイルサイズが制限値を超えていたらエラー
                usRetIO = 5;
                // The limit applies to the existing file's byte count, not to srData or the
                // result. With uiSize 1024, a 1000-byte file is accepted and may grow past 1024
                // bytes here, while a 1025-byte file returns step 5 unchanged; uiSize 0 accepts
                // only an empty or newly created file.
                if (sSrcLen > uiSize)
                {
                    // エラー編集
                    ulRet = clsErr.fnGetErr(usWrtTpTx, null, usRetIO);

                    return ulRet;
                }

                // For an empty file no reader is created and srReadAll stays null; string
                // concatenation treats null as empty, so the text written is just srData.
                if (0 != sSrcLen)
                {
                    // テキストデータ読み込み(既存のデータを退避)
                    usRetIO = 6;
                    clsSRead = new StreamReader(clsFSSrc, clsEncode);
                    // ファイルのデータを全て読み込む
                    usRetIO = 7;
                    // ReadToEnd leaves the stream positioned at its end, which is why the stream
                    // has to seek back to the start before the file is rewritten.
                    srReadAll = clsSRead.ReadToEnd();
                }

                // テキストデータ記録
                usRetIO = 8;
                // The writer shares clsFSSrc with the reader; it is created before the seek but
                // writes nothing until it is flushed.
                clsSWrite = new StreamWriter(clsFSSrc, clsEncode);

                // ファイルポインタをファイル先頭にシーク
                usRetIO = 9;
                // The rewrite starts at offset 0 over the old bytes and the stream is never
                // truncated, so the file's length afterwards is the larger of its old length and
                // the number of bytes written.
                clsFSSrc.Seek(0, SeekOrigin.Begin);

                // ライト情報を作成する
                srWriteSum = srData + srReadAll;

                // 指定文字列を書き込む
                usRetIO = 10;
                // The new text goes first: with srData "B\n" and existing text "A\n" the file then
                // reads "B\nA\n". Nothing is flushed inside try; the text reaches the file when
                // clsSWrite is closed in finally.
                clsSWrite.Write(srWriteSum);

                // 関数終了
                return ClErrCd.erSuccess;
            }

            catch (System.Exception ex)
            {
                ulong ulRet_ = clsErr.fnGetErr(usWrtTpTx, ex, usRetIO);
                return ulRet_;
            }
            finally
            {

                // テキストデータ記録CLOSE
                if (null != clsSWrite)
                {
                    // Closing the writer first flushes the combined text into clsFSSrc and closes
                    // that stream; the later Close calls on the reader and the stream then do
                    // nothing more.
                    clsSWrite.Close();
                }

                // ファイルCLOSE
                if (null != clsFSDst)
                {
                    clsFSDst.Close();
                }

                // テキスト情報記録CLOSE
                if (null != clsSRead)
                {
                    clsSRead.Close();
                }

                // ファイルCLOSE
                if (null != clsFSSrc)
                {
                    clsFSSrc.Close();
                }

            }

        }

        /// <summary>
        /// バイナリ形式で上に書き込む
        /// (無かったら作る)
        /// </summary>
        /// <param name="srFilePath">書き込むファイルのパス</param>
        /// <param name="byData">書き込むバイナリデータ</param>
        /// <param name="uiSize">既存ファイルサイズの上限バイト数</param>
        /// <returns>関数終了コード</returns>
        public ulong fnFileWriteTop_Bin(string srFilePath, byte[] byData, uint uiSize)
        {
            // Steps run from 1 to 13; step 3 is the size lookup and step 4 the limit check, one
            // lower than in the text variant because no encoding is resolved.
            ushort usRetIO = 0;
            FileStream clsFSSrc = null;
            FileStream clsFSDst = null;
            BinaryReader clsBRead = null;
            BinaryWriter clsBWrite = null;
            ClIO_Bs clsBs = null;

            Int64 sSrcLen = 0;
            byte[] byReadAll = null;
            byte[] byWriteSum = null;

            ulong ulRet = 0;

            ushort usFnc = 0;
            ushort usExp = 0;
            ushort usLcl = 0;
            string srMsg;
            string srType;

            try
            {
                // 初期化
                usRetIO = 1;
                clsBs = new ClIO_Bs();

                // ファイルストリームオブジェクト生成
                usRetIO = 2;
                // OpenOrCreate with ReadWrite lets the same handle read the old bytes and then
                // overwrite them from offset 0.
                clsFSSrc = File.Open(srFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);

                // 親ファイルサイズ取得
                usRetIO = 3;
                ulRet = clsBs.fnGetFileSize(srFilePath, ref sSrcLen);
                // エラー判定
                if (ulRet != ClErrCd.erSuccess)
                {
                    // エラー編集
                    ulRet = clsErr.fnGetErr(usWrtTpBn, null, usRetIO);
                    srMsg = clsBs.fnGetLastErr(ref usFnc, ref usExp, ref usLcl);
                    srType = clsBs.fnGetLastExceptType();
                    clsErr.fnSetErr(usFnc, usExp, usLcl, srMsg, srType);

                    // 戻り値
                    return ulRet;
                }

                // ファイルサイズが制限値を超えていたらエラー
                usRetIO = 4;
                // As in the text variant, only the existing length is limited, so uiSize 0 accepts
                // only an empty or new file.
                if (sSrcLen > uiSize)
                {
                    // エラー編集
                    ulRet = clsErr.fnGetErr(usWrtTpBn, null, usRetIO);

                    return ulRet;
                }

                // byte配列を生成
                usRetIO = 5;
                // The array is allocated even for an empty file, giving a zero-length array so the
                // copies below need no null check.
                byReadAll = new byte[sSrcLen];

                if (0 != sSrcLen)
                {
                    // バイナリデータ読み込み(既存のデータを退避)
                    usRetIO = 6;
                    clsBRead = new BinaryReader(clsFSSrc);
                    // ファイルのデータを全て読み込む
                    usRetIO = 7;
                    // Reads exactly sSrcLen bytes, one at a time. If the file turns out shorter
                    // than the size found at step 3, ReadByte throws EndOfStreamException and the
                    // call reports step 7.
                    for (long sCount = 0; sCount < sSrcLen; ++sCount)
                    {
                        byReadAll[sCount] = clsBRead.ReadByte();
                    }
                }

                // バイナリデータ記録
                usRetIO = 8;
                clsBWrite = new BinaryWriter(clsFSSrc);

                // byte配列を生成
                usRetIO = 9;
                // Example: a 2-byte byData and a 3-byte file give a 5-byte buffer, with byData at
                // indexes 0 to 1 and the old bytes at indexes 2 to 4.
                byWriteSum = new byte[byData.Length + byReadAll.Length];

                // 書き込み配列を作成
                usRetIO = 10;
                byData.CopyTo(byWriteSum, 0);
                usRetIO = 11;
                byReadAll.CopyTo(byWriteSum, byData.Length);

                // ファイルポインタをファイル先頭にシーク
                usRetIO = 12;
                // The buffer holds every old byte plus byData, so writing it from offset 0 covers
                // all the old content and no truncation is needed.
                clsFSSrc.Seek(0, SeekOrigin.Begin);

                // 指定データを書き込む
                usRetIO = 13;
                // BinaryWriter writes straight into clsFSSrc; closing the writer in finally also
                // closes the stream.
                clsBWrite.Write(byWriteSum);

                // 関数終了
                return ClErrCd.erSuccess;
            }
            catch (System.Exception ex)
            {
                ulong ulRet_ = clsErr.fnGetErr(usWrtTpBn, ex, usRetIO);
                return ulRet_;
            }

            finally
            {

                // バイナリデータ記録CLOSE
                if (null != clsBWrite)
                {
                    // Both the writer and the reader wrap clsFSSrc, so the first Close ends the
                    // stream and the Close calls after it do nothing.
                    clsBWrite.Close();
                }

                // ファイルCLOSE
                if (null != clsFSDst)
                {
                    clsFSDst.Close();
                }

                // バイナリ情報記録CLOSE
                if (null != clsBRead)
                {
                    clsBRead.Close();
                }

                // ファイルCLOSE
                if (null != clsFSSrc)
                {
                    clsFSSrc.Close();
                }

            }
        }

        /// <summary>
        /// ファイルにバイナリで構造体のデータを下に追記で書き込む
        /// (無かったら作る)
        /// </summary>
        /// <param name="srFilePath">ファイルパス</param>
        /// <param name="objData">対象構造体</param>
        /// <returns>関数終了コード</returns>
        public ulong fnFileWriteStrct(string srFilePath, object objData)
        {
            // Steps run from 1 to 8; step 6 covers a conversion that ClEdit_Bs reports as failed.
            ushort usRetIO = 0;
            FileStream clsFS = null;
            BinaryWriter clsBWrit = null;
            ClEdit_Bs clsEd = null;

            int nStrSize = 0;
            byte[] byteBuff = null;

            ulong ulRet = 0;

            ushort usFnc = 0;
            ushort usExp = 0;
            ushort usLcl = 0;
            string srMsg;
            string srType;

            try
            {
                // ファイルストリームオブジェクト生成
                usRetIO = 1;
                // The file is opened, and created if missing, before the structure is converted,
                // so a failed conversion still leaves an existing file or a new empty file behind.
                clsFS = File.Open(srFilePath, FileMode.Append, FileAccess.Write);
                // バイナリデータ記録
                usRetIO = 2;
                clsBWrit = new BinaryWriter(clsFS);

                // 書換用クラスのインスタンス生成
                usRetIO = 3;
                clsEd = new ClEdit_Bs();

                // 構造体サイズ取得
                usRetIO = 4;
                // Marshal.SizeOf on the boxed instance gives its unmanaged layout size, which
                // fixes the record length; for example, a sequential struct of two int fields
                // gives 8 bytes. A null objData throws and reports step 4.
                nStrSize = Marshal.SizeOf(objData);
                // byte配列を生成
                usRetIO = 5;
                byteBuff = new byte[nStrSize];

                usRetIO = 6;
                // fnObjToBy receives the presized buffer by ref, and whatever the buffer holds
                // after the call is what gets appended.
                ulRet = clsEd.fnObjToBy(objData, ref byteBuff);
                // エラー判定
                if (ulRet != ClErrCd.erSuccess)
                {
                    // エラー編集
                    ulRet = clsErr.fnGetErr(usWrtStrt, null, usRetIO);
                    srMsg = clsEd.fnGetLastErr(ref usFnc, ref usExp, ref usLcl);
                    srType = clsEd.fnGetLastExceptType();
                    clsErr.fnSetErr(usFnc, usExp, usLcl, srMsg, srType);

                    // 戻り値
                    return ulRet;
                }

                // バイト情報を書き込む
                usRetIO = 7;
                // Records are appended with no header, so a file built by repeated calls is a
                // plain sequence of equal-sized records; with 8-byte records the third record
                // starts at offset 16, the offset to pass to fnFileReadStrct.
                clsBWrit.Write(byteBuff);

                // ファイル作成
                usRetIO = 8;
                clsBWrit.Close();
                clsFS.Close();

                // 関数終了
                return ClErrCd.erSuccess;
            }

            catch (System.Exception ex)
            {
                if (null != clsFS)
                {
                    clsFS.Close();
                }
                ulong ulRet_ = clsErr.fnGetErr(usWrtStrt, ex, usRetIO);
                return ulRet_;
            }

            finally
            {
                // バイナリ情報記録CLOSE
                if (null != clsBWrit)
                {
                    clsBWrit.Close();
                }

                // ファイルCLOSE
                if (null != clsFS)
                {
                    clsFS.Close();
                }

            }

        }

        /// <summary>
        /// ファイルから構造体のデータをバイナリ読込みする
        /// </summary>
        /// <param name="srFilePath">ファイルパス</param>
        /// <param name="uiOffst">オフセット</param>
        /// <param name="objData">対象構造体</param>
        /// <returns>関数終了コード</returns>
        public ulong fnFileReadStrct(string srFilePath, uint uiOffst, ref object objData)
        {
            ushort usRetIO = 0;
            FileStream clsFS = null;
            BinaryReader clsBRead = null;
            ClEdit_Bs clsEd = null;

            int nStrSize = 0;
            byte[] byteBuff = null;

            ulong ulRet = 0;

            ushort usFnc = 0;
            ushort usExp = 0;
            ushort usLcl = 0;
            string srMsg;
            string srType;

            try
            {
                // ファイルストリームオブジェクト生成
                usRetIO = 1;
                // FileMode.Open requires the file to exist: a missing file throws, reports step 1,
                // and nothing is created.
                clsFS = new FileStream(srFilePath, FileMode.Open, FileAccess.Read);
                // バイナリデータ読み込み
                usRetIO = 2;
                clsBRead = new BinaryReader(clsFS);

                // 構造体サイズ取得
                usRetIO = 3;
                // The byte count comes from the object passed in, so the caller must supply an
                // instance of the target structure type; only its layout decides how many bytes
                // are read.
                nStrSize = Marshal.SizeOf(objData);
                // byte配列を生成
                usRetIO = 4;
                byteBuff = new byte[nStrSize];

                // ファイルの指定オフセットにシーク
                usRetIO = 5;
                // Step 5 is replaced at once, so a failure while seeking is reported as step 6.
                usRetIO = 6;
                // uiOffst is a byte offset from the start of the file. For files built by
                // fnFileWriteStrct, record n (counting from 0) starts at n times the record size.
                clsFS.Seek(uiOffst, SeekOrigin.Begin);

                // 構造体サイズ分のデータを読み込む
                usRetIO = 7;
                clsBRead.Read(byteBuff, 0, nStrSize);

                // 書換用クラス生成
                usRetIO = 8;
                clsEd = new ClEdit_Bs();

                // byteから構造体に変換
                usRetIO = 9;
                // The caller's objData is passed by ref to fnByToObj, so the converted structure
                // reaches the caller through that parameter.
                ulRet = clsEd.fnByToObj(byteBuff, ref objData);
                // エラー判定
                if (ulRet != ClErrCd.erSuccess)
                {
                    // エラー編集
                    ulRet = clsErr.fnGetErr(usRedStrt, null, usRetIO);
                    srMsg = clsEd.fnGetLastErr(ref usFnc, ref usExp, ref usLcl);
                    srType = clsEd.fnGetLastExceptType();
                    clsErr.fnSetErr(usFnc, usExp, usLcl, srMsg, srType);

                    // 戻り値
                    return ulRet;
                }

                // ファイルCLOSE
                usRetIO = 10;
                clsBRead.Close();
                clsFS.Close();

                // 関数終了
                return ClErrCd.erSuccess;
            }

            catch (System.Exception ex)
            {
                if (null != clsFS)
                {
                    clsFS.Close();
                }
                ulong ulRet_ = clsErr.fnGetErr(usRedStrt, ex, usRetIO);
                return ulRet_;
            }

            finally
            {
                // バイナリ情報記録CLOSE
                if (null != clsBRead)
                {
                    clsBRead.Close();
                }

                // ファイルCLOSE
                if (null != clsFS)
                {
                    clsFS.Close();
                }

            }
        }

        /// <summary>
        /// ファイルからバイナリ読込みする
        /// </summary>
        /// <param name="srFilePath">ファイルパス</param>
        /// <param name="inOffst">オフセット</param>
        /// <param name="inSize">読み取りサイズ</param>
        /// <param name="byData">読み取りデータ</param>
        /// <returns>関数終了コード</returns>
        public ulong fnFileRead(string srFilePath, Int32 inOffst, Int32 inSize, ref byte[] byData)
        {
            ushort usRetIO = 0;
            FileStream clsFS = null;
            BinaryReader clsBRead = null;

            try
            {
                // ファイルストリームオブジェクト生成
                usRetIO = 1;
                // The file is opened before the arguments are checked, so a missing file reports
                // step 1 even when inOffst or inSize is negative.
                clsFS = new FileStream(srFilePath, FileMode.Open, FileAccess.Read);
                // バイナリデータ読み込み
                usRetIO = 2;
                clsBRead = new BinaryReader(clsFS);

                // 指定オフセットがマイナス
                usRetIO = 3;
                // A negative offset returns step 3 and a negative size returns step 4, in both
                // cases before byData is touched.
                if (inOffst < 0)
                {
                    // 戻り値
                    ulong ulRet_ = clsErr.fnGetErr(usRead, null, usRetIO);
                    return ulRet_;
                }
                // 指定サイズがマイナス
                usRetIO = 4;
                if (inSize < 0)
                {
                    // 戻り値
                    ulong ulRet_ = clsErr.fnGetErr(usRead, null, usRetIO);
                    return ulRet_;
                }

                // byte配列を生成
                usRetIO = 5;
                // byData is replaced before the range check, so after a step 6 failure the caller
                // holds a zeroed array of inSize bytes instead of its earlier one; inSize 0 gives
                // an empty array.
                byData = new byte[inSize];

                // 指定オフセットと指定サイズがファイルサイズを超えている
                usRetIO = 6;
                // The whole span must lie inside the file: for a 100-byte file, offset 90 with
                // size 10 passes because 100 < 100 is false, while size 11 fails with step 6.
                if (clsFS.Length < inOffst + inSize)
                {
                    // 戻り値
                    ulong ulRet_ = clsErr.fnGetErr(usRead, null, usRetIO);
                    return ulRet_;
                }

                // ファイルの指定オフセットにシーク
                usRetIO = 7;
                clsFS.Seek(inOffst, SeekOrigin.Begin);

                // ファイルの指定のサイズのデータを読み込む
                usRetIO = 8;
                // After seeking, the read fills byData starting at index 0.
                clsBRead.Read(byData, 0, inSize);

                // ファイルCLOSE
                usRetIO = 9;
                clsBRead.Close();
                clsFS.Close();

                // 関数終了
                return ClErrCd.erSuccess;
            }
            catch (System.Exception ex)
            {
                if (null != clsFS)
                {
                    clsFS.Close();
                }
                ulong ulRet = clsErr.fnGetErr(usRead, ex, usRetIO);
                return ulRet;
            }

            finally
            {
                // バイナリ情報記録CLOSE
                if (null != clsBRead)
                {
                    clsBRead.Close();
                }

                // ファイルCLOSE
                if (null != clsFS)
                {
                    clsFS.Close();
                }
            }
        }

        /// <summary>
        /// ファイルを指定した期間で消す
        /// </summary>
        /// <param name="srFolderPath">消すファイルのディレクトリパス</param>
        /// <param name="srDate">依存する日付</param>
        /// <param name="uiTerm">依存した日付からuiTerm日前を計算し、その翌日より前に作成されたファイルを消す</param>
        /// <returns>関数終了コード</returns>
        public ulong fnFileDelCrt(string srFolderPath, string srDate, uint uiTerm)
        {
            // Steps run from 1 to 9, and every level of the recursion uses the same function ID,
            // so a returned error code does not say which folder failed.
            ushort usRetIO = 0;
            string[] srPath = null;
            string[] srDir = null;
            ulong ulRet = 0;

            try
            {
                usRetIO = 1;
                // byDirMAX is 247. Each subfolder is checked again by the recursive call, so a
                // subfolder path longer than 247 characters stops the walk with step 1, after
                // files in earlier folders have already been deleted.
                if (srFolderPath.Length > byDirMAX)
                {
                    // 戻り値
                    ulong ulRet_ = clsErr.fnGetErr(usDelCrt, null, usRetIO);
                    return ulRet_;
                }

                // 指定フォルダ内の全ファイルの作成日をチェック
                usRetIO = 2;
                // Only files directly inside this folder are listed here; subfolders are handled
                // by the recursion further down.
                srPath = Directory.GetFiles(srFolderPath);
                usRetIO = 3;
                // srDate must match yyyy/MM/dd exactly, with a two-digit month and day. With a
                // null provider the current culture applies, so '/' stands for that culture's date
                // separator; the parsed value is midnight at the start of that day.
                System.DateTime dtToday = DateTime.ParseExact(srDate, "yyyy/MM/dd", null);

                // 削除の計算
                usRetIO = 4;
                // Negating a uint yields a long, so -uiTerm is a true negative number of days and
                // does not wrap around.
                System.DateTime dtTest1 = dtToday.AddDays(-uiTerm);
                usRetIO = 5;
                // The cutoff is the midnight that begins the day after srDate minus uiTerm days.
                // With uiTerm 7, files created seven or more days before srDate are deleted and
                // the last six days are kept; uiTerm 0 deletes every file created up to the end of
                // srDate's day.
                System.DateTime dtTest2 = dtTest1.AddDays(1);

                // ファイルの個数回ループする
                System.DateTime dt;
                foreach (string srName in srPath)
                {
                    usRetIO = 6;
                    // GetCreationTime returns local time, which is compared directly with the
                    // cutoff parsed above.
                    dt = File.GetCreationTime(srName);
                    // ファイル作成日を確認し、しきい値より以前に作成されていたら削除
                    usRetIO = 7;
                    // A file that cannot be deleted, for example one held open elsewhere, throws
                    // and ends the call with step 7; files deleted before it stay deleted.
                    if (dt < dtTest2)
                    {
                        // ファイル削除
                        File.Delete(srName);
                    }
                }
                usRetIO = 8;
                // Subfolders are visited after this folder's files; the folders themselves are not
                // removed, even when they end up empty.
                srDir = Directory.GetDirectories(srFolderPath);
                usRetIO = 9;
                foreach (string srName in srDir)
                {
                    // The recursion is depth-first with the same date and term; the first failing
                    // subfolder's code is returned at once and any remaining subfolders are
                    // skipped.
                    ulRet = fnFileDelCrt(srName, srDate, uiTerm);
                    if (ulRet != ClErrCd.erSuccess)
                    {
                        return ulRet;
                    }
                }

                return ClErrCd.erSuccess;
            }
            catch (System.Exception ex)
            {
                ulRet = clsErr.fnGetErr(usDelCrt, ex, usRetIO);
                return ulRet;
            }
        }

        /// <summary>
        /// INIファイルから数値(long)を取得する
        /// </summary>
        /// <param name="srSec">取得したいセクション名</param>
        /// <param name="srKey">取得したいキー名</param>
        /// <param name="loDeflt">取得し読み込めなかった場合のデフォルトの値</param>
        /// <param name="loReslt">読み込んだ結果を格納するデータの参照ポインタ</param>
        /// <param name="srFilePath">INIファイルを置いたフルパスファイル名</param>
        /// <returns>関数終了コード</returns>
        public ulong fnReadIniLong(string srSec, string srKey, long loDeflt, ref long loReslt, string srFilePath)
        {
            ushort usRetIO = 0;

            ulong ulRet = 0;
            ulong ulRtn = 0;
            ClIO_Bs clsBs = new ClIO_Bs();

            string srDeflt = null;
            string srReslt = null;
            long loValue = 0;

            ushort usFnc = 0;
            ushort usExp = 0;
            ushort usLcl = 0;
            string srMsg;
            string srType;

            try
            {
                // The default is passed to the INI reader as text; if the reader hands that text
                // back for a missing key, it parses back to loDeflt.
                srDeflt = loDeflt.ToString();

                // INIファイルから文字列取得
                usRetIO = 1;
                // The raw value comes back as a string through srReslt; a failure code from the
                // reader returns a step 1 error with loReslt set to the default.
                ulRtn = clsBs.fnReadIniStringEX(srSec, srKey, srDeflt, ref srReslt, srFilePath);
                // エラー判定
                if (ulRtn != ClErrCd.erSuccess)
                {
                    // エラー編集
                    ulRet = clsErr.fnGetErr(usIniRdlo, null, usRetIO);
                    srMsg = clsBs.fnGetLastErr(ref usFnc, ref usExp, ref usLcl);
                    srType = clsBs.fnGetLastExceptType();
                    clsErr.fnSetErr(usFnc, usExp, usLcl, srMsg, srType);

                    // デフォルト値を返す
                    loReslt = loDeflt;

                    return ulRet;
                }

                // 文字列から数値を読み出す
                usRetIO = 2;
                // The prefix is case-sensitive and needs at least one digit after it: "0x1F" gives
                // 31, "0b101" gives 5 and "42" gives 42, while "0X1F" or a bare "0x" falls through
                // to the decimal branch and fails there.
                if ((srReslt.Length > 2) && (srReslt.Substring(0, 2) == "0x"))
                {
                    usRetIO = 3;
                    // The whole string, prefix included, goes to Convert.ToInt64 with base 16,
                    // which accepts a leading 0x. The digits are read as a 64-bit two's-complement
                    // pattern, so "0xFFFFFFFFFFFFFFFF" gives -1.
                    loValue = System.Convert.ToInt64(srReslt, 16);
                }
                else if ((srReslt.Length > 2) && (srReslt.Substring(0, 2) == "0b"))
                {
                    usRetIO = 4;
                    // Base 2 parsing accepts no prefix, so "0b" is stripped first; as with hex, 64
                    // binary digits starting with 1 give a negative number.
                    loValue = System.Convert.ToInt64(srReslt.Substring(2), 2);
                }
                else
                {
                    usRetIO = 5;
                    // Decimal parsing allows a leading minus sign; text such as "12a" or a value
                    // outside the long range throws and is reported as step 5.
                    loValue = System.Convert.ToInt64(srReslt, 10);
                }

                // 戻り値格納
                loReslt = loValue;

                // 関数終了
                return ClErrCd.erSuccess;
            }
            catch (System.Exception ex)
            {
                // 戻り値格納
                loReslt = loDeflt;
                // Every failure path resets loReslt to loDeflt, so the caller gets a usable value
                // along with the error code.
                ulRet = clsErr.fnGetErr(usIniRdlo, ex, usRetIO);
                return ulRet;
            }
        }

        /// <summary>
        /// INIファイルから数値(ulong)を取得する
        /// </summary>
        /// <param name="srSec">取得したいセクション名</param>
        /// <param name="srKey">取得したいキー名</param>
        /// <param name="ulDeflt">取得し読み込めなかった場合のデフォルトの値</param>
        /// <param name="ulReslt">読み込んだ結果を格納するデータの参照ポインタ</param>
        /// <param name="srFilePath">INIファイルを置いたフルパスファイル名</param>
        /// <returns>関数終了コード</returns>
        public ulong fnReadIniULong(string srSec, string srKey, ulong ulDeflt, ref ulong ulReslt, string srFilePath)
        {
            ushort usRetIO = 0;

            ulong ulRet = 0;
            ulong ulRtn = 0;
            ClIO_Bs clsBs = new ClIO_Bs();

            string srDeflt = null;
            string srReslt = null;
            ulong ulValue = 0;

            ushort usFnc = 0;
            ushort usExp = 0;
            ushort usLcl = 0;
            string srMsg;
            string srType;

            try
            {
                // Same flow as fnReadIniLong, but unsigned, with the same step numbers and
                // usIniRdul as the function ID.
                srDeflt = ulDeflt.ToString();

                // INIファイルから文字列取得
                usRetIO = 1;
                ulRtn = clsBs.fnReadIniStringEX(srSec, srKey, srDeflt, ref srReslt, srFilePath);
                // エラー判定
                if (ulRtn != ClErrCd.erSuccess)
                {
                    // エラー編集
                    ulRet = clsErr.fnGetErr(usIniRdul, null, usRetIO);
                    srMsg = clsBs.fnGetLastErr(ref usFnc, ref usExp, ref usLcl);
                    srType = clsBs.fnGetLastExceptType();
                    clsErr.fnSetErr(usFnc, usExp, usLcl, srMsg, srType);

                    // デフォルト値を返す
                    ulReslt = ulDeflt;

                    return ulRet;
                }

                // 文字列から数値を読み出す
                usRetIO = 2;
                if ((srReslt.Length > 2) && (srReslt.Substring(0, 2) == "0x"))
                {
                    usRetIO = 3;
                    // Hex also accepts a leading 0x here and covers the full unsigned range, up to
                    // "0xFFFFFFFFFFFFFFFF".
                    ulValue = System.Convert.ToUInt64(srReslt, 16);
                }
                else if ((srReslt.Length > 2) && (srReslt.Substring(0, 2) == "0b"))
                {
                    usRetIO = 4;
                    ulValue = System.Convert.ToUInt64(srReslt.Substring(2), 2);
                }
                else
                {
                    usRetIO = 5;
                    // A minus sign, as in "-1", is rejected by unsigned parsing and throws, so the
                    // default is returned with step 5.
                    ulValue = System.Convert.ToUInt64(srReslt, 10);
                }

                // 戻り値格納
                ulReslt = ulValue;

                // 関数終了
                return ClErrCd.erSuccess;
            }
            catch (System.Exception ex)
            {
                // 戻り値格納
                ulReslt = ulDeflt;
                // As in the signed version, ulReslt falls back to ulDeflt on every failure path.
                ulRet = clsErr.fnGetErr(usIniRdul, ex, usRetIO);
                return ulRet;
            }
        }

        /// <summary>
        /// エラー情報取得
        /// </summary>
        /// <param name="usFnc">エラーの発生箇所　関数ID</param>
        /// <param name="usExp">エラー原因の識別番号(例外の場合はエラー要因コードが入る)</param>
        /// <param name="usLcl">エラーの発生箇所　行数</param>
        /// <returns>エラー情報文字列</returns>
        public string fnGetLastErr(ref ushort usFnc, ref ushort usExp, ref ushort usLcl)
        {
            try
            {
                // usFnc, usExp and usLcl are filled through the ref parameters from clsErr's
                // record, and the returned string is its message.
                string srRet = clsErr.fnGetLastErr(ref usFnc, ref usExp, ref usLcl);
                return srRet;
            }
            catch (System.Exception ex)
            {
                // An exception during the lookup becomes a message string instead of escaping; the
                // ref values keep whatever clsErr had set before the throw.
                return "[UnkwonError in fnGetLastErr] " + ex.Message;
            }
        }

        /// <summary>
        /// 例外発生の要因を文字列で取得する
        /// </summary>
        /// <returns>エラー情報文字列</returns>
        public string fnGetLastExceptType()
        {
            try
            {
                // Returns the exception type text that clsErr holds for the last failure, with the
                // same non-throwing fallback as fnGetLastErr.
                string srRet = clsErr.fnGetLastExceptType();
                return srRet;
            }
            catch (System.Exception ex)
            {
                return "[UnkwonError in fnGetLastExceptType] " + ex.Message;
            }
        }
    }
    // ========================== CLIO_AD.cs 終了 △△△ ==========================
}

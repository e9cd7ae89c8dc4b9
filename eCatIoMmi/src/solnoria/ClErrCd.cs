/*
 * Turns an exception plus two caller-chosen 16-bit identifiers into one 64-bit error code, and
 * keeps the parts of the most recent failure for later retrieval. ClEdit_Er.fnGetErr asks
 * fnGetExceptID to classify the exception into a 16-bit ID from the ClErrCd table. It then shifts
 * the function ID, exception ID and local ID into separate 16-bit slots using ClErrCd's offsets.
 * The two methods write instance fields holding the last message, exception type and IDs, and
 * fnGetLastErr and fnGetLastExceptType read those fields and clear them, so each stored value can
 * be read once. ClErrCd supplies the offsets, the success and failure codes and the numeric
 * exception IDs.
 */
using System;
using System.Windows.Forms;





using System.IO;

namespace solnoria
{
    /// <summary>
    /// Holds the parts of the last classified error per instance, so fnGetLastErr only reflects
    /// fnGetErr calls made on the same instance; the fields are plain instance fields with no
    /// locking around them.
    /// </summary>
    public class ClEdit_Er
    {
        /// <summary>
        /// Message of the last non-null exception classified, or of an exception thrown inside
        /// fnGetErr or fnGetExceptID themselves; set to null when a null exception is classified
        /// and cleared by fnGetLastErr.
        /// </summary>
        private string gsrExMsg;
        /// <summary>
        /// Full runtime type name of the last non-null exception classified; set to null for a null
        /// exception and cleared only by fnGetLastExceptType, not by fnGetLastErr.
        /// </summary>
        private string gsrExType;
        /// <summary>
        /// Last function, exception and local IDs packed by fnGetErr; written only when fnGetErr
        /// does not return erSuccess, and zeroed together by fnGetLastErr.
        /// </summary>
        private UInt16 gusFncID;
        private UInt16 gusExpID;
        private UInt16 gusLclID;

        /// <summary>Get Err Cd.</summary>
        /// <returns>It returns Edit_Er_Cd. (0 is erSuccess)</returns>
        /// <param name="usFunc">Function ID.</param>
        /// <param name="ex">Exception</param>
        /// <param name="usLocal">Local ID.</param>
        public UInt64 fnGetErr(UInt16 usFunc, Exception ex, UInt16 usLocal)
        {
            // Starts at 0, the same value as erNull, and is overwritten by the classification
            // result before it is used.
            UInt16 uExpCd = 0;
            ulong ulTemp, ulResult;

            // Any exception thrown while building the code is caught below and turned into
            // erFailGetCode instead of propagating to the caller.
            try
            {
                //1. Exception
                //1-1. Get Exception value
                uExpCd = fnGetExceptID(ex);

                // fnGetExceptID returns 0 only for a null exception, so the success code needs a
                // null exception together with usFunc 0 and usLocal 0. Any non-null exception
                // gives a non-zero ID, so even fnGetErr(0, ex, 0) packs a code.
                if ((usFunc == 0) && (uExpCd == 0) && (usLocal == 0))   //success
                {
                    // This early return leaves gusFncID, gusExpID and gusLclID as they were, so a
                    // later fnGetLastErr still reports the previous failure's IDs. The stored
                    // message and type, however, were already set to null by fnGetExceptID for the
                    // null exception.
                    return ClErrCd.erSuccess;
                }

                // Accumulator for the three slots; bits 48–63 are never written, so they stay zero
                // in every packed code.
                ulResult = 0;

                //2. Funciton
                ulTemp = usFunc;
                // The ID is widened into the ulong before shifting. Shifting a UInt16 directly
                // would promote it to int, whose shift count is masked to five bits, so a shift by
                // 32 would leave the value unshifted and it would collide with the local slot.
                ulTemp <<= ClErrCd.usOffset_F;
                // Function ID fills bits 32–47; for usFunc = 3 this ORs in 3 << 32 =
                // 12,884,901,888 (0x0000_0003_0000_0000).
                ulResult |= ulTemp;

                //3. Exception
                ulTemp = uExpCd;
                // Exception ID fills bits 16–31; for an ArgumentNullException (erArgumentNull =
                // 102) this ORs in 102 << 16 = 6,684,672 (0x0066_0000).
                ulTemp <<= ClErrCd.usOffset_E;
                ulResult |= ulTemp;

                //4. Local Index
                ulTemp = usLocal;
                // Local ID fills bits 0–15 because its offset is 0. With usLocal = 5, the total
                // becomes 12,884,901,888 + 6,684,672 + 5 = 12,891,586,565, which is
                // 0x0000_0003_0066_0005. OR acts like addition here because the slots never
                // overlap.
                ulTemp <<= ClErrCd.usOffset_L;
                ulResult |= ulTemp;

                //* save for last used.
                gusFncID = usFunc;
                gusExpID = uExpCd;
                gusLclID = usLocal;

                // The code splits back into its parts by reversing the shifts: (code >> 32) &
                // 0xFFFF is the function ID, (code >> 16) & 0xFFFF the exception ID, and code &
                // 0xFFFF the local ID.
                return ulResult;
            }
            catch (Exception exx)
            {
                // The message of this secondary exception replaces the stored one, while the saved
                // IDs keep their earlier values.
                gsrExMsg = exx.Message;
                // erFailGetCode is UInt64.MaxValue. No packed result can equal it because bits
                // 48–63 of a packed code are always zero, so callers can test for it directly.
                return ClErrCd.erFailGetCode;
            }
        }

        /// <summary>
        /// Get Error ID from Exception class
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <returns>Returns ushort error ID. (0 is erNull)</returns>
        public UInt16 fnGetExceptID(Exception ex)
        {
            // Default for a non-null exception that matches none of the type tests below. For
            // example, a NullReferenceException or KeyNotFoundException comes back as erUnkown
            // (65534), not as the table entries with similar names.
            UInt16 uRes = ClErrCd.erUnkown;

            try
            {
                //* If null
                if (ex == null)
                {
                    // Clearing both fields here means that after fnGetErr with a null exception
                    // and non-zero IDs, fnGetLastErr returns those IDs with a null message.
                    gsrExType = null;
                    gsrExMsg = null;
                    // erNull is 0, the value fnGetErr checks when deciding whether to return
                    // erSuccess.
                    return ClErrCd.erNull;
                }


                //1. ArgumentException
                if (ex is System.ArgumentException)
                {
                    // The outer test admits only ArgumentException and its subclasses. Each inner
                    // test narrows within that family before falling back to erArgument, so
                    // derived types must be tested before the final else.
                    if (ex is System.ArgumentNullException)
                    {
                        uRes = ClErrCd.erArgumentNull;
                    }
                    else if (ex is System.ArgumentOutOfRangeException)
                    {
                        uRes = ClErrCd.erArgumentOutOfRange;
                    }
                    else if (ex is System.Text.DecoderFallbackException)
                    {
                        // DecoderFallbackException and EncoderFallbackException derive from
                        // ArgumentException in .NET, which is why they can only be matched inside
                        // this branch.
                        uRes = ClErrCd.erDecoderFallback;
                    }
                    else if (ex is System.Text.EncoderFallbackException)
                    {
                        uRes = ClErrCd.erEncoderFallback;

                    }
                    else
                    {
                        // Any other ArgumentException subclass, such as
                        // InvalidEnumArgumentException or DuplicateWaitObjectException, ends up
                        // here as erArgument (101) instead of its own table entry.
                        uRes = ClErrCd.erArgument;
                    }
                }


                //2. IO
                else if (ex is System.IO.IOException)
                {
                    // The three IOException subclasses are tested before the generic case. Other
                    // IOException subclasses such as EndOfStreamException, DriveNotFoundException
                    // or FileLoadException therefore come back as erIO (187).
                    if (ex is System.IO.PathTooLongException)
                    {
                        uRes = ClErrCd.erPathTooLong;
                    }
                    else if (ex is System.IO.DirectoryNotFoundException)
                    {
                        uRes = ClErrCd.erDirectoryNotFound;
                    }
                    else if (ex is System.IO.FileNotFoundException)
                    {
                        uRes = ClErrCd.erFileNotFound;
                    }
                    else
                    {
                        // Plain IOException and every untested IOException subclass map to erIO
                        // (187).
                        uRes = ClErrCd.erIO;
                    }
                }


                //3. ArithmeticException
                else if (ex is System.ArithmeticException)
                {
                    // DivideByZeroException, NotFiniteNumberException and OverflowException all
                    // derive from ArithmeticException. They are told apart here, and the final
                    // else takes any other ArithmeticException as erArithmetic (110).
                    if (ex is System.DivideByZeroException)
                    {
                        uRes = ClErrCd.erDivideByZero;
                    }
                    else if (ex is System.NotFiniteNumberException)
                    {
                        uRes = ClErrCd.erNotFiniteNumber;
                    }
                    else if (ex is System.OverflowException)
                    {
                        uRes = ClErrCd.erOverflow;
                    }
                    else
                    {
                        uRes = ClErrCd.erArithmetic;
                    }

                }


                //4. FormatException
                else if (ex is System.FormatException)
                {
                    // No FormatException subclass is tested, so derived types such as
                    // UriFormatException or CookieException are reported as erFormat (166) too.
                    uRes = ClErrCd.erFormat;
                }


                //5. OutOfMemoryException
                else if (ex is System.OutOfMemoryException)
                {
                    // InsufficientMemoryException derives from OutOfMemoryException and so also
                    // yields erOutOfMemory (208).
                    uRes = ClErrCd.erOutOfMemory;
                }


                //6. UnauthorizedAccessException
                else if (ex is System.UnauthorizedAccessException)
                {
                    // UnauthorizedAccessException does not derive from IOException, so it reaches
                    // this branch rather than the IO one and maps to erUnauthorizedAccess (312).
                    uRes = ClErrCd.erUnauthorizedAccess;
                }


                //7. NotSupportedException
                else if (ex is System.NotSupportedException)
                {
                    // PlatformNotSupportedException derives from NotSupportedException and is
                    // reported as erNotSupported (204) as well.
                    uRes = ClErrCd.erNotSupported;
                }

                // Type and message are recorded for every non-null exception, including ones left
                // as erUnkown, so an unrecognised exception can still be identified through
                // fnGetLastExceptType and fnGetLastErr. Type.ToString gives the full name, e.g.
                // System.IO.FileNotFoundException.
                gsrExType = ex.GetType().ToString();
                gsrExMsg = ex.Message;

                return uRes;
            }
            catch (Exception exx)
            {
                // If classification itself throws, the result is erFailGetID (65535). The message
                // is replaced by the secondary exception's message, while the stored type keeps
                // its earlier value.
                uRes = ClErrCd.erFailGetID;
                gsrExMsg = exx.Message;
                return uRes;
            }
        }

        /// <summary>
        /// Consumes the last recorded error by copying the message, writing the three IDs to the
        /// ref parameters, then clearing the message and IDs, so a second call returns null and
        /// zeros. After fnGetErr(3, an ArgumentNullException, 5), it returns that exception's
        /// message with usFnc 3, usExp 102 and usLcl 5. The stored type is untouched here.
        /// </summary>
        public string fnGetLastErr(ref UInt16 usFnc, ref UInt16 usExp, ref UInt16 usLcl)
        {
            // Copied before the fields are reset, so the caller receives the message as it was
            // before clearing.
            string rValue = gsrExMsg;

            try
            {
                usFnc = gusFncID;
                usExp = gusExpID;
                usLcl = gusLclID;

                gsrExMsg = null;
                // Chained assignment zeroes all three IDs, the same state a new instance starts in
                // since unassigned fields default to 0.
                gusFncID = gusExpID = gusLclID = 0;

                return rValue;
            }
            catch (Exception ex)
            {
                // The fixed prefix lets a caller tell this text apart from a stored exception
                // message.
                return "[UnkwonError in fnGetLastErrorMsg] " + ex.Message;
            }


        }

        /// <summary>
        /// Returns the type name recorded by fnGetExceptID and clears it, so each recorded type is
        /// reported once. It returns null if nothing has been recorded since the last read or the
        /// last null classification.
        /// </summary>
        public string fnGetLastExceptType()
        {
            string rValue = gsrExType;

            try
            {
                gsrExType = null;
                return rValue;
            }
            catch (Exception ex)
            {
                return "[UnkwonError in fnGetLastExceptType] " + ex.Message;
            }


        }



    }

    /// <summary>
    /// Static table of the numbers ClEdit_Er works with: the 64-bit success and failure codes, the
    /// bit offsets of the three 16-bit slots, and the 16-bit exception IDs. The fields are static
    /// readonly rather than const, so they are read at run time and cannot be used as switch case
    /// labels.
    /// </summary>
    public static class ClErrCd
    {
        //.NET Framework
        public static readonly UInt64       erSuccess                          = 0;

        /// <summary>
        /// Returned by fnGetErr when packing itself throws; packed codes never set bits 48–63, so
        /// this value cannot collide with a real code.
        /// </summary>
        public static readonly UInt64       erFailGetCode                      = UInt64.MaxValue;

        //offset
        public static readonly UInt16       usOffset_L                         = 0;
        /// <summary>
        /// Each slot is 16 bits wide, matching the UInt16 inputs, so offsets 0, 16 and 32 place the
        /// local, exception and function IDs side by side. Offsets less than 16 apart would make
        /// the OR-ed fields overlap and corrupt each other.
        /// </summary>
        public static readonly UInt16       usOffset_E                         = 16;
        /// <summary>
        /// The function slot ends at bit 47, which keeps the top 16 bits of every packed code
        /// clear.
        /// </summary>
        public static readonly UInt16       usOffset_F                         = 32;

        //Exception
        public static readonly UInt16       erNull                             = 0;
        /// <summary>
        /// The two highest 16-bit values are reserved for failure states: 65535 when classification
        /// throws and 65534 for an unrecognised exception. Together with erNull (0), they bracket
        /// the ordinary IDs.
        /// </summary>
        public static readonly UInt16       erFailGetID                        = UInt16.MaxValue;
        public static readonly UInt16       erUnkown                           = (UInt16.MaxValue - 1);


        /// <summary>
        /// Ordinary exception IDs run from 1 here to 359 at the end of the table, and fnGetExceptID
        /// returns only a small subset of them. Any new ID must stay below 65534 so it does not
        /// clash with the reserved values.
        /// </summary>
        public static readonly UInt16       erException                        = 1;
        public static readonly UInt16       erInternalLogger                   = 2;
        public static readonly UInt16       erInvalidProjectFile               = 3;
        public static readonly UInt16       erInvalidToolsetDefinition         = 4;
        public static readonly UInt16       erRemoteError                      = 5;
        public static readonly UInt16       erLogger                           = 6;
        public static readonly UInt16       erCmdLine                          = 7;
        public static readonly UInt16       erParser                           = 8;
        public static readonly UInt16       erEndOfFile                        = 9;
        public static readonly UInt16       erAdvancedPrimarySnapInData        = 10;
        public static readonly UInt16       erInternalPrimarySnapInData        = 11;
        public static readonly UInt16       erCantStartSingleInstance          = 12;
        public static readonly UInt16       erNoStartupForm                    = 13;
        public static readonly UInt16       erWebClassContainingClassNotOptional	= 14;
        public static readonly UInt16       erWebClassCouldNotFindEvent         = 15;
        public static readonly UInt16       erWebClassNextItemCannotBeCurrentWebItem	= 16;
        public static readonly UInt16       erWebClassNextItemRespondNotFound	= 17;
        public static readonly UInt16       erWebClassUserWebClassNameNotOptional	= 18;
        public static readonly UInt16       erWebClassWebClassFileNameNotOptional	= 19;
        public static readonly UInt16       erWebClassWebItemNotValid		= 20;
        public static readonly UInt16       erWebItemAssociatedWebClassNotOptional	= 21;
        public static readonly UInt16       erWebItemClosingTagNotFound		= 22;
        public static readonly UInt16       erWebItemCouldNotLoadEmbeddedResource	= 23;
        public static readonly UInt16       erWebItemCouldNotLoadTemplateFile	= 24;
        public static readonly UInt16       erWebItemNameNotOptional		= 25;
        public static readonly UInt16       erWebItemNoTemplateSpecified		= 26;
        public static readonly UInt16       erWebItemTooManyNestedTags		= 27;
        public static readonly UInt16       erWebItemUnexpectedErrorReadingTemplateFile	= 28;
        public static readonly UInt16       erIncompleteInitialization         	= 29;
        public static readonly UInt16       erInternalError                         = 30;
        public static readonly UInt16       erMalformedLine                     	= 31;
        public static readonly UInt16       erServerManager                     	= 32;
        public static readonly UInt16       erWebManagementService                  = 33;
        public static readonly UInt16       erAddInSegmentDirectoryNotFound		= 34;
        public static readonly UInt16       erInvalidPipelineStore			= 35;
        public static readonly UInt16       erApplication                   		= 36;
        public static readonly UInt16       erBreakOutOfFinally                 	= 37;
        public static readonly UInt16       erContinueOutOfFinally              	= 38;
        public static readonly UInt16       erJScript                        		= 39;
        public static readonly UInt16       erNoContext                         	= 40;
        public static readonly UInt16       erReturnOutOfFinally                 	= 41;
        public static readonly UInt16       erInvalidFilterCriteria              	= 42;
        public static readonly UInt16       erTarget 				= 43;
        public static readonly UInt16       erTargetInvocation                   	= 44;
        public static readonly UInt16       erTargetParameterCount               	= 45;
        public static readonly UInt16       erWaitHandleCannotBeOpened              = 46;
        public static readonly UInt16       erExceptionCollection                   = 47;
        public static readonly UInt16       erProvider                             	= 48;
        public static readonly UInt16       erSettingsPropertyIsReadOnly            = 49;
        public static readonly UInt16       erSettingsPropertyNotFound              = 50;
        public static readonly UInt16       erSettingsPropertyWrongType             = 51;
        public static readonly UInt16       erChangeConflict				= 52;
        public static readonly UInt16       erEventLog 				= 53;
        public static readonly UInt16       erEventLogInvalidData			= 54;
        public static readonly UInt16       erEventLogNotFound			        = 55;
        public static readonly UInt16       erEventLogProviderDisabled		= 56;
        public static readonly UInt16       erEventLogReading				= 57;
        public static readonly UInt16       erActiveDirectoryObjectExists		= 58;
        public static readonly UInt16       erActiveDirectoryObjectNotFound		= 59;
        public static readonly UInt16       erActiveDirectoryOperation		= 60;
        public static readonly UInt16       erForestTrustCollision			= 61;
        public static readonly UInt16       erSyncFromAllServersOperation		= 62;
        public static readonly UInt16       erActiveDirectoryServerDown		= 63;
        public static readonly UInt16       erDirectory	 			= 64;
        public static readonly UInt16       erBerConversion				= 65;
        public static readonly UInt16       erDirectoryOperation			= 66;
        public static readonly UInt16       erTlsOperation 				= 67;
        public static readonly UInt16       erDsmlInvalidDocument			= 68;
        public static readonly UInt16       erErrorResponse                         = 69;
        public static readonly UInt16       erLdap 					= 70;
        public static readonly UInt16       erCardSpace                            	= 71;
        public static readonly UInt16       erIdentityValidation			= 72;
        public static readonly UInt16       erPolicyValidation			        = 73;
        public static readonly UInt16       erServiceBusy				        = 74;
        public static readonly UInt16       erServiceNotStarted			        = 75;
        public static readonly UInt16       erStsCommunication				= 76;
        public static readonly UInt16       erUnsupportedPolicyOptions 		= 77;
        public static readonly UInt16       erUntrustedRecipient			= 78;
        public static readonly UInt16       erUserCancellation				= 79;
        public static readonly UInt16       erInvalidTimeZone 				= 80;
        public static readonly UInt16       erIsolatedStorage 				= 81;
        public static readonly UInt16       erSequenceFull 				= 82;
        public static readonly UInt16       erInstrumentationBase 			= 83;
        public static readonly UInt16       erInstrumentation 				= 84;
        public static readonly UInt16       erInstrumentationInstanceNotFound	        = 85;
        public static readonly UInt16       erWmiProviderInstallation			= 86;
        public static readonly UInt16       erSmtp     					= 87;
        public static readonly UInt16       erSmtpFailedRecipient				= 88;
        public static readonly UInt16       erSmtpFailedRecipients			= 89;
        public static readonly UInt16       erPeerToPeer					= 90;
        public static readonly UInt16       erRuntimeWrapped				= 91;
        public static readonly UInt16       erSUDSGenerator                         = 92;
        public static readonly UInt16       erSUDSParser 					= 93;
        public static readonly UInt16       erInvalidDataContract				= 94;
        public static readonly UInt16       erRightsManagement				= 95;
        public static readonly UInt16       erInvalidChannelBinding			= 96;
        public static readonly UInt16       erSystem 					= 97;
        public static readonly UInt16       erInvalidUdt 					= 98;
        public static readonly UInt16       erAccessViolation 				= 99;
        public static readonly UInt16       erAppDomainUnloaded 			= 100;
        /// <summary>
        /// erArgument, erArgumentNull and erArgumentOutOfRange (101–103) are the codes
        /// fnGetExceptID gives the ArgumentException family; erDecoderFallback and
        /// erEncoderFallback (108, 109) follow a few entries later.
        /// </summary>
        public static readonly UInt16       erArgument 					= 101;
        public static readonly UInt16       erArgumentNull 				= 102;
        public static readonly UInt16       erArgumentOutOfRange 			= 103;
        public static readonly UInt16       erInvalidAsynchronousState 		= 104;
        public static readonly UInt16       erInvalidEnumArgument 			= 105;
        public static readonly UInt16       erDuplicateWaitObject 			= 106;
        public static readonly UInt16       erReservationNotFound				= 107;
        public static readonly UInt16       erDecoderFallback 				= 108;
        public static readonly UInt16       erEncoderFallback 				= 109;
        /// <summary>
        /// Values 110–113 are the ones produced by the ArithmeticException branch of fnGetExceptID.
        /// </summary>
        public static readonly UInt16       erArithmetic 					= 110;
        public static readonly UInt16       erDivideByZero 				= 111;
        public static readonly UInt16       erNotFiniteNumber 				= 112;
        public static readonly UInt16       erOverflow 					= 113;
        public static readonly UInt16       erArrayTypeMismatch 			= 114;
        public static readonly UInt16       erBadImageFormat 				= 115;
        public static readonly UInt16       erCannotUnloadAppDomain 		= 116;
        public static readonly UInt16       erKeyNotFound 				= 117;
        public static readonly UInt16       erCodeDomSerializer 			= 118;
        public static readonly UInt16       erLicense 					= 119;
        public static readonly UInt16       erWarning                  		= 120;
        public static readonly UInt16       erConfiguration                     	= 121;
        public static readonly UInt16       erConfigurationErrors               	= 122;
        public static readonly UInt16       erInstall                          		= 123;
        public static readonly UInt16       erContextMarshal                     	= 124;
        public static readonly UInt16       erData                             		= 125;
        public static readonly UInt16       erConstraint                         	= 126;
        public static readonly UInt16       erDeletedRowInaccessible 		= 127;
        public static readonly UInt16       erDesignTypedDataSetGenerator 		= 128;
        public static readonly UInt16       erDuplicateName 				= 129;
        public static readonly UInt16       erInRowChangingEvent 			= 130;
        public static readonly UInt16       erInvalidConstraint				= 131;
        public static readonly UInt16       erInvalidExpression 			= 132;
        public static readonly UInt16       erEvaluate 					= 133;
        public static readonly UInt16       erSyntaxError 				= 134;
        public static readonly UInt16       erMissingPrimaryKey 					= 135;
        public static readonly UInt16       erNoNullAllowed 						= 136;
        public static readonly UInt16       erReadOnly 							= 137;
        public static readonly UInt16       erRowNotInTable 						= 138;
        public static readonly UInt16       erStrongTyping 						= 139;
        public static readonly UInt16       erTypedDataSetGenerator 		= 140;
        public static readonly UInt16       erVersionNotFound 					= 141;
        public static readonly UInt16       erDBConcurrency 				= 142;
        public static readonly UInt16       erOperationAborted 					= 143;
        public static readonly UInt16       erSqlType 					= 144;
        public static readonly UInt16       erSqlAlreadyFilled					= 145;
        public static readonly UInt16       erSqlNotFilled 						= 146;
        public static readonly UInt16       erSqlNullValue 						= 147;
        public static readonly UInt16       erSqlTruncate 						= 148;
        public static readonly UInt16       erDataMisaligned 					= 149;
        public static readonly UInt16       erDeployment 						= 150;
        public static readonly UInt16       erDependentPlatformMissing 		= 151;
        public static readonly UInt16       erDeploymentDownload				= 152;
        public static readonly UInt16       erInvalidDeployment					= 153;
        public static readonly UInt16       erTrustNotGranted 						= 154;
        public static readonly UInt16       erPrincipal 						= 155;
        public static readonly UInt16       erMultipleMatches 					= 156;
        public static readonly UInt16       erNoMatchingPrincipal 			= 157;
        public static readonly UInt16       erPassword 						= 158;
        public static readonly UInt16       erPrincipalExists 					= 159;
        public static readonly UInt16       erPrincipalOperation 				= 160;
        public static readonly UInt16       erPrincipalServerDown 				= 161;
        public static readonly UInt16       erInvalidPrinter 					= 162;
        public static readonly UInt16       erRegistration 						= 163;
        public static readonly UInt16       erServicedComponent 			= 164;
        public static readonly UInt16       erExecutionEngine 					= 165;
        /// <summary>
        /// erFormat (166) is returned for every FormatException, including derived types that have
        /// their own entries further down.
        /// </summary>
        public static readonly UInt16       erFormat 						= 166;
        public static readonly UInt16       erFileFormat 					= 167;
        public static readonly UInt16       erCookie 						= 168;
        public static readonly UInt16       erCustomAttributeFormat 		= 169;
        public static readonly UInt16       erUriFormat 					= 170;
        public static readonly UInt16       erSecurityToken 				= 171;
        public static readonly UInt16       erSecurityTokenValidation 				= 172;
        public static readonly UInt16       erIndexOutOfRange 						= 173;
        public static readonly UInt16       erInvalidCast 							= 174;
        public static readonly UInt16       erInvalidOperation 						= 175;
        public static readonly UInt16       erDuplicateKey 							= 176;
        public static readonly UInt16       erForeignKeyReferenceAlreadyHasValue	= 177;
        public static readonly UInt16       erPing 									= 178;
        public static readonly UInt16       erProtocolViolation 				= 179;
        public static readonly UInt16       erWeb 							= 180;
        public static readonly UInt16       erObjectDisposed 				= 181;
        public static readonly UInt16       erElementNotEnabled 			= 182;
        public static readonly UInt16       erResourceReferenceKeyNotFound 	= 183;
        public static readonly UInt16       erInvalidProgram 				= 184;
        public static readonly UInt16       erInternalBufferOverflow 		= 185;
        public static readonly UInt16       erInvalidData 					= 186;
        /// <summary>
        /// erIO, erDirectoryNotFound, erFileNotFound and erPathTooLong (187, 188, 192, 193) are the
        /// IOException codes fnGetExceptID can produce.
        /// </summary>
        public static readonly UInt16       erIO 							= 187;
        public static readonly UInt16       erDirectoryNotFound 			= 188;
        public static readonly UInt16       erDriveNotFound 				= 189;
        public static readonly UInt16       erEndOfStream 					= 190;
        public static readonly UInt16       erFileLoad 						= 191;
        public static readonly UInt16       erFileNotFound 					= 192;
        public static readonly UInt16       erPathTooLong 					= 193;
        public static readonly UInt16       erPipe 							= 194;
        public static readonly UInt16       erManagement 							        = 195;
        public static readonly UInt16       erMemberAccess 							        = 196;
        public static readonly UInt16       erFieldAccess 							        = 197;
        public static readonly UInt16       erMethodAccess 							        = 198;
        public static readonly UInt16       erMissingMember 						        = 199;
        public static readonly UInt16       erMissingField 							        = 200;
        public static readonly UInt16       erMissingMethod 						        = 201;
        public static readonly UInt16       erMulticastNotSupported 					= 202;
        public static readonly UInt16       erNotImplemented 						        = 203;
        /// <summary>
        /// erNotSupported (204) and erOutOfMemory (208) are returned by fnGetExceptID.
        /// Classification maps PlatformNotSupportedException and InsufficientMemoryException onto
        /// these base codes rather than onto 205 and 209.
        /// </summary>
        public static readonly UInt16       erNotSupported 							        = 204;
        public static readonly UInt16       erPlatformNotSupported 				        = 205;
        public static readonly UInt16       erNullReference 						        = 206;
        public static readonly UInt16       erOperationCanceled 					        = 207;
        public static readonly UInt16       erOutOfMemory 							        = 208;
        public static readonly UInt16       erInsufficientMemory 					        = 209;
        public static readonly UInt16       erPrintSystem 							        = 210;
        public static readonly UInt16       erPrintCommitAttributes 				        = 211;
        public static readonly UInt16       erPrintJob 							        = 212;
        public static readonly UInt16       erPrintingCanceled 					        = 213;
        public static readonly UInt16       erPrintQueue 							        = 214;
        public static readonly UInt16       erPrintServer 							        = 215;
        public static readonly UInt16       erRank 							        = 216;
        public static readonly UInt16       erAmbiguousMatch						      = 217;
        public static readonly UInt16       erReflectionTypeLoad					      = 218;
        public static readonly UInt16       erMissingManifestResource				= 219;
        public static readonly UInt16       erMissingSatelliteAssembly				= 220;
        public static readonly UInt16       erExternal							        = 221;
        public static readonly UInt16       erVsa 								= 222;
        public static readonly UInt16       erCheckout							      = 223;
        public static readonly UInt16       erWin32							            = 224;
        public static readonly UInt16       erHttpListener						        = 225;
        public static readonly UInt16       erNetworkInformation			        = 226;
        public static readonly UInt16       erSocket							          = 227;
        public static readonly UInt16       erDataCommon						        = 228;
        public static readonly UInt16       erDataOdbcOdbc						        = 229;
        public static readonly UInt16       erDataOleDbOleDb					        = 230;
        public static readonly UInt16       erOracle							          = 231;
        public static readonly UInt16       erDataSqlClientSql						= 232;
        public static readonly UInt16       erMessageQueue						        = 233;
        public static readonly UInt16       erCOM								= 234;
        public static readonly UInt16       erCOMException						      = 235;
        public static readonly UInt16       erSEH								          = 236;
        public static readonly UInt16       erMsmq								= 237;
        public static readonly UInt16       erHttp								      = 238;
        public static readonly UInt16       erHttpCompile						      = 239;
        public static readonly UInt16       erHttpParse							= 240;
        public static readonly UInt16       erHttpRequestValidation				  = 241;
        public static readonly UInt16       erHttpUnhandled						      = 242;
        public static readonly UInt16       erInvalidComObject					      = 243;
        public static readonly UInt16       erInvalidOleVariantType				  = 244;
        public static readonly UInt16       erMarshalDirective					    = 245;
        public static readonly UInt16       erSafeArrayRankMismatch				  = 246;
        public static readonly UInt16       erSafeArrayTypeMismatch				  = 247;
        public static readonly UInt16       erRemoting							        = 248;
        public static readonly UInt16       erRemotingTimeout					        = 249;
        public static readonly UInt16       erServer							          = 250;
        public static readonly UInt16       erSerialization						        = 251;
        public static readonly UInt16       erAuthentication					        = 252;
        public static readonly UInt16       erInvalidCredential					      = 253;
        public static readonly UInt16       erCryptographic						      = 254;
        public static readonly UInt16       erCryptographicUnexpectedOperation		= 255;
        public static readonly UInt16       erHostProtection					        = 256;
        public static readonly UInt16       erPolicy							          = 257;
        public static readonly UInt16       erIdentityNotMapped					      = 258;
        public static readonly UInt16       erSecurity							        = 259;
        public static readonly UInt16       erVerification						        = 260;
        public static readonly UInt16       erXmlSyntax							        = 261;
        public static readonly UInt16       erCommunication						      = 262;
        public static readonly UInt16       erActionNotSupported				      = 263;
        public static readonly UInt16       erAddressAccessDenied				      = 264;
        public static readonly UInt16       erAddressAlreadyInUse				      = 265;
        public static readonly UInt16       erChannelTerminated					      = 266;
        public static readonly UInt16       erCommunicationObjectAborted		  	    = 267;
        public static readonly UInt16       erCommunicationObjectFaulted		  	  = 268;
        public static readonly UInt16       erMessageFilter						            = 269;
        public static readonly UInt16       erEndpointNotFound					            = 270;
        public static readonly UInt16       erFault								            = 271;
        public static readonly UInt16       erFaultTDetail						            = 272;
        public static readonly UInt16       erPersistencePersistence			        = 273;
        public static readonly UInt16       erInstanceLock						              = 274;
        public static readonly UInt16       erPersistenceInstanceNotFound		      = 275;
        public static readonly UInt16       erPoisonMessage						              = 276;
        public static readonly UInt16       erMsmqPoisonMessage					            = 277;
        public static readonly UInt16       erProtocol							              = 278;
        public static readonly UInt16       erMessageHeader						                = 279;
        public static readonly UInt16       erMessageSecurity					                = 280;
        public static readonly UInt16       erExpiredSecurityToken				              = 281;
        public static readonly UInt16       erSecurityAccessDenied				              = 282;
        public static readonly UInt16       erSecurityNegotiation				              = 283;
        public static readonly UInt16       erServerTooBusy						                = 284;
        public static readonly UInt16       erServiceActivation					              = 285;
        public static readonly UInt16       erInvalidBodyAccess					              = 286;
        public static readonly UInt16       erFilterInvalidBodyAccess			              = 287;
        public static readonly UInt16       erNavigatorInvalidBodyAccess			            = 288;
        public static readonly UInt16       erMultipleFilterMatches				              = 289;
        public static readonly UInt16       erInvalidMessageContract				            = 290;
        public static readonly UInt16       erQuotaExceeded						                = 291;
        public static readonly UInt16       erServiceProcessTimeout				            = 292;
        public static readonly UInt16       erStackOverflow						              = 293;
        public static readonly UInt16       erAbandonedMutex					              = 294;
        public static readonly UInt16       erSemaphoreFull						              = 295;
        public static readonly UInt16       erSynchronizationLock				              = 296;
        public static readonly UInt16       erThreadAbort						                = 297;
        public static readonly UInt16       erThreadInterrupted					              = 298;
        public static readonly UInt16       erThreadStart						              = 299;
        public static readonly UInt16       erThreadState						              = 300;
        public static readonly UInt16       erTimeout							                = 301;
        public static readonly UInt16       erTransaction						              = 302;
        public static readonly UInt16       erTransactionAborted				              = 303;
        public static readonly UInt16       erTransactionInDoubt				              = 304;
        public static readonly UInt16       erTransactionManagerCommunication	          = 305;
        public static readonly UInt16       erTransactionPromotion				            = 306;
        public static readonly UInt16       erTypeInitialization				              = 307;
        public static readonly UInt16       erTypeLoad							                  = 308;
        public static readonly UInt16       erDllNotFound						                  = 309;
        public static readonly UInt16       erEntryPointNotFound				              = 310;
        public static readonly UInt16       erTypeUnloaded						                = 311;
        /// <summary>
        /// erUnauthorizedAccess (312) is the highest-numbered code that fnGetExceptID returns for a
        /// specific exception type.
        /// </summary>
        public static readonly UInt16       erUnauthorizedAccess				              = 312;
        public static readonly UInt16       erPrivilegeNotHeld					              = 313;
        public static readonly UInt16       erUriTemplateMatch					              = 314;
        public static readonly UInt16       erDatabaseNotEnabledForNotification	     		= 315;
        public static readonly UInt16       erTableNotEnabledForNotification		        = 316;
        public static readonly UInt16       erSqlExecution						                = 317;
        public static readonly UInt16       erSoap								                    = 318;
        public static readonly UInt16       erSoapHeader							                = 319;
        public static readonly UInt16       erElementNotAvailable				              = 320;
        public static readonly UInt16       erXamlParse							                  = 321;
        public static readonly UInt16       erAnimation							                  = 322;
        public static readonly UInt16       erInvalidWmpVersion					              = 323;
        public static readonly UInt16       erEventDeliveryFailed				              = 324;
        public static readonly UInt16       erWorkflowAuthorization				            = 325;
        public static readonly UInt16       erHostingPersistence				              = 326;
        public static readonly UInt16       erTrackingProfileDeserialization		        = 327;
        public static readonly UInt16       erXmlSchema							                  = 328;
        public static readonly UInt16       erXmlSchemaInference				              = 329;
        public static readonly UInt16       erXmlSchemaValidation				              = 330;
        public static readonly UInt16       erXml								                      = 331;
        public static readonly UInt16       erXPath								                    = 332;
        public static readonly UInt16       erXPathNavigator						              = 333;
        public static readonly UInt16       erXslt								                    = 334;
        public static readonly UInt16       erXsltCompile						                  = 335;
        public static readonly UInt16       erLockRecursion						                = 336;
        public static readonly UInt16       erTimeZoneNotFound					              = 337;
        public static readonly UInt16       erParse								                    = 338;
        public static readonly UInt16       erMembershipCreateUser				            = 339;
        public static readonly UInt16       erMembershipPassword				              = 340;
        public static readonly UInt16       erViewState							                  = 341;
        public static readonly UInt16       erLinqDataSourceValidation			          = 342;
        public static readonly UInt16       erNoClickablePoint					              = 343;
        public static readonly UInt16       erProxyAssemblyNotLoaded				          = 344;
        public static readonly UInt16       erPrintDialog						                  = 345;
        public static readonly UInt16       erInvalidActiveXState				              = 346;
        public static readonly UInt16       erXps								                      = 347;
        public static readonly UInt16       erXpsPackaging						                  = 348;
        public static readonly UInt16       erXpsSerialization					              = 349;
        public static readonly UInt16       erXpsWriter							                  = 350;
        public static readonly UInt16       erRule								                    = 351;
        public static readonly UInt16       erRuleEvaluation					                = 352;
        public static readonly UInt16       erRuleEvaluationIncompatibleTypes		        = 353;
        public static readonly UInt16       erRuleSetValidation					              = 354;
        public static readonly UInt16       erWorkflowValidationFailed			            = 355;
        public static readonly UInt16       erWorkflowMarkupSerialization		            = 356;
        public static readonly UInt16       erWorkflowTerminated				              = 357;
        public static readonly UInt16       erWorkflowOwnership					              = 358;
        /// <summary>
        /// The table's highest ordinary ID is 359; entries appended after it must stay below
        /// erUnkown (65534).
        /// </summary>
        public static readonly UInt16       erINtime							                    = 359;
    }
}

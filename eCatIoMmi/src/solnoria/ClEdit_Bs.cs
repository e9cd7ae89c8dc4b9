/*
 * Supplies byte-level helpers: single-bit set, clear and test, byte-order swaps, conversions
 * between integers and binary, decimal or ASCII digit text, ASCII/EBCDIC transcoding, bounded byte
 * copies, fills and compares, a hex dump, and marshalling between structures and byte or char
 * arrays. The conversion methods return a ulong status, ClErrCd.erSuccess when they succeed, and
 * hand results back through ref parameters. On failure they pass their function code, the caught
 * exception or null, and a stage number held in a local to the shared clsErr, and return that
 * call's value. fnGetLastErr and fnGetLastExceptType query the same clsErr afterwards.
 */
using System;
using solnoria;

namespace solnoria
{
    ///<summary>
    ///擣̐8rbt̃ptk<br/>
    ///擣̐8rbtAXLXgւ̕ϊ<br/> 
    ///擣̐̕ϊ<br/>
    ///擣`FbNeBeBlsɂbZ[Wԋp<br/>
    ///
    ///</summary>
    public class ClEdit_Bs
    {
        /*------------------------*/
        /* エラーメッセージ       */
        /*------------------------*/
        private string cG_srErrorMsg;
        /// <summary>
        /// Holds the type name of the last exception caught in this object; every catch block sets
        /// it together with cG_srErrorMsg, and fnGetLastExceptType sets it back to null.
        /// </summary>
        private string cG_srExType;

        /*------------------------*/
        /* N饷inN^[tF[X        */
        /*------------------------*/
        private ClEdit_Er clsErr = new ClEdit_Er();

        /*------------------------*/
        /* `                       */
        /*------------------------*/
        /* erbZ[WԂƎst@     */
        /*------------------------*/
        public static readonly ushort usBitOn = 1;         /* rbgOn              */
        /// <summary>
        /// These read-only codes name the failing method when it calls clsErr.fnGetErr; the
        /// structure readers fnByToObj, fnByToStrObj and fnChToStrObj share usByToObj.
        /// </summary>
        public static readonly ushort usBitOff = 2;        /* rbgOff             */
        public static readonly ushort usBitChek = 3;       /* rbg`FbN           */
        public static readonly ushort usBinToDec = 4;      /* 3rbdec->dec      */
        public static readonly ushort usMtoI_S = 5;        /* CS                */
        public static readonly ushort usMtoI_i = 6;        /* C                 */
        public static readonly ushort usBinToBcd = 7;      /* binÆbcd             */
        public static readonly ushort usBcdToBin = 8;      /* bcdÆbin             */
        public static readonly ushort usASCIItoEBCDIC = 9; /* ASCII EBCDIC          */
        /// <summary>
        /// The values are not contiguous: 9 is followed by 16 and 25 by 32, so a new code cannot be
        /// derived by adding one to the previous one.
        /// </summary>
        public static readonly ushort usEBCDICtoASCII = 16;/* EBCDIC ASCII          */
        public static readonly ushort usStrFind = 17;      /* str                 */
                                                           /*   {æÞ                      */
        public static readonly ushort usNullSet = 18;      /* Øè2(ÍXy[X0)    */
                                                           /*   ¦æÞ                    */
        public static readonly ushort usBsBin = 19;        /* readã         */
        public static readonly ushort usBsDbin = 20;       /* readã         */
        public static readonly ushort usBsAsc = 21;        /* ASCIIã      */
                                                           /*   ¦æÞ                    */
        public static readonly ushort usByToObj = 22;      /* oCgÆ\¢Ì */
        /// <summary>
        /// usObjToBy is reported by fnObjToBy, fnStrObjToBy and fnStrObjToCh alike, so the code
        /// alone does not tell these three apart.
        /// </summary>
        public static readonly ushort usObjToBy = 23;      /* \¢ÌÆoCg */
        public static readonly ushort usSrRev = 24;        /* æÞ                      */
        public static readonly ushort usMemMovb = 25;      /* oCg                  */
        public static readonly ushort usMovnStr = 32;      /*                    */
        public static readonly ushort usMovxStr = 33;      /*                     */
        public static readonly ushort usMemSetb = 34;      /* oCg                  */
        public static readonly ushort usMemCmpb = 35;      /* oCg                  */
        public static readonly ushort usMemDump = 36;      /* o                */
        /*----------------------------------------------------------------------- */
        /* 	rbgimOWVj 8rbt̃ptk @													 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnBitOn												 */
        /*                                                                          */
        /* LpX  :  ClEdit_Bs.fnBitOn(byte bySrc,byte byBitNo,ref byte byDes)        */
        /*																			 */
        /* @\     :  in byBitô¶vtOrbgðOn(P)Ätêæð ¦©¾³¢byDesßB     */
        /*			ú¬©çÊÚ                                                     */
        /*																			 */
        /* ²px¾ :  bySrcÍ 0x00(00000000b) ` 0xff(11111111b)                        */
        /*			byBitNoÍ 0 ` 7                                                  */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)    != 0 : ÙíI¹                        */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnBitOn(byte bySrc, byte byBitNo, ref byte byDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            byte byComp;	/* r	*/
            // The output is cleared first, so a rejected bit number leaves the caller with 0
            // rather than a stale value.
            byDes = 0;		/* io	*/
            // lclsnc records the stage reached: 1 while the bit number is checked, 2 during the
            // bit arithmetic; it goes to fnGetErr with any failure.
            byte lclsnc = 1;		/* ÖÀÛ	*/

            /*------------------------*/
            /* rbgÊðͳ` FbN       */
            /*------------------------*/
            byComp = 1;
            // A byte cannot be negative, so only bit numbers 8 to 255 are rejected; 0 is the least
            // and 7 the most significant bit.
            if (byBitNo < 0x00 || byBitNo > 0x07)
            {
                return (clsErr.fnGetErr(usBitOn, null, lclsnc));           /* p[^G[ */
            }
            /*------------------------*/
            /* rbgvZsíORB     */
            /*------------------------*/
            try
            {
                lclsnc = 2;
                // The shift turns the bit number into a one-bit mask; for byBitNo 3, byComp
                // becomes 0x08.
                byComp <<= byBitNo;	/* i×éðsv */
                // OR sets that bit and keeps the others: 0x24 with mask 0x08 gives 0x2C, and a bit
                // that is already set stays set.
                bySrc |= byComp;	/* rbg	 */
            }
            catch (System.Exception e)
            {
                // The exception's message and type are kept in the two fields, and the function
                // code, exception and stage go to fnGetErr, whose value becomes the result.
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usBitOn, e, lclsnc));
            }

            /*----------*/
            /* KDBð	 */
            /*----------*/
            byDes = bySrc;

            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*											                                 */
        /* 	rbgOffimOWVj 8rbt̃ptk @												 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnBitOff												 */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnBitOff(byte bySrc,byte byBitNo,ref byte byDes)       */
        /*																			 */
        /* @\     :  in byBitô¶vtOrbgðOff(0)ÄêæðØè		     */
        /*                                                                          */
        /* ²px¾ :  bySrcÍ 0x00(00000000b) ` 0xff(11111111b)                        */
        /*			byBitNoÍ 0 ` 7                                                  */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)    != 0 : ÙíI¹                        */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnBitOff(byte bySrc, byte byBitNo, ref byte byDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            byte byComp;	/* r	*/
            // Cleared first as in fnBitOn, so an out-of-range bit number yields 0.
            byDes = 0;		/* io	*/
            byte lclsnc = 1;		/* ÖÀÛ	*/

            /*------------------------*/
            /* rbgÊðͳ` FbN       */
            /*------------------------*/
            byComp = 1;
            // Same range rule as fnBitOn: bits 0 to 7 only, stage 1 on rejection.
            if (byBitNo < 0x00 || byBitNo > 0x07)
            {
                return (clsErr.fnGetErr(usBitOff, null, lclsnc));           /* p[^G[ */
            }
            /*------------------------*/
            /* rbgvZsíORB     */
            /*------------------------*/
            try
            {
                lclsnc = 2;
                byComp <<= byBitNo;			/* i×éðsv */
                // The complement of the mask keeps every bit but the chosen one; for bit 3, ~0x08
                // cast to byte is 0xF7 and 0x2C & 0xF7 gives 0x24. The cast is needed because ~ on
                // a byte yields an int.
                bySrc &= (byte)(~byComp);	/* rbg	 */
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usBitOff, e, lclsnc));
            }

            /*----------*/
            /* KDBð	 */
            /*----------*/
            byDes = bySrc;

            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /* 	rbg`FbNimOWVj 8rbt̃ptk @ */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnBitChek												 */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnBitChek(byte bySrc,byte byBitNo,ref byte byDes)     */
        /*																			 */
        /* @\     :  in byBitô¶vtOrbg`FbN(0 or 1)ÄêæðKD	     */
        /*                                                                          */
        /* ²px¾ :  bySrcÍ 0x00(00000000b) ` 0xff(11111111b)                        */
        /*			byBitNoÍ 0 ` 7                                                  */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)    != 0 : ÙíI¹                        */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnBitChek(byte bySrc, byte byBitNo, ref byte byDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            byte byComp;	/* r	*/
            // Unlike fnBitOn and fnBitOff, byDes is not cleared here, so when the bit number is
            // rejected it keeps whatever the caller passed in.
            byte lclsnc = 1;		/* ÖÀÛ	*/

            /*------------------------*/
            /* rbgÊðͳ` FbN       */
            /*------------------------*/
            byComp = 1;
            if (byBitNo < 0x00 || byBitNo > 0x07)
            {
                return (clsErr.fnGetErr(usBitChek, null, lclsnc));           /* p[^G[ */
            }

            /*------------------------*/
            /* rbgvZsíORB     */
            /*------------------------*/
            try
            {
                lclsnc = 2;
                byComp <<= byBitNo;			/* i×éðsv */
                // After the AND, bySrc is either 0 or equal to the mask; 0x2C tested at bit 2
                // (mask 0x04) leaves 0x04.
                bySrc &= byComp;			/* rbg`FbN	 */
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usBitChek, e, lclsnc));
            }

            /*----------*/
            /* KDðÌsç·	 */
            /*----------*/
            if (bySrc == 0)
            {
                // The masked value is reduced to a flag, so byDes is 1 for a set bit and 0 for a
                // clear one whatever the bit position; the example above gives 1.
                byDes = 0;				/* `FbNÊÍ0 */
            }
            else
            {
                byDes = 1;				/* `FbNÊÍ1 */
            }

            return ClErrCd.erSuccess;
        }
        /// <summary>
        /// Splits lSrc into bynum decimal digits, one value 0 to 9 per byte, with the most
        /// significant digit at index 0 and unused leading positions left at 0; lSrc 1234 with
        /// bynum 6 gives {0,0,1,2,3,4}.
        /// </summary>
        public ulong fnBinToDec(long lSrc, byte bynum, ref byte[] byDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            long lclsnc;	/* [vJE^ */
            // bynum must be 1 to 19 (0x13), enough for every digit of the largest long,
            // 9,223,372,036,854,775,807; this method reports every failure as stage 1.
            byte lclerr = 1;		/* EG[æÞ     */

            /*-------------------*/
            /* ø»èsϊß6üû      */
            /*-------------------*/
            if (bynum < 0x01 || bynum > 0x13)
            {
                return (clsErr.fnGetErr(usBinToDec, null, lclerr));           /* p[^G[ */
            }

            /*------------------------*/
            /* KDðiÚ       */
            /*------------------------*/
            byDes = new byte[bynum];/* z*/

            /*---------------------------------------------*/
            /* lñ[»Ä@ñÚÍPÊ12ÊÚª100Ê C c C ð@ */
            /* vZðsíOB					 */
            /*---------------------------------------------*/
            try
            {
                // Digits are taken from the low end: each pass stores lSrc % 10 at the current
                // index and divides lSrc by 10, moving left. If lSrc has more digits than bynum
                // the higher ones are dropped, so 1234 with bynum 2 gives {3,4}.
                for (lclsnc = bynum - 1; lclsnc >= 0; lclsnc--)
                {

                    byDes[lclsnc] = (byte)(lSrc % 10L);
                    lSrc /= 10L;
                }
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return clsErr.fnGetErr(usBinToDec, e, lclerr);
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /* 	Synto2oCgðR[lNgô¯(dÝ) */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnMtoI_S */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnMtoI_S(short shSrc, out short shDes)                 */
        /*																			 */
        /* @\     :  ts̗lðÌR[lNgpæÉÏ·èù»ÄAQoCgûÉCø·éB*/
        /*                                                                          */
        /*	ÊŠ FƒFƒà                             */
        /*----------------------------------------------------------------------- */
        public ulong fnMtoI_S(short shSrc, ref short shDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            byte[] byDes = new byte[2];
            // shDes is zeroed first, so a failure leaves it 0.
            shDes = 0;
            byte tmp1;
            byte tmp0;

            byte lclerr = 1;		/* EG[æÞ     */
            try
            {
                // GetBytes returns the value's bytes in the machine's byte order and replaces the
                // two-byte array allocated above.
                byDes = System.BitConverter.GetBytes(shSrc);

                // Both bytes are saved before either is overwritten. Exchanging them reverses the
                // byte order: 0x1234 becomes 0x3412, and a second call restores the original.
                tmp1 = byDes[1]; /* Ø èÔðßé */
                tmp0 = byDes[0]; /* ÊèÔðßé */

                byDes[0] = tmp1;

                byDes[1] = tmp0;
                // Stage 2 marks rebuilding the short from the swapped bytes.
                lclerr = 2;
                shDes = System.BitConverter.ToInt16(byDes, 0);
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usMtoI_S, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*											                                 */
        /* 	Synto4oCgðR[lNgô¯(dÝ) */ 
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnMtoI_i */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnMtoI_i(int inSrc, out int inDes)                     */
        /*																			 */
        /* @\     :  tf̗lðÌR[lNgpæÉÏ·èù»ÄA4oCgûÉCø·é*/
        /*                                                                          */
        /*	ÊŠ FƒFƒà                             */
        /*----------------------------------------------------------------------- */
        public ulong fnMtoI_i(int inSrc, ref int inDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            byte[] byDes = new byte[4];
            // inDes is zeroed first, so a failure leaves it 0.
            inDes = 0;
            byte tmp3;
            byte tmp2;
            byte tmp1;
            byte tmp0;

            byte lclerr = 1;		/* EG[æÞ     */
            try
            {
                byDes = System.BitConverter.GetBytes(inSrc);

                // The four bytes are reversed end to end: 0x12345678 becomes 0x78563412. All four
                // are saved in temporaries first, because writing byDes[0] before reading byDes[3]
                // would lose a byte that is still needed.
                tmp3 = byDes[3];
                tmp2 = byDes[2];
                tmp1 = byDes[1];
                tmp0 = byDes[0];

                byDes[0] = tmp3;
                byDes[1] = tmp2;
                byDes[2] = tmp1;
                byDes[3] = tmp0;

                lclerr = 2;
                inDes = System.BitConverter.ToInt32(byDes, 0);
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usMtoI_i, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /* ^ ^2iÝ`2i^læðBCDÉÏ·	     */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnBinToBcd											 */
        /*																			 */
        /* LpX  :  ClEdit_Bs::fnBinToBcd											 */
        /*																			 */
        /* @\     :  ^Éí¹½ lðBCDæÉÏ·éB 1,048,575 ` 1,048,575ª³®Í */
        /*		     23rbgÅí¹éB		*/
        /*			 OèIÉ32rbgÉí¹         							     */
        /*			                       */
        /*                                                                          */
        /* ²px¾ :  @nothing                               */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*         ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnBinToBcd(int inSrc, ref string srDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            srDes = "";		/* BCDæÌ»ÝÍuñv */
            byte lclerr = 1;		/* EG[æÞ     */
            // The result is the 32-bit two's-complement form of inSrc written as '0' and '1'
            // characters, padded on the left to exactly 32 characters: 5 gives 29 zeros followed
            // by 101, and -1 gives 32 ones. fnBcdToBin reads this text back.
            try
            {
                /*----------------------*/
                /* EG[ÍÍìvðסÄ	 */
                /*----------------------*/
                /* J½B^O^qPOæÞXsàíÈ¢ */

                srDes = Convert.ToString(inSrc, 2).PadLeft(32, '0');
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usBinToBcd, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*																			 */
        /* 	BCD^BCD(2iÝ)2i^lðø±¤»·éieNj @ */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */	
        /* pX    :  ClEdit_Bs::fnBcdToBin */
        /*																			 */
        /* LpX  :  ClEdit_Bs::fnBcdToBin(string srSrc, out int inDes)               */
        /*																			 */
        /* @\     :  2iÝÌø±¤Æ²ދyÑ2i^Ìø±¤Ìfø±¤Ìø±¤Éæàéæø¤    		 */
        /*			                         */
        /*                                                                          */
        /* ²px¾ :  srScr[0]ÆinSrc[1}CiX,g"-"ª`]ßé B OsíÈ¢	 */
        /*			BCD(srSrc)Í1 ` 32rbt                                           */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)    != 0 : ÙíI¹                        */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnBcdToBin(string srSrc, ref int inDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            inDes = 0;			/* KDð */
            // lclerr marks the stage: 1 for a length outside 1 to 32, 2 for a character other than
            // '0' or '1', and 3 for the conversion itself.
            byte lclerr = 1;		/* EG[æÞ     */
                                    /*------------------*/
                                    /* BCDø±¤`FbN */
                                    /*------------------*/
            if (srSrc.Length > 32 || srSrc.Length == 0)
            {
                return (clsErr.fnGetErr(usBcdToBin, null, lclerr));           /* p[^G[ */
            }
            /* KvàÈ¢ */

            string srtmpXE;

            // Removing every '1' and then every '0' leaves only the characters that are not
            // allowed, so any text left means the input is not pure binary; "1021" leaves "2".
            srtmpXE = srSrc.Replace("1", "");
            srtmpXE = srtmpXE.Replace("0", "");
            if (srtmpXE != "")
            {
                lclerr = 2;
                return (clsErr.fnGetErr(usBcdToBin, null, lclerr));           /* p[^G[ */
            }
            /*------------------*/
            /* BCD^2i^¶ñðø±¤·é */
            /*------------------*/
            try
            {
                lclerr = 3; 
                // Convert.ToInt32 with base 2 reads a 32-digit string as two's complement, so 32
                // ones give -1, while "101" gives 5. This reverses fnBinToBcd.
                inDes = Convert.ToInt32(srSrc, 2);
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usBcdToBin, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /* 	ASCII¨EBCDICÏ·ieNj 										 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnASCIItoEBCDIC										 */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnASCIItoEBCDIC(byte[] bySrc,ref byte[] byDes)         */
        /*																			 */
        /* @\     :  ASCIIÌpêðEBCDICÉÏ·éB                                */
        /*                                                                          */
        /* ²px¾ :  byteoC^zñªø³¡Å©çÈ­Ä»éàÌiÏ·ÊΪ±àÈ­j   		 */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)    != 0 : ÙíI¹                        */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnASCIItoEBCDIC(byte[] bySrc, ref byte[] byDes)
        {
            // ASCIIÌGR[fBOÇIÝæé
            System.Text.Encoding asciiEncoding = System.Text.Encoding.GetEncoding("us-ascii");

            // EBCDIC (Code Page 37) ÌGR[fBOÌöÇðæ
            System.Text.Encoding ebcdicEncoding = System.Text.Encoding.GetEncoding("IBM037");

            byte lclerr = 1;		/* EG[æÞ     */

            // Encoding.Convert decodes bySrc as ASCII and encodes it again as IBM037, EBCDIC code
            // page 37, into a new array that replaces byDes. Both are single-byte code pages, so
            // each input byte becomes one output byte: 'A' 0x41 becomes 0xC1. Bytes above 0x7F are
            // not ASCII and come out as the replacement character instead of raising an error.
            try
            {
                // ASCII¨EBCDICÖ·
                byDes = System.Text.Encoding.Convert(asciiEncoding, ebcdicEncoding, bySrc);
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usASCIItoEBCDIC, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*											                                 */
        /* 	EBCDIC¨ASCIIÏ·ieNj 									 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnEBCDICtoASCII										 */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnEBCDICtoASCII(byte[] bySrc,ref byte[] byDes)         */
        /*																			 */
        /* @\     :  EBCDICÌpêðASCIIÉÏ·éB                                */
        /*                                                                          */
        /* ²px¾ :  byteoC^zñªø³¡Å©çÈ­Ä»éàÌiÏ·ÊΪ±àÈ­j   		 */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)    != 0 : ÙíI¹                        */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnEBCDICtoASCII(byte[] bySrc, ref byte[] byDes)
        {
            // EBCDIC (Code Page 37) ÌGR[fBOÌöÇðæ
            System.Text.Encoding ebcdicEncoding = System.Text.Encoding.GetEncoding("IBM037");

            // ASCIIÌGR[fBOÇIÝæé
            System.Text.Encoding asciiEncoding = System.Text.Encoding.GetEncoding("us-ascii");

            byte lclerr = 1;		/* EG[æÞ     */

            // The reverse of fnASCIItoEBCDIC: 0xC1 comes back as 0x41. EBCDIC characters with no
            // ASCII counterpart are replaced by the fallback character, so a round trip is exact
            // only for text that fits in ASCII.
            try
            {
                // EBCDIC¨ASCIIÖ·
                byDes = System.Text.Encoding.Convert(ebcdicEncoding, asciiEncoding, bySrc);
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usEBCDICtoASCII, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*											                                 */
        /* 	Y¼Tø±ÝÝèima"C#"Ìindexof,LastindexofÌàÌj   									 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnStrFind											 */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnStrFind(string srSrc, string srfnd, byte byopt,     */
        /*                                  ref ushort usDes)                       */
        /*									                                        */
        /* @\     :  ¶ñsvsÝÝèB                                            */
        /*                                                                          */
        /*	                 																 */
        /* ²px¾ :  usgSrfnd.Lengthãé±Æ                                 */
        /*			byopt:0ÍOü8A10ÍÚüøB                                    */
        /*			uShSrcÌÊu0Jnµ0BwÍØèÄen                                             */
        /*	                                                                    */
        /*																			 */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹                         */
        /*           ClErrCd.erParamNG(! 0)    != 0 : ÙíI¹                        */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnStrFind(string srSrc, string srfnd, byte byopt, ref ushort usDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            int inpoint = 0;
            // lclsnc stays 1 for an unknown option and for any exception; a search that finds
            // nothing is reported with stage 2.
            byte lclsnc = 1;		/* ÖÀÛ	*/
            try
            {
                // byopt 0 gives the first occurrence and 1 the last, so "bc" in "abcabc" gives 1
                // or 4; any other option is rejected without searching. The string overloads of
                // IndexOf and LastIndexOf compare using the current culture's rules.
                switch (byopt)
                {
                    case 0:
                        inpoint = srSrc.IndexOf(srfnd);
                        break;
                    case 1:
                        inpoint = srSrc.LastIndexOf(srfnd);
                        break;
                    default:
                        return (clsErr.fnGetErr(usStrFind, null, lclsnc));           /* p[^G[ */
                }
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usStrFind, e, lclsnc));
            }
            // A miss (-1) is reported as an error, so it cannot be taken for a match at the start.
            if (inpoint < 0)
            {
                return (clsErr.fnGetErr(usStrFind, null, 2));
            }
            // usDes is written only on success; after a miss or an error it keeps the value the
            // caller passed in.
            usDes = (ushort)inpoint; 
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*											                                 */
        /*	@l2    @                 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnNullSet                                         */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnNullSet(ref byte[] bySrc,ushort usleng)              */
        /*																			 */
        /* @\     :  OIoCgzñÌ ͳ¡OIoCgÆÈÁÄç³!0Ü ÅÌ l ð0*/
        /*			                                                                */
        /* ²px¾ :  0OmsðÄez `SPACEîÍ0Ìê0i[Az ]   */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)    != 0 : ÙíI¹                        */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnNullSet(ref byte[] bySrc, ushort usleng)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            int n;				/* [vJE^	*/
            // Only the first usleng bytes are examined. An array shorter than that is rejected at
            // stage 1 before anything changes.
            byte lclsnc = 1;				/* ÖÀÛ	*/

            /*------------------------*/
            /* zñÌÊ³` FbN       */
            /*------------------------*/
            if (bySrc.Length < usleng)
            {
                return (clsErr.fnGetErr(usNullSet, null, lclsnc));           /* p[^G[ */
            }
            try
            {
                lclsnc = 2;
                // Working back from index usleng - 1, each trailing space (0x20) or zero byte
                // becomes 0x00, stopping at the first other byte: {0x41,0x20,0x42,0x20,0x20} with
                // usleng 5 becomes {0x41,0x20,0x42,0,0}. Spaces before the last other byte are
                // kept, bytes past usleng are never touched, and usleng 0 changes nothing.
                for (n = (usleng - 1); n >= 0; n--)
                {
                    if (bySrc[n] != 0x20 && bySrc[n] != 0x00)
                    {
                        break;
                    }
                    bySrc[n] = 0x00;
                }
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usNullSet, e, lclsnc));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*																			 */
        /* 	²ÊÉ0põ½çA¶ñ(ndec(byDes))Ö^ÏÚBCDisIZp](usDsim(byDes)) 2iÝeFbNt%  	 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  fnBsBin											*/
        /*																			 */
        /* LpX  :  fnBsBin(byte bybase,byte[] bySrc,ref ushort usDes)                */
        /*																			 */
        /* @\     :  aexbZ[WzñlðoCgXg[ÉÏ·éB                   */
        /*			  BCD 32rbg⩩çø·é                       */
        /* ²px¾ :  bySrcÌÌxNgl²F³A                 */
        /*			BCD(srSrc)Í1 ` 8rbt                        */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)    != 0 : ÙíI¹                        */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnBsBin(byte bybase, byte[] bySrc, ref ushort usDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            int n;
            string sWork;

            // usDes is zeroed first, so a rejected input yields 0.
            usDes = 0;				/* KDð */
            // lclerr starts at 2, the code for a byte outside the allowed digits; an unknown base
            // uses 1, ASCII decoding 3 and parsing 4.
            byte lclerr = 2;				/* EG[æÞ     */
                                            /*------------------------*/
                                            /* base 10i`FbN */
                                            /*------------------------*/
            switch (bybase)
            {
                // Each base only gets an upper bound: 0x31 '1', 0x37 '7', 0x39 '9' and 0x66 'f'. A
                // byte below that bound that is still not a digit of the base, such as ':' or 'G'
                // in base 16, gets past this check and is rejected by Convert.ToUInt16 at stage 4.
                case 0x02: /* 2i */
                    for (n = 0; n < bySrc.Length; n++)
                    {
                        if (bySrc[n] > 0x31) /* [0]or[1]ÈOÍG[ */
                        {
                            return (clsErr.fnGetErr(usBsBin, null, lclerr));
                        }
                    }
                    break;
                case 0x08: /* 8i */
                    for (n = 0; n < bySrc.Length; n++)
                    {
                        if (bySrc[n] > 0x37) /* [0]Æ[1]ÈOÍG[ */
                        {
                            return (clsErr.fnGetErr(usBsBin, null, lclerr));
                        }
                    }
                    break;
                case 0x0a: /* 10i */
                    for (n = 0; n < bySrc.Length; n++)
                    {
                        if (bySrc[n] > 0x39) 
                        {
                            return (clsErr.fnGetErr(usBsBin, null, lclerr));
                        }
                    }
                    break;
                case 0x10: /* 16i */
                    for (n = 0; n < bySrc.Length; n++)
                    {
                        if (bySrc[n] > 0x66) 
                        {
                            return (clsErr.fnGetErr(usBsBin, null, lclerr));
                        }
                    }
                    break;
                default:
                    lclerr = 1;
                    return (clsErr.fnGetErr(usBsBin, null, lclerr));
            }



            /*------------------------*/
            /* ø»èsν       */
            /*------------------------*/
            try
            {
                lclerr = 0x03;
                // Each byte is read as one ASCII character.
                sWork = System.Text.Encoding.ASCII.GetString(bySrc);
                lclerr = 0x04;
                // Convert.ToUInt16 parses the text in bybase, accepting upper- or lowercase hex
                // letters: "ff" in base 16 gives 255 and "777" in base 8 gives 511. A value above
                // 65535 or a character that is not a digit of the base throws, and the catch
                // reports it as stage 4.
                usDes = Convert.ToUInt16(sWork, bybase);
            }   /*	  ø»èsf§\ȦêÇAbZ[WðkDöÉ源·é    */
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usBsBin, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /* 	²ÊÉ0põ½çA¶ñ(ndec(byDes))Ö^ÏÚBCDisIZp](usDsim(byDes)) 2iÝeFbNt%  						 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  fnBsDbin											*/
        /*																			 */
        /* LpX  :  fnBsDbin(byte bybase,byte[] bySrc,ref uint uiDes)                */
        /*																			 */
        /* @\     :  aex32rbgZ[WzñlðoCgXg[ÉÏ·éB                   */
        /*			  BCD 32rbg⩩çø·È                       */
        /* ²px¾ :  bySrcÌÌxNgl²F³A                 */
        /*			BCD(srSrc)Í1 ` 32rbt                        */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnBsDbin(byte bybase, byte[] bySrc, ref uint uiDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            int n;
            string sWork;

            // uiDes is zeroed first, so a rejected input yields 0.
            uiDes = 0;					/* KDð */
            // Uses the same stage numbers and per-base upper bounds as fnBsBin; only the width of
            // the result differs.
            byte lclerr = 2;				/* EG[æÞ     */
                                            /*------------------------*/
                                            /* base 10i`FbN */
                                            /*------------------------*/
            switch (bybase)
            {
                // As in fnBsBin, only an upper byte bound is checked here, and the parse settles
                // the rest.
                case 0x02: /* 2i */
                    for (n = 0; n < bySrc.Length; n++)
                    {
                        if (bySrc[n] > 0x31) /* [0]or[1]ÈOÍG[ */
                        {
                            return (clsErr.fnGetErr(usBsDbin, null, lclerr));
                        }
                    }
                    break;
                case 0x08: /* 8i */
                    for (n = 0; n < bySrc.Length; n++)
                    {
                        if (bySrc[n] > 0x37) /* [0]Æ[1]ÈOÍG[ */
                        {
                            return (clsErr.fnGetErr(usBsDbin, null, lclerr));
                        }
                    }
                    break;
                case 0x0a: /* 10i */
                    for (n = 0; n < bySrc.Length; n++)
                    {
                        if (bySrc[n] > 0x39) 
                        {
                            return (clsErr.fnGetErr(usBsDbin, null, lclerr));
                        }
                    }
                    break;
                case 0x10: /* 16i */
                    for (n = 0; n < bySrc.Length; n++)
                    {
                        if (bySrc[n] > 0x66) 
                        {
                            return (clsErr.fnGetErr(usBsDbin, null, lclerr));
                        }
                    }
                    break;
                default:
                    lclerr = 1;
                    return (clsErr.fnGetErr(usBsDbin, null, lclerr));
            }

            /*------------------------*/
            /* ø»èsν       */
            /*------------------------*/
            try
            {
                lclerr = 0x03;
                sWork = System.Text.Encoding.ASCII.GetString(bySrc);
                lclerr = 0x04;
                // Convert.ToUInt32 accepts values up to 4294967295; "ffffffff" in base 16 gives
                // that maximum, and a ninth hex digit overflows at stage 4.
                uiDes = Convert.ToUInt32(sWork, bybase);
            }   /*	  ø»èsf§\ȦêÇAbZ[WðkDöÉ源·é    */
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usBsDbin, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*											                                 */
        /* 	²Êðwè·érõÖÉÏ·eNj 									 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  fnBsAsc 											*/
        /*																			 */
        /* LpX  :  fnBsAsc(posfnBsAsc uiSrc,byte bybase,byte bylc,byte bywidth,byte[] byDes)*/
        /*																			 */
        /* @\     :  32rbÌCðedec,8,10,12iÉÏ·éB                  */
        /*                                                                          */
        /* ²px¾ :  uiSrc:IvZé32rbp¼ÒÌæüx´èU				 */
        /*			uiSrc:-2,147,483,648 to 2,147,483,647                           */
        /*			bybase:2,8,10,16                                                */
        /*			bylc   :UPêe'0'or' 'f¨롿1,褸å2		 */
        /*			bywight:ÉÏ·ÄÊbZ[Wpæ16 ܵÌ1 or 2       */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹						 */
        /*           ClErrCd.erParamNG(! 0)    != 0 : ÙíI¹                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnBsAsc(uint uiSrc, byte bybase, byte bylc, byte bywidth, ref byte[] byDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            string sWork;
            // lclerr 1 means an unsupported base, 2 a result wider than bywidth, and 3 a failure
            // while converting.
            byte lclerr = 1;		/* EG[æÞ     */

            /*------------------------*/
            /* base 2i`FbN      */
            /*------------------------*/
            switch (bybase)
            {
                // Only bases 2, 8, 10 and 16 pass; Convert.ToString supports no other base.
                case 0x02: /* 2i */
                case 0x08: /* 8i */
                case 0x0a: /* 10i */
                case 0x10: /* 16i */
                    break;
                default:
                    return (clsErr.fnGetErr(usBsAsc, null, lclerr));
            }
            /**************************************/
            try
            {
                lclerr = 0x03;
                // uiSrc is widened to long for Convert.ToString, so values above 2147483647 are
                // written as positive numbers, not as two's complement; hex letters come out
                // lowercase. PadLeft fills up to bywidth with the byte bylc used as a character:
                // 255 in base 16 with bylc 0x30 and bywidth 4 gives "00ff".
                sWork = Convert.ToString(uiSrc, bybase).PadLeft(bywidth, (char)bylc);
                // PadLeft never shortens, so digits wider than bywidth are rejected rather than
                // cut: 256 in base 16 with bywidth 2 gives "100" and fails at stage 2. With
                // bywidth 0 every value fails.
                if (sWork.Length > bywidth) /* ÏX«¢Ug¿µÈ¢ */
                {
                    lclerr = 0x02;
                    return (clsErr.fnGetErr(usBsAsc, null, lclerr));
                }
                lclerr = 0x03;
                // byDes is replaced by a new array with one byte per character. The width check
                // above guarantees its length is exactly bywidth.
                byDes = System.Text.Encoding.ASCII.GetBytes(sWork);
            }/*	  ø»èsf§\ȦêÇAbZ[WðkDöÉ源·é    */
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usBsAsc, e, lclerr));
            }

            return ClErrCd.erSuccess;
        }
        //************************
        // oCgÆ\¢ÌÖ·
        //************************
        /*----------------------------------------------------------------------- */
        /*																			 */
        /* 	oCgzñð\¢ÌÉÏ·                                        */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnByToObj											 */
        /*																			 */
        /* LpX  :  ClEdit_Bs::fnByToObj(byte[] bySrc,ref object objDes)            */
        /*																			 */
        /* @\     :  oCgzñð\¢ÌÉÏ·éB                            */
        /*                                                                          */
        /* ²px¾ :  objDesÌÌ`¡³A                                  */
        /*			                                                                */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnByToObj(byte[] bySrc, ref object objDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            byte lclerr = 1;		/* EG[æÞ     */
            // pDest starts at zero so that the finally block can free it on every path;
            // FreeHGlobal does nothing for a zero pointer, which covers a failure before the
            // allocation.
            IntPtr pDest = (IntPtr)0;                   //IntPtrðé
                                                        //\¢Ì¶¬
            int iLen = System.Runtime.InteropServices.Marshal.SizeOf(objDes);
            try
            {
                // A shorter array is padded with zeros to the structure size, so PtrToStructure
                // stays inside the block.
                System.Array.Resize(ref bySrc, System.Math.Max(bySrc.Length, iLen));
                // The block is as long as the possibly padded array and can be larger than the
                // structure; PtrToStructure reads only the structure's marshalled size from the
                // start.
                pDest = System.Runtime.InteropServices.Marshal.AllocHGlobal(bySrc.Length);
                lclerr = 2;
                System.Runtime.InteropServices.Marshal.Copy(bySrc, 0, pDest, bySrc.Length);    //zñoCg¨
                lclerr = 3;
                // PtrToStructure builds a new object of objDes's runtime type from the block and
                // replaces objDes, so the caller must pass an instance of the target structure
                // type; its old field values are not used.
                objDes = System.Runtime.InteropServices.Marshal.PtrToStructure(pDest, objDes.GetType());                                         //o¨tB[hð¤\¢Ì»é
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usByToObj, e, lclerr));
            }
            finally
            {
                // Freeing is safe after the read because PtrToStructure copies the data into
                // managed memory.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pDest);  //çðð
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*																			 */
        /* 	\¢ÌðoCgzñÉÏ·													 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*                                                                          */
        /* pX    :  ClEdit_Bs:fnObjToBy												 */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnObjToBy(object objSrc,out byte[] byDes)              */
        /*																			 */
        /* @\     :  \¢ÌðoCgzñÉÏ·éB                            */
        /*			                                         */
        /* ²px¾ :  objSrcÌÌ`¡³A                                  */
        /*			byDesmdub                                                      */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnObjToBy(object objSrc, ref byte[] byDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            byte lclerr = 1;		/* EG[æÞ     */

            // ptr starts at zero so the finally block's FreeHGlobal is harmless if the allocation
            // never happens.
            IntPtr ptr = (IntPtr)0;                   //IntPtrðé
            System.Runtime.InteropServices.Marshal.SizeOf(objSrc);
            try
            {
                // The block is sized to the marshalled size of objSrc.
                ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(objSrc));
                lclerr = 2;
                // fDeleteOld is false because the block is new from AllocHGlobal and holds no
                // earlier structure whose contents would need releasing.
                System.Runtime.InteropServices.Marshal.StructureToPtr(objSrc, ptr, false);
                lclerr = 3;
                // byDes must already exist and hold at least SizeOf(objSrc) bytes; it is filled
                // from index 0 and never reallocated, so an array that is too short fails at stage
                // 3. Bytes past the structure size keep their old values.
                System.Runtime.InteropServices.Marshal.Copy(ptr, byDes, 0, System.Runtime.InteropServices.Marshal.SizeOf(objSrc));
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usObjToBy, e, lclerr));
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);  //çðð
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /* 	¶ñæ]													 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnSrRev											 */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnSrRev(string srSrc,refstring srDes)             */
        /*																			 */
        /* @\     :  ¶ñæÞ                                    */
        /*			                                         */
        /* ²px¾ :                       */
        /*			                                                                */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnSrRev(string srSrc, ref string srDes)
        {

            byte lclerr = 1;	/* EG[æÞ     */
            srDes = "";
            // Strings over 1024 characters are rejected at stage 1, and srDes is left empty.
            if (srSrc.Length > 1024)
            {
                /* EG[i[Aí¹ */
                return (clsErr.fnGetErr(usSrRev, null, lclerr));
            }
            lclerr = 2;

            try  /* p[^`FbN */
            {
                // Each character is put in front of what has been built so far: for "abc", srDes
                // grows as "a", "ba", "cba". An empty string gives an empty result.
                for(int i = 0; i < srSrc.Length; i++)
                {
                   srDes = srSrc.Substring(i,1)  + srDes;
                }
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usSrRev, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*																			 */
        /* 	oCgzñeXg                                           */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnMemMovb											 */
        /*																			 */
        /* LpX  :  ClEdit_Bs.pub_MemMovb(byte[] bySrc,int uSize,out byte[] byDes)   */
        /*																			 */
        /* @\     :  oCgzñÉÏ·éB                                   */
        /*			                                         */
        /* ²px¾ :  uSizebySrcÌíãA         */
        /*			byDestubSrc¹éÊÉg                 */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnMemMovb(byte[] bySrc, ushort usSize, ref byte[] byDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            int n;
            byte lclerr = 1;		/* EG[æÞ     */
            // usSize is capped at 1024 (stage 1), then both arrays must hold at least usSize bytes
            // (stages 2 and 3), so the copy loop stays in range. usSize 0 copies nothing.
            if (usSize > 1024)
            {
                /* EG[i[Aí¹ */
                return (clsErr.fnGetErr(usMemMovb, null, lclerr));
            }
            lclerr = 2;
            if (bySrc.Length < usSize)  /* p[^`FbN */
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMemMovb, null, lclerr));
            }
            lclerr = 3;
            if (byDes.Length < usSize)  /* p[^`FbN */
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMemMovb, null, lclerr));
            }
            try  /* p[^`FbN */
            {
                lclerr = 4;
                // Only the first usSize bytes are copied, index by index from 0; the rest of byDes
                // keeps its contents.
                for (n = 0; n < usSize; n++)
                {
                    byDes[n] = bySrc[n];
                }
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usMemMovb, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*																			 */
        /* 	oCgzñÌcX[											 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnMovnStr											 */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnMovnStr(byte[] bySrc,ushort usSize,out byte[] byDes)*/
        /*																			 */
        /* @\     :  oCgzñÌc[éB                         */
        /*			                                         */
        /* ²px¾ :  uSizebySrcÌíãAa!00hÈ~Í[]·³Æb        */
        /*			byDestubSrc¹éÊÉg                 */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnMovnStr(byte[] bySrc, ushort usSize, ref byte[] byDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            int n;
            byte lclerr = 1;		/* EG[æÞ     */
            // Same limits and stage numbers as fnMemMovb: usSize at most 1024 and both arrays at
            // least usSize long.
            if (usSize > 1024)
            {
                /* EG[i[Aí¹ */
                return (clsErr.fnGetErr(usMovnStr, null, lclerr));
            }
            lclerr = 2;
            if (bySrc.Length < usSize)  /* p[^`FbN */
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMovnStr, null, lclerr));
            }
            lclerr = 3;
            if (byDes.Length < usSize)  /* p[^`FbN */
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMovnStr, null, lclerr));
            }
            try  /* p[^`FbN */
            {
                lclerr = 4;
                // Copying stops at the first zero byte, which is not copied itself: bySrc
                // {0x41,0x42,0x00,0x43} with usSize 4 writes only 0x41 and 0x42, and byDes[2] and
                // byDes[3] keep their old values. Without a zero byte all usSize bytes are copied.
                for (n = 0; n < usSize; n++)
                {
                    if (bySrc[n] == 0x00)
                    {
                        break;
                    }
                    byDes[n] = bySrc[n];
                }
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usMovnStr, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*											                                 */
        /* 	oCgzñ@の                                  	 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnMovxStr											 */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnMovxStr(byte[] bySrc, short uSize, ref byte[] byDes */
        /*																			 */
        /* @\     :  oCgzñÌ @ðn[həæÌòðc[éB           */
        /*			                                         */
        /* ²px¾ :  uSizebySrcÌíãA         */
        /*			byDestubSrc¹éÊÉg                 */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnMovxStr(byte[] bySrc, ushort usSize, ref byte[] byDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            int n;
            byte lclerr = 1;					/* EG[æÞ     */
            // nwait0 becomes 1 at the first zero byte and stays 1, switching the loop from copying
            // to filling.
            int nwait0 = 0;
            if (usSize > 1024)
            {
                /* EG[i[Aí¹ */
                return (clsErr.fnGetErr(usMovxStr, null, lclerr));
            }
            lclerr = 2;
            if (bySrc.Length < usSize)  /* p[^`FbN */
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMovxStr, null, lclerr));
            }
            lclerr = 3;
            if (byDes.Length < usSize)  /* p[^`FbN */
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMovxStr, null, lclerr));
            }
            try  /* p[^`FbN */
            {
                lclerr = 4;
                // From the first zero byte on, that position and every later one below usSize is
                // written as 0x02 instead of copied: {0x41,0x00,0x42} with usSize 3 gives
                // {0x41,0x02,0x02}. Unlike fnMovnStr, every position below usSize is written.
                for (n = 0; n < usSize; n++)
                {
                    if (bySrc[n] == 0x00)
                    {
                        nwait0 = 1;
                    }
                    if (nwait0 == 1)    /* [õÌê0n[Ö½ */
                    {
                        byDes[n] = 0x02;
                    }
                    else
                    {
                        byDes[n] = bySrc[n];
                    }
                }
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usMovxStr, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*											                               */
        /* 	oCgð¶				                       */
        /*																		   */
        /*------------------------------------------------------------------------ */
        /*																		   */
        /* pX    :  ClEdit_Bs::fnMemSetb									   */
        /*																		   */
        /* LpX  :  ClEdit_Bs.fnMemSetb(Byte bySrc,ushort uSize,ref byte[] byDes)   */
        /*																	   	   */
        /* @\     :  oCgð¶·éB             				   */
        /*																		   */
        /* ²px¾ :  uSizeÌíãA                       */
        /*									                                       */
        /*																	       */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹						   */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹					   */
        /*																		   */
        /*------------------------------------------------------------------------ */
        public ulong fnMemSetb(byte bySrc, ushort usSize, ref byte[] byDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            int n;
            byte lclerr = 1;		/* EG[æÞ     */
            // usSize is capped at 1024 (stage 1) and byDes must hold at least usSize bytes (stage
            // 2).
            if (usSize > 1024)
            {
                /* EG[i[Aí¹ */
                return (clsErr.fnGetErr(usMemSetb, null, lclerr));
            }
            lclerr = 2;
            if (byDes.Length < usSize)  /* p[^`FbN */
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMemSetb, null, lclerr));
            }
            try  /* p[^`FbN */
            {
                lclerr = 3;
                // The first usSize bytes of byDes get the value bySrc and later bytes stay
                // unchanged; filling 3 bytes with 0x20 in a 5-byte array sets indexes 0 to 2 to
                // spaces.
                for (n = 0; n < usSize; n++)
                {
                    byDes[n] = bySrc;
                }
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usMemSetb, e, lclerr));
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*											                               */
        /* 	oCgðrðs¤						                       */
        /*																		   */
        /*------------------------------------------------------------------------ */
        /*																		   */
        /* pX    :  ClEdit_Bs::fnMemCmpb									   */
        /*																		   */
        /* LpX  :  ClEdit_Bs.<fnMemCmpb(byte[] bySrc,byte[] bySrc2,ushort uSize,ref ushort usDes) */
        /*																	   	   */
        /* @\     :  oCgzñð¶·éB             				   */
        /*																		   */
        /* ²px¾ :  uSizeÌíãA                       */
        /*									                                       */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹						   */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹					   */
        /*																		   */
        /*------------------------------------------------------------------------ */
        public ulong fnMemCmpb(byte[] bySrc, byte[] bySrc2, ushort usSize, ref ushort usDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            int n;
            byte lclerr = 1;		/* EG[æÞ     */
            // usSize is capped at 1024 (stage 1), and both arrays must hold at least usSize bytes
            // (stages 2 and 3).
            if (usSize > 1024)
            {
                /* EG[i[Aí¹ */
                return (clsErr.fnGetErr(usMemCmpb, null, lclerr));
            }
            lclerr = 2;
            if (bySrc.Length < usSize)  /* p[^`FbN */
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMemCmpb, null, lclerr));
            }
            lclerr = 3;
            if (bySrc2.Length < usSize)  /* p[^`FbN */
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMemCmpb, null, lclerr));
            }
            try  /* p[^`FbN */
            {
                lclerr = 4;
                // The first index where the arrays differ goes to usDes with a success code:
                // {1,2,3} against {1,9,3} gives 1. Only the first usSize bytes are compared, and
                // on a rejected parameter usDes is not written.
                for (n = 0; n < usSize; n++) /* e¡úXLbvÈçrðI¹ */
                {
                    if (bySrc[n] != bySrc2[n])
                    {
                        usDes = (ushort)n; /* XLbvðo^ */
                        return (ClErrCd.erSuccess);
                    }
                }
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usMemCmpb, e, lclerr));
            }
            // 0xffff means no difference within usSize bytes; since usSize is at most 1024, it can
            // never be a real index. usSize 0 always gives 0xffff.
            usDes = 0xffff; /* vÌê0xffffðo^·é */
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*																			 */
        /* 	oCgzñÌo                                        */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnMemDump											 */
        /*																			 */
        /* LpX  :  ClEdit_Bs.fnMemDump(byte[] bySrc,uint uiOffSet,uint uiLength,   */
        /*                                                      ref string srDes)  */
        /*																			 */
        /* @\     :  oCgzñÌðæªæ¶·éB                   */
        /*			                                         */
        /* ²px¾ :  uSizebySrcÌíãAb@!@                */
        /*			 éXgOShF00000010 : 00 01 02 03 04 05 06 07 08 09 A B C DWvvº`I */
        /*				: ¶ñ16frA@óÌ©¶ñ1bèt}íàÌðo·													*/
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnMemDump(byte[] bySrc, uint uiOffSet, uint uiLength, ref string srDes)
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/

            byte lclerr = 1;		/* EG[æÞ     */
            // dnt is the byte index and also the address printed at the start of each row.
            uint dnt;
            // srAscii collects the character column of the current row and is emptied after each
            // row is written.
            string  srAscii="";
            // The dump is built here and copied to srDes only after everything has succeeded, so
            // any failure leaves srDes as the caller passed it.
            System.Text.StringBuilder srsb = new System.Text.StringBuilder();

            // The array must hold 1 to 16,000,000 bytes; anything else fails at stage 1.
            if (bySrc.Length < 1 || bySrc.Length > 16000000)
            {
                /* EG[iß®xiI[o[tæAáiX}C[z[j */
                return (clsErr.fnGetErr(usMemDump, null, lclerr));
            }
            lclerr = 2;
            // The offset may be at most 15,999,999 (stage 2).
            if (uiOffSet > 15999999)  /* p[^`FbN */
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMemDump, null, lclerr));
            }
            lclerr = 3;
            // The length must be 1 to 16,000,000 (stage 3). With both limits this small, uiOffSet
            // + uiLength cannot overflow a uint.
            if (uiLength < 1 || uiLength > 16000000)
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMemDump, null, lclerr));
            }
            lclerr = 4;
            // The offset must point inside the array (stage 4); a length that runs past the array
            // is allowed, and the dump stops at the array's end.
            if (bySrc.Length <= uiOffSet)
            {
                /* p[^G[ */
                return (clsErr.fnGetErr(usMemDump, null, lclerr));
            }
            try
            {
                lclerr = 5;

                // Rows start on 16-byte boundaries, so the first row begins at the offset rounded
                // down: offset 0x13 starts the row at 0x10, and positions 0x10 to 0x12 are shown
                // as blanks.
                uint start = uiOffSet - (uiOffSet % 16);

                // The header gives column numbers for the 16 hex bytes and for the character
                // column, followed by a divider.
                srsb.Append("ADDRESS  : 00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F   0123456789ABCDEF" + Environment.NewLine);
                srsb.Append("---------:-------------------------------------------------:-----------------");
                srsb.Append(Environment.NewLine);

                lclerr = 6;

                // us-ascii decoding yields one character per byte, so character dnt of endes
                // belongs to byte dnt; only printable bytes are ever taken from it.
                System.Text.Encoding entmp = System.Text.Encoding.GetEncoding("us-ascii");
                string endes = entmp.GetString(bySrc);


                // The loop runs to the end of the array unless the requested range ends first.
                for (dnt = start; dnt < bySrc.Length; dnt++)
                {
                    // dnt has reached uiOffSet + uiLength, so the range is done; for offset 0x13
                    // and length 5 this happens at 0x18, partway through a row.
                    if(dnt >= uiLength + uiOffSet) /* Üê±±l¡CXg/Eq/[vJEgˆj */
                    {
                        // A partly filled row still needs its character column. A full row reaches
                        // that column after 50 characters: 15 times "XX ", then "XX" and three
                        // spaces. k bytes shown take 3k characters, so 3 * (16 - k) + 2 spaces
                        // line it up; with 8 bytes that is 26.
                        if(srAscii != "")   /* ascii]êª·éH */
                        {
                            //ÅpƒÜÅZeNXgÍLeOeO
                            //^uðü ŒÜÅpƒ
                            string szData = new string(' ', (3*(16 - (int)(dnt % 16)) + 2));  /* 3£ªYÅÉði[ */

                            //\b\: " : 00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F   0123456789ABCDEF"
                            srsb.Append(szData);                    /* EgûÉó */
                            srsb.Append(srAscii);                   /* r*g */
                        }
                        //ÏX - v¢Ì©©³
                        srAscii = "";
                        // srAscii has just been emptied, so the block after the loop finds nothing
                        // left and does not write this row's characters a second time.
                        srsb.Append(Environment.NewLine);      /* üB */
                        break;
                    }
                    // Each row starts with its address as eight uppercase hex digits, for example
                    // 00000010.
                    if (dnt % 16 == 0)
                    {
                        srsb.Append(string.Format("{0:X8}", dnt));         /* ACh */
                        srsb.Append(" : ");
                    }
                    /* í */
                    if (dnt < uiOffSet)
                    {
                        // Positions before the offset in the first row get two spaces and a blank
                        // character, so later bytes keep their columns.
                        srsb.Append("  "); /* ³­¤ */
                        srAscii = srAscii + " ";
                    }
                    else
                    {
                        srsb.Append(bySrc[dnt].ToString("X2"));     /* \æÞ */
                        // Only 0x21 to 0x7E are shown as characters; anything else, including the
                        // space 0x20 and control bytes, is shown as a blank.
                        if (bySrc[dnt] < 0x21 || bySrc[dnt] > 0x7E) 
                        {
                            srAscii = srAscii + " ";       /* zÒ© çº¢Ì©¯Ä/EEE½ªÐckhÌ­àÌðÆÁÄéª_óÅ  */

                        }
                        else
                        {
                            srAscii = srAscii + endes.Substring((int)dnt,1);   /* ÏX He[hòMW */
                        }
                    }
                    /* Ôûðó¯asciiðo·é */
                    if ((dnt + 1) % 16 == 0)
                    {
                        // After the 16th byte of a row, three spaces separate the hex bytes from
                        // the character column, and the row ends with a newline.
                        srsb.Append("   ");
                        srsb.Append(srAscii + Environment.NewLine);     // üB
                        srAscii = "";   /* óÀÍ¶ñðñðÉ¯é */

                    }
                    else  /* É/Ý­  */
                    {
                        // Within a row, a single space follows each byte, so each byte takes three
                        // columns.
                        srsb.Append(" ");
                    }
                }
                /* CEoÌæèöÉEE½ê */
                lclerr = 7;
                // The array ended partway through a row, so the same padding as above lines up the
                // characters, here with dnt equal to the array length; no newline is added after
                // them.
                if (srAscii != "")   /* ascii]êª·éH */
                {
                    //ÅpƒÜÅZeNXgÍLeOeO
                    //^uðü ŒÜÅpƒ
                    string szData = new string(' ', (3 * (16 - (int)(dnt % 16)) + 2));  /* 3£ªYÅÉði[ */

                    //\b\: " : 00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F   0123456789ABCDEF"
                    srsb.Append(szData);                    /* EgûÉó */
                    srsb.Append(srAscii);                   /* r*g */
                }
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                return (clsErr.fnGetErr(usMemDump, e, lclerr));
            }
            /* ÀÛÌ\¦Í}ül/ue®şrs¤³£uiL^/[vJEgˆj */
            srDes = srsb.ToString();
            return ClErrCd.erSuccess;
        }
        /// <summary>
        /// Passes the three ref values through to clsErr.fnGetLastErr and returns its text; an
        /// exception there is turned into a returned message instead of being propagated.
        /// </summary>
        public string fnGetLastErr(
            ref ushort usFnc,   /* I¹fnðè@ÄÑoµÄÄÔl		*/
            ref ushort usExp,   /* O¹bZ[WæÞÔl     */
            ref ushort usLcl    /* O¹O[JæÞÔl				*/
        ) /* âG[bZ[Wªè  */
        {
            try
            {
                string str1;
                str1 = clsErr.fnGetLastErr(ref usFnc, ref usExp, ref usLcl);
                return (str1);
            }

            catch (System.Exception e)
            {
                return "[UnkwonError in fnGetLastErrorMsg] " + e.Message;
            }
        }
        /// <summary>
        /// Returns the exception type text that clsErr holds, not this object's cG_srExType, and
        /// then sets cG_srExType to null.
        /// </summary>
        public string fnGetLastExceptType()
        {
            string str1;
            str1 = clsErr.fnGetLastExceptType();

            try
            {
                cG_srExType = null;
                return (str1);
            }

            catch (System.Exception e)
            {
                return "[UnkwonError in fnGetLastExceptType] " + e.Message;
            }
        }
        /*----------------------------------------------------------------------- */
        /*																			 */
        /* 	oCgzñð\¢ÌÉÏ·(½Ìª¢¢H)                                        */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnByToStrObj											 */
        /*																			 */
        /* LpX  :  <TÌÄÑo¡ ClEdit_Bs::fnByToStrObj<T> (byte[] bySrc, T objDes)   */
        /*                                                    where T : struct      */
        /* @\     :  oCgzñð\¢ÌÉÏ·éB                            */
        /*                                                                          */
        /* ²px¾ :  objDesÌÌ`¡³A                                  */
        /*			                                                                */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnByToStrObj<T>(byte[] bySrc, ref T objDes) where T : struct
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            byte lclerr = 1;		/* EG[æÞ     */
            // Works like fnByToObj for a struct type T: the result is cast back to T, so the
            // caller needs no object-typed variable.
            IntPtr pDest = (IntPtr)0;                   //IntPtrðé
                                                        //\¢Ì¶¬
            int iLen = System.Runtime.InteropServices.Marshal.SizeOf(objDes);
            try
            {
                System.Array.Resize(ref bySrc, System.Math.Max(bySrc.Length, iLen));
                pDest = System.Runtime.InteropServices.Marshal.AllocHGlobal(bySrc.Length);
                lclerr = 2;
                System.Runtime.InteropServices.Marshal.Copy(bySrc, 0, pDest, bySrc.Length);    //zñoCg¨
                lclerr = 3;
                // objDes.GetType() is typeof(T) because T is a struct; PtrToStructure returns a
                // boxed copy that is unboxed into objDes.
                objDes = (T)System.Runtime.InteropServices.Marshal.PtrToStructure(pDest, objDes.GetType());                                         //o¨tB[hð¤\¢Ì»é
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                // Failures are reported under usByToObj, the code fnByToObj also uses.
                return (clsErr.fnGetErr(usByToObj, e, lclerr));
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pDest);  //çðð
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*																			 */
        /* 	oCgzñð\¢ÌÉÏ·(½Ìª¢¢H)                                        */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*																			 */
        /* pX    :  ClEdit_Bs::fnChToStrObj											 */
        /*																			 */
        /* LpX  :  <TÌÄÑo¡ChToStrObj<T>(char[] chSrc, ref T objDes)             */
        /*                                                    where T : struct      */
        /* @\     :  chzñð\¢ÌÉÏ·éB                              */
        /*                                                                          */
        /* ²px¾ :  objDesÌÌ`¡³A                                  */
        /*			                                                                */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnChToStrObj<T>(char[] chSrc, ref T objDes) where T : struct
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            byte lclerr = 1;		/* EG[æÞ     */
            // pDest starts at zero so the finally block's FreeHGlobal is harmless if the
            // allocation never happens.
            IntPtr pDest = (IntPtr)0;                   //IntPtrðé
                                                        //\¢Ì¶¬
            int iLen = System.Runtime.InteropServices.Marshal.SizeOf(objDes);
            try
            {
                // Each char takes 2 bytes, so the block is chSrc.Length times 2 bytes long and is
                // read as UTF-16 data, not as one byte per character. A shorter array is padded
                // with zeros to the structure size.
                System.Array.Resize(ref chSrc, System.Math.Max(chSrc.Length, (iLen + 1) / sizeof(char)));
                // The block holds chSrc.Length * 2 bytes. For a 7-byte structure, a shorter array
                // is padded to (7 + 1) / 2 = 4 chars, so the block has 8 bytes, enough for the
                // structure.
                pDest = System.Runtime.InteropServices.Marshal.AllocHGlobal(chSrc.Length * sizeof(char));
                lclerr = 2;
                // Marshal.Copy counts chars here, not bytes, so it fills the whole block.
                System.Runtime.InteropServices.Marshal.Copy(chSrc, 0, pDest, chSrc.Length);    //zñoCg¨
                lclerr = 3;
                objDes = (T)System.Runtime.InteropServices.Marshal.PtrToStructure(pDest, objDes.GetType());                                         //o¨tB[hð¤\¢Ì»é
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                // Reported under usByToObj like the other structure readers.
                return (clsErr.fnGetErr(usByToObj, e, lclerr));
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pDest);  //çðð
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*																			 */
        /* 	\¢ÌðoCgzñÉÏ·(½Ìª¢¢H)													 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*                                                                          */
        /* pX    :  ClEdit_Bs:fnStrObjToBy											 */
        /*																			 */
        /* LpX  :  <TÌÄÑo¡ fnStrObjToBy<T>(T objSrc, out byte[] byDes)         */
        /*                                                    where T : struct      */
        /* @\     :  \¢ÌðoCgzñÉÏ·éB                            */
        /*			                                         */
        /* ²px¾ :  objSrcÌÌ`¡³A                                  */
        /*			byDesmdub                                                      */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */
        public ulong fnStrObjToBy<T>(T objSrc, ref byte[] byDes) where T : struct
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            byte lclerr = 1;

            // Generic form of fnObjToBy for a struct T, with the same sizing and stage numbers;
            // byDes must already exist with at least SizeOf(objSrc) bytes.
            IntPtr ptr = (IntPtr)0;                   //IntPtrðé
            System.Runtime.InteropServices.Marshal.SizeOf(objSrc);
            try
            {
                ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(objSrc));
                lclerr = 2;
                System.Runtime.InteropServices.Marshal.StructureToPtr(objSrc, ptr, false);
                lclerr = 3;
                System.Runtime.InteropServices.Marshal.Copy(ptr, byDes, 0, System.Runtime.InteropServices.Marshal.SizeOf(objSrc));
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                // Reported under usObjToBy like fnObjToBy.
                return (clsErr.fnGetErr(usObjToBy, e, lclerr));
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);  //çðð
            }
            return ClErrCd.erSuccess;
        }
        /*----------------------------------------------------------------------- */
        /*																			 */
        /* 	\¢ÌðchzñÉÏ·(½Ìª¢¢H)													 */
        /*																			 */
        /*------------------------------------------------------------------------ */
        /*                                                                          */
        /* pX    :  ClEdit_Bs:fnStrObjToCh											 */
        /*																			 */
        /* LpX  :  <TÌÄÑo¡fnStrObjToCh<T>(T objSrc, out char[] chDes)            */
        /*                                                    where T : struct      */
        /* @\     :  \¢ÌðchzñÉÏ·éB                              */
        /*			                                         */
        /* ²px¾ :  objSrcÌÌ`¡³A                                  */
        /*			chDes                                                          */
        /*																			 */
        /* Ôl  :  @ClErrCd.erSuccess(= 0)     == 0 : I¹							 */
        /*           ClErrCd.erParamNG(! 0)   != 0 : ÙíI¹	                     */
        /*																			 */
        /*----------------------------------------------------------------------- */

        public ulong fnStrObjToCh<T>(T objSrc, ref char[] chDes) where T : struct
        {
            /*-------------*/
            /* ϐè`        */
            /*-------------*/
            byte lclerr = 1;

            // As fnStrObjToBy, but the structure's bytes land in a char array, two bytes per char
            // in the machine's byte order; chDes must already exist and be long enough.
            IntPtr ptr = (IntPtr)0;                   //IntPtrðé
            System.Runtime.InteropServices.Marshal.SizeOf(objSrc);
            try
            {
                ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(objSrc));
                lclerr = 2;
                System.Runtime.InteropServices.Marshal.StructureToPtr(objSrc, ptr, false);
                lclerr = 3;
                // The count is a number of chars, 2 bytes each, so half of SizeOf(objSrc) chars
                // cover the block.
                System.Runtime.InteropServices.Marshal.Copy(ptr, chDes, 0, System.Runtime.InteropServices.Marshal.SizeOf(objSrc) / sizeof(char));
            }
            catch (System.Exception e)
            {
                cG_srErrorMsg = e.Message;
                cG_srExType = e.GetType().ToString();
                // Reported under usObjToBy, the code shared with the byte-array writers.
                return (clsErr.fnGetErr(usObjToBy, e, lclerr));
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);  //çðð
            }
            return ClErrCd.erSuccess;
        }
    }
}

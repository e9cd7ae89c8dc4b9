/*
 * Keeps one error message text and hands it out through fnGetLastErrorMsg, which returns the
 * stored text and clears the field in the same call.
 */
using System;

namespace solnoria
{
    internal class ClEdit_Ad
    {
        /*------------------------*/
        /* エラーメッセージ       */
        /*------------------------*/
        private string cG_srErrorMsg;

        /// <summary>
        /// エラーメッセージ設定
        /// </summary>
        /// <returns >エラーメッセージ文字列を返却します</returns>
        public string fnGetLastErrorMsg()
        {
            string srErrB;

            try
            {
                // The text is copied out before the field is set to null, so the caller still
                // receives it while the next call returns null.
                srErrB = cG_srErrorMsg;                     /* m[{tB[Z[WÒ¾ */
                                                            /*-------------*/
                                                            /* >nulltÌ¶¬ */
                                                            /*-------------*/
                cG_srErrorMsg = null;
                /*-------------*/
                /* ³í         */
                /*-------------*/
                return (srErrB);
            }

            catch (System.Exception e)
            {
                // An exception here is turned into a returned message rather than propagated.
                return "[UnkwonError in fnGetLastErrorMsg] " + e.Message;
            }
        }
    }
}

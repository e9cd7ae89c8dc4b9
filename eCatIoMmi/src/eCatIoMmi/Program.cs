/*
 * Enables visual styles, builds the common and sub-main objects, then starts the message loop with
 * the MDI parent only if initialization succeeds.
 */
using System;
using System.Windows.Forms;

namespace eCatIoMmi
{
    static class Program
    {
        /// <summary>
        /// Initialization point for a Windows application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            #region インスタンス生成
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            solnoria.clsCommon	oComIns = new solnoria.clsCommon();
            solnoria.clsSubMain	oSubIns = new solnoria.clsSubMain();
            #endregion

			// Any nonzero return from fnInitial skips Application.Run, so the program exits.
			if (oSubIns.fnInitial() == 0)
            {
                Application.Run(mdiBaseParent.GetInstance());
            }
        }
    }
}

/*
 * Holds one static logger for the process, made by CreateLog from an ip, port and log mode; Print
 * and DBPrint do nothing until CreateLog has run.
 */
namespace solnoria
{
    class clsLog
    {
        // ログレベル
        public const uint ErrorMode     = 0x00000000;
        public const uint ReleaseMode   = 0x00000001;
        public const uint DebugMode     = 0x00000002;

        private static mnLog.mnLogClass mnLog ;

        public static void CreateLog( string ip, int port, uint mode ) {
            mnLog = new mnLog.mnLogClass( ip, port );
            mnLog.LogMode = mode;
        }
        public static void Print( string message ) {
            if( mnLog != null ) {
                // Print always logs at ReleaseMode level.
                mnLog.DBPrint( message, clsLog.ReleaseMode );
            }
        }
        public static void DBPrint( string message, uint loLogMode ) {
            if( mnLog != null ) {
                mnLog.DBPrint( message, loLogMode );
            }
        }
    }
}

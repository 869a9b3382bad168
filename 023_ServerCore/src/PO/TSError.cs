/*
 * Numeric error codes stored in ResponseInfo.error, where zero means success.
 */
namespace ServerCore.PO
{
    public static class TSError
    {
        public static int TS_ERROR_SUCCESS = 0;
        /// <summary>
        /// Default of ResponseInfo.error, so a handler that fails before setting a code reports
        /// this.
        /// </summary>
        public static int TS_ERROR_UNHANDLE = 1;
        public static int TS_ERROR_DATABASE = 2;
        public static int TS_ERROR_FILENOTFOUND = 3;
        public static int TS_ERROR_EXCEPTION = 4;
        public static int TS_ERROR_ACCESSDENIED = 5;
        public static int TS_ERROR_HEAVYLOAD = 6;
        public static int TS_ERROR_NOTENOUGHDISKSPACE = 7;
    }
}

namespace NSEC.Core.Models.DLP
{
    /// <summary>
    /// Starts the protected-software (DLP app) rules on the terminals once DES is licensed: the
    /// first GetInstance marks the app-rule policy for every terminal and notifies them
    /// (DLPType.AppNotify), so they fetch the rules.
    /// </summary>
    public class InitDlpApps
    {
        private static InitDlpApps instance;
        private static readonly object locker = new object();

        private InitDlpApps()
        {
            DLPType.AppNotify();
        }

        public static InitDlpApps GetInstance()
        {
            lock (locker)
            {
                return instance ?? (instance = new InitDlpApps());
            }
        }
    }
}

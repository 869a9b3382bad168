namespace HyperServer.Service.Monitor32
{
    // Stand-in for the licence library, which does not ship with this source: there is no product
    // key and no licence format here, so every licence is refused. HyperServerProfile.ActivationState
    // keeps its unlicensed values, the server runs unlicensed and AuthService withdraws the seats.

    /// <summary>
    /// What the server reports of its licence: none passed a check.
    /// </summary>
    public static class Monitor1
    {
        public static string ProbeMonitor1()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// The product key and the version-2 licence check.
    /// </summary>
    public class Monitor2
    {
        private static readonly Monitor2 instance = new Monitor2();

        public static Monitor2 GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// There is no product key to make.
        /// </summary>
        public static void GenerateProductKey()
        {
        }

        /// <summary>
        /// No machine code: the console shows none.
        /// </summary>
        public void GetEncodeMachineCode(out string code, out bool ukey)
        {
            code = string.Empty;
            ukey = false;
        }

        public bool ProbeMonitor2(string lic)
        {
            return false;
        }
    }

    /// <summary>
    /// The version-3 licence check (licence and registration).
    /// </summary>
    public class Monitor3
    {
        private static readonly Monitor3 instance = new Monitor3();

        public static Monitor3 GetInstance()
        {
            return instance;
        }

        public bool ProbeMonitor3(string lic, string registerXml)
        {
            return false;
        }
    }
}

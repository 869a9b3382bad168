using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using NSEC.Util;

namespace HyperServer.Service.Monitor32
{
    /// <summary>
    /// The licence check. A licence is Base64Ex of &lt;license machine nis des deskey expire key sign/&gt;:
    /// it holds only for this machine's code, until expire, and only when sign is the product's RSA
    /// signature (SHA256) over the element without sign. The product's public key does not ship with
    /// this source, so no licence verifies: the server runs unlicensed.
    /// </summary>
    internal static class LicenceCheck
    {
        private static readonly string ProductPublicKey = null;

        public static XmlElement Verify(string lic, string machineCode)
        {
            try
            {
                if (string.IsNullOrEmpty(lic) || string.IsNullOrEmpty(ProductPublicKey))
                {
                    return null;
                }
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(Base64Ex.Base64DecodeExUTF8(lic));
                XmlElement e = doc.DocumentElement;
                byte[] sign = Convert.FromBase64String(e.GetAttribute("sign"));
                e.RemoveAttribute("sign");
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(ProductPublicKey);
                    if (!rsa.VerifyData(Encoding.UTF8.GetBytes(e.OuterXml), CryptoConfig.MapNameToOID("SHA256"), sign))
                    {
                        return null;
                    }
                }
                if (e.GetAttribute("machine") != machineCode || DateTime.Parse(e.GetAttribute("expire")) < DateTime.Today)
                {
                    return null;
                }
                return e;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Records the outcome in HyperServerProfile.ActivationState.
        /// </summary>
        public static bool Apply(XmlElement licence)
        {
            PO.ActivationInfo state = HyperServerProfile.ActivationState;
            state.LastCheckResult = licence != null;
            state.DESAuth = licence != null && StringHelper.StringToInt(licence.GetAttribute("des"), 0) > 0;
            state.DESKey = state.DESAuth ? licence.GetAttribute("deskey") : "0";
            AuthService.GetInstance().SetSeats(licence == null ? 0 : StringHelper.StringToInt(licence.GetAttribute("nis"), 0),
                licence == null ? 0 : StringHelper.StringToInt(licence.GetAttribute("des"), 0));
            return state.LastCheckResult;
        }
    }

    /// <summary>
    /// What the server reports of its licence: the licence text that passed the last check, or
    /// nothing.
    /// </summary>
    public static class Monitor1
    {
        internal static string CheckedLicence = string.Empty;

        public static string ProbeMonitor1()
        {
            return HyperServerProfile.ActivationState.LastCheckResult ? CheckedLicence : string.Empty;
        }
    }

    /// <summary>
    /// The machine code (product key) the licence is bound to, and the version-2 licence check.
    /// </summary>
    public class Monitor2
    {
        private static Monitor2 instance;
        private static readonly object locker = new object();
        private static string machineCode;

        public static Monitor2 GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new Monitor2();
                }
            }
            return instance;
        }

        /// <summary>
        /// SHA256 of this machine's name and network adapters' addresses.
        /// </summary>
        public static void GenerateProductKey()
        {
            StringBuilder sb = new StringBuilder(Environment.MachineName);
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback).OrderBy(n => n.Id))
                {
                    sb.Append('|').Append(ni.GetPhysicalAddress());
                }
            }
            catch
            {
            }
            machineCode = SHA256Helper.SHA256Encrypt(sb.ToString()).ToUpperInvariant();
        }

        public static string MachineCode
        {
            get
            {
                if (machineCode == null)
                {
                    GenerateProductKey();
                }
                return machineCode;
            }
        }

        /// <summary>
        /// The machine code as the console shows it; no USB key (ukey) is read here.
        /// </summary>
        public void GetEncodeMachineCode(out string code, out bool ukey)
        {
            code = Base64Ex.Base64EncodeExUTF8(MachineCode);
            ukey = false;
        }

        public bool ProbeMonitor2(string lic)
        {
            XmlElement licence = LicenceCheck.Verify(lic, MachineCode);
            Monitor1.CheckedLicence = licence != null ? lic : string.Empty;
            return LicenceCheck.Apply(licence);
        }
    }

    /// <summary>
    /// The version-3 licence check: the licence must also name the registration it was issued to
    /// (register@key).
    /// </summary>
    public class Monitor3
    {
        private static Monitor3 instance;
        private static readonly object locker = new object();

        public static Monitor3 GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new Monitor3();
                }
            }
            return instance;
        }

        public bool ProbeMonitor3(string lic, string registerXml)
        {
            XmlElement licence = LicenceCheck.Verify(lic, Monitor2.MachineCode);
            if (licence != null)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(registerXml);
                    if (doc.DocumentElement.GetAttribute("key") != licence.GetAttribute("key"))
                    {
                        licence = null;
                    }
                }
                catch
                {
                    licence = null;
                }
            }
            Monitor1.CheckedLicence = licence != null ? lic : string.Empty;
            return LicenceCheck.Apply(licence);
        }
    }
}

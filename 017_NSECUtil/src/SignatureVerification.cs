/*
 * Checks a file's Authenticode signature through WinVerifyTrust and, when it passes, reads the
 * signer's common name from the embedded certificate and sorts it into a CreditLevel. Verfy is the
 * entry point. It calls IsSignatureValid, which lays out WINTRUST_FILE_INFO and WINTRUST_DATA by
 * hand in unmanaged memory, and goes on to the certificate only on a zero result. A failed check
 * or any exception yields a SignatureInfo with bSigned false.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace NSEC.Util
{
    /// <summary>
    /// Result of Verfy; publiser and cLevel are assigned only on the path that also sets bSigned to
    /// true.
    /// </summary>
    public class SignatureInfo
    {
        public bool bSigned = false;
        public string publiser;
        public CreditLevel cLevel;
    }

    public class SignatureVerification
    {
        [DllImport("wintrust.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        private static extern int WinVerifyTrust(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID, IntPtr pWVTData);

        private static bool IsSignatureValid(string filePath)
        {
            // Offsets follow the native structure layouts for the pointer size p, and each (x + p
            // - 1) / p * p rounds x up to a multiple of p. With p = 8: fileInfoSize 32,
            // pFileOffset (24 + 12 + 7) / 8 * 8 = 40, stateOffset (40 + 8 + 4 + 7) / 8 * 8 = 56,
            // dataSize 56 + 16 + 8 = 80. With p = 4 they are 16, 24, 32 and 48.
            int p = IntPtr.Size;
            int fileInfoSize = 4 * p;
            int pFileOffset = (3 * p + 12 + p - 1) / p * p;
            int stateOffset = (pFileOffset + p + 4 + p - 1) / p * p;
            int dataSize = stateOffset + 2 * p + 8;
            IntPtr path = Marshal.StringToHGlobalUni(filePath);
            IntPtr fileInfo = Marshal.AllocHGlobal(fileInfoSize);
            IntPtr data = Marshal.AllocHGlobal(dataSize);
            try
            {
                // Zero-filling leaves every field not written below at zero, including the handles
                // and flags WinVerifyTrust reads.
                for (int i = 0; i < fileInfoSize; i++)
                {
                    Marshal.WriteByte(fileInfo, i, 0);
                }
                for (int i = 0; i < dataSize; i++)
                {
                    Marshal.WriteByte(data, i, 0);
                }
                // Each structure starts with its own byte size. In fileInfo the path pointer sits
                // at offset p, after the size field is padded to pointer alignment.
                Marshal.WriteInt32(fileInfo, 0, fileInfoSize);
                Marshal.WriteIntPtr(fileInfo, p, path);
                Marshal.WriteInt32(data, 0, dataSize);
                Marshal.WriteInt32(data, 3 * p, 2);     // WTD_UI_NONE
                Marshal.WriteInt32(data, 3 * p + 8, 1); // WTD_CHOICE_FILE
                // data points to fileInfo, which points to path, so all three buffers stay
                // allocated until the call returns and are freed only in finally. WinVerifyTrust
                // returns 0 only for a verified signature, and any other status becomes false.
                Marshal.WriteIntPtr(data, pFileOffset, fileInfo);
                // WINTRUST_ACTION_GENERIC_VERIFY_V2
                return WinVerifyTrust(IntPtr.Zero, new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE"), data) == 0;
            }
            finally
            {
                Marshal.FreeHGlobal(data);
                Marshal.FreeHGlobal(fileInfo);
                Marshal.FreeHGlobal(path);
            }
        }

        public static SignatureInfo Verfy(string filePath)
        {
            SignatureInfo si = new SignatureInfo() { bSigned = false };

            try
            {
                // The certificate is read only after the trust check passes, so a file that fails
                // verification never reaches publisher parsing.
                if (!IsSignatureValid(filePath))
                {
                    return si;
                }
                System.Security.Cryptography.X509Certificates.X509Certificate cert;
                cert = System.Security.Cryptography.X509Certificates.X509Certificate.CreateFromSignedFile(filePath);

                string subject = cert.Subject;
                // The lookbehind and lookahead capture the text after "CN=" up to the first ", O",
                // matching as little as possible. For CN=Foo, O=Bar, C=US the result is Foo. With
                // no ", O" after the CN the match fails, publiser becomes empty and falls through
                // to CreditLevel.Others.
                Regex regex = new Regex(@"(?<=(CN=))[.\s\S]*?(?=(, O))", RegexOptions.Multiline | RegexOptions.Singleline);
                Match match = regex.Match(subject);
                string publiser = match.Groups[0].ToString();
                // A common name containing a comma appears quoted in the subject, so the quotes
                // are stripped before the names are compared.
                if (publiser.StartsWith("\"") && publiser.EndsWith("\""))
                {
                    si.publiser = publiser.Substring(1, publiser.Length - 2);
                }
                else
                {
                    si.publiser = publiser;
                }
                // An exact match on one name gives Self, either of two other names gives Partner,
                // and any other name, including an empty one, gives Others.
                if (si.publiser.Equals("Northwind Example Labs", StringComparison.Ordinal))
                {
                    si.cLevel = CreditLevel.Self;
                }
                else if (si.publiser.Equals("Contoso Example Security Corp") ||
                    si.publiser.Equals("Fabrikam Example Software Corp"))
                {
                    si.cLevel = CreditLevel.Partner;
                }
                else
                {
                    si.cLevel = CreditLevel.Others;
                }
                // bSigned is set last so that an exception anywhere above leaves it false.
                si.bSigned = true;
            }
            catch
            {

            }
            
            return si;
        }
    }
}

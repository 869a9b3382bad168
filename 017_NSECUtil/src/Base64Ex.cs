namespace NSEC.Util
{
    using System;
    using System.Text;

    /// <summary>
    /// Base64 over UTF-8 text: the wire encoding of NSTP headers and several bodies.
    /// Decoding ignores the NUL padding of a fixed-size header.
    /// </summary>
    public static class Base64Ex
    {
        public static string Base64EncodeExUTF8(string str)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
        }

        public static string Base64DecodeExUTF8(string str)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(str.Trim('\0', ' ', '\r', '\n')));
        }

        public static string Base64Decode(string str)
        {
            return Base64DecodeExUTF8(str);
        }
    }
}

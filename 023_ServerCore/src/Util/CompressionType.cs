/*
 * Compression formats that RequestInfo and ResponseInfo can declare.
 */
namespace ServerCore.Util
{
    public enum CompressionType
    {
        UnCompression,
        GZip,
        BZip2,
        Zip
    }
}

namespace HyperWebServer.Dal.Memcache
{
    /// <summary>
    /// Holds a file extension and a numeric file type; the defaults are "*" and 0.
    /// </summary>
    public class SuffixExtension
    {
        public string extension = "*";
        public int filetype = 0;
    }
}

// Stand-in for the vendor's name service (a cloud server that is not reachable here).
namespace NSEC.Core.Util
{
    /// <summary>
    /// The vendor's name service, which resolves a private domain to the server's address and
    /// ports ("ip=..&amp;saas=..&amp;port_master=.."). It is not reachable here: the stand-in finds
    /// nothing, so a private domain does not resolve.
    /// </summary>
    public static class WebAPI
    {
        public static string GetNDNS(string domain)
        {
            return "";
        }
    }
}

/*
 * Pairs a download id with its url; holds data only.
 */
namespace NSEC.Core.Models.Operations
{
    public class PatchDownload
    {
        public string id;
        public string url;
    }
}

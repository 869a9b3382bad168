/*
 * Plain record pairing an unsigned id with two strings.
 */
namespace NSEC.Core.Models.DesktopManagement
{
    public class RegedudiskDao
    {
        public uint id;
        public string friname;
        public string remark;
    }
}

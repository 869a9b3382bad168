/*
 * Servperflog returns null and builds or loads no document.
 */
using System.Xml;

namespace NSEC.Core.Models.Others
{
    public class MsgCenterData
    {
        public XmlDocument Servperflog()
        {
            return null;
        }
    }
}

/*
 * Plain holder pairing a guid string, empty by default, with a check flag that starts false.
 */
namespace NSEC.Common.Controls.Views
{
    public class GuidParam
    {
        public GuidParam()
        { }

        public string guid = "";

        public bool check = false;
    }
}

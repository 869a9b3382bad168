/*
 * Holds a settable string Id paired with a string Caption, with no validation.
 */
namespace NSEC.View.Collection3.Views.Ultimate.Net
{
    public class Itemlist
    {
        public string Id { get; set; }
        public string Caption { get; set; }
    }
}

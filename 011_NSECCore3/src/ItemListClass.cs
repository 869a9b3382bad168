/*
 * Pairs a string Id with a display Caption, both freely settable.
 */
namespace NSEC.Core3
{
    public class ItemListClass
    {
        public string Id { get; set; }
        public string Caption { get; set; }
    }
}

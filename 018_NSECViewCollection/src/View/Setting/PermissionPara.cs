/*
 * Holds a key field name, a parent field name, a name and an integer order as plain settable
 * properties.
 */
namespace NSEC.View.Collection.View.Setting
{
    public class PermissionPara
    {
        public PermissionPara()
        {
        }

        /// <summary>
        /// Copies each argument unchecked into its property, so null strings are kept as given.
        /// </summary>
        public PermissionPara(string key, string parent, string name, int orderid)
        {
            this.KeyFieldName = key;
            this.ParentFieldName = parent;
            this.Name = name;
            this.Orderid = orderid;
        }

        public string KeyFieldName { get; set; }

        public string ParentFieldName { get; set; }

        public string Name { get; set; }

        public int Orderid { get; set; }
    }
}

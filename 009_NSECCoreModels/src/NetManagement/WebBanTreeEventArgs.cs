using System;

namespace NSEC.Core.Models.NetManagement
{
    public class WebBanTreeEventArgs : System.EventArgs
    {
        public string typeName = null;
        public string itemId = null;
        public string name = null;
        public string keyword = null;
        public bool check = false;
        public string TypeName
        {
            get
            {
                return typeName;
            }

            set
            {
                this.typeName = value;
            }
        }
        public string ItemId
        {
            get
            {
                return itemId;
            }

            set
            {
                this.itemId = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                this.name = value;
            }
        }
        public string Keyword
        {
            get
            {
                return keyword;
            }

            set
            {
                this.keyword = value;
            }
        }
        public bool Check
        {
            get
            {
                return check;
            }

            set
            {
                this.check = value;
            }
        }
    }
}

/*
 * Holds the state of one navigation bar entry: an id that is fixed at construction, a caption, a
 * visibility flag, a ContentView kept as Status, and a Hashtable of views.
 */
using System.Collections;

namespace NSEC.Controls.Views.CommonView
{
    public class NavBarItemTagObject
    {
        string text = "Unknown";
        /// <summary>
        /// The table is created once for each object. ViewTable returns this same instance and has
        /// no setter, so callers add and remove entries on it directly.
        /// </summary>
        Hashtable viewHashtable = new Hashtable();
        string id;
        bool visible;
        ContentView status;

        public NavBarItemTagObject(string id)
        {
            this.id = id;
        }

        public Hashtable ViewTable
        {
            get { return viewHashtable; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public string ID
        {
            get { return id; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public ContentView Status
        {
            get { return status; }
            set { status = value; }
        }

    }
}

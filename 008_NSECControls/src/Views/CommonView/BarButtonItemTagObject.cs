/*
 * Holds the state of one ribbon bar button: its id, caption, checked and visable flags, an
 * attached ContentView and a group number. The constructor fills text, check and visable from the
 * layout entry stored under the same id in the RibbonTable of the UILayout instance. Every
 * property stays writable, so callers can later override those values.
 */
namespace NSEC.Controls.Views.CommonView
{
    public class BarButtonItemTagObject
    {
        string id;
        bool visable;
        ContentView view;
        int modulegroup;
        string text = "Unknown";
        bool check = true;

        public BarButtonItemTagObject(string id)
        {
            this.id = id;
            // When the entry is null or is not a RibbonButtonLayout, the cast gives null and the
            // fields keep their initial values: text "Unknown", check true and visable false.
            RibbonButtonLayout layout = UILayout.GetInstance().RibbonTable[id] as RibbonButtonLayout;
            if (layout != null)
            {
                check = layout.Check;
                text = layout.Text;
                visable = layout.Visable;
            }
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public bool Check
        {
            get { return check; }
            set { check = value; }
        }

        public bool Visable
        {
            get { return visable; }
            set { visable = value; }
        }

        public ContentView View
        {
            get { return view; }
            set { view = value; }
        }

        public int Group
        {
            get { return modulegroup; }
            set { modulegroup = value; }
        }

    }
}

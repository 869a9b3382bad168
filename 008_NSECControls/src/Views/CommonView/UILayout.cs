/*
 * Builds a shared table of ribbon button layouts from XML configuration: first the layout.xml
 * section for the current product type, then the Plugin section of plugin.dat. Each child element
 * of a CH node becomes a RibbonButtonLayout keyed by its ID attribute. Each RibbonButtonLayout
 * also turns its element's own children into a navigation table of ID to caption. Callers get the
 * table through GetInstance and look entries up by ID, for example with GetModuleName.
 */
using System;
using System.Collections;
using System.Xml;
using NSEC.Core;

namespace NSEC.Controls.Views.CommonView
{
    public class UILayout
    {
        /// <summary>
        /// Cached single instance, created by the first GetInstance call and never replaced.
        /// </summary>
        private static UILayout layout;
        private readonly Hashtable ribbonTable = new Hashtable();
        private readonly XmlDocument doc = new XmlDocument();
        /// <summary>
        /// Becomes true when at least one plugin entry has Visable true, and stays false if
        /// plugin.dat gives no visible entries or fails to load.
        /// </summary>
        public bool SHOW_PLUGIN = false;
        /// <summary>
        /// Any exception is swallowed, such as a missing file, a missing element or a duplicate ID
        /// passed to Hashtable.Add. The table then keeps whatever entries were added before the
        /// failure, and loading stops there.
        /// </summary>
        private UILayout()
        {
            try
            {
                string layoutPath = string.Format("{0}\\layout.xml", AppProfile.ConfigDir);
                doc.Load(layoutPath);
                XmlNode layoutNode = null;
                _ProductType currentproduct = AppProfile.GetInstance().ProductTypeForLayout;
                // A product type not listed here leaves layoutNode null, so the loop below throws
                // and the catch leaves the table empty with no plugin entries.
                switch (currentproduct)
                {

                    case _ProductType._Milestone:
                        layoutNode = doc.SelectSingleNode("Layout").SelectSingleNode("Milestone");
                        break;
                    case _ProductType._Pro:
                        layoutNode = doc.SelectSingleNode("Layout").SelectSingleNode("Pro");
                        break;
                    case _ProductType._Basic:
                        layoutNode = doc.SelectSingleNode("Layout").SelectSingleNode("Basic");
                        break;
                    case _ProductType._Lite:
                        layoutNode = doc.SelectSingleNode("Layout").SelectSingleNode("Lite");
                        break;
                    case _ProductType._Authentication:
                        layoutNode = doc.SelectSingleNode("Layout").SelectSingleNode("Authentication");
                        break;
                    case _ProductType._Ultimate:
                        layoutNode = doc.SelectSingleNode("Layout").SelectSingleNode("Ultimate");
                        break;
                }
                foreach (XmlNode n in layoutNode.SelectSingleNode("CH").ChildNodes)
                {
                    ribbonTable.Add(n.Attributes["ID"].Value, new RibbonButtonLayout(n));
                }
                string pluginPath = string.Format("{0}\\plugin.dat", AppProfile.ConfigDir);
                // Loading into the same XmlDocument replaces the layout.xml content, and plugin
                // entries go into the same table, so a plugin ID already used by layout.xml throws
                // and ends loading.
                doc.Load(pluginPath);
                foreach (XmlNode n in doc.SelectSingleNode("Layout").SelectSingleNode("Plugin").SelectSingleNode("CH").ChildNodes)
                {
                    RibbonButtonLayout lay = new RibbonButtonLayout(n);
                    if (lay.Visable)
                    {
                        this.SHOW_PLUGIN = true;
                    }
                    this.ribbonTable.Add(n.Attributes["ID"].Value, lay);

                }
            }
            catch
            {
            }
        }

        public Hashtable RibbonTable
        {
            get
            {
                return ribbonTable;
            }
        }
        /// <summary>
        /// An id missing from the table makes the Hashtable indexer return null, so reading Text
        /// throws a NullReferenceException.
        /// </summary>
        public string GetModuleName(string id)
        {
            return (ribbonTable[id] as RibbonButtonLayout).Text;
        }
        /// <summary>
        /// The first call runs the constructor, which reads both files, and later calls return the
        /// cached instance without reloading.
        /// </summary>
        public static UILayout GetInstance()
        {
            return layout ?? (layout = new UILayout());
        }
    }
    /// <summary>
    /// Holds the attributes of one ribbon button element and, when Check is true, a map from each
    /// child element's ID to its Caption.
    /// </summary>
    public class RibbonButtonLayout
    {
        private string id;
        private bool check = true;
        private bool visable = false;
        private string text;
        private string accessGroup = "";
        private int policy;
        private Hashtable navTable = new Hashtable();
        
        private string defaultNav;
        /// <summary>
        /// Optional attributes keep their defaults when absent: Check true, Visable false, Group
        /// empty and Policy 0. A present value that Convert cannot parse throws.
        /// </summary>
        public RibbonButtonLayout(XmlNode ribbonNode)
        {
            if (ribbonNode.Attributes["Check"] != null)
            {
                check = Convert.ToBoolean(ribbonNode.Attributes["Check"].Value);
            }
            if (ribbonNode.Attributes["Visable"] != null)
            {
                visable = Convert.ToBoolean(ribbonNode.Attributes["Visable"].Value);
            }

            // ID and Text are required, so if either is absent the attribute indexer returns null
            // and this line throws.
            id = ribbonNode.Attributes["ID"].Value;
            text = ribbonNode.Attributes["Text"].Value;
            if (ribbonNode.Attributes["Group"] != null)
            {
                accessGroup = ribbonNode.Attributes["Group"].Value;
            }
            if (ribbonNode.Attributes["Policy"] != null)
            {
                policy = Convert.ToInt32(ribbonNode.Attributes["Policy"].Value);
            }

            // Children are read only when Check is true, so with Check false the nav table stays
            // empty and DefaultNav stays null.
            if (check)
            {
                foreach (XmlNode n in ribbonNode.ChildNodes)
                {
                    // Each child needs ID and Caption attributes, and a repeated child ID makes
                    // Hashtable.Add throw.
                    navTable.Add(n.Attributes["ID"].Value, n.Attributes["Caption"].Value);
                    // A later child overwrites an earlier one: with children A and B both
                    // DefaultCheck true, defaultNav ends as B.
                    if (n.Attributes["DefaultCheck"] != null && Convert.ToBoolean(n.Attributes["DefaultCheck"].Value))
                    {
                        defaultNav = n.Attributes["ID"].Value;
                    }
                }
            }

        }


        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public bool Check
        {
            get
            {
                return check;
            }
        }
        public bool Visable
        {
            get
            {
                return visable;
            }
        }
        public string AccessGroup
        {
            get
            {
                return accessGroup;
            }
        }
        /// <summary>
        /// Policy number of a policy page (CurrentBarButtonItem.GetPolicy); 0 when not set.
        /// </summary>
        public int Policy
        {
            get
            {
                return policy;
            }
        }
        public string DefaultNav
        {
            get
            {
                return defaultNav;
            }
        }
        public string Text
        {
            get
            {
                return text;
            }
        }

        public Hashtable NavTable
        {
            get
            {
                return navTable;
            }
        }
    }
}

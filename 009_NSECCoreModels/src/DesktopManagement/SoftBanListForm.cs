/*
 * Turns software categories and their items into a DataTable for a tree, and carries item data for
 * tree events. SoftInfoCat groups SoftInfoItem entries under a name. SoftBanListData reads the
 * categories from an AppBanTree and flattens them into rows that link through KeyFieldName and
 * ParentFieldName: first one root row, then one row per category, each followed by its items.
 * SoftBanTreeEventArgs holds one item's fields and a check flag.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace NSEC.Core.Models.DesktopManagement
{
    public class SoftInfoItem
    {
        public enum AppFlg
        {
            /// <summary>
            /// 配置存在
            /// </summary>
            exist = 0,
            /// <summary>
            /// 新增的配置
            /// </summary>
            insert = 1
        }   
        public string ID { get; set; }
        public string Cat { get; set; }
        public string Name { get; set; }
        public string Softtype { get; set; }
        public string Sig { get; set; }
        public string Keyword { get; set; }
        /// <summary>
        /// Flg defaults to exist (0) unless it is set to insert.
        /// </summary>
        public AppFlg Flg{ get; set;}
    }

    public class SoftInfoCat
    {
        private string name;
        private List<SoftInfoItem> items = new List<SoftInfoItem>();
        public SoftInfoCat(string name)
        {
            this.name = name;
        }

        public void Add(SoftInfoItem item)
        {
            items.Add(item);
        }

        /// <summary>
        /// Removes the first entry that is the same object, because SoftInfoItem does not override
        /// Equals. If the item is absent, nothing changes.
        /// </summary>
        public void Remove(SoftInfoItem item)
        {
            items.Remove(item);
        }

        /// <summary>
        /// Appends every item of the other category without a duplicate check, so merging the same
        /// category twice adds its items twice. Afterwards both categories hold references to the
        /// same item objects.
        /// </summary>
        public void Merge(SoftInfoCat cat)
        {
            foreach (SoftInfoItem item in cat.Items)
            {
                items.Add(item);
            }
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Returns the internal list itself, so callers can change it directly without going
        /// through Add or Remove.
        /// </summary>
        public List<SoftInfoItem> Items
        {
            get { return items; }
        }
    }

    public class SoftBanListData
    {
        private const string AppName = "软件";
        private const string AppKey = "APPKey001软件";

        /// <summary>
        /// Returns null rather than an empty table when the tree's category list is null. An empty
        /// category list gives a table that holds only the root row.
        /// </summary>
        public DataTable GetDataSource()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ParentFieldName");
            dt.Columns.Add("KeyFieldName");
            dt.Columns.Add("name", typeof (string));
            dt.Columns.Add("sig", typeof (string));
            dt.Columns.Add("itemid", typeof (string));
            dt.Columns.Add("type", typeof (int));
            dt.Columns.Add("softtype", typeof (string));
            dt.Columns.Add("cat", typeof (string));

            AppBanTree banTree = new AppBanTree();
            var cats = banTree.Cats;
            if (cats == null)
            {
                dt = null;
            }
            else
            {
                // The root row is type 1 and has a null parent, so it is the top node. Its key
                // AppKey is the parent of every category row.
                DataRow appRow = dt.NewRow();
                appRow["name"] = AppName;
                appRow["KeyFieldName"] = AppKey;
                appRow["ParentFieldName"] = null;
                appRow["type"] = 1;
                dt.Rows.Add(appRow);
                foreach (var cat in cats)
                {
                    // Category rows are type 2 and use the category name as their key, so two
                    // categories with the same name produce duplicate keys.
                    DataRow catRow = dt.NewRow();
                    catRow["name"] = cat.Name;
                    catRow["KeyFieldName"] = cat.Name;
                    catRow["ParentFieldName"] = AppKey;
                    catRow["type"] = 2;
                    dt.Rows.Add(catRow);
                    foreach (var item in cat.Items)
                    {
                        // Item rows are type 3, with the item ID as key and the category name as
                        // parent. For example, an item with ID "12" in category "Tools" gets
                        // KeyFieldName "12" and ParentFieldName "Tools", and the same values go
                        // into the itemid and cat columns.
                        DataRow itemRow = dt.NewRow();
                        itemRow["name"] = item.Name;
                        itemRow["itemid"] = item.ID;
                        itemRow["KeyFieldName"] = item.ID;
                        itemRow["ParentFieldName"] = cat.Name;
                        itemRow["sig"] = item.Sig;
                        itemRow["softtype"] = item.Softtype;
                        itemRow["cat"] = cat.Name;
                        itemRow["type"] = 3;
                        dt.Rows.Add(itemRow);
                    }
                }
            }
            return dt;
        }
    }

    /// <summary>
    /// A plain property bag: its strings are null and Check is false until they are set.
    /// </summary>
    public class SoftBanTreeEventArgs : EventArgs
    {
        private string cat;
        private string itemId;
        private string name;
        private string sig;
        private string softtype;
        private bool check;

        public string Cat
        {
            get { return this.cat; }
            set { this.cat = value; }
        }

        public string ItemId
        {
            get { return this.itemId; }
            set { this.itemId = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Sig
        {
            get { return this.sig; }
            set { this.sig = value; }
        }

        public string Softtype
        {
            get { return this.softtype; }
            set { this.softtype = value; }
        }

        public bool Check
        {
            get { return this.check; }
            set { this.check = value; }
        }
    }





}

/*
 * Builds the flat node list for a tree of authorized software. GetTreeInfos runs one query on
 * tbl_des_softs, optionally filtered by type. GetTreeInfo turns the rows into a root node, one
 * category node per distinct type and one leaf per software row, linked through ItemId and
 * ParentId. While building, it fills the shared static Icons map with each leaf's decoded icon,
 * keyed by the leaf's ImageIndex, so callers read Icons after the call that built the nodes and
 * before the next call clears it. GetExtension returns a fixed extension list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

using MySql.Data.MySqlClient;

using NSEC.Core.Models.Operations;

using Common.DB;

namespace NSEC.Core.Models.DLP
{
    public class DLPRuleTree
    {
        /// <summary>
        /// Leaf icons keyed by ImageIndex; static and shared, cleared at the start of every
        /// GetTreeInfos call and refilled from its rows.
        /// </summary>
        public static Dictionary<int, Bitmap> Icons = new Dictionary<int, Bitmap>();
        /// <summary>
        /// A null or empty type returns every software row; any exception during the query or the
        /// tree build is swallowed and the method returns an empty list.
        /// </summary>
        public static List<DlpRuleTreeData> GetTreeInfos(string type)
        {
            Icons.Clear();
            var ls = new List<DlpRuleTreeData>();
            var strSql = " SELECT guid AS ItemId,name AS Name,type,icon16 FROM tbl_des_softs ";
            if (!string.IsNullOrEmpty(type))
            {
                strSql += " WHERE type = @type ";
            }
            strSql += " ORDER BY type,name ";
            using (var con = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var cmd = new MySqlCommand(strSql, con))
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(type))
                        {
                            cmd.Parameters.AddWithValue("@type", type);
                        }
                        using (var adapter = new MySqlDataAdapter(cmd))
                        {
                            using (var ds = new DataSet())
                            {
                                adapter.Fill(ds);
                                if (ds.Tables.Count > 0)
                                {
                                    ls = GetTreeInfo(ds.Tables[0]);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(con);
                    }
                }
            }
            // 根据Ky排序
            Icons = Icons.OrderBy(s => s.Key).ToDictionary(s => s.Key, s => s.Value);
            return ls;
        }

        private static List<DlpRuleTreeData> GetTreeInfo(DataTable dt)
        {
            Hashtable nodes = new Hashtable();
            var retVal = new List<DlpRuleTreeData>();
            DlpRuleTreeData node = new DlpRuleTreeData
            {
                ImageIndex = 0,
                ItemId = "0",
                Name = "全部授权软件",
                ParentId = "-1",
                Type = 1
            };
            retVal.Add(node);
            // Indices 0 and 1 belong to the root and category nodes, so leaf indices start at 2
            // and rise by one per row. Example: rows (A,x),(A,y),(B,z) give root, category A with
            // ItemId "2", x at 2, y at 3 under "2", category B with ItemId "4", z at 4 under "4".
            int imageIndex = 2;
            foreach (DataRow dr in dt.Rows)
            {
                string typeId;
                if (nodes.Contains(dr["type"].ToString()))
                {
                    typeId = nodes[dr["type"].ToString()].ToString();
                }
                else
                {
                    // A category takes its first leaf's image index as ItemId, so category ids are
                    // unique but not consecutive.
                    nodes[dr["type"].ToString()] = imageIndex;
                    typeId = imageIndex.ToString();
                    node = new DlpRuleTreeData
                    {
                        ImageIndex = 1,
                        ItemId = typeId,
                        Name = dr["type"].ToString(),
                        ParentId = "0",
                        Type = 2
                    };
                    retVal.Add(node);
                }
                node = new DlpRuleTreeData();
                // icon16 holds Base64 text; an invalid value throws and the caller's catch
                // discards the whole list.
                Icons[imageIndex] = Core.Models.Operations.RemoteFile.FromByteToBitmap(Convert.FromBase64String(dr["icon16"].ToString()));
                node.ImageIndex = imageIndex;
                node.ItemId = dr["ItemId"].ToString();
                node.ParentId = typeId;
                node.Type = 3;
                node.Name = dr["Name"].ToString();
                retVal.Add(node);
                imageIndex++;
            }
            return retVal;
        }

        public static List<string> GetExtension()
        {
            var extensions = new List<string>();
            extensions.Add(".BAK");
            extensions.Add(".TMP");
            extensions.Add(".DAT");
            return extensions;
        }
    }
}

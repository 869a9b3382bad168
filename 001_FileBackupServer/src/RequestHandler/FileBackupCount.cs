using System;
using System.Text;
using System.Xml;
using Common.PO;
using Common.Service;

namespace FileBackupServer.RequestHandler
{
    /// <summary>
    /// How many versions of one file a terminal keeps: max_backup_version of its file-backup policy
    /// (policy 40; additional = Base64 of &lt;backup&gt;&lt;normal max_backup_version/&gt;), 3 when
    /// the policy or the value is missing (as the web server's BackupDal).
    /// </summary>
    internal class FileBackupCount
    {
        private const int POLICY_FILEBACKUP = 40;
        private const int DEFAULT_COUNT = 3;

        private static FileBackupCount instance;
        private static readonly object locker = new object();

        public static FileBackupCount GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new FileBackupCount();
                }
            }
            return instance;
        }

        public int GetCount(string uid)
        {
            try
            {
                Policy policy = PolicyPool.GetInstance().GetPolicyInfo(uid, POLICY_FILEBACKUP);
                if (policy != null && !string.IsNullOrEmpty(policy.additional))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(policy.additional)));
                    XmlElement normal = doc.SelectSingleNode("backup/normal") as XmlElement;
                    int count;
                    if (normal != null && int.TryParse(normal.GetAttribute("max_backup_version"), out count) && count > 0)
                    {
                        return count;
                    }
                }
            }
            catch
            {
            }
            return DEFAULT_COUNT;
        }
    }
}

/*
 * Replaces the stored installed-software list of one terminal from a reported PC info model in a
 * single transaction. All old rows for the uid are deleted, then one row is inserted per usable
 * entry, and the work is committed or rolled back as a whole.
 */
using HyperWebServer.Model.Terminal;
using Common.DB;
using NSEC.Util;
using System;

namespace HyperWebServer.Dal.Terminal
{
    class PcInfoJsonDal
    {
        public static bool SavePcInfoJsonData(PcInfoJsonModel model)
        {
            bool bRes = false;

            // Without a uid there is nothing to key the rows on, so the call returns false before
            // taking a connection.
            if(string.IsNullOrEmpty(model.computerDto.uid))
            {
                return bRes;
            }

            var conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_Type_Master);
            var trans = conn.BeginTransaction();

            try
            {
                // This delete and the inserts below report failure only through their return
                // values and never throw. A failed delete is raised here to roll back the whole
                // transaction; a failed insert is still committed, with that row missing.
                if(!OmInstalledSoftwareDal.DeleteOmInstalledSoftwareData(model.computerDto.uid, conn, ref trans))
                {
                    throw new Exception("Delete of installed software failed.");
                }
                foreach(var item in model.software)
                {
                    // Entries that lack a name or a version are skipped without error.
                    if(!string.IsNullOrEmpty(item.name) && !string.IsNullOrEmpty(item.version))
                    {
                        // Each row's checksum is the CRC32 of uid, name and version joined with no
                        // separator. Time, size and URLs get fixed values: a zero date, 0 and
                        // empty strings.
                        OmInstalledSoftwareModel smodel = new OmInstalledSoftwareModel()
                        {
                            Uid = model.computerDto.uid,
                            Checksum = CRC32.GetCRC32((model.computerDto.uid + item.name + item.version)),
                            Name = item.name,
                            Version = item.version,
                            Publisher = item.publisher,
                            Install = item.install,
                            InstalledTime = "0000-00-00 00:00:00",
                            Size = 0,
                            HelpUrl = "",
                            SupportUrl = ""
                        };

                        OmInstalledSoftwareDal.InsertOmInstalledSoftwareData(smodel, conn, ref trans);
                    }
                }
                trans.Commit();
                bRes = true;
            }
            catch
            {
                trans.Rollback();
            }
            DBCPool.GetInstance().ReleaseConnection(conn);

            return bRes;
        }
    }
}

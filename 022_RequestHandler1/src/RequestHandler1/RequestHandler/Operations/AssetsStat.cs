/*
 * ParseStatFile parses one report file with a new AssetsParser and replaces the user's stored
 * assets with the result. ChangedHandler returns a success response and does nothing else.
 */
using ServerCore.PO;
using System.Collections.Generic;
using NSEC.Util;

namespace RequestHandler1.RequestHandler.Operations
{
    public class AssetsStat
    {
        public static bool ParseStatFile(string uid, string file)
        {
            // A new parser per file keeps entries from earlier files out of this list.
            var Ass = new AssetsParser();
            List<AssetsInfo> Info = Ass.ParseXml(file);
            return AssetsDao.InsertMysql(uid, Info);
        }



        public static ResponseInfo ChangedHandler(RequestInfo req)
        {

            ResponseInfo resp = new ResponseInfo();
            resp.error = TSError.TS_ERROR_SUCCESS;
            return resp;
        }
    }
}

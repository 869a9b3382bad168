/*
 * Holds one tbl_des_zone row: id, init time, base64 parameter XML, validity flag.
 */
namespace RequestHandler1.RequestHandler.DES.PO
{
    internal class DESBasicPara
    {
        public string guid;
        public bool valid;
        public string time;
        public string para;
    }
}

/*
 * Backup report counters for one uid and date, split into document, picture, draw, media and
 * other: counts as int, byte sizes as long, wait counts, and fail and being totals, all public
 * fields starting at 0.
 */
namespace HyperWebServer.Model.Backup
{
    class ReportBackupModel
    {
        public string Uid { get; set; }
        public string Date { get; set; }

        public int Document = 0;
        public int Picture = 0;
        public int Draw = 0;
        public int Media = 0;
        public int Other = 0;
        public long Docsize = 0;
        public long Picturesize = 0;
        public long Drawsize = 0;
        public long Mediasize = 0;
        public long Othersize = 0;
        public int Fail = 0;
        public int Being = 0;
        public int Docwait = 0;
        public int Picturewait = 0;
        public int Drawwait = 0;
        public int Mediawait = 0;
        public int Otherwait = 0;
    }
}

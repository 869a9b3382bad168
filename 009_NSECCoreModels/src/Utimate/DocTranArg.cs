/*
 * Carries one item for display: caption and app images, user and process name, a date, an alert
 * level defaulting to normal, and leveled evaluation labels.
 */
using System.Collections.Generic;
using System.Drawing;

namespace NSEC.Core.Models.Utimate
{
    public class DocTranArg
    {
        public AlertLevel alert = AlertLevel.normal;
        public Image captionPic;
        public string caption;
        public List<EvaluationDao> labels = new List<EvaluationDao>();
        public string username;
        public Image appPic;
        public string processname;
        public System.DateTime date;
    }
}

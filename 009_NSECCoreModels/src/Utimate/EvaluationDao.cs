/*
 * A label text paired with an alert level, normal by default.
 */
namespace NSEC.Core.Models.Utimate
{
    public class EvaluationDao
    {
        public string label;
        public AlertLevel level = AlertLevel.normal;
    }
}

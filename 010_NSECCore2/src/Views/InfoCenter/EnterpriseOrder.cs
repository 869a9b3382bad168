/*
 * Four EWORK categories numbered 1 to 4: productive, unproductive, idle, undefined.
 */
namespace NSEC.Core2.Views.InfoCenter
{
    public enum EnterpriseOrder
    {
        EWORKproductive = 1,
        EWORKunproductive = 2,
        EWORKidle = 3,
        EWORKundefined = 4
    }
}

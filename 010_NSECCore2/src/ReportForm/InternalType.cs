/*
 * Four integer codes, 0 to 3, named for admin record changes.
 */
namespace NSEC.Core2.ReportForm
{
    public enum InternalType
    {
        AdminInsert = 0,
        AdminDelete = 1,
        PwdModify = 2,
        PermissionModify = 3,
    }
}

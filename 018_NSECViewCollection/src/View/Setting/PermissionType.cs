/*
 * Two permission levels, numbered from zero in declared order.
 */
namespace NSEC.View.Collection.View.Setting
{
    /// <summary>
    /// No access modifier, so the enum is internal to its assembly.
    /// </summary>
    enum PermissionType
    {
        Default, //查看权限
        Modify //操作权限（除了查看权限还可操作）
    }
}

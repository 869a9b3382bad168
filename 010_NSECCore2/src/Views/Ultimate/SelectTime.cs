/*
 * Five query ranges numbered 0 to 4, from today up to a year.
 */
namespace NSEC.Core2.Views.Ultimate
{
    /// <summary>
    /// 查询条件
    /// </summary>
    public enum SelectTime
    {
        today = 0,
        three=1,
        week = 2,
        month = 3,
        year = 4
    }
}

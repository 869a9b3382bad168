/*
 * A plain data holder with six string properties, Age, StartDate and Salary included, so values
 * keep no numeric or date type.
 */
namespace NSEC.Controls.Views.UserView
{
    /// <summary>
    /// 用户持久对象
    /// </summary>
    public class UtiOperDao
    {
        public string Name{ get; set; }
        public string Position { get; set; }
        public string Office { get; set; }
        public string Age { get; set; }
        public string StartDate { get; set; }
        public string Salary { get; set; }
    }
}

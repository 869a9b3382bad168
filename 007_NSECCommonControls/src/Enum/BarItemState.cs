namespace NSEC.Common.Controls.Enum
{
    /// <summary>
    /// 导航栏项的状态
    /// </summary>
    public enum BarItemState
    {
        normal,   //普通
        hover,    //鼠标在项上
        selected, //被选中
    }
}

namespace NSEC.Common.Controls.Core
{
    public enum ButtonModel
    {
        defalut,  //普通
        hover,    //在按钮上
        enter,   //在按钮上按下鼠标
        press,  //按钮被按下
        click,   //按钮被点击
        leave,   //鼠标离开按钮
        enable,   //扭（菜单项）激活
        warn,  //需要警示状态  红色
    }

}

namespace NSEC.Common.Controls.Views
{
    public enum ButtonArrowType
    {
        back, next
    }
}

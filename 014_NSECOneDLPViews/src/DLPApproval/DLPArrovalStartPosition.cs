namespace NSEC.OneDLP.Views.DLPApproval
{
    /// <summary>
    /// Where DLPApprovalForm opens: Center over its parent form, Screen in the middle of the screen.
    /// </summary>
    public enum DLPArrovalStartPosition
    {
        Center,
        Screen
    }
}

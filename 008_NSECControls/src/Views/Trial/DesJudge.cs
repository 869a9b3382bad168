namespace NSEC.Controls.Views.Trial
{
    /// <summary>
    /// Two-value judgement setting for trial views: First, or Other.
    /// </summary>
    public enum DesJudge
    {
        First,
        Other
    }
}

namespace NSEC.Controls.Views.Trial
{
    /// <summary>
    /// Two-value judgement setting for trial views: First, or Other.
    /// </summary>
    public enum DesJudge
    {
        First,
        Other,
        // The activation forms name the first run so: a successful activation then also starts the DLP apps.
        Blue = First,
        Import = First
    }
}

namespace NSEC.View.Collection2.Views.CommonControls
{
    /// <summary>
    /// Shortens a text for a label: more than max characters are cut to max and "..." appended.
    /// </summary>
    internal static class Truncate
    {
        public static string getDes(string text, int max)
        {
            if (string.IsNullOrEmpty(text) || text.Length <= max)
                return text ?? "";
            return text.Substring(0, max) + "...";
        }
    }
}

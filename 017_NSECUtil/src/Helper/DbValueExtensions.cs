namespace NSEC.Util.Helper
{
    /// <summary>
    /// Extensions for values read from a grid or database row.
    /// </summary>
    public static class DbValueExtensions
    {
        public static int GetDbZero(this short value)
        {
            return value;
        }
    }
}

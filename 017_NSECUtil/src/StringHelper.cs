namespace NSEC.Util
{
    public static class StringHelper
    {
        public static int StringToInt(string str, int defaultValue)
        {
            int value;
            return int.TryParse(str, out value) ? value : defaultValue;
        }

        public static long StringToInt64(string str, long defaultValue)
        {
            long value;
            return long.TryParse(str, out value) ? value : defaultValue;
        }
    }
}

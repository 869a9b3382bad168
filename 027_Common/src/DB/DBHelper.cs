using System;

namespace Common.DB
{
    /// <summary>
    /// Reads column values; NULL/DBNull gives "" or 0.
    /// </summary>
    public static class DBHelper
    {
        public static string GetString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            return value.ToString();
        }

        public static int GetInt(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            try
            {
                return Convert.ToInt32(value);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>A datetime column as "yyyy-MM-dd HH:mm:ss"; other values as their text.</summary>
        public static string GetTimeString(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return GetString(value);
        }
    }
}

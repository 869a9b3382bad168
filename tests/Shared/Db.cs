using Common.DB;
using MySql.Data.MySqlClient;

// Helpers shared by the test projects (each links the files it uses).
internal static partial class TestSupport
{
    // Runs one statement on the product database (MariaDB of db/schema.sql) with @p0.. as parameters;
    // gives the first value of its result.
    public static object Sql(string sql, params object[] args)
    {
        MySqlConnection conn = DBCPool.GetInstance().CreateConnection();
        try
        {
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                }
                return cmd.ExecuteScalar();
            }
        }
        finally
        {
            DBCPool.GetInstance().ReleaseConnection(conn);
        }
    }
}

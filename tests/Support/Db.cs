/*
 * Reads and writes the program's database through SqlClient on welviRa.GeneralMethod.conn. Query,
 * Scalar and Exec each open their own connection, bind values through Command, run the SQL and
 * dispose connection and command on return.
 */
using System.Data;
using System.Data.SqlClient;

/// <summary>Arranges and reads the database the way the program reaches it: SqlClient with GeneralMethod.conn.</summary>
public static class Db
{
    public static DataTable Query(string sql, params object[] values)
    {
        using (var cn = new SqlConnection(welviRa.GeneralMethod.conn))
        using (var cmd = Command(cn, sql, values))
        {
            var dt = new DataTable();
            // Fill opens and closes the connection by itself, which is why Query has no cn.Open().
            new SqlDataAdapter(cmd).Fill(dt);
            return dt;
        }
    }

    public static object Scalar(string sql, params object[] values)
    {
        using (var cn = new SqlConnection(welviRa.GeneralMethod.conn))
        using (var cmd = Command(cn, sql, values))
        {
            cn.Open();
            return cmd.ExecuteScalar();
        }
    }

    public static int Exec(string sql, params object[] values)
    {
        using (var cn = new SqlConnection(welviRa.GeneralMethod.conn))
        using (var cmd = Command(cn, sql, values))
        {
            cn.Open();
            return cmd.ExecuteNonQuery();
        }
    }

    /// <summary>Values bind to @p0, @p1, ... in order.</summary>
    static SqlCommand Command(SqlConnection cn, string sql, object[] values)
    {
        var cmd = new SqlCommand(sql, cn);
        // Binding is by position, so values[i] becomes @pi, and AddWithValue infers the SQL type
        // from the value's .NET type.
        for (int i = 0; i < values.Length; i++)
            cmd.Parameters.AddWithValue("@p" + i, values[i]);
        return cmd;
    }
}

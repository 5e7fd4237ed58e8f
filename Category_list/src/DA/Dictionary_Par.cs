/*
 * Builds SqlParameter arrays for the category stored procedures and runs stored procedures against
 * a connection string given on each call. Callers set Value on the parameter fields, then read one
 * of the two array properties. The property adds the current user id from Common.PostID and an @ip
 * value from Common.GetMacAddress. The caller passes that array to insert or update. query runs a
 * procedure with no parameters and returns every result set it produces.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using telteZo;
namespace Category_list.DA
{
    /// <summary>
    /// 字典（Category 表）的参数和存储过程调用；字典项的参数见 Dictionaryvalue_Par。
    /// </summary>
    public class Dictionary_Par
    {
        /// <summary>
        /// Each field is a single SqlParameter object per instance. ADO.NET allows a parameter in
        /// only one command's collection at a time, which is why execute clears the collection
        /// after running.
        /// </summary>
        public SqlParameter guid = new SqlParameter("@guid", System.Data.SqlDbType.VarChar);//@guid
        public SqlParameter isaction = new SqlParameter("@isaction", System.Data.SqlDbType.Int);//@isaction
        public SqlParameter chinaname = new SqlParameter("@chinaname", System.Data.SqlDbType.VarChar);//@chinaname
        public SqlParameter spellcode = new SqlParameter("@spellcode", System.Data.SqlDbType.VarChar);//@spellcode
        public SqlParameter directorylists = new SqlParameter("@directorylists", System.Data.SqlDbType.Int);//@directorylists

        /// <summary>
        /// 新建字典；未登录（PostID 为空）时为 null
        /// </summary>
        public SqlParameter[] up_Category_info_insert_Para
        {
            get
            {
                // A whitespace-only PostID also counts as empty because of the Trim. A non-numeric
                // PostID passes this test, and int.Parse then throws FormatException.
                if (Common.PostID == null || Common.PostID.Trim().Length <= 0) return null;
                // The insert set records the same user as both creator and modifier and takes no
                // guid. For a stored procedure, SqlClient binds these parameters by name, not by
                // position.
                SqlParameter[] sqlpar = { new SqlParameter("@inputempid", int.Parse(Common.PostID)), new SqlParameter("@modifyempid", int.Parse(Common.PostID)), chinaname, spellcode, directorylists, isaction, new SqlParameter("@ip", Common.GetMacAddress()) };
                return sqlpar;
            }
        }

        /// <summary>
        /// 修改字典 guid；未登录（PostID 为空）时为 null
        /// </summary>
        public SqlParameter[] up_Category_info_update_Para
        {
            get
            {
                if (Common.PostID == null || Common.PostID.Trim().Length <= 0) return null;
                // Unlike the insert set, this one carries guid to select the row and passes only
                // @modifyempid, with no @inputempid.
                SqlParameter[] sqlpar = { guid, new SqlParameter("@modifyempid", int.Parse(Common.PostID)), chinaname, spellcode, directorylists, isaction, new SqlParameter("@ip", Common.GetMacAddress()) };
                return sqlpar;
            }
        }

        /// <summary>
        /// Search
        /// </summary>
        /// <param name="strProc">Stored Procedure Name</param>
        /// <returns>DataSet</returns>
        public static DataSet query(string strProc, string strCn)
        {
            // The connection is created outside the try, so the finally block can always test its
            // State. Close runs only if Open succeeded.
            SqlConnection rb = new SqlConnection(strCn);
            try
            {
                // A blank or whitespace connection string returns null and opens nothing.
                if (strCn.Trim() == "")
                { return null; }

                SqlCommand rd = new SqlCommand();
                rb.Open();
                rd.Connection = rb;
                rd.CommandText = strProc;
                rd.CommandType = System.Data.CommandType.StoredProcedure;
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = rd;
                DataSet ds = new DataSet();
                // Fill adds one DataTable per result set the procedure returns, so Tables[0] holds
                // the first select.
                sda.Fill(ds);
                return ds;
            }
            finally
            {
                if (rb.State == ConnectionState.Open)
                {
                    rb.Close();
                }
            }
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="strProc">Stored Procedure Name</param>
        /// <param name="par">Parameters</param>
        /// <returns>Number of Effect Rows</returns>
        public static int insert(string strProc, SqlParameter[] par, string strCn)
        {
            // insert and update both delegate to execute and differ only in name.
            return execute(strProc, par, strCn);
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="strProc">Stored Procedure Name</param>
        /// <param name="par">Parameters</param>
        /// <returns>Number of Effect Rows</returns>
        public static int update(string strProc, SqlParameter[] par, string strCn)
        {
            return execute(strProc, par, strCn);
        }

        /// <summary>
        /// 执行存储过程，返回影响的行数；连接字符串为空时为 -1。参数用后从命令中取下，可再用。
        /// </summary>
        private static int execute(string strProc, SqlParameter[] par, string strCn)
        {
            // Returns -1 for a blank connection string. The callers test the result with > 0, so
            // they treat this the same as zero rows affected.
            if (strCn.Trim() == "")
            { return -1; }
            using (SqlConnection rb = new SqlConnection(strCn))
            using (SqlCommand rd = new SqlCommand(strProc, rb))
            {
                rd.CommandType = System.Data.CommandType.StoredProcedure;
                rd.Parameters.AddRange(par);
                rb.Open();
                // ExecuteNonQuery returns the number of rows the procedure's statements affected,
                // or -1 if the procedure sets NOCOUNT on.
                int result = rd.ExecuteNonQuery();
                // Clearing the collection detaches the shared parameter objects, so the same
                // fields can be added to another command later.
                rd.Parameters.Clear();
                return result;
            }
        }
    }
}

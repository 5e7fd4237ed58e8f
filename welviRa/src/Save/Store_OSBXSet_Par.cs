/*
 * Holds eight typed SqlParameter fields for one record and runs named stored procedures with them
 * through the static query, insert, update and delete methods. A caller assigns each field's
 * Value, builds an array with getAllPara or getUpdatePara, and hands it to a static method
 * together with a procedure name and a connection string. Every static method opens a new
 * connection for that call only, executes the procedure as CommandType.StoredProcedure and closes
 * the connection in finally. query yields a DataSet of the procedure's result sets, and the other
 * three yield the affected-row count or -1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Save
{ /// <summary>
  /// Store_OSBXSet_Par 的摘要说明。
  /// </summary>
    public class Store_OSBXSet_Par
    {
        public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);

        /// <summary>
        /// Unlike Store_ISBDEL_Par.getAllPara, both arrays here send the caller's own guid field,
        /// so the procedure gets whatever Value the caller set, or none.
        /// </summary>
        public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);

        public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);

        /// <summary>
        /// SqlDbType.DateTime accepts only dates from 1753-01-01 on, so an unset DateTime.MinValue
        /// assigned here fails when the command runs.
        /// </summary>
        public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);

        public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);

        public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);

        public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);

        /// <summary>
        /// VarChar with no Size set, so the size is taken from the length of the assigned string.
        /// </summary>
        public SqlParameter xsetinfo = new SqlParameter("@xsetinfo", SqlDbType.VarChar);



        #region  构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public Store_OSBXSet_Par()
        {
        }

        #endregion


        #region 取参数

        /// <summary>
        /// 取全部参数
        /// </summary>
        /// <returns>全部参数</returns>
        public SqlParameter[] getAllPara()
        {
	    // Contains all eight fields in declaration order. The array holds the same objects as the
	    // fields, so later Value changes still apply.
	    SqlParameter[] sp_para = {	
                                        this.id,	
                                        this.guid,
                                        this.inputempid,
                                        this.inputtime,
                                        this.modifyempid,
                                        this.modifytime,
                                        this.isaction,
                                        this.xsetinfo
                                  };

            return sp_para;
        }

        /// <summary>
        /// 取用于修改的参数
        /// </summary>
        /// <returns>修改参数</returns>
        public SqlParameter[] getUpdatePara()
        {
            // Seven entries, covering every field except @id. A procedure that declares @id
            // without a default will report it as not supplied.
            SqlParameter[] sp_up_para = {
                                            this.guid,
                                            this.inputempid,
                                            this.inputtime,
                                            this.modifyempid,
                                            this.modifytime,
                                            this.isaction,
                                            this.xsetinfo
                                        };

            return sp_up_para;
        }



        #endregion



        #region 动态方法

        /// <summary>
        /// 查询，带参数
        /// </summary>
        /// <param name="strProc"></param>
        /// <param name="par"></param>
        /// <param name="strCn"></param>
        /// <returns></returns>
        public static DataSet query(String strProc, SqlParameter[] par, String strCn)
        {
            // Created before the check below, so a null strCn reaches strCn.Trim() and throws
            // NullReferenceException rather than returning null.
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                // A blank or whitespace-only string gives null instead of a DataSet, with no
                // database call.
                if (strCn.Trim() == "")
                    return null;

                SqlCommand cmd = new SqlCommand();

                if (cn.State == ConnectionState.Open)	//如果连接已经打开则先关闭
                    cn.Close();
                cn.Open();

                cmd.Connection = cn;
                cmd.CommandText = strProc;
                cmd.CommandType = CommandType.StoredProcedure;
                // AddRange binds the caller's array as it is; a null array throws
                // ArgumentNullException before anything runs.
                cmd.Parameters.AddRange(par);

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds = new DataSet();
                // Fill leaves the explicitly opened connection open, and the finally block below
                // closes it after the DataSet is built.
                da.Fill(ds);
                return ds;
            }
            catch (SqlException ex)
            {
                // Rethrows SqlException to the caller. Other exceptions are not caught but still
                // pass through finally.
                throw ex;
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                    cn.Close();
            }
        }


        /// <summary>
        /// 查询，不带参数
        /// </summary>
        /// <param name="strProc"></param>
        /// <param name="strCn"></param>
        /// <returns></returns>
        public static DataSet query(string strProc, string strCn)
        {
            // Parameterless form of the query above: the steps are identical except for AddRange,
            // for procedures that take no arguments or supply defaults.
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                    return null;

                SqlCommand cmd = new SqlCommand();
                if (cn.State == ConnectionState.Open)
                    cn.Close();

                cn.Open();

                cmd.Connection = cn;
                cmd.CommandText = strProc;
                cmd.CommandType = CommandType.StoredProcedure;

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                    cn.Close();
            }
        }

        #endregion


        #region 执行插入语句

        /// <summary>
        /// 执行插入语句
        /// </summary>
        /// <param name="strProc">插入存储过程名称</param>
        /// <param name="par">插入用参数</param>
        /// <param name="strCn">连接字符串</param>
        /// <returns>改变的行数</returns>
        public static int insert(String strProc, SqlParameter[] par, String strCn)
        {
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                // -1 here means a blank connection string, but ExecuteNonQuery can also return -1,
                // for instance when the procedure sets NOCOUNT ON.
                if (strCn.Trim() == "")
                    return -1;

                SqlCommand cmd = new SqlCommand();

                if (cn.State == ConnectionState.Open)	//如果连接已经打开则先关闭
                    cn.Close();
                cn.Open();

                cmd.Connection = cn;
                cmd.CommandText = strProc;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(par);

                // For example, a procedure that inserts one row and does nothing else returns 1.
                int ret = cmd.ExecuteNonQuery();
                // Closed before the return, so the finally check finds it Closed and skips a
                // second Close.
                cn.Close();
                return ret;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                    cn.Close();
            }
        }

        #endregion


        #region 执行修改语句

        /// <summary>
        /// 执行修改语句
        /// </summary>
        /// <param name="strProc">修改存储过程名称</param>
        /// <param name="par">修改用参数</param>
        /// <param name="strCn">连接字符串</param>
        /// <returns>改变的行数</returns>
        public static int update(string strProc, SqlParameter[] par, string strCn)
        {
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                // Same guard and return value as insert; update and insert run identical code
                // apart from the name.
                if (strCn.Trim() == "")
                    return -1;

                SqlCommand cmd = new SqlCommand();
                if (cn.State == ConnectionState.Open)
                    cn.Close();

                cn.Open();

                cmd.Connection = cn;
                cmd.CommandText = strProc;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(par);

                int ret = cmd.ExecuteNonQuery();
                cn.Close();
                return ret;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                    cn.Close();
            }
        }

        #endregion


        #region 执行删除语句

        /// <summary>
        /// 执行删除语句
        /// </summary>
        /// <param name="strProc">删除存储过程名称</param>
        /// <param name="par">删除用参数</param>
        /// <param name="strCn">连接字符串</param>
        /// <returns>改变的行数</returns>
        public static int delete(string strProc, SqlParameter[] par, string strCn)
        {
            // delete repeats insert's steps, so the same null, blank-string and -1 rules apply.
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                    return -1;

                SqlCommand cmd = new SqlCommand();
                if (cn.State == ConnectionState.Open)
                    cn.Close();

                cn.Open();

                cmd.Connection = cn;
                cmd.CommandText = strProc;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(par);

                int ret = cmd.ExecuteNonQuery();
                cn.Close();
                return ret;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                    cn.Close();
            }
        }

        #endregion
    }
}

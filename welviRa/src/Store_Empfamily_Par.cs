/*
 * Supplies named parameters and runs stored procedures for employee family records, with the same
 * connection steps as Store_CompanyMsg_Par. Each instance holds twelve SqlParameter objects: id,
 * guid, the input and modify audit fields, isaction, empid, empcode, familyname, familyconnection
 * and familyunits. Store_Empfamily_Par_Expand builds narrower arrays from these same objects.
 * Callers set Values on the fields, take an array, and pass it with a procedure name and a
 * connection string to a static method, which opens, uses and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

/// <summary>
///Store_Empfamily_Par 的摘要说明
/// Store_Empfamily持久对象存储过程参数操作类
/// modifytime：2014-03-18 16:53:38
/// remarks : 该类由代码生成器工具自从生成，修改的时候请备份.
/// </summary>
public class Store_Empfamily_Par
{
    #region 自动生成参数
        /// <summary>
        /// The subclass's properties put these same objects into their arrays, so one Value
        /// assignment reaches every array that holds the field.
        /// </summary>
        public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);
        public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
        public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
        public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
        public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
        public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
        public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);
        public SqlParameter empid = new SqlParameter("@empid", SqlDbType.Int);
        public SqlParameter empcode = new SqlParameter("@empcode", SqlDbType.VarChar);
        public SqlParameter familyname = new SqlParameter("@familyname", SqlDbType.VarChar);
        public SqlParameter familyconnection = new SqlParameter("@familyconnection", SqlDbType.Int);
        public SqlParameter familyunits = new SqlParameter("@familyunits", SqlDbType.VarChar);
    #endregion

        public Store_Empfamily_Par()
        {

        }
        /// <summary>
        /// Returns a fresh array of all twelve fields in declaration order; the parameter objects
        /// inside are shared with the fields, not copied.
        /// </summary>
        public SqlParameter[] getAllPara()
        {
            SqlParameter[] arras = new SqlParameter[]{
                id,
                guid,
                inputempid,
                inputtime,
                modifytime,
                modifyempid,
                isaction,
                empid,
                empcode,
                familyname,
                familyconnection,
                familyunits,
            };
            return arras;
        }
        public SqlParameter[] getUpdatePara()
        {
            SqlParameter[] arras = new SqlParameter[]{
                id,
                guid,
                inputempid,
                inputtime,
                modifytime,
                modifyempid,
                isaction,
                empid,
                empcode,
                familyname,
                familyconnection,
                familyunits,
            };
            return arras;
        }

        /// <summary>
        /// Returns null for a blank or whitespace connection string before anything is opened.
        /// Otherwise it fills a DataSet with one table per result set.
        /// </summary>
        public static DataSet query(string strProc, SqlParameter[] par, string strCn)
        {
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                    return null;
                SqlCommand cmd;
                //1.创建connection对象
                cmd = new SqlCommand();
                if (cn.State == ConnectionState.Open)
                    cn.Close();
                cn.Open();
                //2.创建command对象
                cmd.Connection = cn;
                cmd.CommandText = strProc;
                cmd.CommandType = CommandType.StoredProcedure;
                // The command is never cleared, so the parameters stay attached to it. If a second
                // call on the same instance attaches the same field objects to another command,
                // SqlClient throws ArgumentException, because a parameter may belong to only one
                // collection.
                cmd.Parameters.AddRange(par);
                //3.创建dataAdapter对象
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                //4.创建dateset对象
                DataSet ds = new DataSet();
                //5.使用fill方法进行订制过滤ds的数据集
                da.Fill(ds);
                //6.访问数据集
                return ds;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            finally
            {
                // Fill found the connection already open and left it open, so this close is what
                // releases it, including when Fill throws.
                if (cn.State == ConnectionState.Open)
                    cn.Close();
            }
        }
        /// <summary>
        /// Overload for procedures that declare no parameters or give every parameter a default.
        /// </summary>
        public static DataSet query(string strProc, string strCn)
        {
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                    return null;
                SqlCommand cmd;
                //1.创建connection对象
                cmd = new SqlCommand();
                if (cn.State == ConnectionState.Open)
                    cn.Close();
                cn.Open();
                //2.创建command对象
                cmd.Connection = cn;
                cmd.CommandText = strProc;
                cmd.CommandType = CommandType.StoredProcedure;
                //3.创建dataAdapter对象
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                //4.创建dateset对象
                DataSet ds = new DataSet();
                //5.使用fill方法进行订制过滤ds的数据集
                da.Fill(ds);
                //6.访问数据集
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
        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery, or -1 for a blank connection
        /// string. ExecuteNonQuery also yields -1 if the procedure sets NOCOUNT ON.
        /// </summary>
        public static int insert(string strProc, SqlParameter[] par, string strCn)
        {
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                    return -1;
                SqlCommand cmd;
                //1.创建connection对象
                cmd = new SqlCommand();
                if (cn.State == ConnectionState.Open)
                    cn.Close();
                cn.Open();
                //2.创建command对象
                cmd.Connection = cn;
                cmd.CommandText = strProc;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(par);
                //3.执行sql语句返回影响的行数
                int result = cmd.ExecuteNonQuery();
                // Closed before returning on success; finally repeats the check so the connection
                // is still released when ExecuteNonQuery throws.
                cn.Close();
                return result;
            }
            catch (SqlException ex)
            {

                // Only a SqlException enters this catch. Other exceptions go straight to the
                // caller, and finally runs in both cases.
                throw ex;
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                    cn.Close();
            }
        }
        /// <summary>
        /// Identical to insert; only the procedure named in strProc decides which change is made.
        /// </summary>
        public static int update(string strProc, SqlParameter[] par, string strCn)
        {
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                    return -1;
                SqlCommand cmd;
                //1.创建connection对象
                cmd = new SqlCommand();
                if (cn.State == ConnectionState.Open)
                    cn.Close();
                cn.Open();
                //2.创建command对象
                cmd.Connection = cn;
                cmd.CommandText = strProc;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(par);
                //3.执行sql语句返回影响的行数
                int result = cmd.ExecuteNonQuery();
                cn.Close();
                return result;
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
        public static int delete(string strProc, SqlParameter[] par, string strCn)
        {
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                    return -1;
                SqlCommand cmd;
                //1.创建connection对象
                cmd = new SqlCommand();
                if (cn.State == ConnectionState.Open)
                    cn.Close();
                cn.Open();
                //2.创建command对象
                cmd.Connection = cn;
                cmd.CommandText = strProc;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(par);
                //3.执行sql语句返回影响的行数
                int result = cmd.ExecuteNonQuery();
                cn.Close();
                return result;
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
}

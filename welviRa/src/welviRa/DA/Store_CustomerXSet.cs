/*
 * Pairs a parameter holder with a plain entity for a per-customer record keyed by id and guid,
 * which carries a customer type code and an xsetinfo string. Store_CustomerXSet_Par exposes nine
 * SqlParameter fields whose Values the caller fills. getAllPara returns all nine and getUpdatePara
 * the eight without @id, and either array goes to static helpers that run a stored procedure on a
 * fresh connection. Store_CustomerXSet mirrors the same nine values as properties, with id
 * readable only and set solely through its constructor. No code here converts between entity and
 * parameters; the caller copies values across.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace welviRa.DA
{
    /// <summary>
    /// Store_CustomerXSet_Par 的摘要说明
    /// </summary>
    public class Store_CustomerXSet_Par
    {
        /// <summary>
        /// 参数：唯一ID
        /// </summary>
        public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);

        /// <summary>
        /// 参数：GUID
        /// </summary>
        public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);

        /// <summary>
        /// 参数：录入人ID
        /// </summary>
        public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);

        /// <summary>
        /// 参数：录入时间
        /// </summary>
        public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);

        /// <summary>
        /// 参数：修改时间
        /// </summary>
        public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);

        /// <summary>
        /// 参数：修改人ID
        /// </summary>
        public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);

        /// <summary>
        /// 参数：是否退货：1退货;2购销;4备货
        /// </summary>
        public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);

        /// <summary>
        /// 参数：客户类别
        /// </summary>
        public SqlParameter customertype = new SqlParameter("@customertype", SqlDbType.Int);

        /// <summary>
        /// 参数：分配信息
        /// </summary>
        public SqlParameter xsetinfo = new SqlParameter("@xsetinfo", SqlDbType.VarChar);

        /// <summary>
        /// 不带参数的构造方法
        /// </summary>
        public Store_CustomerXSet_Par()
        { }

        /// <summary>
        /// 返回包含所有参数信息的数组
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] getAllPara()
        {
            // Returns the nine field objects themselves with @id first, so the caller's assigned
            // Values are sent as they stand; unassigned ones carry a null Value, which SqlClient
            // does not send to the procedure.
            SqlParameter[] insertPara = { id, guid,
                                            inputempid, inputtime ,modifytime,
                                            modifyempid,isaction,customertype,xsetinfo
                                        };

            // These are the same objects getUpdatePara hands out, and a SqlParameter can belong to
            // only one command's collection. From one instance, therefore, only a single array can
            // be executed; a second AddRange of the same objects throws ArgumentException.
            return insertPara;

        }
        /// <summary>
        /// 返回包含修改参数信息的数组
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] getUpdatePara()
        {
            // Leaves out @id, giving eight entries starting with @guid; a Value set on the id
            // field is not sent through this array.
            SqlParameter[] updatePara ={ guid,
                                            inputempid, inputtime ,modifytime,
                                            modifyempid,isaction,customertype,xsetinfo
                                        };

            return updatePara;

        }
        /// <summary>
        /// 用来执行数据库的查询操作
        /// </summary>
        /// <param name="strProc">存储过程名称</param>
        /// <param name="par">存储过程参数</param>
        /// <param name="strCn">数据库连接字符串</param>
        /// <returns>DataSet</returns>
        /// <example>
        ///例：
        ///           SqlParameter[] par=new SqlParameter[2];
        ///           par[0]=new SqlParameter("@guid",SqlDbType.VarChar,36);
        ///           par[0].Value="0001";
        ///           par[1]=new SqlParameter("@customername",SqlDbType.VarChar,20);
        ///           par[1].Value="%";
        ///           DataSet ds=Store_CustomerXSet_Par.query("存储过程名称",par,strCn);
        ///
        /// </example>
        public static DataSet query(string strProc, SqlParameter[] par, string strCn)
        {
            // The connection is created before strCn is checked, so a null strCn throws
            // NullReferenceException at Trim; that is not a SqlException and is not caught, though
            // finally still runs.
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                {
                    // An empty or whitespace-only strCn yields null, not an empty DataSet.
                    return (null);
                }
                SqlCommand comm = new SqlCommand();

                // A newly created connection is closed, so this branch is skipped and the next
                // line opens it.
                if (cn.State == ConnectionState.Open)
                {

                    cn.Close();
                }
                cn.Open();
                comm.Connection = cn;
                // strProc becomes CommandText with CommandType.StoredProcedure, so it must be a
                // procedure name, not a SQL statement.
                comm.CommandText = strProc;
                comm.CommandType = CommandType.StoredProcedure;
                // The caller's parameter objects are added directly; a null par throws
                // ArgumentNullException here, after the connection is already open, and finally
                // closes it.
                comm.Parameters.AddRange(par);
                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = comm;
                DataSet ds = new DataSet();
                // Fill keeps the connection open because it was already open, and loads each
                // result set into its own table in the order returned.
                adapter.Fill(ds);
                return (ds);
            }
            catch (SqlException exp)
            {
                // SqlException is passed on to the caller; nothing is logged or wrapped.
                throw (exp);
            }
            finally
            {
                // Runs on every exit, so the connection is closed even after a failed Fill.
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
            }
        }
        /// <summary>
        /// 用来执行数据库的查询操作
        /// </summary>
        /// <param name="strProc">存储过程名称</param>
        /// <param name="strCn">数据库连接字符串</param>
        /// <example>
        ///例：
        ///           DataSet ds=Store_CustomerXSet_Par.query("存储过程名称",strCn);
        ///
        /// </example>
        /// <returns>DataSet</returns>
        public static DataSet query(string strProc, string strCn)
        {
            // Overload for procedures called with no parameters; it otherwise runs the same check,
            // open, fill and close sequence.
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                {
                    return (null);
                }


                SqlCommand comm = new SqlCommand();

                if (cn.State == ConnectionState.Open)
                {

                    cn.Close();
                }
                cn.Open();
                comm.Connection = cn;
                comm.CommandText = strProc;
                comm.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = comm;
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return (ds);
            }
            catch (SqlException exp)
            {
                throw (exp);
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
            }
        }


        /// <summary>
        /// 用来执行数据库的添加操作
        /// </summary>
        /// <param name="strProc">存储过程名称</param>
        /// <param name="par">存储过程参数</param>
        /// <param name="strCn">数据库连接字符串</param>
        /// <example>
        /// 例：
        ///           SqlParameter[] par=new SqlParameter[2];
        ///           par[0]=new SqlParameter("@guid",SqlDbType.VarChar,36);
        ///           par[0].Value="0001";
        ///           par[1]=new SqlParameter("@customername",SqlDbType.VarChar,20);
        ///           par[1].Value="%";
        ///           int i=Store_CustomerXSet_Par.insert("存储过程名称",par,strCn);
        ///
        /// </example>
        /// <returns>int</returns>
        public static int insert(string strProc, SqlParameter[] par, string strCn)
        {
            // Yields -1 when strCn is blank and otherwise the affected-row count from
            // ExecuteNonQuery, which is also -1 when the procedure sets NOCOUNT ON.
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                {
                    return (-1);
                }

                SqlCommand comm = new SqlCommand();

                if (cn.State == ConnectionState.Open)
                {

                    cn.Close();
                }
                cn.Open();
                comm.Connection = cn;
                comm.CommandText = strProc;
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.AddRange(par);
                int i = comm.ExecuteNonQuery();
                // Closing on the success path before returning means the finally block only acts
                // when AddRange or ExecuteNonQuery throws after Open.
                cn.Close();
                return (i);
            }
            catch (SqlException exp)
            {
                throw (exp);
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
            }
        }


        /// <summary>
        /// 用来执行数据库的修改操作
        /// </summary>
        /// <param name="strProc">存储过程名称</param>
        /// <param name="par">存储过程参数</param>
        /// <param name="strCn">数据库连接字符串</param>
        /// <example>
        /// 例：
        ///           SqlParameter[] par=new SqlParameter[2];
        ///           par[0]=new SqlParameter("@guid",SqlDbType.VarChar,36);
        ///           par[0].Value="0001";
        ///           par[1]=new SqlParameter("@customername",SqlDbType.VarChar,20);
        ///           par[1].Value="%";
        ///           int i=Store_CustomerXSet_Par.update("存储过程名称",par,strCn);
        ///
        /// </example>
        /// <returns>int</returns>
        public static int update(string strProc, SqlParameter[] par, string strCn)
        {
            // Same sequence and return values as insert; the procedure in strProc decides what
            // changes.
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                {
                    return (-1);
                }

                SqlCommand comm = new SqlCommand();

                if (cn.State == ConnectionState.Open)
                {

                    cn.Close();
                }
                cn.Open();
                comm.Connection = cn;
                comm.CommandText = strProc;
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.AddRange(par);
                int i = comm.ExecuteNonQuery();
                cn.Close();
                return (i);
            }
            catch (SqlException exp)
            {
                throw (exp);
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
            }
        }


        /// <summary>
        /// 用来执行数据库的删除操作
        /// </summary>
        /// <param name="strProc">存储过程名称</param>
        /// <param name="par">存储过程参数</param>
        /// <param name="strCn">数据库连接字符串</param>
        /// <example>
        /// 例：
        ///           SqlParameter[] par=new SqlParameter[2];
        ///           par[0]=new SqlParameter("@guid",SqlDbType.VarChar,36);
        ///           par[0].Value="0001";
        ///           par[1]=new SqlParameter("@customername",SqlDbType.VarChar,20);
        ///           par[1].Value="%";
        ///           int i=Store_CustomerXSet_Par.delete("存储过程名称",par,strCn);
        ///
        /// </example>
        /// <returns>int</returns>
        public static int delete(string strProc, SqlParameter[] par, string strCn)
        {
            // Same sequence and return values as insert, under a delete name.
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                {
                    return (-1);
                }

                SqlCommand comm = new SqlCommand();

                if (cn.State == ConnectionState.Open)
                {

                    cn.Close();
                }
                cn.Open();
                comm.Connection = cn;
                comm.CommandText = strProc;
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.AddRange(par);
                int i = comm.ExecuteNonQuery();
                cn.Close();
                return (i);
            }
            catch (SqlException exp)
            {
                throw (exp);
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
            }
        }
    }

    /// <summary>
    /// Store_CustomerXSet 的摘要说明
    /// 存放每位客户相加的销售额
    /// </summary>
    public class Store_CustomerXSet
    {
        /// <summary>
        /// _id has no setter behind it; only the nine-argument constructor assigns it, so a
        /// default-constructed instance keeps id 0.
        /// </summary>
        private int _id;
        private string _guid;
        //录入人ID(注意这里记录录入人是
        //为了有些客户会进行人员变动，此时）
        private int _inputempid;
        private DateTime _inputtime;
        private DateTime _modifytime;
        private int _modifyempid;
        //是否退货：1退货;2购销;4备货
        private int _isaction;
        //客户类别：1天猫旗舰;2专营店;4淘宝直销;8合作专卖商;16一批客户;32二批客户
        private int _customertype;
        /// <summary>
        /// xsetinfo is free text; nothing here parses it or checks its length against the VarChar
        /// parameter.
        /// </summary>
        private string _xsetinfo;

        public int id
        {
            get { return _id; }
        }
        public string guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        /// <summary>
        /// 录入人ID(注意这里记录录入人是为了有些客户会进行人员变动，此时）
        /// </summary>
        public int inputempid
        {
            get { return _inputempid; }
            set { _inputempid = value; }
        }
        public DateTime inputtime
        {
            get { return _inputtime; }
            set { _inputtime = value; }
        }
        public DateTime modifytime
        {
            get { return _modifytime; }
            set { _modifytime = value; }
        }
        public int modifyempid
        {
            get { return _modifyempid; }
            set { _modifyempid = value; }
        }
        /// <summary>
        /// 是否退货：1退货;2购销;4备货
        /// </summary>
        public int isaction
        {
            get { return _isaction; }
            set { _isaction = value; }
        }
        /// <summary>
        /// 客户类别：1天猫旗舰;2专营店;4淘宝直销;8合作专卖商;16一批客户;32二批客户
        /// </summary>
        public int customertype
        {
            // The listed customer types 1, 2, 4, 8, 16 and 32 are each one bit, doubling each
            // time; the property stores any int as given, combined or not.
            get { return _customertype; }
            set { _customertype = value; }
        }
        public string xsetinfo
        {
            get { return _xsetinfo; }
            set { _xsetinfo = value; }
        }
        /// <summary>
        /// A default instance has null guid and xsetinfo, DateTime.MinValue for both times and zero
        /// for every int, including id, which cannot be changed later.
        /// </summary>
        public Store_CustomerXSet()
        { }
        /// <summary>
        /// 根据实体类，构造查询参数
        /// </summary>
        public Store_CustomerXSet(int par_id, string par_guid, int par_inputempid, DateTime par_inputtime,
                                    DateTime par_modifytime, int par_modifyempid, int par_isaction,
                                    int par_customertype, string par_xsetinfo)
        {
            // Copies the nine arguments by position. Several are ints, and the two DateTimes come
            // as inputtime then modifytime with modifyempid after them, so swapped arguments
            // compile silently.
            _id = par_id;
            _guid = par_guid;
            _inputempid = par_inputempid;
            _inputtime = par_inputtime;
            _modifytime = par_modifytime;
            _modifyempid = par_modifyempid;
            _isaction = par_isaction;
            _customertype = par_customertype;
            _xsetinfo = par_xsetinfo;
        }
    }
}

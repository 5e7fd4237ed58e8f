using System.Data.SqlClient;
using System.Windows.Forms;

namespace welviRa.DA
{
    /// <summary>
    ///Store_Empfamily_Par_Expand 的摘要说明
    /// Store_Empfamily持久对象存储过程参数操作拓展类
    /// </summary>
    public class Store_Empfamily_Par_Expand : Store_Empfamily_Par
    {
        /// <summary>
        /// 获取插入表数据需要的参数集
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] up_Store_Empfamily_insert { get
        {
            // PostID must parse as an int, or int.Parse throws FormatException before any database
            // call. Both @inputempid and @modifyempid take that same value. @ip is not a base
            // class field and is filled from telteZo.Common.GetMacAddress(), so the
            // procedure must declare it.
            SqlParameter[] Empfamily_par = new SqlParameter[] 
            { 
                new System.Data.SqlClient.SqlParameter("@inputempid",int.Parse(telteZo.Common.PostID)),
                new System.Data.SqlClient.SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID)),
                empid,
                empcode,
                familyname,
                familyconnection,
                familyunits,
                 new System.Data.SqlClient.SqlParameter("@ip",telteZo.Common.GetMacAddress()),

            };

            return Empfamily_par;
        } }

        /// <summary>
        /// 获取查询表数据需要的参数集
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] up_Store_Empfamily_query { get
        {
            // Lists records by @empid alone, so set empid.Value first.
            SqlParameter[] Empfamily_par = new SqlParameter[] { empid };

            return Empfamily_par;
        } }

        /// <summary>
        /// 获取更新表数据需要的参数集
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] up_Store_Empfamily_update { get
        {
            // Carries @id to pick the row, plus the same PostID and @ip values as the insert set.
            // PostID must parse as an int here too.
            SqlParameter[] Empfamily_par = new SqlParameter[] 
            { 
                new System.Data.SqlClient.SqlParameter("@inputempid",int.Parse(telteZo.Common.PostID)),
                new System.Data.SqlClient.SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID)),
                id,
                empid,
                empcode,
                familyname,
                familyconnection,
                familyunits,
                 new System.Data.SqlClient.SqlParameter("@ip",telteZo.Common.GetMacAddress())

            };

            return Empfamily_par;
        } }

        /// <summary>
        /// 获取删除表数据需要的参数集
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] up_Store_Empfamily_deleteById { get
        {
            // Deletes by @id and passes only who made the change and the @ip value, with no
            // employee fields.
            SqlParameter[] Empfamily_par = new SqlParameter[] { 
            id,
                new System.Data.SqlClient.SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID)),
                 new System.Data.SqlClient.SqlParameter("@ip",telteZo.Common.GetMacAddress())
            };

            return Empfamily_par;
        } }

        /// <summary>
        /// 获取FamilyName和FamilyconnectionIsSame_query参数
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] up_Store_Empfamily_FamilyNameAndFamilyconnectionIsSame_query_Para { get
        {
            // The duplicate check keys on @empcode, not @empid, together with the family name and
            // connection.
            SqlParameter[] Empfamily_par = new SqlParameter[] { 
                            empcode,
                            familyname,
                            familyconnection 
            };

            return Empfamily_par;
        } }

    }
}

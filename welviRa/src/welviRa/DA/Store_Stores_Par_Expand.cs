/*
 * Extends Store_Stores_Par with an @idstring parameter and get-only properties that each build a
 * new SqlParameter array. The name checks send storename, with id added for the update check. The
 * insert, update and logical-delete arrays add stamps parsed from telteZo.Common.PostID and an @ip
 * from telteZo.Common.GetMacAddress(). None of them guards against a blank PostID.
 */
using Save;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;


namespace welviRa.DA
{
    public class Store_Stores_Par_Expand : Store_Stores_Par
    {
        /// <summary>
        /// Shared VarChar parameter with no size; the same instance enters every logical-delete
        /// array, so its Value persists between reads.
        /// </summary>
        public SqlParameter idstring = new SqlParameter("@idstring", System.Data.SqlDbType.VarChar);

        #region get_up_Store_Stores_LogicDel_update_Para
        /// <summary>
        /// get_up_Store_Stores_LogicDel_update_Para
        /// </summary>
        public SqlParameter[] up_Store_Stores_LogicDel_update_Para { get
        {
            // The parsed PostID goes out as @empid; a blank or non-numeric PostID makes int.Parse
            // throw FormatException.
            SqlParameter[] Parameters = {idstring,
                                            
                                            new SqlParameter("@empid",int.Parse(telteZo.Common.PostID)), 
                                      new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                        };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_StorenameIsSame_insert_query_Para
        /// <summary>
        /// get_up_Store_StorenameIsSame_insert_query_Para
        /// </summary>
        public SqlParameter[] up_Store_StorenameIsSame_insert_query_Para { get
        {
            SqlParameter[] Parameters ={storename
                                       };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_StorenameIsSame_update_query_Para
        /// <summary>
        /// get_up_Store_StorenameIsSame_update_query_Para
        /// </summary>
        public SqlParameter[] up_Store_StorenameIsSame_update_query_Para { get
        {
            // id is sent with storename; the insert-side check sends storename only.
            SqlParameter[] Parameters ={id,
                                        storename
                                       };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_Stores_info_insert_Para
        /// <summary>
        /// get_up_Store_Stores_info_insert_Para
        /// </summary>
        public SqlParameter[] up_Store_Stores_info_insert_Para { get
        {
            // storename, remark and mktime are the only inherited columns sent; there is no
            // closetime or id parameter here.
            SqlParameter[] Parameters ={
                                      new SqlParameter("@inputempid",int.Parse(telteZo.Common.PostID))
                                      ,new SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID))
                                      ,storename
                                      ,remark
                                      ,mktime
                                      ,new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                       };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_Stores_info_update_Para
        /// <summary>
        /// get_up_Store_Stores_info_update_Para
        /// </summary>
        public SqlParameter[] up_Store_Stores_info_update_Para { get
        {
            // Leads with id, then the single @modifyempid stamp; no @inputempid is sent on update.
            SqlParameter[] Parameters ={id
                                      ,new SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID))
                                      ,storename
                                      ,remark
                                      ,mktime
                                      ,new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                       };
            return Parameters;
        } }
        #endregion
    }
}

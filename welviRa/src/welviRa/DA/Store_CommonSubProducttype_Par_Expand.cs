/*
 * Extends Store_CommonSubProducttype_Par with get-only properties that each build and return a new
 * SqlParameter array for the operation in its name. The members producttypeid, subproductname,
 * guid and isaction come from the base class, and the lookup and duplicate-check arrays carry only
 * those. The insert, update and delete arrays also add a @modifyempid (and, for insert,
 * @inputempid) built from telteZo.Common.PostID, plus an @ip taken from
 * telteZo.Common.GetMacAddress(). Those three return null instead when PostID is blank after
 * trimming.
 */
using System;
using System.Data.SqlClient;

namespace welviRa.DA
{
    public class Store_CommonSubProducttype_Par_Expand : Store_CommonSubProducttype_Par
    {
        #region get_up_Store_GetSubProducttype_query_Para
        /// <summary>
        /// get_up_Store_GetSubProducttype_query_Para
        /// </summary>
        public SqlParameter[] up_Store_GetSubProducttype_query_Para { get
        {
            // Lookup by producttypeid alone: a one-element array, rebuilt on every read of the
            // property.
            SqlParameter[] Parameters ={producttypeid
                                       };
            return Parameters;
        } }
        #endregion

        #region get_up_CommonSubProducttypeBysubproductname_All_query_Para
        /// <summary>
        /// get_up_CommonSubProducttypeBysubproductname_All_query_Para
        /// </summary>
        public SqlParameter[] up_CommonSubProducttypeBysubproductname_All_query_Para { get
        {
            SqlParameter[] Parameters ={guid
                                       };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_CommonSubProducttypeIsSame_insert_query_Para
        /// <summary>
        /// get_up_Store_CommonSubProducttypeIsSame_insert_query_Para
        /// </summary>
        public SqlParameter[] up_Store_CommonSubProducttypeIsSame_insert_query_Para { get
        {
            // For the insert-side check, producttypeid and subproductname; the update-side variant
            // below adds guid in front of them.
            SqlParameter[] Parameters ={producttypeid,
                                        subproductname
                                       };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_CommonSubProducttypeIsSame_update_query_Para
        /// <summary>
        /// get_up_Store_CommonSubProducttypeIsSame_update_query_Para
        /// </summary>
        public SqlParameter[] up_Store_CommonSubProducttypeIsSame_update_query_Para { get
        {
            SqlParameter[] Parameters ={guid,
                                        producttypeid,
                                        subproductname
                                       };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_CommonSubProducttype_info_update_Para
        /// <summary>
        /// get_up_Store_CommonSubProducttype_info_update_Para
        /// </summary>
        public SqlParameter[] up_Store_CommonSubProducttype_info_update_Para { get
        {
            // Guard: PostID is trimmed and, if nothing is left, the getter returns null rather
            // than an array, so callers must handle null. For example, "  " trims to length 0 and
            // gives null. " 12 " passes, and int.Parse turns it into 12 because it accepts
            // surrounding whitespace. "12a" passes the guard, but int.Parse throws
            // FormatException.
            if (telteZo.Common.PostID.Trim().Length<=0) return null;
            
            // @modifyempid and @ip are new SqlParameter objects on every read; the (name, value)
            // constructor infers SqlDbType.Int from the parsed int.
            SqlParameter[] Parameters ={guid,
                                      new SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID)) 
                                      ,subproductname
                                      ,isaction 
                                      ,new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                       };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_CommonSubProducttype_info_insert_Para
        /// <summary>
        /// get_up_Store_CommonSubProducttype_info_insert_Para
        /// </summary>
        public SqlParameter[] up_Store_CommonSubProducttype_info_insert_Para { get
        {
            if (telteZo.Common.PostID.Trim().Length <= 0) return null;
            // PostID is parsed twice, once for @inputempid and once for @modifyempid, so both
            // carry the same number.
            SqlParameter[] Parameters ={
                                      new SqlParameter("@inputempid",int.Parse(telteZo.Common.PostID))
                                      ,new SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID))
                                      ,isaction 
                                      ,subproductname                                      
                                      ,producttypeid                                      
                                      ,new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                       };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_CommonSubProducttype_info_delete_Para
        /// <summary>
        /// get_up_Store_CommonSubProducttype_info_delete_Para
        /// </summary>
        public SqlParameter[] up_Store_CommonSubProducttype_info_delete_Para { get
        {
            if (telteZo.Common.PostID.Trim().Length<=0) return null;
            // Same guard and stamps as the update, but only guid and isaction are passed from the
            // base class, with no subproductname.
            SqlParameter[] Parameters ={guid,
                                      new SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID))
                                      ,isaction 
                                      ,new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                       };
            return Parameters;
        } }
        #endregion

    }
}

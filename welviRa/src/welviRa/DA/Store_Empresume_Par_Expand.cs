/*
 * Extends Store_Empresume_Par with get-only properties that each build a new SqlParameter array.
 * The insert, update and delete arrays wrap the inherited members with @modifyempid (insert also
 * @inputempid) parsed from telteZo.Common.PostID and an @ip from telteZo.Common.GetMacAddress().
 * The query sends empid alone. None of them checks PostID before parsing it.
 */
using System.Data.SqlClient;

namespace welviRa.DA
{
    public class Store_Empresume_Par_Expand : Store_Empresume_Par
    {
        #region get_up_Store_Empresume_insert_Para
        /// <summary>
        /// get_up_Store_Empresume_insert_Para
        /// </summary>
        public SqlParameter[] up_Store_Empresume_insert_Para { get
        {
            // A blank or non-numeric PostID makes int.Parse throw FormatException here rather than
            // yield null; "8" gives 8 for both stamps. No id is sent, only empid, empcode and the
            // inherited detail members.
            SqlParameter[] Parameters ={new SqlParameter("@inputempid",int.Parse(telteZo.Common.PostID))
                                      ,new SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID))
                                      ,empid
                                      ,empcode
                                      ,empstarttime
                                      ,empfinishedtime
                                      ,empargueman
                                      ,unitsaddress
                                      ,oldduty
                                      ,new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                       };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_Empresume_query_Para
        /// <summary>
        /// get_up_Store_Empresume_query_Para
        /// </summary>
        public SqlParameter[] up_Store_Empresume_query_Para { get
        {
            SqlParameter[] Parameters ={empid
                                       };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_Empresume_update_Para
        /// <summary>
        /// get_up_Store_Empresume_update_Para
        /// </summary>
        public SqlParameter[] up_Store_Empresume_update_Para { get
        {
            // The update sends @modifyempid but no @inputempid, and names the row by id while also
            // passing empid and empcode.
            SqlParameter[] Parameters = { new SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID))
                                        ,id
                                        ,empid
                                        ,empcode
                                        ,empstarttime
                                        ,empfinishedtime
                                        ,empargueman
                                        ,unitsaddress
                                        ,oldduty
                                        ,new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                        };
            return Parameters;
        } }
        #endregion

        #region get_up_Store_Empresume_deleteById_Para
        /// <summary>
        /// get_up_Store_Empresume_deleteById_Para
        /// </summary>
        public SqlParameter[] up_Store_Empresume_deleteById_Para { get
        {
            // Delete by id with the parsed @modifyempid and @ip; id comes first here, whereas in
            // the update the stamp leads.
            SqlParameter[] Parameters = { id
                                        ,new SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID))
                                      ,new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                        };
            return Parameters;
        } }
        #endregion

    }

}

/*
 * Extends Store_CompanyMsg_Par with two more parameters and two properties that build argument
 * arrays for the company-message insert and update procedures. Each get builds a new array from
 * three parts. The first is the acting ids, parsed from Common.PostID. The second is the inherited
 * company fields. The third is an @ip value from Common.GetMacAddress().
 */
using System;
using System.Data.SqlClient;
using telteZo;

namespace welviRa.DA
{
    public class Store_CompanyMsg_Par_Expand:Store_CompanyMsg_Par
    {

        public SqlParameter idstring = new SqlParameter("@idstring", System.Data.SqlDbType.VarChar);
        public SqlParameter xinfo = new SqlParameter("@xinfo", System.Data.SqlDbType.VarChar);
        
        public SqlParameter[] up_Store_CompanyMsg_insertX_Para { get
        {
            // A blank PostID yields null instead of an array; a non-numeric PostID makes int.Parse
            // throw FormatException.
            if (Common.PostID.Trim().Length <= 0)
            {
                return null;
            }
            return new SqlParameter[] {
              new SqlParameter("@inputempid",int.Parse(Common.PostID)),
              new SqlParameter("@modifyempid",int.Parse(Common.PostID)),
              CompanyName  ,
              CompanyMsgTel,
              CompanyMsgFax,
              CompanyMsgMobile,
              CompanyMsgUrl,
              CompanyMsgAdr,
                new SqlParameter("@ip",Common.GetMacAddress())
            
            };
        } }

        /// <summary>
        /// Builds the same nine entries as the insert property; the two differ only in which
        /// procedure the caller passes them to.
        /// </summary>
        public SqlParameter[] up_Store_CompanyMsg_update_Para { get
        {
            if (Common.PostID.Trim().Length <= 0)
            {
                return null;
            }
            return new SqlParameter[] { 
              new SqlParameter("@inputempid",int.Parse(Common.PostID)),
              new SqlParameter("@modifyempid",int.Parse(Common.PostID)),
              CompanyName  ,
              CompanyMsgTel,
              CompanyMsgFax,
              CompanyMsgMobile,
              CompanyMsgUrl,
              CompanyMsgAdr,
                new SqlParameter("@ip",Common.GetMacAddress())
            };
        } }

    }
}

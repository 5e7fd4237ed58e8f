/*
 * Builds parameter arrays for employee-credit procedures on top of Store_Empcredit_Par. Each array
 * mixes the inherited parameter fields with new parameters for the acting PostID and for
 * Common.GetMacAddress().
 */
using System.Data.SqlClient;
using telteZo;

namespace welviRa.DA
{
    public class Store_Empcredit_Par_Expand:Store_Empcredit_Par
    {        

        /// <summary>
        /// There is no blank check here: an empty or non-numeric Common.PostID makes int.Parse
        /// throw FormatException.
        /// </summary>
        public SqlParameter[] up_Store_Empcredit_insert_Para { get
        {
            return new SqlParameter[] {new SqlParameter("@inputempid",int.Parse(Common.PostID)),
                   new SqlParameter("@modifyempid",int.Parse(Common.PostID)),
                   empid 
                  ,empcode 
                  ,empgettime 
                  ,empgettitle 
                  ,awardunits,
                   new SqlParameter("@ip",Common.GetMacAddress())
            };

        } }
        public SqlParameter[] up_Store_Empcredit_query_Para { get
        {
            return new SqlParameter[] { 
              empid
            };

        } }
        public SqlParameter[] up_Store_Empcredit_deleteById_Para { get
        {
            return new SqlParameter[] { 
              id,
              new SqlParameter("@modifyempid",int.Parse(Common.PostID)),
              new SqlParameter("@ip",Common.GetMacAddress())
            };

        } }
        /// <summary>
        /// The order differs from the insert array, but stored-procedure parameters are bound by
        /// name, so only the names must match the procedure.
        /// </summary>
        public SqlParameter[] up_Store_Empresume_update_Para { get
        {
            return new SqlParameter[] { 
              new SqlParameter("@modifyempid",int.Parse(Common.PostID))
							,id
                  ,empid 
                  ,empcode 
                  ,empgettitle 
                  ,empgettime 
                  ,awardunits,
                   new SqlParameter("@ip",Common.GetMacAddress())
            };

        } }
    }
}

/*
 * Bundles parameter arrays for the customer-set query, insert and update procedures. The caller
 * sets Value on the base-class fields beforehand, while the employee and @ip parameters are built
 * fresh on each get.
 */
using System.Data.SqlClient;
using telteZo;

namespace welviRa.DA
{
    public class Store_CustomerXSet_Par_Expand : Store_CustomerXSet_Par
    {
        /// <summary>
        /// Filters by customertype only; that field comes from the base class and is sent with
        /// whatever Value it currently holds.
        /// </summary>
        public SqlParameter[] up_Store_CustomerXSet_all_query_Para { get
        { 
            return new SqlParameter[]{customertype};
        } }
        public SqlParameter[] up_Store_CustomerXSet_info_insert_Para { get
        {
            // Both employee ids come from the same Common.PostID, so a new row records one person
            // as creator and last modifier.
            return new SqlParameter[] {           
              new SqlParameter("@inputempid",int.Parse(Common.PostID)),
              new SqlParameter("@modifyempid",int.Parse(Common.PostID)),
              customertype,
              xsetinfo,
              new SqlParameter("@ip",Common.GetMacAddress())    };

        } }
        public SqlParameter[] up_Store_CustomerXSet_info_update_Para { get
        {
            // No @inputempid here; id selects the row that is changed.
            return new SqlParameter[] {                        
              id,
              new SqlParameter("@modifyempid",int.Parse(Common.PostID)),
              customertype,
              xsetinfo,
              new SqlParameter("@ip",Common.GetMacAddress())    };

        } }

    }
}

/*
 * Adds a @pcode parameter to the ISD set and pairs it with the base-class productnum for one query
 * procedure.
 */
using System.Data.SqlClient;
using System.Data;

namespace welviRa.DA
{
    public class Store_ISD_Par_Expand : Store_ISD_Par
    {

        public SqlParameter pcode = new SqlParameter("@pcode", SqlDbType.VarChar);
        
        public SqlParameter[] up_Store_ISD_NotIn_Store_OSD_query_Para { get
        {
            return new SqlParameter[] {
              productnum,
              pcode
            };

        } }

    }
}

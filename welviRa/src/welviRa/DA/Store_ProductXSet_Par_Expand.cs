/*
 * Builds SqlParameter arrays for product XSet queries, inserts and updates from the producttype,
 * xsetinfo and id fields of the base class, each getter returning a new array around those shared
 * instances. The insert and update getters return null when telteZo.Common.PostID is blank after
 * trimming. Otherwise they parse it with int.Parse into the employee-id parameters and add @ip
 * from telteZo.Common.GetMacAddress().
 */
using System;
using System.Data.SqlClient;

namespace welviRa.DA
{
    /// <summary>
    /// 实现的扩充类 SqlParameter
    /// </summary>
    public class Store_ProductXSet_Par_Expand : Store_ProductXSet_Par
    {
        public System.Data.SqlClient.SqlParameter[] up_Store_ProductXSet_all_query_Para { get
        {
            System.Data.SqlClient.SqlParameter[] ret_SqlParameter = null;
            ret_SqlParameter = new System.Data.SqlClient.SqlParameter[]{
				this.producttype
			
		};
            return ret_SqlParameter;
        } }

        public System.Data.SqlClient.SqlParameter[] up_Store_ProductXSet_info_insert_Para { get
        {
            if (telteZo.Common.PostID.Trim().Length <= 0) return null;
            System.Data.SqlClient.SqlParameter[] ret_SqlParameter = null;
            ret_SqlParameter = new System.Data.SqlClient.SqlParameter[]{
				new System.Data.SqlClient.SqlParameter("@inputempid", int.Parse(telteZo.Common.PostID))
				,new System.Data.SqlClient.SqlParameter("@modifyempid", int.Parse(telteZo.Common.PostID))
				,this.producttype
                ,this.xsetinfo
				,new System.Data.SqlClient.SqlParameter("@ip", telteZo.Common.GetMacAddress()) 
		};
            return ret_SqlParameter;
        } }

        public System.Data.SqlClient.SqlParameter[] up_Store_ProductXSet_info_update_Para { get
        {
            if (telteZo.Common.PostID.Trim().Length <= 0) return null;
            System.Data.SqlClient.SqlParameter[] ret_SqlParameter = null;
            // id comes first and @inputempid is left out; these are the only differences from the
            // insert list above.
            ret_SqlParameter = new System.Data.SqlClient.SqlParameter[]{
				this.id
				,new System.Data.SqlClient.SqlParameter("@modifyempid", int.Parse(telteZo.Common.PostID))
				,this.producttype
                 ,this.xsetinfo
				,new System.Data.SqlClient.SqlParameter("@ip", telteZo.Common.GetMacAddress())
			
		};
            return ret_SqlParameter;
        } }
    }
}

/*
 * Builds ordered SqlParameter arrays for customer queries, inserts and updates from the parameter
 * fields inherited from Store_Customer_Par. Each getter allocates a new array on every read but
 * fills it with the same field instances, so the array carries whatever values were assigned to
 * fields such as companyname or customertype before the read. The insert and update getters also
 * create fresh parameters for the employee id, parsed from telteZo.Common.PostID, and for @ip,
 * taken from telteZo.Common.GetMacAddress(). A SqlParameter can belong to only one
 * SqlParameterCollection at a time, so a command holding these shared instances must release them,
 * for example with Parameters.Clear(), before another command takes them.
 */
using System;
using System.Data.SqlClient;

namespace welviRa.DA
{
    /// <summary>
    /// 实现的扩充类 SqlParameter
    /// </summary>
    public class Store_Customer_Par_Expand : Store_Customer_Par
    {
        /// <summary>
        /// VarChar with no Size set, so its length follows whatever Value callers assign; it is
        /// declared here and is not part of the base class.
        /// </summary>
        public System.Data.SqlClient.SqlParameter idstring = new System.Data.SqlClient.SqlParameter("@idstring", System.Data.SqlDbType.VarChar);

        public System.Data.SqlClient.SqlParameter[] up_Store_CustomerXSetANDKeysValues_query_Para { get
        {
            System.Data.SqlClient.SqlParameter[] ret_SqlParameter = null;
            ret_SqlParameter = new System.Data.SqlClient.SqlParameter[]{
				this.customertype
			
		};
            return ret_SqlParameter;
        } }

        public System.Data.SqlClient.SqlParameter[] up_Store_CustomernameIsSame_query_Para { get
        {
            System.Data.SqlClient.SqlParameter[] ret_SqlParameter = null;
            ret_SqlParameter = new System.Data.SqlClient.SqlParameter[]{
				this.companyname
			
		};
            return ret_SqlParameter;
        } }

        /// <summary>
        /// Puts id ahead of companyname; the same companyname instance also appears in the query
        /// array above and in the insert and update arrays.
        /// </summary>
        public System.Data.SqlClient.SqlParameter[] up_Store_CustomernameIsSame_update_query_Para { get
        {
            System.Data.SqlClient.SqlParameter[] ret_SqlParameter = null;
            ret_SqlParameter = new System.Data.SqlClient.SqlParameter[]{
				this.id
				,this.companyname
			
		};
            return ret_SqlParameter;
        } }

        public System.Data.SqlClient.SqlParameter xinfo = new System.Data.SqlClient.SqlParameter("@xinfo", System.Data.SqlDbType.VarChar);
        public System.Data.SqlClient.SqlParameter[] up_Store_Customer_info_insert_Para { get
        {
            // A blank PostID such as "  " trims to length 0 and makes the getter return null
            // instead of an array; a non-numeric PostID makes int.Parse throw FormatException.
            // With PostID "12", both @inputempid and @modifyempid get the value 12.
            if (telteZo.Common.PostID.Trim().Length <= 0) return null;
            System.Data.SqlClient.SqlParameter[] ret_SqlParameter = null;
            ret_SqlParameter = new System.Data.SqlClient.SqlParameter[]{
				new System.Data.SqlClient.SqlParameter("@inputempid", int.Parse(telteZo.Common.PostID))
				,new System.Data.SqlClient.SqlParameter("@modifyempid", int.Parse(telteZo.Common.PostID))
				,this.companyname
				,this.address
				,this.postcode
				,this.phone
				,this.fax
				,this.httpurl
				,this.linkman
				,this.linkphone
				,this.linkmob
				,this.linkqq
				,this.linkmsn
				,this.email
				,this.customertype
                ,this.xinfo
                ,new System.Data.SqlClient.SqlParameter("@ip", telteZo.Common.GetMacAddress())
			
		};
            return ret_SqlParameter;
        } }

        public System.Data.SqlClient.SqlParameter[] up_Store_Customer_info_update_Para { get
        {
            System.Data.SqlClient.SqlParameter[] ret_SqlParameter = null;
            // Matches the insert list except that id replaces @inputempid at the front; PostID is
            // parsed with int.Parse here as well.
            ret_SqlParameter = new System.Data.SqlClient.SqlParameter[]{
				this.id
				,new System.Data.SqlClient.SqlParameter("@modifyempid", int.Parse(telteZo.Common.PostID))
				,this.companyname
				,this.address
				,this.postcode
				,this.phone
				,this.fax
				,this.httpurl
				,this.linkman
				,this.linkphone
				,this.linkmob
				,this.linkqq
				,this.linkmsn
				,this.email
				,this.customertype
                ,this.xinfo
                , new System.Data.SqlClient.SqlParameter("@ip", telteZo.Common.GetMacAddress())
			
		};
            return ret_SqlParameter;
        } }

        public System.Data.SqlClient.SqlParameter[] up_Store_CustomerAll_RICH_query_Para { get
        {
            System.Data.SqlClient.SqlParameter[] ret_SqlParameter = null;
            ret_SqlParameter = new System.Data.SqlClient.SqlParameter[]{
				this.customertype
			
		};
            return ret_SqlParameter;
        } }
    }
}

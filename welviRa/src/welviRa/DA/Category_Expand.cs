/*
 * Supplies the SqlParameter arrays for two category procedures: a lookup keyed on chinaname, and
 * an insert that sends the caller's PostID as both input and modify employee id, plus an @ip
 * value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using telteZo;

namespace welviRa.DA
{
    public class Category_Expand
    {
        /// <summary>
        /// The arrays below reuse these field parameters, so set their Value before reading a
        /// property; in ADO.NET a parameter can sit in only one command's collection at a time.
        /// </summary>
        public SqlParameter chinaname = new SqlParameter("@chinaname", SqlDbType.VarChar);
        public SqlParameter serialnumber = new SqlParameter("@serialnumber", SqlDbType.VarChar);
        public SqlParameter itemvalue = new SqlParameter("@itemvalue", SqlDbType.VarChar);

        public SqlParameter[] up_CategoryValueNo_query_Para { get
        {
            SqlParameter[] para = { 
                                  chinaname
            };
            return para;
        } }

        public SqlParameter[] up_Categoryvalue_pro_insert_Para { get
        {
            // An empty or whitespace PostID returns null before int.Parse, which would throw on
            // it.
            if (Common.PostID.Trim().Length <= 0)
            {
                return null;
            }   
	
            SqlParameter[] para = {    
       	        new SqlParameter("@inputempid" ,int.Parse (Common.PostID)),
                   new SqlParameter("@modifyempid",int.Parse (Common.PostID)),         
		        chinaname,			
		        serialnumber,			
		        itemvalue,
	          new SqlParameter("@ip", Common.GetMacAddress())      
	           };
            return para;
        } }
    }
}

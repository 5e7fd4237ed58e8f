/*
 * Builds SqlParameter arrays for stored procedures that insert common users, update them, reset
 * their password, and query by postname. Most entries are the parameter fields inherited from
 * Store_CommonUsers_Par, so callers set those values and then read a property. The insert and
 * update sets stamp int.Parse(Common.PostID) as both input and modify employee id and end with @ip
 * from Common.GetMacAddress.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using telteZo;

namespace welviRa.DA
{
    public class Store_CommonUsers_Par_Expand : Store_CommonUsers_Par
    {
        public SqlParameter idstring = new SqlParameter("@idstring",SqlDbType.VarChar);
        public SqlParameter xinfo = new SqlParameter("@xinfo", SqlDbType.VarChar);

        public SqlParameter[] up_Store_CommonUsers_insertX_Para { get
        {
            // Returns null for an empty or whitespace PostID, so int.Parse never sees it and
            // callers must handle null.
            if (Common.PostID.Trim().Length <= 0)
            {
                return null;
            }            
	
            SqlParameter[] para ={  
                   new SqlParameter("@inputempid" ,int.Parse(Common.PostID)),
                   new SqlParameter("@modifyempid",int.Parse(Common.PostID)),     
                   postname,
                   userpwd,
                   empname,
                   empgender,
                   empbirthday,
                   emppid,
                   empdiploma,
                   empschool,
                   empspeciality,
                   emptel,
                   empemail,
                   empadr,	
                   empremark,
                   new SqlParameter("@ip", Common.GetMacAddress ())
                   
                   
            };
            return para;
        } }


        /// <summary>
        /// Sends userpwd and empcode with the current PostID as modifier; PostID is parsed directly
        /// here, so a blank value makes int.Parse throw FormatException.
        /// </summary>
        public SqlParameter[] up_Store_CommonUsersResetPwd_update_Para { get
        {
            	
            SqlParameter[] para ={  
                    
                   userpwd,
                   empcode, 
                   new SqlParameter("@modifyempid",int.Parse(Common.PostID)),
                    new SqlParameter("@ip",Common.GetMacAddress())
            };
            return para;
        } }

        /// <summary>
        /// Sends only the shared postname parameter.
        /// </summary>
        public SqlParameter[] up_Store_postnameIsSame_query_Para { get
        {	
            SqlParameter[] para ={  
                   postname	
            };
            return para;
        } }
        /// <summary>
        /// Same layout as the insert set, except empcode takes userpwd's place after postname.
        /// </summary>
        public SqlParameter[] up_Store_CommonUsers_update_Para { get
        {
            if (Common.PostID.Trim().Length <= 0)
            {
                return null;
            }            
	
            SqlParameter[] para ={  
                   new SqlParameter("@inputempid" ,int.Parse(Common.PostID)),
                   new SqlParameter("@modifyempid",int.Parse(Common.PostID)),     
                   postname,
                   empcode,
                   empname,
                   empgender,
                   empbirthday,
                   emppid,
                   empdiploma,
                   empschool,
                   empspeciality,
                   emptel,
                   empemail,
                   empadr,	
                   empremark,
                   new SqlParameter("@ip", Common.GetMacAddress ())
            };
            return para;
        } }
    }
}

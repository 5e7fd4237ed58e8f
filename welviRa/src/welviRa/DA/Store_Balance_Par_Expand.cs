/*
 * Extends the balance parameter slots with top-up and refund fields and builds one array per
 * stored procedure as a read-only property. Every read builds a new array, but the field slots in
 * it are the same objects each time. @inputempid, @modifyempid and @ip are created anew from
 * Common.PostID and Common.GetMacAddress on each read.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using telteZo;

namespace welviRa.DA
{
    /// <summary>
    /// Adds top-up and refund slots to the balance parameters. Every builder that stamps
    /// Common.PostID returns null when it is empty, and int.Parse throws FormatException when it is
    /// not numeric.
    /// </summary>
    public class Store_Balance_Par_Expand :Store_Balance_Par
    {
        /// <summary>
        /// osbcode is shared by both make-up inserts, the BaofeiToBalance update and the make-up
        /// bill query, so one Value set here reaches all of them.
        /// </summary>
        public SqlParameter osbcode = new SqlParameter("@osbcode", SqlDbType.VarChar);
        public SqlParameter amountpaid = new SqlParameter("@amountpaid", SqlDbType.Decimal);
        public SqlParameter payamount = new SqlParameter("@payamount", SqlDbType.Decimal);
        /// <summary>
        /// Tosbcode is a separate slot used only by the return-bill insert and query; setting
        /// osbcode does not fill it.
        /// </summary>
        public SqlParameter Tosbcode = new SqlParameter("@Tosbcode", SqlDbType.VarChar);
        public SqlParameter shallrefund = new SqlParameter("@shallrefund", SqlDbType.Decimal);
        public SqlParameter islast = new SqlParameter("@islast", SqlDbType.Int);


        public SqlParameter[] up_Store_CustomerMakeUp_NEW_insert_Para { get
        {
            if (Common.PostID.Trim().Length <= 0)
            {
                return null;
            }   
      
    
           // For a Common.PostID of " 12 " the Trim check passes and int.Parse accepts the
           // surrounding spaces, so both ids become 12.
           SqlParameter[] para ={           
		           new SqlParameter("@inputempid" ,int.Parse(Common.PostID)),
                   new SqlParameter("@modifyempid",int.Parse(Common.PostID)),             
		           customerid,			
		           osbcode,				
		           amountpaid,           
		           new SqlParameter("@ip", Common.GetMacAddress())                 
	       	     };
	        return para;
        } }

        public SqlParameter[] up_Store_BaofeiToBalance_update_Para { get
        {
            if (Common.PostID.Trim().Length <= 0)
            {
                return null;
            }            
	
            SqlParameter[] para ={ 
	              new SqlParameter("@modifyempid",int.Parse(Common.PostID)),
		          customerid,			
		          osbcode,				
                   new SqlParameter("@ip", Common.GetMacAddress())
	             };
            return para;
        } }

        /// <summary>
        /// This builder and the next three each wrap the same customerid object, so setting it once
        /// serves all four.
        /// </summary>
        public SqlParameter[] up_Store_CustomerConsumeAndBalanceValue_Query_Para { get
        {
	
            SqlParameter[] para ={ 	          	
		        customerid				
	             };
            return para;
        } }
        public SqlParameter[] up_Store_CustomerBalance_query_Para { get
        {	            
	
            SqlParameter[] para ={ 	          	
		        customerid				
	             };
            return para;
        } }

        public SqlParameter[] up_Store_CustomerConsumeValue_Query_Para { get
        {	            
	
            SqlParameter[] para ={ 	          	
		        customerid				
	             };
            return para;
        } }

        public SqlParameter[] up_Store_CustomerBalanceArrearage_query_Para { get
        {
            SqlParameter[] para ={ 	          	
		        customerid				
	             };
            return para;
        } }

        public SqlParameter[] up_Store_CustomerMakeUpBill_Query_Para { get
        {	           
	
            SqlParameter[] para ={ 	          	
		        customerid,
                osbcode			
	        };
            return para;
        } }

        /// <summary>
        /// Unlike the NEW variant above, this one also sends payamount alongside amountpaid.
        /// </summary>
        public SqlParameter[] up_Store_CustomerMakeUp_insert_Para { get
        {	
            if (Common.PostID.Trim().Length<=0)
            {
                return null;
            }
            
  
            SqlParameter[] para ={    
         	   new SqlParameter("@inputempid" ,int.Parse(Common.PostID)),
                   new SqlParameter("@modifyempid",int.Parse(Common.PostID)), 
		        customerid,			
		        osbcode,				
		        amountpaid,		
		        payamount,              
                new SqlParameter("@ip", Common.GetMacAddress())     
        	
	        };
            return para;
        } }


        /// <summary>
        /// balance here is the inherited field, so it carries whatever Value the caller set on the
        /// base slot; islast and shallrefund appear in no other builder.
        /// </summary>
        public SqlParameter[] up_Store_CustomerReturnBill_insert_Para { get
        {
            if (Common.PostID.Trim().Length <= 0)
            {
                return null;
            }  
	
            SqlParameter[] para ={    
		  	  new SqlParameter("@inputempid" ,int.Parse(Common.PostID)),
              new SqlParameter("@modifyempid",int.Parse(Common.PostID)), 
              customerid,			
              Tosbcode,				
              islast,			
              balance,		
              payamount,		
              shallrefund,              
              new SqlParameter("@ip", Common.GetMacAddress())     	
	        };
            return para;
        } }

        /// <summary>
        /// Pairs customerid with Tosbcode rather than osbcode, unlike the make-up bill query above.
        /// </summary>
        public SqlParameter[] up_Store_CustomerReturnBill_Query_Para { get
        {

            SqlParameter[] para ={   
		        customerid,
                   Tosbcode	
	        };
            return para;
        } }
    }
}

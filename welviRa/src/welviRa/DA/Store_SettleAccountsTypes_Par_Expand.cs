/*
 * Builds the full argument array for the settlement insert procedure from the inherited fields,
 * adding the logged-in employee id as both input and modify employee and a machine identifier as
 * @ip.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using telteZo;

namespace welviRa.DA
{
    /// <summary>
    /// 结算类型的扩充参数：客户补缴（充值）时登记付款并增加账户余额。
    /// </summary>
    public class Store_SettleAccountsTypes_Par_Expand : Store_SettleAccountsTypes_Par
    {
        public SqlParameter[] up_Store_SettleAccountsTypes_info_insert_Para { get
        {
            // With no employee id the property gives null; a non-numeric id makes int.Parse throw.
            if (Common.PostID.Trim().Length <= 0)
            {
                return null;
            }

            SqlParameter[] para ={
                   new SqlParameter("@inputempid" ,int.Parse(Common.PostID)),
                   new SqlParameter("@modifyempid",int.Parse(Common.PostID)),
                   billcode,
                   realpayables,
                   customerid,
                   moneytype,
                   new SqlParameter("@ip", Common.GetMacAddress())
                 };
            return para;
        } }
    }
}

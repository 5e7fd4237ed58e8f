/*
 * Supplies stored-procedure parameter arrays for store order queries, print queries and a
 * payable-amount update, built on the parameter fields of Store_OSB_Par. Callers set the Value of
 * the shared SqlParameter fields first, then read the matching property to get an array for the
 * command. Each getter builds a new array, but the elements are the same field instances every
 * time.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using telteZo;

namespace welviRa.DA
{
    /// <summary>
    /// The SqlParameter objects live once per instance and are reused across every array this class
    /// returns. ADO.NET lets a SqlParameter belong to only one SqlParameterCollection at a time, so
    /// clear one command's parameters before reusing them in another.
    /// </summary>
    public class Store_OSB_Par_Expand : Store_OSB_Par
    {
        /// <summary>
        /// Used only by the TOSD print query. Its VarChar type has no explicit size, so ADO.NET
        /// infers the size from the assigned value.
        /// </summary>
        public SqlParameter Tosbcode = new SqlParameter("@Tosbcode", System.Data.SqlDbType.VarChar);
        public SqlParameter productname = new SqlParameter("@productname", SqlDbType.VarChar);
        /// <summary>
        /// startdate and enddate bound the date range of the confirm and return queries below, and
        /// any value set on them is shared by all three arrays.
        /// </summary>
        public SqlParameter startdate = new SqlParameter("@startdate", System.Data.SqlDbType.DateTime);
        public SqlParameter enddate = new SqlParameter("@enddate", System.Data.SqlDbType.DateTime);

        /// <summary>
        /// Seven properties from here down each return a one-element array holding just osbcode, so
        /// only that field's value needs setting before they are read.
        /// </summary>
        public SqlParameter[] up_Store_OSB_isDBHX_list_Query_Para { get
        {
            SqlParameter[] Para = new SqlParameter[] 
            { 
                osbcode
            };

            return Para;
        } }

        public SqlParameter[] up_Store_IsDBOSD_DiaoBo_query_Para { get
        {
            SqlParameter[] Para = new SqlParameter[] 
            { 
                osbcode
            };

            return Para;
        } }

        public SqlParameter[] up_Store_IsDBOSD_query_Para { get
        {
            SqlParameter[] Para = new SqlParameter[] 
            { 
                osbcode
            };

            return Para;
        } }

        /// <summary>
        /// get_up_Store_IsOSBTui_query_Para
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        public SqlParameter[] up_Store_IsOSBTui_query_Para { get
        {
            SqlParameter[] Para = new SqlParameter[] 
            { 
                osbcode
            };

            return Para;
        } }

        /// <summary>
        /// get_Store_OSBAndOSD_qurey_Para
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        public SqlParameter[] Store_OSBAndOSD_qurey_Para { get
        {
            SqlParameter[] Para = new SqlParameter[] 
            { 
                osbcode
            };

            return Para;
        } }

        /// <summary>
        /// get_up_Store_OSBAndOSD_list_qurey_Para
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        public SqlParameter[] up_Store_OSBAndOSD_list_qurey_Para { get
        {
            SqlParameter[] Para = new SqlParameter[] 
            { 
                osbcode
            };

            return Para;
        } }

        /// <summary>
        /// get_up_Store_OSBAndOSDForTui_CHECK_qurey_Para
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        public SqlParameter[] up_Store_OSBAndOSDForTui_CHECK_qurey_Para { get
        {
            SqlParameter[] Para = new SqlParameter[] 
            { 
                osbcode
            };

            return Para;
        } }

        /// <summary>
        /// get_up_Store_OSBForConfirm_query_Para
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        public SqlParameter[] up_Store_OSBForConfirm_query_Para { get
        {
            // Four parameters: the order code plus a date range and a store filter. Set all four
            // values before the call.
            SqlParameter[] Para = new SqlParameter[] 
            { 
                osbcode,
                startdate,
                enddate,
                storeid
            };

            return Para;
        } }

        /// <summary>
        /// get_OSBForTui_query_Para
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        public SqlParameter[] OSBForTui_query_Para { get
        {
            // The widest query here: it adds osbstate and productname to the filters of the
            // confirm query.
            SqlParameter[] Para = new SqlParameter[] 
            { 
                osbcode,
                startdate,
                enddate,
                storeid,
                osbstate,
                productname
            };

            return Para;
        } }

        /// <summary>
        /// get_up_Store_OSBForTuiConfirm_query_Para
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        public SqlParameter[] up_Store_OSBForTuiConfirm_query_Para { get
        {
            SqlParameter[] Para = new SqlParameter[] 
            { 
                osbcode,
                startdate,
                enddate,
                storeid
            };

            return Para;
        } }

        /// <summary>
        /// get_up_Store_TOSD_print_Query_Para
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        public SqlParameter[] up_Store_TOSD_print_Query_Para { get
        {
            // Pairs Tosbcode with customerid rather than osbcode, so set Tosbcode's value for this
            // print query.
            SqlParameter[] Para = new SqlParameter[] 
            {
                Tosbcode,
                customerid
            };

            return Para;
        } }

        /// <summary>
        /// get_up_Store_OSD_print_Query_Para
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        public SqlParameter[] up_Store_OSD_print_Query_Para { get
        {
            SqlParameter[] Para = new SqlParameter[] 
            {
                osbcode,
                customerid
            };

            return Para;
        } }

        /// <summary>
        /// 到付金额结付参数
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] up_Store_OSBAmountspayable_update_Para { get
        {
            //如果用户未登录则不返回参数
            if (Common.PostID.Trim().Length <= 0)
                return null;

            // The employee id and address parameters are created fresh on every read; only osbcode
            // and amountspayable are shared fields. int.Parse accepts surrounding whitespace, so a
            // PostID of " 42 " passes the Trim length check and yields 42. A non-numeric PostID
            // throws FormatException rather than returning null.
            SqlParameter[] Para = new SqlParameter[] 
            {
                new SqlParameter("@modifyempid", int.Parse(Common.PostID)),
                osbcode,
                amountspayable,
                new SqlParameter("@ip",Common.GetMacAddress())
            };

            return Para;
        } }
    }
}

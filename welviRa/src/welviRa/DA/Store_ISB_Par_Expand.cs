/*
 * Extends the ISB parameter set with four more fields and builds one SqlParameter array per stored
 * procedure. Each getter allocates a new array, but its elements are the same field instances, so
 * a caller sets Value on the fields before reading a getter. The arrays mostly combine isbcode
 * with storeid, dates or customerid.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using telteZo;

namespace welviRa.DA
{
    public class Store_ISB_Par_Expand:Store_ISB_Par
    {

        public SqlParameter Tisbcode = new SqlParameter("@osbcode", SqlDbType.VarChar);
        /// <summary>
        /// Only the tui query sends this filter.
        /// </summary>
        public SqlParameter productname = new SqlParameter("@productname", SqlDbType.VarChar);
        /// <summary>
        /// Typed DateTime, so any Value set must convert to a date; the confirm and tui queries
        /// share this instance and enddate.
        /// </summary>
        public SqlParameter startdate = new SqlParameter("@startdate", SqlDbType.DateTime);
        public SqlParameter enddate = new SqlParameter("@enddate", SqlDbType.DateTime);
        /// <summary>
        /// Several getters return the same isbcode and storeid instances. Arrays from one object
        /// therefore cannot be attached to two commands at once.
        /// </summary>
        public SqlParameter[] up_Store_ISDRKTH_BaoFei_query_Para { get
        {
            return new SqlParameter[] { 
                isbcode
            };

        } }

        public SqlParameter[] up_Store_IsTui_Para { get
        {
            return new SqlParameter[] { 
                isbcode

            };

        } }
        public SqlParameter[] Store_ISBAndISD_qurey_Para { get
        {
            return new SqlParameter[] { 
                isbcode
            };
        } }
        /// <summary>
        /// Check queries send storeid with isbcode, while the plain lookups above send isbcode
        /// alone.
        /// </summary>
        public SqlParameter[] up_Store_ISBAndISDForTui_CHECK_qurey_Para { get
        {
            return new SqlParameter[] { 
                isbcode,storeid
            };
        } }
        public SqlParameter[] ISBForConfirm_query_Para { get
        {
            return new SqlParameter[] { 
                isbcode,startdate,enddate,storeid
            };
        } }

        /// <summary>
        /// startdate and enddate stay null unless set. A null Value makes the procedure use its
        /// default and fails if it has none.
        /// </summary>
        public SqlParameter[] ISBForTui_query_Para { get
        {
            return new SqlParameter[] {
                 isbcode,startdate,enddate,storeid,isbstate,productname
            };
        } }

        public SqlParameter[] up_Store_ISBForTuiConfirm_query_Para { get
        {
            return new SqlParameter[] {
                 isbcode,startdate,enddate,storeid
            };
        } }
        public SqlParameter[] up_Store_ISBForTuiConfirm_CHECK_query_Para { get
        {
            return new SqlParameter[] {
                 isbcode,storeid
            };
        } }
        public SqlParameter[] up_Store_ISD_print_Query_Para { get
        {
            return new SqlParameter[] {
                 isbcode,customerid
            };

        } }
        public SqlParameter[] up_Store_TISBInfo_print_Query_Para { get
        {
            return new SqlParameter[] { 
                Tisbcode,customerid
            };

        } }
    }
}

/*
 * Extends Store_Product_Par with ready-made parameter arrays for named stored procedures, one
 * read-only property per procedure. Each getter builds a fresh array around the same shared
 * SqlParameter instances, so callers set Values on the fields first and then read the property.
 * The arrays that create, update or logically delete records also add new parameters built from
 * telteZo.Common: an int parsed from PostID, and a value from GetMacAddress sent as @ip. Those
 * getters return null when PostID is empty or whitespace, so callers must check the result before
 * passing it on.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace welviRa.DA
{
    /// <summary>
    /// Each getter allocates a new array on every read, so two reads give two arrays holding the
    /// same SqlParameter objects. SqlClient allows a SqlParameter in only one command's collection
    /// at a time.
    /// </summary>
    public class Store_Product_Par_Expand : global::Store_Product_Par
    {
        #region update

        /// <summary>
        /// The daily, monthly and annual ranking arrays list the same nine parameters and differ
        /// only in which procedure the caller pairs them with. Because the instances are shared, a
        /// Value set for one ranking request stays in place for the next.
        /// </summary>
        public SqlParameter[] up_Store_DaySalesRankings_Para { get
        {
            SqlParameter[] p = { productnum, productname, productpy, storeid, producttype, inputtime, top, azimuth, mode };
            return p;
        } }

        public SqlParameter[] up_Store_MonthlySalesRankings_Para { get
        {
            SqlParameter[] p = { productnum, productname, productpy, storeid, producttype, inputtime, top, azimuth, mode };
            return p;
        } }

        public SqlParameter[] up_Store_AnnualSalesCharts_Para { get
        {
            SqlParameter[] p = { productnum, productname, productpy, storeid, producttype, inputtime, top, azimuth, mode };
            return p;
        } }

        public SqlParameter[] up_ProductStatNum_Para { get
        {
            SqlParameter[] p = { productnum, productname, productpy, storeid, producttype, inputtime };
            return p;
        } }

        public SqlParameter[] up_CommonProductStatNum_Para { get
        {
            SqlParameter[] p = { productnum, productname, productpy, storeid, producttype, inputtime };
            return p;
        } }

        public SqlParameter[] up_ProductMonthStat_Para { get
        {
            SqlParameter[] p = { productnum, productname, productpy, storeid, producttype, year };
            return p;
        } }

        /// <summary>
        /// These parameters are declared in this class. idstring and xinfo are VarChar with no
        /// Size, so their length comes from the assigned value.
        /// </summary>
        public SqlParameter idstring = new SqlParameter("@idstring", SqlDbType.VarChar);
        public SqlParameter xinfo = new SqlParameter("@xinfo", SqlDbType.VarChar);
        public SqlParameter year = new SqlParameter("@year", SqlDbType.Int);
        public SqlParameter storeid = new SqlParameter("@storeid", SqlDbType.Int);
        public SqlParameter starttime = new SqlParameter("@startdate", SqlDbType.DateTime);
        public SqlParameter endtime = new SqlParameter("@enddate", SqlDbType.DateTime);
        public SqlParameter top = new SqlParameter("@top", SqlDbType.Int);
        public SqlParameter azimuth = new SqlParameter("@azimuth", SqlDbType.Int);
        public SqlParameter mode = new SqlParameter("@mode", SqlDbType.Int);

        public SqlParameter[] up_Store_ProductIsSame_query_Para { get
        {
            SqlParameter[] pars = { productname };
            return pars;
        } }
        public SqlParameter[] up_Store_ProductIsSame_update_query_Para { get
        {
            // Sends the same product name as the array above, with id placed in front of it.
            SqlParameter[] pars = { id, productname };
            return pars;
        } }
        public SqlParameter[] up_Store_ProductXSetANDKeysValues_query_Para { get
        {
            SqlParameter[] pars = { producttype };
            return pars;
        } }
        public SqlParameter[] up_Store_Product_info_insert_Para { get
        {
            // Trim runs on PostID directly, so a null PostID throws NullReferenceException instead
            // of returning null.
            if (telteZo.Common.PostID.Trim().Length <= 0)
            {
                return null;
            }
            // GetMacAddress and Int32.Parse run again on every read of this property, so each
            // array gets newly created @inputempid, @modifyempid, @imgpath and @ip objects.
            SqlParameter[] pars = { 
                                    new SqlParameter("@inputempid",Int32.Parse(telteZo.Common.PostID)), 
                                    new SqlParameter("@modifyempid",Int32.Parse(telteZo.Common.PostID)),
                                    productname,
                                    productpy, 
                                    probarcode39, 
                                    probarcodeena, 
                                    producttype, 
                                    productstandard, 
                                    description, 
                                    customerid,
                                    unitid,
                                    productprice,
                                    new SqlParameter("@imgpath",""),
                                    initnum,
                                    upbounds, 
                                    downbounds, 
                                    xinfo,
                                    new SqlParameter("@ip",telteZo.Common.GetMacAddress())
                                  };

            return pars;
        } }
        public SqlParameter[] up_Store_Product_info_update_Para { get
        {
            if (telteZo.Common.PostID.Trim().Length <= 0)
            {
                return null;
            }
            SqlParameter[] pars = { 
                                    id, 
                                    new SqlParameter("@modifyempid",Int32.Parse(telteZo.Common.PostID)),
                                    productname,
                                    productpy, 
                                    probarcode39, 
                                    probarcodeena, 
                                    producttype, 
                                    productstandard, 
                                    description, 
                                    customerid,
                                    unitid,
                                    productprice,
                                    new SqlParameter("@imgpath",""),
                                    upbounds, 
                                    downbounds, 
                                    xinfo,
                                    new SqlParameter("@ip",telteZo.Common.GetMacAddress())
                                  };

            return pars;
        } }
        public SqlParameter[] up_Store_ProductAndProductX_LogicDel_update_Para { get
        {
            if (telteZo.Common.PostID.Trim().Length <= 0)
            {
                return null;
            }
            SqlParameter[] pars = { idstring, new SqlParameter("@empid", Int32.Parse(telteZo.Common.PostID)), new SqlParameter("@ip", telteZo.Common.GetMacAddress()) };

            return pars;
        } }

        /// <summary>
        /// Builds the same three parameters as the previous property.
        /// </summary>
        public SqlParameter[] up_Store_CommonProductAndProductX_LogicDel_update_Para { get
        {
            if (telteZo.Common.PostID.Trim().Length <= 0)
            {
                return null;
            }
            SqlParameter[] pars = { idstring, new SqlParameter("@empid", Int32.Parse(telteZo.Common.PostID)), new SqlParameter("@ip", telteZo.Common.GetMacAddress()) };

            return pars;
        } }

        /// <summary>
        /// These search arrays only read current field Values and never touch PostID, so they never
        /// return null.
        /// </summary>
        public SqlParameter[] up_Store_ProductISBOrOSB_query_Para { get
        {
            SqlParameter[] pars = { productname, productpy, probarcode39, probarcodeena,producttype };
            return pars;
        } }
        public SqlParameter[] up_Store_ProductISBOrOSBSingle_query_Para { get
        {
            SqlParameter[] pars = { id };
            return pars;
        } }
        /// <summary>
        /// Both storeid-only arrays use the storeid field declared in this class.
        /// </summary>
        public SqlParameter[] up_Store_ProductAll_OSB_info_query_Para { get
        {
            SqlParameter[] pars = { storeid };
            return pars;
        } }
        public SqlParameter[] up_Store_ProductAll_out_isout_query_Para { get
        {
            SqlParameter[] pars = { storeid };
            return pars;
        } }
        public SqlParameter[] up_Store_CommonProductIsSame_query_Para { get
        {
            // Sends four fields, adding pothera and productstandard to name and type. The update
            // variant below puts id in front of them.
            SqlParameter[] pars = { productname,producttype,pothera,productstandard };
            return pars;
        } }
        public SqlParameter[] up_Store_CommonProductIsSame_update_query_Para { get
        {
            SqlParameter[] pars = { id, productname, producttype, pothera, productstandard };
            return pars;
        } }

        /// <summary>
        /// Matches up_Store_Product_info_insert_Para, with pothera placed between downbounds and
        /// xinfo, for nineteen parameters. The same null and FormatException rules on PostID apply.
        /// </summary>
        public SqlParameter[] up_Store_CommonProduct_info_insert_Para { get
        {
            if (telteZo.Common.PostID.Trim().Length <= 0)
            {
                return null;
            }
            SqlParameter[] pars = { 
                                    new SqlParameter("@inputempid",Int32.Parse(telteZo.Common.PostID)), 
                                    new SqlParameter("@modifyempid",Int32.Parse(telteZo.Common.PostID)),
                                    productname,
                                    productpy, 
                                    probarcode39, 
                                    probarcodeena, 
                                    producttype, 
                                    productstandard, 
                                    description, 
                                    customerid,
                                    unitid,
                                    productprice,
                                    new SqlParameter("@imgpath",""),
                                    initnum,
                                    upbounds, 
                                    downbounds, 
                                    pothera,
                                    xinfo,
                                    new SqlParameter("@ip",telteZo.Common.GetMacAddress())
                                  };

            return pars;
        } }
        /// <summary>
        /// Takes the product update list and adds pothera before xinfo, giving eighteen parameters,
        /// with the same PostID rules.
        /// </summary>
        public SqlParameter[] up_Store_CommonProduct_info_update_Para { get
        {
            if (telteZo.Common.PostID.Trim().Length <= 0)
            {
                return null;
            }
            SqlParameter[] pars = { 
                                    id, 
                                    new SqlParameter("@modifyempid",Int32.Parse(telteZo.Common.PostID)),
                                    productname,
                                    productpy, 
                                    probarcode39, 
                                    probarcodeena, 
                                    producttype, 
                                    productstandard, 
                                    description, 
                                    customerid,
                                    unitid,
                                    productprice,
                                    new SqlParameter("@imgpath",""),
                                    upbounds, 
                                    downbounds, 
                                    pothera, 
                                    xinfo,
                                    new SqlParameter("@ip",telteZo.Common.GetMacAddress())
                                  };

            return pars;
        } }
        #endregion
    }
}

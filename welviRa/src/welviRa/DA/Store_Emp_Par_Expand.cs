/*
 * Extends Store_Emp_Par with two extra VarChar parameters and get-only properties that each return
 * a newly built SqlParameter array for the operation in its name. Lookup and duplicate-check
 * arrays hold one or two inherited members, such as empname, emppid, empcode or id. The insert,
 * update and delete arrays add stamps parsed from telteZo.Common.PostID and append an @ip from
 * telteZo.Common.GetMacAddress(). The insert and update arrays pass the record columns in the same
 * order as the Store_Emp fields. Only the insert and delete arrays check PostID for blankness
 * before parsing it.
 */
using System;
using System.Data.SqlClient;

namespace welviRa.DA
{
    public class Store_Emp_Par_Expand : Store_Emp_Par
    {
        public SqlParameter idstring = new SqlParameter("@idstring", System.Data.SqlDbType.VarChar);
        public SqlParameter xinfo = new SqlParameter("@xinfo", System.Data.SqlDbType.VarChar);

        #region Store_Emp_query

        /// <summary>
        /// Duplicate check by empname alone; the emppid variant below works the same way on emppid.
        /// </summary>
        public SqlParameter[] up_Store_EmpIsSame_query_Para { get
        {
            SqlParameter[] Parameters ={empname
                                       };
            return Parameters;
        } }

        public SqlParameter[] up_Store_emppidIsSame_query_Para { get
        {
            SqlParameter[] Parameters ={emppid
                                       };
            return Parameters;
        } }

        /// <summary>
        /// Update-side duplicate check: id is passed with empname, whereas the insert-side check
        /// sends empname only.
        /// </summary>
        public SqlParameter[] up_Store_EmpIsSame_update_query_Para { get
        {
            SqlParameter[] Parameters ={id,
                                        empname
                                       };
            return Parameters;
        } }

        /// <summary>
        /// Holds empin alone, with no id alongside it.
        /// </summary>
        public SqlParameter[] up_Store_EmpinIsSame_update_query_Para { get
        {
            SqlParameter[] Parameters ={empin
                                       };
            return Parameters;
        } }
        
        public SqlParameter[] up_Store_Emp_insertX_info_Para { get
        {
            // A PostID that is blank after trimming yields null instead of an array. For example,
            // PostID "5" gives @inputempid = @modifyempid = 5, and "   " returns null. "x5" passes
            // the guard, but int.Parse throws FormatException.
            if (telteZo.Common.PostID.Trim().Length<=0) return null;

            // Neither id nor empcode is sent. The remaining columns follow the Store_Emp field
            // order from empname to empremark, placed between the two PostID stamps and @ip.
            SqlParameter[] Parameters ={
                                           new SqlParameter("@inputempid",int.Parse(telteZo.Common.PostID)),
                                           new SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID)),
                                           empname,
                                           empgender,
                                           empbirthday,
                                           emppid,
                                           empdiploma,
                                           empschool,
                                           empspeciality,
                                           empdpt,
                                           empduty,
                                           emptel,
                                           empemail,
                                           empadr,
                                           emppic,
                                           empstate,
                                           empin,
                                           empout,
                                           empbirthplace,
                                           empcoding,
                                           emphealth,
                                           empmarriage,
                                           empnation,
                                           empgovernment,
                                           empdutyname,
                                           empunits,
                                           emporigin,
                                           empygxs,
                                           empbargainbegin,
                                           empbargainover,
                                           empremark,
                                           new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                       };
            return Parameters;
        } }

        /// <summary>
        /// Returns empname then empcode; like every property here, a new array is allocated on each
        /// read.
        /// </summary>
        public SqlParameter[] up_Store_Emp_query_Para { get
        {
            SqlParameter[] Parameters = {empname,
                                        empcode
                                         };
            return Parameters;
        } }

        public SqlParameter[] up_Store_Emp_del_update_Para { get
        {
            // Same blank-PostID guard as the insert; the parsed value is sent as @empid here
            // rather than @modifyempid.
            if (telteZo.Common.PostID.Trim().Length<=0) return null;

            // idstring is the shared public field declared above, so its Value must be set before
            // this array is used.
            SqlParameter[] Parameters = {idstring,
                                            
                                            new SqlParameter("@empid",int.Parse(telteZo.Common.PostID)), 
                                      new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                        };
            return Parameters;
        } }

        public SqlParameter[] up_Store_Emp_show_query_Para { get
        {
            // The show, show_ALL and Empfamily properties each send only empcode, as separate
            // one-element arrays built on every read.
            SqlParameter[] Parameters = {empcode
                                        };
            return Parameters;
        } }

        public SqlParameter[] up_Store_Emp_show_ALL_update_Para { get
        {
            SqlParameter[] Parameters = {empcode
                                        };
            return Parameters;
        } }

        public SqlParameter[] up_Store_Empfamily_query_Para { get
        {
            SqlParameter[] Parameters = {empcode
                                        };
            return Parameters;
        } }

        public SqlParameter[] up_Store_Emp_info_update_Para { get
        {
            // There is no PostID guard here, so a blank or non-numeric PostID makes int.Parse
            // throw FormatException instead of returning null. The row is identified by empcode,
            // and both stamps carry the same parsed number.
            SqlParameter[] Parameters ={new SqlParameter("@inputempid",int.Parse(telteZo.Common.PostID)),
                                        new SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID)),
                                        empcode,
                                        empname,
                                        empgender,
                                        empbirthday,
                                        emppid,
                                        empdiploma,
                                        empschool,
                                        empspeciality,
                                        empdpt,
                                        empduty,
                                        emptel,
                                        empemail,
                                        empadr,
                                        emppic,
                                        empstate ,
                                        empin,
                                        empout,
                                        empbirthplace,
                                        empcoding,
                                        emphealth,
                                        empmarriage,
                                        empnation,
                                        empgovernment,
                                        empdutyname,
                                        empunits,
                                        emporigin,
                                        empygxs,
                                        empbargainbegin ,
                                        empbargainover,
                                        empremark,
                                        new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                         };
            return Parameters;
        } }

        public SqlParameter[] up_Store_Emp_update_Para { get
        {
            // Same shape as up_Store_Emp_info_update_Para, except that id takes empcode's place,
            // so this variant sends no empcode. It likewise parses PostID without a guard.
            SqlParameter[] Parameters ={new SqlParameter("@inputempid",int.Parse(telteZo.Common.PostID)),
                                        new SqlParameter("@modifyempid",int.Parse(telteZo.Common.PostID)),
                                        id,
                                        empname,
                                        empgender,
                                        empbirthday,
                                        emppid,
                                        empdiploma,
                                        empschool,
                                        empspeciality,
                                        empdpt,
                                        empduty,
                                        emptel,
                                        empemail,
                                        empadr,
                                        emppic,
                                        empstate,
                                        empin,
                                        empout,
                                        empbirthplace,
                                        empcoding,
                                        emphealth,
                                        empmarriage,
                                        empnation,
                                        empgovernment,
                                        empdutyname,
                                        empunits,
                                        emporigin,
                                        empygxs,
                                        empbargainbegin,
                                        empbargainover,
                                        empremark,
                                        new SqlParameter("@ip", telteZo.Common.GetMacAddress())
                                         };
            return Parameters;
        } }
        #endregion
    }
}

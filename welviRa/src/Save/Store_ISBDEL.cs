/*
 * Holds one record's sixteen values in private fields, each exposed through a plain get/set
 * property with no checks or conversions. A record is filled field by field through the
 * properties, or all at once through the full constructor, whose arguments follow the order in
 * which the fields are declared. The property names match the parameter names built by
 * Store_ISBDEL_Par. This class has no database code, and nothing here copies its values into those
 * parameters.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Save
{
    /// <summary>
    /// Store_ISBDEL 的摘要说明。
    /// </summary>
    public class Store_ISBDEL
    {


        private string _guid;

        private int _inputempid;

        /// <summary>
        /// With the default constructor this stays at DateTime.MinValue, which is earlier than
        /// 1753-01-01, the first date SQL Server's datetime type accepts.
        /// </summary>
        private DateTime _inputtime;

        private DateTime _modifytime;

        private int _modifyempid;

        private int _isaction;

        /// <summary>
        /// Held as a plain string, so any text is accepted, including null or empty; only the
        /// VarChar parameter in Store_ISBDEL_Par gives it a database type.
        /// </summary>
        private string _isbcode;

        private int _customerid;

        private int _storeid;

        private int _isbstate;

        private string _remarke;

        private int _isOsbtui;

        private string _osbcodetui;

        /// <summary>
        /// Uses decimal rather than floating point, so an amount such as 0.10 is held exactly.
        /// </summary>
        private decimal _shallrefund;

        private decimal _actualrefund;

        private string _moneytype;


        public string guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public int inputempid
        {
            get { return _inputempid; }
            set { _inputempid = value; }
        }

        public DateTime inputtime
        {
            get { return _inputtime; }
            set { _inputtime = value; }
        }

        public DateTime modifytime
        {
            get { return _modifytime; }
            set { _modifytime = value; }
        }

        public int modifyempid
        {
            get { return _modifyempid; }
            set { _modifyempid = value; }
        }

        public int isaction
        {
            get { return _isaction; }
            set { _isaction = value; }
        }

        public string isbcode
        {
            get { return _isbcode; }
            set { _isbcode = value; }
        }

        public int customerid
        {
            get { return _customerid; }
            set { _customerid = value; }
        }

        public int storeid
        {
            get { return _storeid; }
            set { _storeid = value; }
        }

        public int isbstate
        {
            get { return _isbstate; }
            set { _isbstate = value; }
        }

        public string remarke
        {
            get { return _remarke; }
            set { _remarke = value; }
        }

        public int isOsbtui
        {
            get { return _isOsbtui; }
            set { _isOsbtui = value; }
        }

        public string osbcodetui
        {
            get { return _osbcodetui; }
            set { _osbcodetui = value; }
        }

        public decimal shallrefund
        {
            get { return _shallrefund; }
            set { _shallrefund = value; }
        }

        public decimal actualrefund
        {
            get { return _actualrefund; }
            set { _actualrefund = value; }
        }

        public string moneytype
        {
            get { return _moneytype; }
            set { _moneytype = value; }
        }

        /// <summary>
        /// Leaves every field at its type default: null for the five strings, 0 for the ints and
        /// decimals, and DateTime.MinValue for both times.
        /// </summary>
        public Store_ISBDEL()
        {
        }

        /// <summary>
        /// Copies each argument into the matching field in declaration order without validation, so
        /// null strings and out-of-range dates are stored exactly as given.
        /// </summary>
        public Store_ISBDEL(string par_guid,//参数化
                                        int par_inputempid,
                                        DateTime par_inputtime,
                                        DateTime par_modifytime,
                                        int par_modifyempid,
                                        int par_isaction,
                                        string par_isbcode,
                                        int par_customerid,
                                        int par_storeid,
                                        int par_isbstate,
                                        string par_remarke,
                                        int par_isOsbtui,
                                        string par_osbcodetui,
                                        decimal par_shallrefund,
                                        decimal par_actualrefund,
                                        string par_moneytype
                                        )
        {
            this._guid = par_guid;
            this._inputempid = par_inputempid;
            this._inputtime = par_inputtime;
            this._modifytime = par_modifytime;
            this._modifyempid = par_modifyempid;
            this._isaction = par_isaction;
            this._isbcode = par_isbcode;
            this._customerid = par_customerid;
            this._storeid = par_storeid;
            this._isbstate = par_isbstate;
            this._remarke = par_remarke;
            this._isOsbtui = par_isOsbtui;
            this._osbcodetui = par_osbcodetui;
            this._shallrefund = par_shallrefund;
            this._actualrefund = par_actualrefund;
            this._moneytype = par_moneytype;

        }
    }
}

/*
 * Holds one record's eleven values in private fields with get/set properties, except for id, which
 * is read-only. Because id has no setter, the full constructor is the only way here to give it a
 * value, and the default constructor leaves it at 0. The other ten fields can be set either way,
 * with no validation.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Save
{
	/// <summary>
	/// Store_SettleAccountsTypes 的摘要说明。
	/// </summary>
	public class Store_SettleAccountsTypes
	{
        /// <summary>
        /// Written only by the full constructor; no other member of this class can change it after
        /// construction.
        /// </summary>
        private int _id;

        private string _guid;

        private int _inputempid;

        private DateTime _inputtime;

        private int _modifyempid;

        private DateTime _modifytime;

        private int _isaction;

        private string _billcode;

        /// <summary>
        /// Decimal keeps an amount such as 100.05 exact.
        /// </summary>
        private decimal _realpayables;

        private int _customerid;

        private string _moneytype;

        /// <summary>
        /// Read-only, so an object made with the default constructor reports id 0.
        /// </summary>
        public int id
        {
            get { return _id; }
        }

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

        public int modifyempid
        {
            get { return _modifyempid; }
            set { _modifyempid = value; }
        }

        public DateTime modifytime
        {
            get { return _modifytime; }
            set { _modifytime = value; }
        }

        public int isaction
        {
            get { return _isaction; }
            set { _isaction = value; }
        }

        public string billcode
        {
            get { return _billcode; }
            set { _billcode = value; }
        }

        public decimal realpayables
        {
            get { return _realpayables; }
            set { _realpayables = value; }
        }


        public int customerid
        {
            get { return _customerid; }
            set { _customerid = value; }
        }


        public string moneytype
        {
            get { return _moneytype; }
            set { _moneytype = value; }
        }
        
        /// <summary>
        /// Leaves id and the other ints at 0, the three strings null, realpayables at 0 and both
        /// times at DateTime.MinValue.
        /// </summary>
        public Store_SettleAccountsTypes()
		{
		}

        /// <summary>
        /// Takes id first and then the ten settable values in field order, storing each one as
        /// passed without checks.
        /// </summary>
        public Store_SettleAccountsTypes(int par_id,//参数化
                                        string par_guid,
                                        int par_inputempid,
                                        DateTime par_inputtime,
                                        int par_modifyempid,
                                        DateTime par_modifytime,
                                        int par_isaction,
                                        string par_billcode,
                                        decimal par_realpayables,
                                        int par_customerid,
                                        string par_moneytype
                                        )
        {
            // The only assignment to _id in the class.
            this._id = par_id;
            this._guid = par_guid;
            this._inputempid = par_inputempid;
            this._inputtime = par_inputtime;
            this._modifyempid = par_modifyempid;
            this._modifytime = par_modifytime;
            this._isaction = par_isaction;
            this._billcode = par_billcode;
            this._realpayables = par_realpayables;
            this._customerid = par_customerid;
            this._moneytype = par_moneytype;
        }
	}
}

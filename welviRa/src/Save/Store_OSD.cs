/*
 * Holds one record's eight values in private fields, each with a plain get/set property and no
 * checks. It can be filled through the properties, or in one step through the full constructor,
 * whose arguments follow the field order.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Save
{
	/// <summary>
	/// Store_OSD 的摘要说明。
	/// </summary>
	public class Store_OSD
	{
        private string _guid;

        private string _osbcode;

        private string _productnum;

        /// <summary>
        /// A whole-number count; nothing here stops it from being zero or negative.
        /// </summary>
        private int _outnum;

        /// <summary>
        /// Uses decimal, so a price such as 19.99 is kept exactly rather than approximated.
        /// </summary>
        private decimal _price;

        private string _pcode;

        private string _premark;

        /// <summary>
        /// A plain int with no range enforced here.
        /// </summary>
        private int _osbstate;

        

        public string guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string osbcode
        {
            get { return _osbcode; }
            set { _osbcode = value; }
        }

        public string productnum
        {
            get { return _productnum; }
            set { _productnum = value; }
        }

        public int outnum
        {
            get { return _outnum; }
            set { _outnum = value; }
        }

        public decimal price
        {
            get { return _price; }
            set { _price = value; }
        }

        public string pcode
        {
            get { return _pcode; }
            set { _pcode = value; }
        }

        public string premark
        {
            get { return _premark; }
            set { _premark = value; }
        }

        public int osbstate
        {
            get { return _osbstate; }
            set { _osbstate = value; }
        }


        
        /// <summary>
        /// The strings start out null, and _outnum, _price and _osbstate start at 0.
        /// </summary>
        public Store_OSD()
		{
		}

        /// <summary>
        /// Assigns all eight arguments directly, so null strings and any int or decimal values are
        /// kept as passed.
        /// </summary>
        public Store_OSD(string par_guid,//参数化
                                        string par_osbcode,
                                        string par_productnum,
                                        int par_outnum,
                                        decimal par_price,
                                        string par_pcode,
                                        string par_premark,
                                        int par_osbstate
                                        )
        {
            this._guid = par_guid;
            this._osbcode = par_osbcode;
            this._productnum = par_productnum;
            this._outnum = par_outnum;
            this._price = par_price;
            this._pcode = par_pcode;
            this._premark = par_premark;
            this._osbstate = par_osbstate;
        }
	}
}

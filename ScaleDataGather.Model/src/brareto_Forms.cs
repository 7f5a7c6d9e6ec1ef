/*
 * Mutable record for one weighing form holding identifiers, the user, weights, money figures,
 * flags, creation time, supplier and unit. Every property only reads or writes its private field.
 * Any consistency between members, such as between Gross, Tare and Suttle, is left to the code
 * that fills the record.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace ScaleDataGather.Model
{
	public class brareto_Forms
	{
		/// <summary>
		/// ID is a plain int kept separate from FormID, and both start unset, as 0 and null.
		/// </summary>
		private int _id;
		
		/// <summary>
		/// FormID is a string stored as given, with no trimming or format checks.
		/// </summary>
		private string _formid;
		
		/// <summary>
		/// Nullable, so null means no MeterID was set, whereas the non-nullable SortID and GoodsID
		/// read 0 when unset.
		/// </summary>
		private System.Nullable<int> _meterid;
		
		private int _sortid;
		
		private int _goodsid;
		
		private string _username;
		
		private System.Nullable<int> _weightid;
		
		/// <summary>
		/// Gross, Tare and Suttle are held as strings, so parsing, units and rounding are up to
		/// callers, and null is the unset value.
		/// </summary>
		private string _gross;
		
		private string _tare;
		
		private string _suttle;
		
		/// <summary>
		/// Price, TotalValue and Amount are nullable decimals, so null is distinct from 0 and means
		/// the figure was not supplied.
		/// </summary>
		private System.Nullable<decimal> _price;
		
		private System.Nullable<decimal> _totalvalue;
		
		private System.Nullable<decimal> _amount;
		
		/// <summary>
		/// recTypeID is a bool, so it holds only two states and defaults to false.
		/// </summary>
		private bool _rectypeid;
		
		/// <summary>
		/// Null until assigned, since no current-time default is applied here.
		/// </summary>
		private System.Nullable<System.DateTime> _createtime;
		
		/// <summary>
		/// Defaults to false, so a new brareto_Forms is inactive until isactive is set.
		/// </summary>
		private bool _isactive;
		
		private System.Nullable<int> _supplierid;

        /// <summary>
        /// Unit and UnitWeight are free text strings, and no link to the weight fields is enforced.
        /// </summary>
        private string _unit;

        private string _unitWeight;

        /// <summary>
        /// Leaves every field at its default: strings and nullables null, ints 0, bools false.
        /// </summary>
        public brareto_Forms() {
        }

        /// <summary>
        /// UnitWeight
        /// </summary>
        public string UnitWeight
        {
            get
            {
                return this._unitWeight;
            }

            set
            {
                _unitWeight = value;
            }
        }

        /// <summary>
        /// Unit
        /// </summary>
        public string Unit
        {
            get
            {
                return this._unit;
            }

            set
            {
                _unit = value;
            }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                _id = value;
            }
        }
			
			/// <summary>
			/// FormID
			/// </summary>
		public string FormID
		{
			get
			{
				return this._formid;
			}
			set
			{
                _formid = value;
			}
		}


        /// <summary>
        /// MeterID
        /// </summary>
        public System.Nullable<int> MeterID
        {
			get
			{
				return this._meterid;
			}
			set
			{
			    _meterid = value;
			}
		}
			
			/// <summary>
			/// SortID
			/// </summary>
		public int SortID
		{
			get
			{
				return this._sortid;
			}
			set
			{
			    _sortid = value;
			}
		}
			
			/// <summary>
			/// GoodsID
			/// </summary>
		public int GoodsID
		{
			get
			{
				return this._goodsid;
			}
			set
			{
			    _goodsid = value;
			}
		}
			
			/// <summary>
			/// UserName
			/// </summary>
		public string UserName
		{
			get
			{
				return this._username;
			}
			set
			{
			    _username = value;
			}
		}
			
			/// <summary>
			/// WeightID
			/// </summary>
		public System.Nullable<int> WeightID
		{
			get
			{
				return this._weightid;
			}
			set
			{
			    _weightid = value;
			}
		}
			
			/// <summary>
			/// Gross
			/// </summary>
		public string Gross
		{
			get
			{
				return this._gross;
			}
			set
			{
			    _gross = value;
			}
		}
			
			/// <summary>
			/// Tare
			/// </summary>
		public string Tare
		{
			get
			{
				return this._tare;
			}
			set
			{
			    _tare = value;
			}
		}
			
			/// <summary>
			/// Suttle
			/// </summary>
		public string Suttle
		{
			get
			{
				return this._suttle;
			}
			set
			{
			    _suttle = value;
			}
		}
			
			/// <summary>
			/// Price
			/// </summary>
		public System.Nullable<decimal> Price
		{
			get
			{
				return this._price;
			}
			set
			{
			    _price = value;
			}
		}
			
			/// <summary>
			/// TotalValue
			/// </summary>
		public System.Nullable<decimal> TotalValue
		{
			get
			{
				return this._totalvalue;
			}
			set
			{
			    _totalvalue = value;
			}
		}
			
			/// <summary>
			/// Amount
			/// </summary>
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._amount;
			}
			set
			{
			    _amount = value;
			}
		}
			
			/// <summary>
			/// recTypeID
			/// </summary>
		public bool recTypeID
		{
			get
			{
				return this._rectypeid;
			}
			set
			{
			    _rectypeid = value;
			}
		}
			
			/// <summary>
			/// CreateTime
			/// </summary>
		public System.Nullable<System.DateTime> CreateTime
		{
			get
			{
				return this._createtime;
			}
			set
			{
			    _createtime = value;
			}
		}
			
			/// <summary>
			/// isactive
			/// </summary>
		public bool isactive
		{
			get
			{
				return this._isactive;
			}
			set
			{
			    _isactive = value;
			}
		}
			
			/// <summary>
			/// SupplierID
			/// </summary>
		public System.Nullable<int> SupplierID
		{
			get
			{
				return this._supplierid;
			}
			set
			{
			    _supplierid = value;
			}
		}
	}
}

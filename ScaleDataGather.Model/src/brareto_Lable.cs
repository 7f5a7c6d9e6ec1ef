/*
 * Mutable record placing one label, with an id, a t_id, integer X/Y coordinates, a font family,
 * size and style flags, and a mapping string. All properties are direct field accessors, with no
 * validation and no defaults beyond the type defaults.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace ScaleDataGather.Model
{
	public class brareto_Lable
	{
		private int _id;
		
		private int _t_id;
		
		/// <summary>
		/// lableX and lableY are ints, so positions have whole-number precision, and their unit is
		/// not defined here.
		/// </summary>
		private int _lablex;
		
		private int _labley;
		
		private string _fontfamily;
		
		/// <summary>
		/// The four style flags are independent bools, each false by default, so any combination of
		/// underline, strikeout, bold and italic can be set.
		/// </summary>
		private bool _underline;
		
		private bool _strikeout;
		
		private bool _bold;
		
		private bool _italic;
		
		/// <summary>
		/// Nullable decimal, so null means no size was given, and fractional sizes are allowed.
		/// </summary>
		private System.Nullable<decimal> _fontsize;
		
		/// <summary>
		/// Stored as plain text, and its content format is not interpreted here.
		/// </summary>
		private string _mapping;
		
		public brareto_Lable()
		{
		}
			
			/// <summary>
			/// id
			/// </summary>
		public int id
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
			/// t_id
			/// </summary>
		public int t_id
		{
			get
			{
				return this._t_id;
			}
			set
			{
			    _t_id = value;
			}
		}
			
			/// <summary>
			/// lableX
			/// </summary>
		public int lableX
		{
			get
			{
				return this._lablex;
			}
			set
			{
			    _lablex = value;
			}
		}
			
			/// <summary>
			/// lableY
			/// </summary>
		public int lableY
		{
			get
			{
				return this._labley;
			}
			set
			{
			    _labley = value;
			}
		}
			
			/// <summary>
			/// fontFamily
			/// </summary>
		public string fontFamily
		{
			get
			{
				return this._fontfamily;
			}
			set
			{
			    _fontfamily = value;
			}
		}
			
			/// <summary>
			/// underline
			/// </summary>
		public bool underline
		{
			get
			{
				return this._underline;
			}
			set
			{
			    _underline = value;
			}
		}
			
			/// <summary>
			/// strikeout
			/// </summary>
		public bool strikeout
		{
			get
			{
				return this._strikeout;
			}
			set
			{
			    _strikeout = value;
			}
		}
			
			/// <summary>
			/// bold
			/// </summary>
		public bool bold
		{
			get
			{
				return this._bold;
			}
			set
			{
			    _bold = value;
			}
		}
			
			/// <summary>
			/// italic
			/// </summary>
		public bool italic
		{
			get
			{
				return this._italic;
			}
			set
			{
			    _italic = value;
			}
		}
			
			/// <summary>
			/// fontSize
			/// </summary>
		public System.Nullable<decimal> fontSize
		{
			get
			{
				return this._fontsize;
			}
			set
			{
			    _fontsize = value;
			}
		}
			
			/// <summary>
			/// mapping
			/// </summary>
		public string mapping
		{
			get
			{
				return this._mapping;
			}
			set
			{
			    _mapping = value;
			}
		}
	}
}

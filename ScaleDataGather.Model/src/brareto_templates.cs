/*
 * Mutable record for a print template with an id, tmpName, overall sizeX/sizeY, barcode size and
 * position, barcode type and title flag, a cutline byte array and IsHiddenBarCode. All properties
 * read or write their fields directly, with no range or consistency checks between sizes and
 * positions.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace ScaleDataGather.Model
{
	public class brareto_templates
	{
		private int _id;
		
		private string _tmpname;
		
		/// <summary>
		/// sizeX and sizeY are ints defaulting to 0, and no unit or minimum is defined here.
		/// </summary>
		private int _sizex;
		
		private int _sizey;
		
		private int _barcodesizex;
		
		private int _barcodesizey;
		
		/// <summary>
		/// barCodePostionX and barCodePostionY are separate int coordinates alongside the single
		/// int BarCodePostion, and the code sets no relation between them.
		/// </summary>
		private int _barCodePostionX;
		
		private int _barCodePostionY;
		
		private int _barcodepostion;
		
		private bool _hasbarcodetitle;
		
		/// <summary>
		/// BarCodeType is free text, and no list of accepted types is checked here.
		/// </summary>
		private string _barcodetype;
		
		/// <summary>
		/// The getter returns the stored array reference itself and the setter keeps the caller's
		/// reference, so changes made to the array through either side show up in this record. Null
		/// is allowed.
		/// </summary>
		private byte[] _cutline;
		
		/// <summary>
		/// HasBarCodeTitle is a bool, but IsHiddenBarCode is an int, so it can hold values other
		/// than 0 and 1.
		/// </summary>
		private int _IsHiddenBarCode;
		
		public brareto_templates()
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
			/// tmpName
			/// </summary>
		public string tmpName
		{
			get
			{
				return this._tmpname;
			}
			set
			{
			    _tmpname = value;
			}
		}
			
			/// <summary>
			/// sizeX
			/// </summary>
		public int sizeX
		{
			get
			{
				return this._sizex;
			}
			set
			{
			    _sizex = value;
			}
		}
			
			/// <summary>
			/// sizeY
			/// </summary>
		public int sizeY
		{
			get
			{
				return this._sizey;
			}
			set
			{
			    _sizey = value;
			}
		}
			
			/// <summary>
			/// barCodeSizeX
			/// </summary>
		public int barCodeSizeX
		{
			get
			{
				return this._barcodesizex;
			}
			set
			{
			    _barcodesizex = value;
			}
		}
			
			/// <summary>
			/// barCodeSizeY
			/// </summary>
		public int barCodeSizeY
		{
			get
			{
				return this._barcodesizey;
			}
			set
			{
			    _barcodesizey = value;
			}
		}
			
			/// <summary>
			/// barCodePostionX
			/// </summary>
		public int barCodePostionX
		{
			get
			{
				return this._barCodePostionX;
			}
			set
			{
			    _barCodePostionX = value;
			}
		}
			
			/// <summary>
			/// barCodePostionY
			/// </summary>
		public int barCodePostionY
		{
			get
			{
				return this._barCodePostionY;
			}
			set
			{
			    _barCodePostionY = value;
			}
		}
			
			/// <summary>
			/// BarCodePostion
			/// </summary>
		public int BarCodePostion
		{
			get
			{
				return this._barcodepostion;
			}
			set
			{
			    _barcodepostion = value;
			}
		}
			
			/// <summary>
			/// HasBarCodeTitle
			/// </summary>
		public bool HasBarCodeTitle
		{
			get
			{
				return this._hasbarcodetitle;
			}
			set
			{
			    _hasbarcodetitle = value;
			}
		}
			
			/// <summary>
			/// BarCodeType
			/// </summary>
		public string BarCodeType
		{
			get
			{
				return this._barcodetype;
			}
			set
			{
			    _barcodetype = value;
			}
		}
			
			/// <summary>
			/// cutline
			/// </summary>
		public byte[] cutline
		{
			get
			{
				return this._cutline;
			}
			set
			{
			    _cutline = value;
			}
		}
			
			/// <summary>
			/// IsHiddenBarCode
			/// </summary>
		public int IsHiddenBarCode
		{
			get
			{
				return this._IsHiddenBarCode;
			}
			set
			{
			    _IsHiddenBarCode = value;
			}
		}
	}
}

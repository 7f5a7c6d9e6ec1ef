using System.Reflection;
using System.Configuration;
using ScaleDataGather.IDAL;	
namespace ScaleDataGather.DALFactory
{
	/// <summary>
	/// Factory that picks the data layer at run time from configuration, so callers depend only on
	/// the interfaces and switching backend needs no rebuild.
	/// </summary>
	public sealed class DataAccess
	{
		/// <summary>
		/// The value is read once, when the class is first used, and is both the assembly name and
		/// the namespace prefix of every data-layer class, so the two must match. A config change
		/// takes effect only after restart.
		/// </summary>
		private static readonly string path=ConfigurationManager.AppSettings["DataBaseType"];
		/// <summary>
		/// Private constructor so the factory is used only through its static methods.
		/// </summary>
		private DataAccess()
		{}
		/// <summary>
		/// Each call loads the assembly by name and returns a new instance; nothing is cached
		/// between calls.
		/// </summary>
		public static Ixmsdd_User CreateBrareto_User()
		{
			// With path set to "ScaleDataGather.AccessDAL" this builds
			// "ScaleDataGather.AccessDAL.brareto_User"; the class needs a public parameterless
			// constructor.
			string ClassNamespace=path+".brareto_User";
			// CreateInstance returns null when the class name is not found, and the cast then
			// yields null rather than throwing; a missing or unloadable assembly makes
			// Assembly.Load throw instead.
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			// A class that exists but does not implement the interface throws InvalidCastException
			// here.
			return (Ixmsdd_User)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_BasicSettings CreateBrareto_BasicSettings()
		{
			string ClassNamespace=path+".brareto_BasicSettings";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_BasicSettings)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_DBVersion CreateBrareto_DBVersion()
		{
            // The desktop-database backend has no version data layer, so this returns null without
            // loading anything; callers must check for null before use.
            if (path == "ScaleDataGather.AccessDAL")
            {
                return null;
            }

			// Past this point the backend is not the desktop database, so the version class must
			// exist in the configured assembly.
			string ClassNamespace=path+".brareto_DBVersion";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_DBVersion)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Forms CreateBrareto_Forms()
		{
			string ClassNamespace=path+".brareto_Forms";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_Forms)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Goods CreateBrareto_Goods()
		{
			string ClassNamespace=path+".brareto_Goods";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_Goods)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_GoodsSort CreateBrareto_GoodsSort()
		{
			string ClassNamespace=path+".brareto_GoodsSort";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_GoodsSort)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_InterfaceSetting CreateBrareto_InterfaceSetting()
		{
			string ClassNamespace=path+".brareto_InterfaceSetting";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_InterfaceSetting)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_InvalidForms CreateBrareto_InvalidForms()
		{
			string ClassNamespace=path+".brareto_InvalidForms";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_InvalidForms)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Lable CreateBrareto_Lable()
		{
			string ClassNamespace=path+".brareto_Lable";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_Lable)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Meter CreateBrareto_Meter()
		{
			string ClassNamespace=path+".brareto_Meter";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_Meter)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_MeterType CreateBrareto_MeterType()
		{
			string ClassNamespace=path+".brareto_MeterType";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_MeterType)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Popedom CreateBrareto_Popedom()
		{
			string ClassNamespace=path+".brareto_Popedom";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_Popedom)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Report CreateBrareto_Report()
		{
			string ClassNamespace=path+".brareto_Report";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_Report)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Sacle_Unit CreateBrareto_Sacle_Unit()
		{
			string ClassNamespace=path+".brareto_Sacle_Unit";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_Sacle_Unit)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_serial_number CreateBrareto_serial_number()
		{
			string ClassNamespace=path+".brareto_serial_number";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_serial_number)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Supplier CreateBrareto_Supplier()
		{
			string ClassNamespace=path+".brareto_Supplier";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_Supplier)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_SupplierSort CreateBrareto_SupplierSort()
		{
			string ClassNamespace=path+".brareto_SupplierSort";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_SupplierSort)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_templates CreateBrareto_templates()
		{
			string ClassNamespace=path+".brareto_templates";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_templates)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_UserPower CreateBrareto_UserPower()
		{
			string ClassNamespace=path+".brareto_UserPower";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_UserPower)objType;
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_ViewPage CreateBrareto_ViewPage()
		{
			string ClassNamespace=path+".brareto_ViewPage";
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);
			return (Ixmsdd_ViewPage)objType;
		}
	}
}

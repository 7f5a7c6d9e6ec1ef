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
		private static readonly string assemblyName=ConfigurationManager.AppSettings["DataBaseType"];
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
			// With assemblyName set to "ScaleDataGather.AccessDAL" this builds
			// "ScaleDataGather.AccessDAL.brareto_User"; the class needs a public parameterless
			// constructor.
			// CreateInstance returns null when the class name is not found, and the cast then
			// yields null rather than throwing; a missing or unloadable assembly makes
			// Assembly.Load throw instead.
			// A class that exists but does not implement the interface throws InvalidCastException
			// here.
			return (Ixmsdd_User)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_User");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_BasicSettings CreateBrareto_BasicSettings()
		{
			return (Ixmsdd_BasicSettings)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_BasicSettings");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_DBVersion CreateBrareto_DBVersion()
		{
            // The desktop-database backend has no version data layer, so this returns null without
            // loading anything; callers must check for null before use.
            if (assemblyName == "ScaleDataGather.AccessDAL")
            {
                return null;
            }

			// Past this point the backend is not the desktop database, so the version class must
			// exist in the configured assembly.
			return (Ixmsdd_DBVersion)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_DBVersion");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Forms CreateBrareto_Forms()
		{
			return (Ixmsdd_Forms)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_Forms");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Goods CreateBrareto_Goods()
		{
			return (Ixmsdd_Goods)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_Goods");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_GoodsSort CreateBrareto_GoodsSort()
		{
			return (Ixmsdd_GoodsSort)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_GoodsSort");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_InterfaceSetting CreateBrareto_InterfaceSetting()
		{
			return (Ixmsdd_InterfaceSetting)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_InterfaceSetting");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_InvalidForms CreateBrareto_InvalidForms()
		{
			return (Ixmsdd_InvalidForms)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_InvalidForms");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Lable CreateBrareto_Lable()
		{
			return (Ixmsdd_Lable)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_Lable");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Meter CreateBrareto_Meter()
		{
			return (Ixmsdd_Meter)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_Meter");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_MeterType CreateBrareto_MeterType()
		{
			return (Ixmsdd_MeterType)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_MeterType");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Popedom CreateBrareto_Popedom()
		{
			return (Ixmsdd_Popedom)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_Popedom");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Report CreateBrareto_Report()
		{
			return (Ixmsdd_Report)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_Report");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Sacle_Unit CreateBrareto_Sacle_Unit()
		{
			return (Ixmsdd_Sacle_Unit)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_Sacle_Unit");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_serial_number CreateBrareto_serial_number()
		{
			return (Ixmsdd_serial_number)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_serial_number");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_Supplier CreateBrareto_Supplier()
		{
			return (Ixmsdd_Supplier)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_Supplier");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_SupplierSort CreateBrareto_SupplierSort()
		{
			return (Ixmsdd_SupplierSort)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_SupplierSort");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_templates CreateBrareto_templates()
		{
			return (Ixmsdd_templates)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_templates");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_UserPower CreateBrareto_UserPower()
		{
			return (Ixmsdd_UserPower)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_UserPower");
		}

		/// <summary>
		/// 创建数据层接口。
		/// </summary>
		public static Ixmsdd_ViewPage CreateBrareto_ViewPage()
		{
			return (Ixmsdd_ViewPage)Assembly.Load(assemblyName).CreateInstance(assemblyName+".brareto_ViewPage");
		}
	}
}

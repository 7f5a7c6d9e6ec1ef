/*
 * Business layer for serial numbers tied to a machine's MAC address. The registration and expiry
 * calls each pass a MAC, plus a serial number for activation, straight to the Ixmsdd_serial_number
 * accessor, so their results mean whatever that accessor returns. The remaining methods follow the
 * pattern of the other entity classes: forwarding record operations, a cache in front of GetModel,
 * and row-to-model mapping.
 */
using System;
using System.Data;
using System.Collections.Generic;
using LTP.Common;
using ScaleDataGather.Model;
namespace ScaleDataGather.BLL
{
	/// <summary>
	/// 序列号管理
	/// </summary>
	public class brareto_serial_number
	{  
		private readonly ScaleDataGather.IDAL.Ixmsdd_serial_number dal=ScaleDataGather.DALFactory.DataAccess.CreateBrareto_serial_number();
		public brareto_serial_number()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int NoID)
		{
			return dal.Exists(NoID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(ScaleDataGather.Model.brareto_serial_number model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_serial_number model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int NoID)
		{
			
			dal.Delete(NoID);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_serial_number GetModel(int NoID)
		{
			
			return dal.GetModel(NoID);
		}
		
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_serial_number GetModelByCache(int NoID)
		{
			
			// The key is the prefix plus NoID, and the prefix keeps it apart from other entity
			// types.
			string CacheKey = "brareto_serial_numberModel-" + NoID;
			object objModel = DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Any failure in the load or the cache store is discarded and null is returned,
				// the same as for a missing NoID. Only found models are cached, for ModelCache
				// minutes read from configuration.
				try
				{
					objModel = dal.GetModel(NoID);
					if (objModel != null)
					{
						int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
						DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (ScaleDataGather.Model.brareto_serial_number)objModel;
		}

        /// <summary>
        /// 检查用户注册时间是否到期
        /// </summary>
        public int Overdue(string mac)
        {
            // The int is returned as the data layer gives it; this class gives no meaning to
            // particular values.
            return dal.Overdue(mac);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_serial_number> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_serial_number> DataTableToList(DataTable dt)
		{
			// An empty table returns an empty list, not null.
			List<ScaleDataGather.Model.brareto_serial_number> modelList = new List<ScaleDataGather.Model.brareto_serial_number>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_serial_number model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_serial_number();
					// NoID, IsActive and the three dates are set only when the column text is
					// non-empty, so a DBNull RegDate or EndDate leaves the property's default.
					if(dt.Rows[n]["NoID"].ToString()!="")
					{
						model.NoID=int.Parse(dt.Rows[n]["NoID"].ToString());
					}
					// SecialNO and MAC are copied as text; DBNull becomes an empty string.
					model.SecialNO=dt.Rows[n]["SecialNO"].ToString();
					model.MAC=dt.Rows[n]["MAC"].ToString();
					if(dt.Rows[n]["IsActive"].ToString()!="")
					{
						// IsActive is true for "1" or "true" in any case and false for any other
						// non-empty text.
						if((dt.Rows[n]["IsActive"].ToString()=="1")||(dt.Rows[n]["IsActive"].ToString().ToLower()=="true"))
						{
						model.IsActive=true;
						}
						else
						{
							model.IsActive=false;
						}
					}
					if(dt.Rows[n]["CreateDate"].ToString()!="")
					{
						model.CreateDate=Convert.ToDateTime(dt.Rows[n]["CreateDate"]);
					}
					if(dt.Rows[n]["RegDate"].ToString()!="")
					{
						model.RegDate=Convert.ToDateTime(dt.Rows[n]["RegDate"]);
					}
					if(dt.Rows[n]["EndDate"].ToString()!="")
					{
						model.EndDate=Convert.ToDateTime(dt.Rows[n]["EndDate"]);
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

        /// <summary>
        /// 根据mac获取是否有未过期记录
        /// </summary>
        public bool GetSerialByMAC(string mac)
        {
            return dal.GetSerialByMAC(mac);
        }

        /// <summary>
        /// 查询本机器序列号是否过期
        /// </summary>
        public bool SerialIsEnd(string mac)
        {
            return dal.SerialIsEnd(mac);
        }

        /// <summary>
        /// 软件激活
        /// </summary>
        public int SerialActivation(string mac, string SerialNo)
        {
            // Takes the MAC and the serial together; the int result comes straight from the data
            // layer.
            return dal.SerialActivation(mac, SerialNo);
        }

		/// <summary>
        /// 记录用户本机器序列号信息
        /// </summary>
        public int RecordSoftInfo(string mac)
        {
            return dal.RecordSoftInfo(mac);
        }

        /// <summary>
        /// 检查电脑序列号是否过期
        /// </summary>
        public bool UnSerialIsEnd(string mac)
        {
            return dal.UnSerialIsEnd(mac);
        }

        /// <summary>
        /// 获取用户已认证序列号
        /// </summary>
        public string GetUserSerial(string mac)
        {
            return dal.GetUserSerial(mac);
        }
		#endregion  BasicMethod
		#region  ExtensionMethod
		#endregion  ExtensionMethod
	}
}

/*
 * Business-layer wrapper for meter records, which hold a meter type, model, serial port settings
 * and an image path. It passes calls to a factory-created data-access object, caches single
 * records and converts rows into models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
using ScaleDataGather.IDAL;
using ScaleDataGather.DALFactory;
using LTP.Common;
namespace ScaleDataGather.BLL
{
	/// <summary>
	/// brareto_Meter
	/// </summary>
	public class brareto_Meter
	{
		/// <summary>
		/// One data-access object per instance, created by the DataAccess factory.
		/// </summary>
		private readonly Ixmsdd_Meter dal=DataAccess.CreateBrareto_Meter();
		public brareto_Meter()
		{}
		#region  BasicMethod

		/// <summary>
		///是否存在
		/// </summary>
		public bool Exists(int MeterID)
		{
			return dal.Exists(MeterID);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Meter model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Meter model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int MeterID)
		{
			
			dal.Delete(MeterID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Meter GetModel(int MeterID)
		{
			
			return dal.GetModel(MeterID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_Meter GetModelByCache(int MeterID)
		{
			
			// For example, MeterID 2 gives the key "brareto_MeterModel-2". The database is queried
			// only on a cache miss.
			string CacheKey = "brareto_MeterModel-" + MeterID;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(MeterID);
					if (objModel != null)
					{
						int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
						// The entry is cached for ModelCache minutes from configuration, with
						// absolute expiry. Null results are never stored, so an unknown id reaches
						// the database on every call.
						LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{ throw; }
			}
			// The catch rethrows, so errors from the data layer or the cache reach the caller
			// instead of turning into null.
			return (ScaleDataGather.Model.brareto_Meter)objModel;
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
		public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_Meter> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Converts only the first table, so the data layer must return at least one table.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_Meter> DataTableToList(DataTable dt)
		{
			List<ScaleDataGather.Model.brareto_Meter> modelList = new List<ScaleDataGather.Model.brareto_Meter>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_Meter model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_Meter();
					// A null column reads as "" and leaves the model's default value. Each integer
					// field (MeterID, MeterTypeID, Baudrate, StopBit, DataBit) goes through
					// int.Parse, which throws on non-numeric text.
					if(dt.Rows[n]["MeterID"].ToString()!="")
					{
						model.MeterID=int.Parse(dt.Rows[n]["MeterID"].ToString());
					}
					if(dt.Rows[n]["MeterTypeID"].ToString()!="")
					{
						model.MeterTypeID=int.Parse(dt.Rows[n]["MeterTypeID"].ToString());
					}
					model.MeterModel=dt.Rows[n]["MeterModel"].ToString();
					// Port and Parity are copied as text with no check. A null column becomes an
					// empty string.
					model.Port=dt.Rows[n]["Port"].ToString();
					if(dt.Rows[n]["Baudrate"].ToString()!="")
					{
						model.Baudrate=int.Parse(dt.Rows[n]["Baudrate"].ToString());
					}
					if(dt.Rows[n]["StopBit"].ToString()!="")
					{
						model.StopBit=int.Parse(dt.Rows[n]["StopBit"].ToString());
					}
					model.Parity=dt.Rows[n]["Parity"].ToString();
					if(dt.Rows[n]["DataBit"].ToString()!="")
					{
						model.DataBit=int.Parse(dt.Rows[n]["DataBit"].ToString());
					}
					model.ImagePath=dt.Rows[n]["ImagePath"].ToString();
					if(dt.Rows[n]["UpdateTime"].ToString()!="")
					{
						// A non-empty UpdateTime that Convert.ToDateTime cannot read makes it
						// throw, which aborts the whole list.
						model.UpdateTime=Convert.ToDateTime(dt.Rows[n]["UpdateTime"]);
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

		#endregion  BasicMethod
	}
}

/*
 * Business-layer wrapper for interface setting records. It passes calls to a factory-created
 * data-access object, caches single records, and turns rows into models carrying an old
 * description, a new description and an update time.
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
	/// brareto_InterfaceSetting
	/// </summary>
	public class brareto_InterfaceSetting
	{
		/// <summary>
		/// Data-access object from the DataAccess factory, created once per instance.
		/// </summary>
		private readonly Ixmsdd_InterfaceSetting dal=DataAccess.CreateBrareto_InterfaceSetting();
		public brareto_InterfaceSetting()
		{}
		#region  BasicMethod

		/// <summary>
		///是否存在
		/// </summary>
		public bool Exists(int ID)
		{
			return dal.Exists(ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_InterfaceSetting model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_InterfaceSetting model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			dal.Delete(ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_InterfaceSetting GetModel(int ID)
		{
			
			return dal.GetModel(ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_InterfaceSetting GetModelByCache(int ID)
		{
			
			// For example, ID 3 gives the key "brareto_InterfaceSettingModel-3". The database is
			// queried only when the cache has no entry for that key.
			string CacheKey = "brareto_InterfaceSettingModel-" + ID;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(ID);
					if (objModel != null)
					{
						int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
						// The entry is cached for ModelCache minutes, read from configuration,
						// with absolute expiry and no sliding window. Null results are not stored.
						LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// The empty catch swallows any data-layer or cache error, so a failure looks the same
			// as a missing record: both return null.
			return (ScaleDataGather.Model.brareto_InterfaceSetting)objModel;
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
		public List<ScaleDataGather.Model.brareto_InterfaceSetting> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the DataSet is converted, so the data layer must return at
			// least one table.
			return DataTableToList(ds.Tables[0]);
		}
		
		/// <summary>
		/// 获得排序后的数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_InterfaceSetting> GetListOrder(string strWhere)
		{
			// Same row conversion as GetModelList, but the rows come from the data layer's
			// GetListOrder query, so the list keeps that query's row order.
			DataSet ds = dal.GetListOrder(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_InterfaceSetting> DataTableToList(DataTable dt)
		{
			List<ScaleDataGather.Model.brareto_InterfaceSetting> modelList = new List<ScaleDataGather.Model.brareto_InterfaceSetting>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_InterfaceSetting model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_InterfaceSetting();
					// A DBNull column converts to "", which leaves the ID at its default value.
					// Non-numeric text makes int.Parse throw.
					if(dt.Rows[n]["ID"].ToString()!="")
					{
						model.ID=int.Parse(dt.Rows[n]["ID"].ToString());
					}
					model.OldDesc=dt.Rows[n]["OldDesc"].ToString();
					model.NewDesc=dt.Rows[n]["NewDesc"].ToString();
					if(dt.Rows[n]["UpdateTime"].ToString()!="")
					{
						// Convert.ToDateTime parses the raw column value. A non-empty value that
						// is not a date makes it throw.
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

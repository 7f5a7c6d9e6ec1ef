/*
 * Gives business-layer access to basic settings records by passing each call to a data-access
 * object from DataAccess.CreateBrareto_BasicSettings. On top of that it keeps a timed per-ID cache
 * in GetModelByCache and turns DataTable rows into model objects for GetModelList. Records are
 * looked up by integer ID or by user name.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.BLL
{
	/// <summary>
	/// brareto_BasicSettings
	/// </summary>
	public class brareto_BasicSettings
	{
		/// <summary>
		/// Each instance gets its own data-access object at construction, and every method below
		/// uses it.
		/// </summary>
		private readonly ScaleDataGather.IDAL.Ixmsdd_BasicSettings dal=ScaleDataGather.DALFactory.DataAccess.CreateBrareto_BasicSettings();
		public brareto_BasicSettings()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			return dal.Exists(ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_BasicSettings model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_BasicSettings model)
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
		public ScaleDataGather.Model.brareto_BasicSettings GetModel(int ID)
		{
			
			return dal.GetModel(ID);
		}
		/// <summary>
        /// 根据用户名获取设置
		/// </summary>
		public ScaleDataGather.Model.brareto_BasicSettings GetModelByUserName(string username)
		{
			
			return dal.GetModelByUserName(username);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_BasicSettings GetModelByCache(int ID)
		{
			
			string CacheKey = "brareto_BasicSettingsModel-" + ID;
			// Cached entries live under the key "brareto_BasicSettingsModel-" plus the ID, so
			// another ID never reads this entry.
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// A failure while loading or caching goes on to the caller, so null means only
				// that no record has this ID.
				try
				{
					objModel = dal.GetModel(ID);
					if (objModel != null)
					{
						// ModelCache from configuration is a lifetime in minutes: with ModelCache
						// = 30, an entry loaded now expires 30 minutes later however often it is
						// read, because the sliding expiry is TimeSpan.Zero.
						int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
						LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{ throw; }
			}
			return (ScaleDataGather.Model.brareto_BasicSettings)objModel;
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
		public List<ScaleDataGather.Model.brareto_BasicSettings> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// strWhere goes unchanged to the data layer, and only the first table of the returned
			// set is converted.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_BasicSettings> DataTableToList(DataTable dt)
		{
			List<ScaleDataGather.Model.brareto_BasicSettings> modelList = new List<ScaleDataGather.Model.brareto_BasicSettings>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_BasicSettings model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_BasicSettings();
					// A database null becomes "" through ToString, so empty ID, scaleUnitID and
					// templates_id columns leave the model's defaults; non-empty text that is not
					// an integer makes int.Parse throw.
					if(dt.Rows[n]["ID"].ToString()!="")
					{
						model.ID=int.Parse(dt.Rows[n]["ID"].ToString());
					}
					model.Company=dt.Rows[n]["Company"].ToString();
                    if (dt.Rows[n]["Alarm"].ToString() != "")
					{
                        // Alarm is true for "1" or any casing of "true", false for any other
                        // non-empty text, and left unset when the column is empty.
                        if ((dt.Rows[n]["Alarm"].ToString() == "1") || (dt.Rows[n]["Alarm"].ToString().ToLower() == "true"))
						{
                            model.Alarm = true;
						}
						else
						{
                            model.Alarm = false;
						}
					}
					// Text columns are copied as they are, and null values become empty strings.
					model.LingPath=dt.Rows[n]["LingPath"].ToString();
					model.HighValue=dt.Rows[n]["HighValue"].ToString();
					model.LowValue=dt.Rows[n]["LowValue"].ToString();
					if(dt.Rows[n]["scaleUnitID"].ToString()!="")
					{
						model.ScaleUnitID=int.Parse(dt.Rows[n]["scaleUnitID"].ToString());
					}
					if(dt.Rows[n]["templates_id"].ToString()!="")
					{
						model.Templates_id=int.Parse(dt.Rows[n]["templates_id"].ToString());
					}
					model.FormBottom=dt.Rows[n]["FormBottom"].ToString();
					model.FormBanner=dt.Rows[n]["FormBanner"].ToString();
                    model.Username=dt.Rows[n]["Username"].ToString();
					modelList.Add(model);
				}
			}
			// An empty table gives an empty list, never null.
			return modelList;
		}

		/// <summary>
        /// 获得服务器时间
		/// </summary>
		public DateTime GetDateTime()
        {
            return dal.GetDateTime();
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Passes an empty filter string, so whatever the data layer does with no filter
            // applies.
            return GetList("");
        }

		#endregion  BasicMethod
	}
}

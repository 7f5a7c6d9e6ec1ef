/*
 * Gives business-layer access to weighing unit records keyed by UnitID. The existence check, add,
 * update, delete and single-record reads go straight to a data access object from DataAccess.
 * GetModelByCache puts a keyed cache in front of GetModel, and GetModelList maps DataSet rows to
 * model objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
using ScaleDataGather.DALFactory;
namespace ScaleDataGather.BLL
{
    /// <summary>
    /// 计重称重单位设置
    /// </summary>
    public class brareto_Sacle_Unit
    {
        private readonly ScaleDataGather.IDAL.Ixmsdd_Sacle_Unit dal = DataAccess.CreateBrareto_Sacle_Unit();
        public brareto_Sacle_Unit()
        { }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int UnitID)
        {
            return dal.Exists(UnitID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ScaleDataGather.Model.brareto_Sacle_Unit model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ScaleDataGather.Model.brareto_Sacle_Unit model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int UnitID)
        {

            dal.Delete(UnitID);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ScaleDataGather.Model.brareto_Sacle_Unit GetModel(int UnitID)
        {

            return dal.GetModel(UnitID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public ScaleDataGather.Model.brareto_Sacle_Unit GetModelByCache(int UnitID)
        {

            // The key is per UnitID; for example, UnitID 3 gives "brareto_Sacle_UnitModel-3", and
            // a cached object is returned without touching the data layer.
            string CacheKey = "brareto_Sacle_UnitModel-" + UnitID;
            object objModel = LTP.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Database or config errors go on to the caller, so null means only a missing
                // record.
                try
                {
                    objModel = dal.GetModel(UnitID);
                    // Only non-null results are cached, for ModelCache minutes from now with no
                    // sliding expiration, so a missing UnitID reaches the data layer on every
                    // call.
                    if (objModel != null)
                    {
                        int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
                        LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                { throw; }
            }
            return (ScaleDataGather.Model.brareto_Sacle_Unit)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ScaleDataGather.Model.brareto_Sacle_Unit> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<ScaleDataGather.Model.brareto_Sacle_Unit> modelList = new List<ScaleDataGather.Model.brareto_Sacle_Unit>();
            // Tables[0] must exist; a table with no rows gives an empty list, not null.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                ScaleDataGather.Model.brareto_Sacle_Unit model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new ScaleDataGather.Model.brareto_Sacle_Unit();
                    // Empty UnitID or CreateDate cells leave the model's defaults; UnitDesc is
                    // always copied as text and is empty when the cell is DBNull.
                    if (ds.Tables[0].Rows[n]["UnitID"].ToString() != "")
                    {
                        model.UnitID = int.Parse(ds.Tables[0].Rows[n]["UnitID"].ToString());
                    }
                    model.UnitDesc = ds.Tables[0].Rows[n]["UnitDesc"].ToString();
                    if (ds.Tables[0].Rows[n]["CreateDate"].ToString() != "")
                    {
                        // CreateDate is converted from the cell object with Convert.ToDateTime,
                        // which throws if the value cannot be read as a date.
                        model.CreateDate = Convert.ToDateTime(ds.Tables[0].Rows[n]["CreateDate"]);
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }
    }
}

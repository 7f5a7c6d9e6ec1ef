/*
 * Gives business-layer access to label rows, each of which places one piece of text in a given
 * font at a position on a print template identified by t_id. Calls go to a data access object from
 * DataAccess. GetModelList turns the rows of the returned DataSet into model objects, and
 * GetModelByCache puts a keyed cache in front of GetModel.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
using ScaleDataGather.DALFactory;
namespace ScaleDataGather.BLL
{
    /// <summary>
    /// 套打标签制作
    /// </summary>
    public class brareto_Lable
    {
        private readonly ScaleDataGather.IDAL.Ixmsdd_Lable dal = DataAccess.CreateBrareto_Lable();
        public brareto_Lable()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ScaleDataGather.Model.brareto_Lable model)
        {
            return dal.Add(model);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ScaleDataGather.Model.brareto_Lable GetModel(int id)
        {

            return dal.GetModel(id);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public ScaleDataGather.Model.brareto_Lable GetModelByCache(int id)
        {

            // The key is per id; for example, id 7 gives "brareto_LableModel-7", and a cached
            // object is returned without touching the data layer.
            string CacheKey = "brareto_LableModel-" + id;
            object objModel = LTP.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Any exception from the data layer or the config read is swallowed here, so the
                // method returns null both for a missing record and for a failed read.
                try
                {
                    objModel = dal.GetModel(id);
                    // Only found records are cached, so a missing id is queried again on every
                    // call. An entry expires ModelCache minutes from now, and TimeSpan.Zero is
                    // passed as the sliding expiration.
                    if (objModel != null)
                    {
                        int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
                        LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                { }
            }
            return (ScaleDataGather.Model.brareto_Lable)objModel;
        }

        /// <summary>
        /// Removes all labels of one template, given the template's id, through the data layer.
        /// </summary>
        public void DeleteByTemplatesID(int id)
        {
            dal.DeleteByTemplatesID(id);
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
        public List<ScaleDataGather.Model.brareto_Lable> GetModelList(string strWhere)
        {
            // strWhere is handed unchanged to the data layer as the filter; GetCombinationMode,
            // for example, passes text of the form " t_id =" followed by a template id.
            DataSet ds = dal.GetList(strWhere);
            List<ScaleDataGather.Model.brareto_Lable> modelList = new List<ScaleDataGather.Model.brareto_Lable>();
            // Tables[0] must exist; a table with no rows gives an empty list, not null.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                ScaleDataGather.Model.brareto_Lable model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new ScaleDataGather.Model.brareto_Lable();
                    // Empty cells leave the model's default value, and non-empty numeric cells go
                    // through int.Parse, which throws on text that is not an integer.
                    if (ds.Tables[0].Rows[n]["id"].ToString() != "")
                    {
                        model.id = int.Parse(ds.Tables[0].Rows[n]["id"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["t_id"].ToString() != "")
                    {
                        model.t_id = int.Parse(ds.Tables[0].Rows[n]["t_id"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["lableX"].ToString() != "")
                    {
                        model.lableX = int.Parse(ds.Tables[0].Rows[n]["lableX"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["lableY"].ToString() != "")
                    {
                        model.lableY = int.Parse(ds.Tables[0].Rows[n]["lableY"].ToString());
                    }
                    model.fontFamily = ds.Tables[0].Rows[n]["fontFamily"].ToString();
                    if (ds.Tables[0].Rows[n]["underline"].ToString() != "")
                    {
                        // A flag is true for "1" or for "true" in any case; any other non-empty
                        // text sets it false, and an empty cell leaves the default.
                        if ((ds.Tables[0].Rows[n]["underline"].ToString() == "1") || (ds.Tables[0].Rows[n]["underline"].ToString().ToLower() == "true"))
                        {
                            model.underline = true;
                        }
                        else
                        {
                            model.underline = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["strikeout"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["strikeout"].ToString() == "1") || (ds.Tables[0].Rows[n]["strikeout"].ToString().ToLower() == "true"))
                        {
                            model.strikeout = true;
                        }
                        else
                        {
                            model.strikeout = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["bold"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["bold"].ToString() == "1") || (ds.Tables[0].Rows[n]["bold"].ToString().ToLower() == "true"))
                        {
                            model.bold = true;
                        }
                        else
                        {
                            model.bold = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["italic"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["italic"].ToString() == "1") || (ds.Tables[0].Rows[n]["italic"].ToString().ToLower() == "true"))
                        {
                            model.italic = true;
                        }
                        else
                        {
                            model.italic = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["fontSize"].ToString() != "")
                    {
                        // fontSize is parsed with decimal.Parse, which uses the current culture's
                        // number format.
                        model.fontSize = decimal.Parse(ds.Tables[0].Rows[n]["fontSize"].ToString());
                    }
                    model.mapping = ds.Tables[0].Rows[n]["mapping"].ToString();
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
            // Same as GetList with an empty filter string.
            return GetList("");
        }
        #endregion  BasicMethod
    }
}

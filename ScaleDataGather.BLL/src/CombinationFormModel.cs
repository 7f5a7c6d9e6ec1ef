/*
 * Turns a print template and a list of weighing records into printable form models, one per
 * record. Each model gets the template's barcode geometry, the record's FormID as the barcode
 * number, and one positioned, styled text item for each label row stored for the template. The
 * text of each item is chosen by the label's mapping tag and built from the record, its goods
 * entry and the basic settings. Captions are read from a static Hashtable that the first instance
 * constructed fills. GetCombinationMode is the entry point, and it relies on GetFormText and
 * GetUnit.
 */
using ScaleDataGather.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ScaleDataGather.BLL
{
    /// <summary>
    /// 拼凑打印信息
    /// </summary>
    public class CombinationFormModel
    {
        //模板基本信息
        private ScaleDataGather.Model.brareto_templates _templates;
        //称重记录
        private List<ScaleDataGather.Model.brareto_Forms> _list;
        /// <summary>
        /// Shared by every instance and filled only while null, so captions come from the interface
        /// settings loaded by the first constructor run, and every later instance reuses them.
        /// </summary>
        public static Hashtable hash = null;

        private ScaleDataGather.Model.brareto_BasicSettings bs;
        private brareto_Goods goodsbll;

        public CombinationFormModel(ScaleDataGather.Model.brareto_templates _templates, List<ScaleDataGather.Model.brareto_Forms> _list, ScaleDataGather.Model.brareto_BasicSettings bs)
        {
            this._templates = _templates;
            this._list = _list;
            this.bs = bs;
            goodsbll = new brareto_Goods();
            // Loaded on every construction, even when hash is already filled; the indexes below
            // require at least 23 rows, in the order GetModelList returns them.
            List<ScaleDataGather.Model.brareto_InterfaceSetting> InferData = new brareto_InterfaceSetting().GetModelList("");
            if (hash == null)
            {
                //转换硬编码为界面可换语言
                hash = new Hashtable();
                // Each key is tied to a fixed position in InferData rather than looked up by name,
                // so reordering those settings changes which caption a field shows.
                hash.Add("FormID", InferData[13].NewDesc);
                hash.Add("GoodsDesc", InferData[0].NewDesc);
                hash.Add("Material", InferData[22].NewDesc);
                hash.Add("Unit", InferData[11].NewDesc);
                hash.Add("Gross", InferData[1].NewDesc);
                hash.Add("Suttle", InferData[3].NewDesc);
                hash.Add("Tare", InferData[2].NewDesc);
                hash.Add("Amount", InferData[4].NewDesc);
                hash.Add("UnitWeight", InferData[18].NewDesc);
                hash.Add("UserName", InferData[8].NewDesc);
                hash.Add("CreateTime", InferData[9].NewDesc);
                hash.Add("Company", LoadXML.UiLbl_CompanyName);
                hash.Add("FormBanner", LoadXML.UiLbl_FormBanner);
                hash.Add("FormBottom", LoadXML.UiLbl_FormBottom);
                hash.Add("Price", InferData[6].NewDesc);
                hash.Add("TotalValue", InferData[5].NewDesc);
            }
        }


        public List<brareto_FormsModel> GetCombinationMode()
        {
            // Without a template there is no layout, so null is returned; an empty record list
            // instead gives an empty list.
            if (this._templates == null)
            {
                return null;
            }
            List<brareto_FormsModel> list = new List<brareto_FormsModel>();
            brareto_FormsModel temp = null;
            foreach (ScaleDataGather.Model.brareto_Forms m in this._list)
            {
                //条码基本信息
                temp = new brareto_FormsModel();
                // Barcode size and overall size both take the template's sizeX and sizeY.
                temp.barSizeX = this._templates.sizeX;
                temp.barSizeY = this._templates.sizeY;
                temp.barLocalX = this._templates.barCodePostionX;
                temp.barLocalY = this._templates.barCodePostionY;
                temp.barPostion = this._templates.BarCodePostion;
                temp.barType = this._templates.BarCodeType;
                temp.hasTitle = this._templates.HasBarCodeTitle;
                temp.sizeX = this._templates.sizeX;
                temp.sizeY = this._templates.sizeY;
                temp.barNum = m.FormID;

                // The label rows are queried again for every record, so n records mean n identical
                // queries; labels are added in the order the query returns them.
                List<ScaleDataGather.Model.brareto_Lable> _lb = new brareto_Lable().GetModelList(" t_id =" + this._templates.id);
                brareto_FormsModel.Label lb = null;
                for (int i = 0; i < _lb.Count; i++)
                {
                    lb = new brareto_FormsModel.Label();
                    lb.X = _lb[i].lableX;
                    lb.Y = _lb[i].lableY;
                    lb.font = PublicMethod.GetFont(_lb[i].fontFamily, _lb[i].fontSize.ToString(), _lb[i].bold, _lb[i].italic, _lb[i].strikeout, _lb[i].underline);
                    // The text depends on the label's mapping tag and the current record; a tag
                    // GetFormText does not know gives an empty string, so that label prints blank.
                    lb.Text = GetFormText(_lb[i].mapping, m);
                    temp.List.Add(lb);
                }
                list.Add(temp);
            }
            return list;

        }

        /// <summary>
        /// 根据TAG获取数据
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="form"></param>
        /// <returns></returns>
        string GetFormText(string tag, ScaleDataGather.Model.brareto_Forms form)
        {
            // The goods entry is loaded on every call, even for tags that never use it.
            ScaleDataGather.Model.brareto_Goods g = goodsbll.GetModel(form.GoodsID);
            // Tags match case-insensitively. Captioned fields return "caption:value", while
            // formid, material, createtime, company, formbanner and formbottom return the bare
            // value.
            switch (tag.ToLower())
            {
                case "formid":
                    return form.FormID;
                case "goodsdesc":
                    return hash["GoodsDesc"].ToString() + ":" + g.GoodsDesc;
                case "material":
                    return g.Material;
                case "unit":
                    return hash["Unit"].ToString() + ":" + form.Unit;
                case "gross":
                    // For gross, suttle and tare, WeightID 1 takes the unit from UnitWeight
                    // through GetUnit, and any other WeightID appends form.Unit; a null or empty
                    // weight gets no unit. Example: Gross "12.5", WeightID 1 and UnitWeight
                    // "0.5kg" give the Gross caption followed by ":12.5kg".
                    if (form.Gross != null && form.Gross.Length > 0)
                    {
                        if (1 == form.WeightID)
                            return hash["Gross"].ToString() + ":" + form.Gross + GetUnit(form.UnitWeight);
                        else
                            return hash["Gross"].ToString() + ":" + form.Gross + form.Unit;
                    }
                    else
                        return hash["Gross"].ToString() + ":" + form.Gross;
                case "suttle":
                    if (form.Suttle != null && form.Suttle.Length > 0)
                    {
                        if (1 == form.WeightID)
                            return hash["Suttle"].ToString() + ":" + form.Suttle + GetUnit(form.UnitWeight);
                        else
                            return hash["Suttle"].ToString() + ":" + form.Suttle + form.Unit;
                    }
                    else
                        return hash["Suttle"].ToString() + ":" + form.Suttle;
                case "tare":
                    if (form.Tare != null && form.Tare.Length > 0)
                    {
                        if (1 == form.WeightID)
                            return hash["Tare"].ToString() + ":" + form.Tare + GetUnit(form.UnitWeight);
                        else
                            return hash["Tare"].ToString() + ":" + form.Tare + form.Unit;
                    }
                    else
                        return hash["Tare"].ToString() + ":" + form.Tare;
                case "amount":
                    // A non-empty Amount is followed by a fixed "pcs" suffix.
                    if (form.Amount != null && form.Amount.ToString().Length > 0)
                        return hash["Amount"].ToString() + ":" + form.Amount + "pcs";
                    else
                        return hash["Amount"].ToString() + ":" + form.Amount;
                case "price":
                    if (form.Price != null && form.Price.ToString().Length > 0)
                        return hash["Price"].ToString() + ":" + form.Price;
                    else
                        return hash["Price"].ToString() + ":";
                case "totalvalue":
                    if (form.TotalValue != null && form.TotalValue.ToString().Length > 0)
                        return hash["TotalValue"].ToString() + ":" + form.TotalValue;
                    else
                        return hash["TotalValue"].ToString() + ":";
                case "unitweight":
                    return hash["UnitWeight"].ToString() + ":" + form.UnitWeight;
                case "username":
                    return hash["UserName"].ToString() + ":" + form.UserName;
                case "createtime":
                    // Printed without a caption in the fixed yyyy-MM-dd HH:mm:ss pattern;
                    // Convert.ToDateTime throws if the value cannot be read as a date.
                    return Convert.ToDateTime(form.CreateTime).ToString("yyyy-MM-dd HH:mm:ss");
                case "company":
                    // These three values come from the basic settings passed to the constructor,
                    // not from the record.
                    return bs.Company;
                case "formbanner":
                    return bs.FormBanner;
                case "formbottom":
                    return bs.FormBottom;
                default:
                    return "";
            }
        }



        /// <summary>
        /// 获取单位
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        static string GetUnit(string str)
        {
            // The first step keeps the first run of characters that are not digits, '.', '+' or
            // '-', which drops the leading number. Example: "0.5kg" gives "kg", and "1g/pcs" gives
            // "g/pcs".
            string strReg = @"[^.+\d+-]+";
            string _str = Regex.Match(str, strReg).Value;

            // The second step keeps the first run before any '/' or '.', so "g/pcs" becomes "g"
            // and "kg" stays "kg"; when nothing matches, Value is an empty string.
            strReg = @"[^/.]+";

            return Regex.Match(_str, strReg).Value;

        }
    }
}

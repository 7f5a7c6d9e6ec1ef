/*
 * Serializable row for a price report holding company, report name and time, unit, material,
 * product, supplier, weights, form number, times and money figures. Every value, amounts and dates
 * included, is held as a pre-formatted string, so this type does no arithmetic or date handling.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace ScaleDataGather.Model
{
    /// <summary>
    /// Binary serialization copies all fourteen private fields, so their names are part of the
    /// serialized form.
    /// </summary>
    [Serializable]
    public class brareto_ReportPrice
    {
        private string company;

        /// <summary>
        /// 公司
        /// </summary>
        public string Company
        {
            get { return company; }
            set { company = value; }
        }

        private string reportName;

        /// <summary>
        /// 报表名称
        /// </summary>
        public string ReportName
        {
            get { return reportName; }
            set { reportName = value; }
        }

        private string reportTime;

        /// <summary>
        /// 报表时间
        /// </summary>
        public string ReportTime
        {
            get { return reportTime; }
            set { reportTime = value; }
        }

        private string unit;

        /// <summary>
        /// 货物
        /// </summary>
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }


        private string material;

        /// <summary>
        /// 物料材质
        /// </summary>
        public string Material
        {
            get { return material; }
            set { material = value; }
        }


        /// <summary>
        /// Suttle is text, so any number formatting is fixed by whoever sets it.
        /// </summary>
        private string suttle;

        /// <summary>
        /// 净重
        /// </summary>
        public string Suttle
        {
            get { return suttle; }
            set { suttle = value; }
        }


        /// <summary>
        /// PrintTime, ReportTime and WeightTime are strings rather than DateTime. Their format is
        /// whatever the caller wrote, and they cannot be compared as times here.
        /// </summary>
        private string printTime;

        /// <summary>
        /// 打印时间
        /// </summary>
        public string PrintTime
        {
            get { return printTime; }
            set { printTime = value; }
        }

        /// <summary>
        /// Forms holds the form number as text, not a brareto_Forms object.
        /// </summary>
        private string forms;

        /// <summary>
        /// 过磅单号
        /// </summary>
        public string Forms
        {
            get { return forms; }
            set { forms = value; }
        }

        /// <summary>
        /// 产品
        /// </summary>
        private string product;

        public string Product
        {
            get { return product; }
            set { product = value; }
        }

        /// <summary>
        /// TotalValue and Total are separate strings, and nothing here computes one from the other
        /// or from Price and Suttle.
        /// </summary>
        private string totalvalue;

        /// <summary>
        /// 金额
        /// </summary>
        public string TotalValue
        {
            get { return totalvalue; }
            set { totalvalue = value; }
        }

        private string supplier;

        /// <summary>
        /// 客户
        /// </summary>
        public string Supplier
        {
            get { return supplier; }
            set { supplier = value; }
        }

        private string weightTime;

        /// <summary>
        /// 称重时间
        /// </summary>
        public string WeightTime
        {
            get { return weightTime; }
            set { weightTime = value; }
        }


        private string total;
        /// <summary>
        /// 总金额
        /// </summary>
        public string Total
        {
            get { return total; }
            set { total = value; }
        }

        /// <summary>
        /// Price is text as well, so it can't be swapped for the decimal Price on brareto_Forms
        /// without parsing.
        /// </summary>
        private string price;
        /// <summary>
        /// 单价
        /// </summary>
        public string Price
        {
            get { return price; }
            set { price = value; }
        }

       /// <summary>
       /// 合计惯表头
       /// </summary>
        public brareto_ReportPrice()
        {
 
        }
    }
}

/*
 * Serializable row for a count report. Every value, including times, counts and weights, is held
 * as a string, so nothing is parsed or checked here. Values are stored exactly as the caller
 * formats them.
 */
using System;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// 报表计数模型
    /// </summary>
    [Serializable]
    public class brareto_ReportCount
    {
        /// <summary>
        /// Sixteen string fields, all null until set; compared with brareto_ReportWeight, this adds
        /// count, perUnit and unitWeight and has no tare.
        /// </summary>
        private string company;
        private string reportName;
        /// <summary>
        /// ReportTime, PrintTime and WeightTime are text, not DateTime, so they keep whatever
        /// format was used when set.
        /// </summary>
        private string reportTime;
        private string unit;
        private string material;
        private string suttle;
        private string printTime;
        private string forms;
        private string product;
        private string gross;
        private string count;
        private string supplier;
        private string perUnit;
        private string weightTime;
        private string total;
        private string unitWeight;

        public string Company
        {
            get { return company; }
            set { company = value; }
        }
        public string ReportName
        {
            get { return reportName; }
            set { reportName = value; }
        }
        public string ReportTime
        {
            get { return reportTime; }
            set { reportTime = value; }
        }
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        public string Material
        {
            get { return material; }
            set { material = value; }
        }
        public string Suttle
        {
            get { return suttle; }
            set { suttle = value; }
        }
        public string PrintTime
        {
            get { return printTime; }
            set { printTime = value; }
        }
        public string Forms
        {
            get { return forms; }
            set { forms = value; }
        }
        public string Product
        {
            get { return product; }
            set { product = value; }
        }
        /// <summary>
        /// Count, Total and the weights are stored independently; nothing here derives one from
        /// another or keeps them in step.
        /// </summary>
        public string Count
        {
            get { return count; }
            set { count = value; }
        }
        public string Gross
        {
            get { return gross; }
            set { gross = value; }
        }
        public string Supplier
        {
            get { return supplier; }
            set { supplier = value; }
        }
        /// <summary>
        /// PerUnit and UnitWeight are two separate strings with no link between them here.
        /// </summary>
        public string PerUnit
        {
            get { return perUnit; }
            set { perUnit = value; }
        }
        public string WeightTime
        {
            get { return weightTime; }
            set { weightTime = value; }
        }
        public string Total
        {
            get { return total; }
            set { total = value; }
        }
        public string UnitWeight
        {
            get { return unitWeight; }
            set { unitWeight = value; }
        }
    }
}

/*
 * Serializable row for a weight report whose fourteen fields are all strings, null until set. It
 * holds header values such as company, report name and times, plus material, product, supplier,
 * forms and unit. It also holds the gross, tare, suttle and total weights.
 */
using System;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// 重量报表模型
    /// </summary>
    [Serializable]
    public class brareto_ReportWeight
    {
        private string company;

        private string reportName;

        private string reportTime;

        /// <summary>
        /// The row has one Unit field for all its weight values.
        /// </summary>
        private string unit;

        private string material;

        private string printTime;

        private string forms;

        private string product;

        private string gross;

        private string supplier;

        private string suttle;

        /// <summary>
        /// Tare is stored apart from Gross and Suttle; the class keeps each as given and computes
        /// none from the others.
        /// </summary>
        private string tare;

        /// <summary>
        /// WeightTime, ReportTime and PrintTime are text, so they carry whatever format the caller
        /// used.
        /// </summary>
        private string weightTime;

        private string total;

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
		

        public string Suttle
        {
            get { return suttle; }
            set { suttle = value; }
        }

        public string Tare
        {
            get { return tare; }
            set { tare = value; }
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
    }
}

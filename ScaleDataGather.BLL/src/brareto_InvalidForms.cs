/*
 * Thin business-layer pass-through that returns the data layer's two DataSets of invalid weighing
 * forms and invalid counting forms.
 */
using System.Data;
using ScaleDataGather.Model;
using ScaleDataGather.IDAL;
using ScaleDataGather.DALFactory;
using LTP.Common;


namespace ScaleDataGather.BLL
{
	/// <summary>
	/// brareto_InvalidForms
	/// </summary>
	public class brareto_InvalidForms
	{
       /// <summary>
       /// Created by the DataAccess factory, once per instance.
       /// </summary>
       private readonly Ixmsdd_InvalidForms dal = DataAccess.CreateBrareto_InvalidForms();
       public brareto_InvalidForms()
		{}
        public DataSet GetWeightingInvaildForm()
        {
            return dal.GetWeightingInvaildForm();
        }
        public DataSet GetCountingInvaildForm()
        {
            return dal.GetCountingInvaildForm();
        }
	}
}

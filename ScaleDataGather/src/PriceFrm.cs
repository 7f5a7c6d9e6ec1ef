namespace ScaleDataGather
{
    /// <summary>
    /// 计价单(只读)：显示一张已保存的计价单，可打印。
    /// The weighing slip's form with the pricing captions: net, unit price and total value.
    /// </summary>
    public class PriceFrm : weightingFrm
    {
        public PriceFrm() : base(new int[] { 16, 3, 6, 5 })
        {
        }

        public string SuttleW { set { txtGross.Text = value; } }
        /// <summary>
        /// The unit price, as FrmBanner passes it.
        /// </summary>
        public string Unitw { set { txtTare.Text = value; } }
        /// <summary>
        /// The total value, as FrmBanner passes it.
        /// </summary>
        public string Count { set { txtNet.Text = value; } }
    }
}

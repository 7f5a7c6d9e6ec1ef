namespace ScaleDataGather.BLL
{
    /// <summary>
    /// Explicit values start at 1, so a default (zero) PrintStencil matches no template; keep
    /// numbers stable if persisted.
    /// </summary>
    public enum PrintStencil
    {
        /// <summary>
        /// 采集打印(供应商)
        /// </summary>
        CollectPrintSupplier = 1,//采集打印(供应商)
        /// <summary>
        /// 采集打印(物料)
        /// </summary>
        CollectPrintMaterial = 2,//采集打印(物料)
        /// <summary>
        /// 不采集打印(供应商)
        /// </summary>
        NoCollectPrint = 3,//不采集打印(供应商)
        /// <summary>
        /// 收获单打印机模版
        /// </summary>
        FormModel_1 = 4,
        // Names printFrm uses for the same templates.
        Real = NoCollectPrint,
        A5 = CollectPrintMaterial,
        B5 = CollectPrintSupplier,
        Inside = FormModel_1,
    }
}

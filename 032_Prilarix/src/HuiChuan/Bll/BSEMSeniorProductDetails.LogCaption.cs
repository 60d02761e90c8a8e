namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorProductDetails
    {
        /// <summary>
        /// Log captions of the product-details jobs (written from the callers in
        /// BSEMSeniorProductDetails.CopyCut: the copy/paste catch blocks and the editor-row delete).
        /// </summary>
        private static class _LogCaption
        {
            /// <summary>Logged with the exception when a product-details paste or import fails.</summary>
            public const string ImportProductLog = "商品维度创意导入失败";

            /// <summary>Format: {0} is the editor tag of the rows whose editor-table delete removed nothing.</summary>
            public const string delLog0 = "删除{0}的商品维度创意编辑数据失败";
        }
    }
}

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its caller (032 HuiChuan/Valid/ComponentGoodsContentDetailsValid, ValidColumn): the lowercased column names that
    /// its switch on aColumn.Name.ToLower() matches. Each value is the name the constant is called by, lowercased.
    /// </summary>
    public partial class ComponentGoodsContentDetails
    {
        public const string Column_GoodsName = "goodsname";
        public const string Column_Money = "money";
        public const string Column_BuyURL = "buyurl";
        public const string Column_BuyButtonwidth = "buybuttonwidth";
        public const string Column_GoodsDescription = "goodsdescription";
        public const string Column_DetailsURL = "detailsurl";
        public const string Column_PathValue = "pathvalue";
        public const string Column_GoodsImgURL = "goodsimgurl";
    }
}

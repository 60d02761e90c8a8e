namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its caller (032 HuiChuan/Valid/ComponentGoodsCardValid, ValidColumn): the lowercased column names that
    /// its switch on aColumn.Name.ToLower() matches. Each value is the name the constant is called by, lowercased.
    /// </summary>
    public partial class ComponentGoodsCard
    {
        public const string Column_Title = "title";
        public const string Column_Subhead = "subhead";
        public const string Column_Money = "money";
        public const string Column_Company = "company";
        public const string Column_VipTitle = "viptitle";
        public const string Column_VipMoney = "vipmoney";
        public const string Column_VipPositon = "vippositon";
        public const string Column_VipTag = "viptag";
        public const string Column_StatusBtnTitle = "statusbtntitle";
        public const string Column_RedirectUrl = "redirecturl";
        public const string Column_PathValue = "pathvalue";
    }
}

namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// 出价方式 as 013 MFastAdd.Verify compares a row's bid type (1 cpc, 2 cpm, 3 ocpc, as
    /// MFastAdd's Bidtype describes it): only the member it names.
    /// </summary>
    public enum EBidType
    {
        oCPC = 3,
        // 013 ExportHelper.SmartImport's name of the same bid type.
        OCPC = oCPC
    }
}

namespace QuaveNor.Model
{
    /// <summary>
    /// The HuiChuan report row that the account, plan, group and idea reports share: the HuiChuan
    /// (Lanmenia) report row of QuaveNor.Feed.Lanmenia.Model, whose date, figures and conversion
    /// counters the HuiChuan adapters fill and the DataMethods pieces store.
    /// </summary>
    public class BasicHcReport : QuaveNor.Feed.Lanmenia.Model.BaseReport
    {
    }
}

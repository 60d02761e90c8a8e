namespace Prilarix.Data.V3
{
    /// <summary>
    /// The base of <see cref="Table"/>: the Bll parts and clients name a table as its own Table member
    /// (BaiduFeed.PlanList.Table in a join, IdeaList.Table.Select(...)); a class may not hold a member of
    /// its own name, so it stands here.
    /// </summary>
    public abstract class TableSelf
    {
        /// <summary> The table itself. </summary>
        public Table Table => (Table)this;
    }
}

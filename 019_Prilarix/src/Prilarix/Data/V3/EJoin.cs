namespace Prilarix.Data.V3
{
    /// <summary>
    /// The join kind under the name QuaveNor.DataMethods uses (new JoinTable(table, target, EJoin.LeftJoin));
    /// the values are TableJoin's, Inner and Left are the short names the same callers also use.
    /// </summary>
    public enum EJoin
    {
        InnerJoin = TableJoin.InnerJoin,
        LeftJoin = TableJoin.LeftJoin,
        RightJoin = TableJoin.RightJoin,
        Inner = InnerJoin,
        Left = LeftJoin,
    }
}

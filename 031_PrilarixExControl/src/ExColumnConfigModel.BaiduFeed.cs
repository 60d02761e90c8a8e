namespace Prilarix.ExControl
{
    /// <summary>
    /// The names the Baidu feed client's ColumnConfigHelper (013) reads: a column's identity and its
    /// sort position, which the other clients' helpers read as Key and Index.
    /// </summary>
    public partial class ExColumnConfigModel
    {
        /// <summary>
        /// The column's identity when saved and default columns are matched: the column name, as Key.
        /// </summary>
        public string ItemValue => ColumnName;

        /// <summary>
        /// The position pinned and normal columns are sorted by, as the other clients sort by Index.
        /// </summary>
        public int ItemIndex => Index;
    }
}

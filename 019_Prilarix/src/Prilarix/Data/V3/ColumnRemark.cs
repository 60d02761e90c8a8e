namespace Prilarix.Data.V3
{
    /// <summary>
    /// The remark column that the Kuaishou tables share (022 Tables_Group.cs: AddColumn(Remark = new
    /// ColumnRemark())): free text named "remark". Written from that caller.
    /// </summary>
    public class ColumnRemark : Column
    {
        public ColumnRemark() : base("remark", DataType.Text) { }
    }
}

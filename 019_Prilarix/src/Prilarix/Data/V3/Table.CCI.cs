namespace Prilarix.Data.V3
{
    // Table._CCI (033 ModuleObjective: AccountEditor._CCI.Select(...), MaterialAdConvert._CCI.Select(...), the join's
    // MaterialRecommendConvert._CCI): a hidden member that its callers use as the table itself, to select from and to
    // join on.
    public partial class Table
    {
        public Table _CCI => this;
    }
}

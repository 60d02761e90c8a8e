namespace Prilarix.Data.V3.SEM
{
    /// <summary>
    /// The traffic columns of an SEM region statistics table, which the grid rows read through this type
    /// (028 AccountCityStaticItem, on Sem.AccountReportCityRegionStatis). Written from those callers; each column is
    /// created under its property's name like the other Sem tables (see Table.CreateUnassignedColumns), so a row reads
    /// them by name from the statistics select its screen runs.
    /// </summary>
    public class TableReportStatis : Table
    {
        public Column Display { get; } public Column Click { get; } public Column Cost { get; }
        public Column CTR { get; } public Column CPC { get; } public Column CPM { get; }
    }
}

namespace Prilarix.Data.V3
{
    /// <summary>
    /// A row read as text or as a long, and Dispose on a reader (written from their caller, 033 ModuleNewCopy.InitControl
    /// "row.GetString(column)", "row.GetInt64(column)", "reader.Dispose()"): the values as MyConvert turns them; the
    /// reader holds its rows in memory, so disposing it does nothing, as Close does.
    /// </summary>
    public static class DataReaderRowExtensions
    {
        public static string GetString(this DataReaderItem row, Column column) => Prilarix.Common.MyConvert.ToString(row[column].Value);

        public static long GetInt64(this DataReaderItem row, Column column) => Prilarix.Common.MyConvert.ToLong(row[column].Value, 0L);

        public static void Dispose(this DataReader reader)
        {
        }
    }
}

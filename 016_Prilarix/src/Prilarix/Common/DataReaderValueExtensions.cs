namespace Prilarix.Common
{
    /// <summary> 013 BaseReportAccountStaticItem reads a cell as text: the given text when the cell is empty. </summary>
    public static class DataReaderValueExtensions
    {
        public static string ToNotNullString(this Prilarix.Data.V3.DataReaderValue value, string nullText = "")
        {
            var text = value.ToString();
            return string.IsNullOrEmpty(text) ? nullText : text;
        }
    }
}

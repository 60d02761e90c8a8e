namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// Lower-case column names that the CSV import's value builders (HuiChuanCsvImport.IdeaHunter) switch on
    /// (item.Column.Name.ToLower()), written from those callers in SearchMethod's form.
    /// </summary>
    public static class ConstHelper
    {
        public const string Status = "status";
        public const string EditorTag = "editortag";
        public const string Pause = "pause";
        public const string DestinationUrl = "destinationurl";
        public const string Note = "note";
        public const string ADPreview = "adpreview";
    }
}

namespace Prilarix.HuiChuan.Client.ImportExport.Export
{
    /// <summary>
    /// The title of the export's first column, as AccountExport names it: the column whose rows hold
    /// the level (ELocalMateriayType.X.GetAttachBinderData()) of each row.
    /// </summary>
    internal static class AccountName
    {
        // A choice: no file shows this title; the import matches no column by it.
        public static string Title => "层级";
    }
}

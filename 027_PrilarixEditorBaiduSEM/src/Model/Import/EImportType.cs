namespace Prilarix.Editor.BaiduSEM.Model.Import
{
    public enum EImportType
    {
        /// <summary>
        /// No explicit values, so these are 0, 1 and 2 by position. Reordering changes any stored
        /// number.
        /// </summary>
        Csv, Account, Jbk
    }
}

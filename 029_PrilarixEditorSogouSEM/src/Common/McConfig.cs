namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// Region setting of the Sogou CSV import (written from SogouCsvImport, its only caller).
    /// </summary>
    internal static class McConfig
    {
        /// <summary>
        /// The all-region target a new plan gets when the file or the account names no region (RegionType 1):
        /// the hidden text CsvImportHelperSogou.TryParseRegion and VelsalixCsvImport give at the same step
        /// (id 15724; the lookup answers "#" and the id, nothing decoded).
        /// </summary>
        internal static string RegionCode => TextResources.Get(15724);
    }
}

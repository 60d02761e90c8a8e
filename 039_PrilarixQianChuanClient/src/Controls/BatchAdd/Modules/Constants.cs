namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// The audience package types that BatchAddAudienceItem (Modules) compares its rows on; the
    /// built Controls/BatchAddAudienceItem writes the same types as StringTable.Get(6380) (batch)
    /// and StringTable.Get(6480) (a single item).
    /// </summary>
    internal static class Constants
    {
        internal static readonly string AddAudienceBatch = StringTable.Get(6380);
        internal static readonly string AddAudienceTypeItem = StringTable.Get(6480);
    }
}

namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// 1094.TID(): the log text of a hidden-string id, as BSEMTagAbstract writes it; it is read
    /// through StringResources.StringLookup like the other lookups of this part (nothing is decoded).
    /// </summary>
    public static class TidExtensions
    {
        public static string TID(this int aId) => StringResources.StringLookup.GetMessage(aId);
    }
}

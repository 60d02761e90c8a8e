namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// A group's placement mode, as stored in GroupEditor.DeliveryMode (written for
    /// BGroup.RestoreGroup). The values are read from the Bll's own use, not known: groups with
    /// mode 1 take the price-ratio edits and one landing URL, so 1 is manual placement; the
    /// HuiChuan import's default 2 is automatic placement.
    /// </summary>
    public enum DeliveryModeType
    {
        /// <summary>手动版位</summary>
        Manual = 1,
        /// <summary>自动版位</summary>
        Auto = 2,
    }

    /// <summary>
    /// The mark whose digit count BGroup.RestoreGroup cuts from a copied manual-placement group's
    /// id (from index 8) to find the group it was copied from. The value is not known from the
    /// code; it is the width of a 32-bit platform id.
    /// </summary>
    public static class MaterialUUID
    {
        public const long Repeat = int.MaxValue;
    }
}

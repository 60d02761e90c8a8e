namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// Texts BComponentGoodsHologram.CopyBind's copy reads as V3_Client_Res_Lan.&lt;Key&gt; (its log lines and the copy
    /// tag's description). The resource they came from is not in the sources: each answers the hidden-string
    /// placeholder "#" + its key.
    /// </summary>
    internal static class V3_Client_Res_Lan
    {
        internal static string ComponentCopyError => "#" + nameof(ComponentCopyError);
        internal static string Material_CopyText => "#" + nameof(Material_CopyText);
        internal static string MsgError_5_8 => "#" + nameof(MsgError_5_8);
    }
}

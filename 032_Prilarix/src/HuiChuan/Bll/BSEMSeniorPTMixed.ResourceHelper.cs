namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorPTMixed
    {
        /// <summary>
        /// Lookup of the coded log texts (written from its caller, BSEMSeniorPTMixed.CopyCut
        /// ResourceHelper.In("GR_295")). The table of GR_ texts is not in the sources, so the lookup
        /// returns the key itself and the log still names the message. Nested, so it does not
        /// clash with Prilarix.Control.ResourceHelper where both namespaces are used.
        /// </summary>
        private static class ResourceHelper
        {
            internal static string In(string key)
            {
                return key;
            }
        }
    }
}

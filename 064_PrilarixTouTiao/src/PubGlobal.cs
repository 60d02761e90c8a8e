namespace Prilarix.TouTiao
{
    internal class PubGlobal
    {
        /// <summary>
        /// One shared logger, named "TouTiao", used by all classes in this namespace.
        /// </summary>
        internal static log4net.ILog Log = Prilarix.Common.MyLogBase.GetILog("TouTiao", "");

        // A choice: the keys of ModuleCopyNumIdea's JwGroupBox_Type items, where ItemsText without ':' numbers them from "0".
        internal const string TARGET_PERSON = "0";

        internal const string TARGET_ADGROUP = "1";
    }
}

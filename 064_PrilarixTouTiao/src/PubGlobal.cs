namespace Prilarix.TouTiao
{
    internal class PubGlobal
    {
        /// <summary>
        /// One shared logger, named "TouTiao", used by all classes in this namespace.
        /// </summary>
        internal static log4net.ILog Log = Prilarix.Common.MyLogBase.GetILog("TouTiao", "");
    }
}

namespace Prilarix.HuiChuan.Bll.Constant
{
    /// <summary>
    /// Log texts of the component sync jobs (BComponentHotGuide.DeleteWorker logs LNoDataSynchronize when the
    /// editor rows of discarded new components could not be deleted). Written from its caller: the
    /// text is the member's name in words.
    /// </summary>
    public sealed class AndroidLanguage
    {
        public static readonly AndroidLanguage Instance = new AndroidLanguage();

        public string LNoDataSynchronize
        {
            get { return "No data synchronized"; }
        }
    }
}

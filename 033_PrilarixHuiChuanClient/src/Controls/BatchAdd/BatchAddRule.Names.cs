using log4net;

namespace Prilarix.HuiChuan.Client.Controls.BatchAdd
{
    public partial class BatchAddRule
    {
        // EntryBox.Xaml.Log (the rule's load handlers): the client's log under that name.
        private static class EntryBox
        {
            internal static class Xaml
            {
                internal static ILog Log => Prilarix.HuiChuan.Client.Log.Logger;
            }
        }
    }
}

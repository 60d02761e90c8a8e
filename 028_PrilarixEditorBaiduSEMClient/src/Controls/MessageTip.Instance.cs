// AccountControl's MessageTip.Instance.Show(tip, caption, isYesNo), which no file held: the same
// dialog as MessageTip.Show.
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class MessageTip
    {
        internal static readonly MessageTipInstance Instance = new MessageTipInstance();
    }

    internal sealed class MessageTipInstance
    {
        internal MessageBoxResult Show(string aTip, string aCaption, bool aIsYesNo) => MessageTip.Show(aTip, aCaption, aIsYesNo);
    }
}

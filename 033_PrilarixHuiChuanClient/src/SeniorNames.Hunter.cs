using Prilarix.HuiChuan.Client.Common;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Common
{
    // JwMessageTypeEnum (SEMHunterControl): the kind of message box JwMessageBox.Show(text, type) shows.
    internal enum JwMessageTypeEnum
    {
        Warning
    }

    // GlobalStringDefinition.AtLeastOneItemSelected (SEMHunterControl): the no-selection message, the hidden text
    // the sibling senior screens show at the same step (StringTable.Get(20202)).
    internal static class GlobalStringDefinition
    {
        internal static string AtLeastOneItemSelected => Prilarix.HuiChuan.Client.StringTable.Get(20202);
    }
}

namespace Prilarix.Control
{
    // JwMessageBox.Show(text, JwMessageTypeEnum) (SEMHunterControl): the message box with the type's image.
    public partial class JwMessageBox
    {
        internal static MessageBoxResult Show(string aText, JwMessageTypeEnum aType) => Show(aText, string.Empty, JwMessageBoxButton.OK, JwMessageBoxImage.Warning);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    // ShellWindow.CheckLimitEnable() (SEMHunterControl): the usage-limit check before a batch add or a parameter add;
    // a licence limit stays closed, so this answers the refusing side.
    public partial class ShellWindow
    {
        internal static bool CheckLimitEnable() => false;
    }
}

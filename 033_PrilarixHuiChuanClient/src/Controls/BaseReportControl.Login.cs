// Sign-in stand-in: BaseReportControl asks App.Current.Login() before a report is built; the
// client's App (its start project) is outside this library and no part declares Login, so this refuses.
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls
{
    internal static class BaseReportControlLogin
    {
        internal static bool Login(this Application application) => false;
    }
}

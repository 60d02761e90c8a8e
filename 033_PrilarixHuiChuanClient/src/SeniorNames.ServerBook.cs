// The names the HuiChuan client's senior server-book screen (SEMSeniorServerBookControl) gives the tracking data,
// the popup result and the sign-in check, handing on to what the client has.

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    // Constants.XIAOLU_VERSION (SEMSeniorServerBookControl): the data its tracking clicks carry.
    internal static partial class Constants
    {
        // value chosen: no value is shown in the code; the product name the tracking goes under (EPlatform.XIAOLU).
        internal const string XIAOLU_VERSION = "XIAOLU";
    }
}

namespace Prilarix.Common
{
    // EPopupSubmge.Success (SEMSeniorServerBookControl): the state a popup's Result has when it was submitted, as
    // the client's ResultState names it.
    internal static class EPopupSubmge
    {
        internal const Prilarix.HuiChuan.Client.Controls.ResultState Success = Prilarix.HuiChuan.Client.Controls.ResultState.Success;
    }
}

namespace Prilarix.HuiChuan.Client
{
    // Sign-in stand-in: ClientHelper.CheckOnline() (SEMSeniorServerBookControl) stops a batch create
    // while the client is not signed in (online); no part holds the client's sign-in, so this refuses.
    internal static partial class ClientHelper
    {
        internal static bool CheckOnline() => false;
    }
}

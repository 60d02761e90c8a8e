// The address of the Velsalix agent sign-in that AccountLoginAgent posts its login form to (Config.API).
// No address shows in the code: it is read from the app setting "Velsalix.LoginApi", empty when unset.
// The form goes through LoginClient, a stand-in that refuses every sign-in.
namespace Prilarix.Login.Velsalix
{
    using System.Configuration;

    internal static class Config
    {
        internal static readonly string API = ConfigurationManager.AppSettings["Velsalix.LoginApi"] ?? string.Empty;
    }
}

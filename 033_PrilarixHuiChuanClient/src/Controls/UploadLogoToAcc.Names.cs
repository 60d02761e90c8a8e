namespace Prilarix.HuiChuan.Client.Common
{
    // Const.APP_EXCEPTION (UploadLogoToAcc): the failure text of an upload that threw; no file shows it: its own name (a choice).
    internal static class Const
    {
        internal const string APP_EXCEPTION = nameof(APP_EXCEPTION);
    }
}

// Names 033 CreateConv and CreateConvs call and no file declares, written from their calls.
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    // MSError.Error(text, ex) (CreateConv): the client's error log.
    internal static class MSError
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    // AccountType.账户级 (CreateConv, the first argument of SelectedIndex): where ConvControl and the sibling screens
    // pass the HuiChuan platform; value chosen: that platform.
    internal static class AccountType
    {
        internal const int 账户级 = (int)QuaveNor.EPlatform.HuiChuan;
    }

    // EDeviceOsType (CreateConv's operating-system choice, sent as AdConvertEdit.Platform, "1=iOS 2=Android"): ANDROID
    // is 2 as that list gives it; 不限 (no limit) shows no value, 0 as the API's DEVICE_TYPE_ALL (a choice).
    internal enum EDeviceOsType
    {
        不限 = 0,
        ANDROID = 2
    }
}

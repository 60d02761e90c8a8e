using System;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.AddGroups
{
    /// <summary>
    /// AddGroupStrategy's handlers hand their failures here: logged under the handler's name.
    /// </summary>
    internal static class ECPlatform_App
    {
        internal static void IsErrorCatch(string name, Exception ex) => Prilarix.Baidu.Feed.Client.Log.Default.Error(name, ex);
    }
}

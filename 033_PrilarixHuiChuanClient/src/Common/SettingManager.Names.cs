// Names 033 Common/SettingManager calls and no file of this part declares, written from its calls.
using System.IO;

namespace Prilarix.HuiChuan.Client.Common
{
    // PathConfig.BatchAddPath (SettingManager's template load and save): the batch-add settings file, in the form
    // of 013's PathConfig.BatchAddPath (BatchAdd.ini in the user folder), under the client's user folder
    // (Prilarix.Data.Config.UserPath, the folder ModuleSystemSet's data button opens).
    internal static class PathConfig
    {
        internal static string BatchAddPath => Path.Combine(Prilarix.Data.Config.UserPath, "BatchAdd.ini");
    }
}

namespace Prilarix.Control
{
    // Message.Load_Params_Failed / Save_Params_Failed (SettingManager): its log texts, on the project's Message
    // class; no file shows them, each is its own name (a choice).
    public static partial class Message
    {
        public const string Load_Params_Failed = nameof(Load_Params_Failed);
        public const string Save_Params_Failed = nameof(Save_Params_Failed);
    }
}

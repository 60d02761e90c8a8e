// item.Serialize() (ModuleSelAcccountAndSavePath's account list, the tag of each account item): the account as JSON,
// as MyJson.SerializeObject writes it.

namespace Prilarix.HuiChuan.Client.Controls
{
    internal static class AccItemJsonExtensions
    {
        // One generic form, as the account item needs it and value.Serialize<T>() (ReportTempColumnConfig's template and
        // its column and account lists) too: the same JSON.
        internal static string Serialize<T>(this T value) => Prilarix.Common.MyJson.SerializeObject(value);
    }
}

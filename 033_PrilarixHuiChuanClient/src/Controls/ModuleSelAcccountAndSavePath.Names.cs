// item.Serialize() (ModuleSelAcccountAndSavePath's account list, the tag of each account item): the account as JSON,
// as MyJson.SerializeObject writes it.
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Client.Controls
{
    internal static class AccItemJsonExtensions
    {
        internal static string Serialize(this AccItem item) => Prilarix.Common.MyJson.SerializeObject(item);

        // value.Serialize<T>() (ReportTempColumnConfig's template and its column and account lists): the same JSON.
        internal static string Serialize<T>(this T value) => Prilarix.Common.MyJson.SerializeObject(value);
    }
}

// item.Serialize() (ModuleSelAcccountAndSavePath's account list, the tag of each account item): the account as JSON,
// as MyJson.SerializeObject writes it.
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Client.Controls
{
    internal static class AccItemJsonExtensions
    {
        internal static string Serialize(this AccItem item) => Prilarix.Common.MyJson.SerializeObject(item);
    }
}

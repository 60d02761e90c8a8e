// KeywordAdd's URL boxes (ExControl's ExAutoUrlText) take the accounts as Ellanix list items, where
// GetAllAccounts gives the V4 ones: the same accounts, through the conversion the Ellanix AccItem holds.
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Add
{
    public partial class KeywordAdd
    {
        private List<QuaveNor.Ellanix.Account.AccItem> GetAllAccountItems() => GetAllAccounts()?.Select(a => (QuaveNor.Ellanix.Account.AccItem)a).ToList();
    }
}

// IdeaAdd's URL boxes (ExControl's ExAutoUrlText) take the accounts as Ellanix list items, where
// GetAccs gives the V4 ones: the same accounts, through the conversion the Ellanix AccItem holds.
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Add
{
    public partial class IdeaAdd
    {
        private List<QuaveNor.Ellanix.Account.AccItem> GetAccountItems() => GetAccs()?.Select(a => (QuaveNor.Ellanix.Account.AccItem)a).ToList();
    }
}

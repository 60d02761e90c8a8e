// ImportSelect in the form QuickAction calls it (SetTree: the accounts selected in the tree become
// the import's target accounts), handing on to LoadAccs.
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class ImportSelect
    {
        internal void SetTree(List<long> aIds) => LoadAccs(aIds);
    }
}

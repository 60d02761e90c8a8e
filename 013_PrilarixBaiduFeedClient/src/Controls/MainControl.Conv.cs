using System.Collections.Generic;
using Prilarix.Baidu.Feed.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // The left tree's current filter under the names 013 CreateConv (FilterLeftTree) and CreateConvs
    // (LeftTreeFilters) read it by to preselect their accounts: MainControl's _treeTypes.
    public partial class MainControl
    {
        internal List<MLeftTreeFilter> FilterLeftTree => _treeTypes;
        internal List<MLeftTreeFilter> LeftTreeFilters => _treeTypes;
    }
}

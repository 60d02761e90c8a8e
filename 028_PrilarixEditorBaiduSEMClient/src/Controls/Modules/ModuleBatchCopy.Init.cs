// IdeaAdd's MyTreeMaterial.Init(selection): the editor's selected plans and groups handed to the
// tree, as SetSelectedData keeps them (the form LoadData and InitView take too).
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    public partial class ModuleBatchCopy
    {
        public void Init(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> aSelected) => SetSelectedData(aSelected);
    }
}

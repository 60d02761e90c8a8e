// The add screens' MyTreeMaterial.LoadData(selection) (GroupAdd) and InitView(selection) (KeywordAdd):
// the editor's selected plans and groups handed to the tree, as SetSelectedData keeps them.
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    public partial class ModuleBatchCopy
    {
        public void LoadData(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> aSelected) => SetSelectedData(aSelected);

        public void InitView(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> aSelected) => SetSelectedData(aSelected);
    }
}

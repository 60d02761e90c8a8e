// The names ModuleRegion calls that no file held: its hidden texts (Strings.Error_Old, the popup title), which
// answer the project's hidden-string placeholder, and the region popup's result read as region items
// (foreach over Result.Data): each chosen region code with its Sogou region name, as SetValue lists them.
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class ModuleRegion
    {
        private static class Strings
        {
            internal const string Error_Old = "#Error_Old";
            internal const string UserControlEditRegion_Title = "#UserControlEditRegion_Title";
        }
    }

    internal static class RegionEditModelItems
    {
        internal static IEnumerator<KeyValueItem> GetEnumerator(this RegionEditModel model)
        {
            if (null == model?.regions) { yield break; }
            foreach (int code in model.regions)
            {
                yield return new KeyValueItem { Key = code.ToString(), Value = RegionManager.GetMediaRegionText(QuaveNor.EPlatform.Sogou, code) };
            }
        }
    }
}

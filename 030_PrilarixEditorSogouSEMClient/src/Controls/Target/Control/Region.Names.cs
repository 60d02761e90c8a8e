// The forms ModuleRegion opens the region popup with (no file held them): new Region() with no selection
// model and no accounts, and SetList(list), the chosen regions as items, handed on to SetValue as a custom
// region list (rtype 2).
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Target.Control
{
    public partial class Region
    {
        public Region() : this(new GetExSelectedModel(), () => new List<long>())
        {
        }

        public void SetList(List<KeyValueItem> list)
        {
            SetValue(new RegionEditModel { rtype = 2, regions = list.Select(a => int.Parse(a.Key)).ToArray() });
        }
    }
}

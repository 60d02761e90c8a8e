// The lists the tracking-URL popups take (SetTrackUrl's target links, SetURlCondition's parameter types), which no
// file held under these names: the built URL edit source and tracking keyword source.
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public partial class CommonDataSource
    {
        // SetTrackUrl's target links: the URL edit source of the type; the monitor (chuc_super_link) is on the keywords' links.
        internal static List<JwComboBoxItem> GetUrlForConvList(ELocalMateriayType type) =>
            GetUrlSourceEditDataSource(type == ELocalMateriayType.chuc_super_link ? ELocalMateriayType.Keyword : type);

        // SetURlCondition's parameter types: Key the condition column, Tag its ETrackSpellType.
        internal static List<JwComboBoxItem> getPlatformStatus() => GetTrackURLKeyWordDataSource();
    }
}

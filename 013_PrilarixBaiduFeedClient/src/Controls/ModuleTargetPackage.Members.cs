using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleTargetPackage
    {
        /// <summary>
        /// 赋值 【粉单】: the fan package with the qualification types it may be chosen under (as Preset
        /// takes them); the exclusion and its period belong to TargetPackageControl's own boxes.
        /// </summary>
        internal void SetFansTarget(long aPackageId, int aExcludeTrans, int aTransFilterTime, List<int> products)
        {
            Preset(0, _types, _subject, products);
            SetValue(aPackageId);
        }
    }
}

// DeleteManager's refresh callbacks, moved word for word out of DeleteManager.cs (which waits on the
// 027 BPlan/BGroup/BKeyword/BIdea delete pieces still out), so that ImportManager and the screens that
// set or raise them build without it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager
{
    public partial class DeleteManager
    {
        /// <summary>
        /// These callbacks are set by the interface. A null callback means no refresh happens,
        /// because every call site uses ?.Invoke.
        /// </summary>
        public static Action<ELocalMateriayType, List<long>> Refresh;
        /// <summary>
        /// This takes a map from account ID to the item IDs touched in that account. The group,
        /// keyword and idea jobs use it so the interface refreshes only those items, not whole
        /// accounts.
        /// </summary>
        public static Action<ELocalMateriayType, Dictionary<long, List<long>>> RefreshMater;
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<long>>, bool> SetTreePause;
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<long>>, System.Windows.FontWeight> SetFont;
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<long>>, System.Windows.FontWeight> SetFontGroup;
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<long>>, string> SetTreeName;
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<KeyValueItem>>> SetTreeNewName; // 设置批量新名称
    }
}

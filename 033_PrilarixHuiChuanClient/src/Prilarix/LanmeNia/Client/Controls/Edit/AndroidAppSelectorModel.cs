/*
 * Bundles three settable dictionaries with no logic; none is initialized, so each stays null until
 * a caller assigns it.
 */
using System.Collections.Generic;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.LanmeNia.Client.Controls.Edit
{
    public class AndroidAppSelectorModel
    {
        public Dictionary<string, string> ColumnDic { get; set; }

        /// <summary>
        /// Each string key maps to its own table of long keys to strings.
        /// </summary>
        public Dictionary<string, Dictionary<long, string>> MuiltyUrlDic { get; set; }

        public Dictionary<long, ModuleAndroidIOSAppItem> AppInfoDic { get; set; }
    }
}

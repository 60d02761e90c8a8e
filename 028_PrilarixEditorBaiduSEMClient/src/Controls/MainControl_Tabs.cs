/*
 * Passes the current tree filters to a tab's content through RefreshData when that content
 * implements IMainControlContent, and does nothing otherwise.
 */
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Controls {
    public partial class MainControl {




        #region 账户结构


        private void TabControl_AssetsItem_MainTreeSelectionChanged(List<MLeftTreeFilter> item) {
            // The assets tab set has one item, so it is always at index 0.
            var tabControl = TabControl_Assets.Items[0] as JwTabControlItem;
            (tabControl?.Content as IMainControlContent)?.RefreshData(item);
        }

        private void TabControl_RecommendItem_MainTreeSelectionChanged(List<MLeftTreeFilter> item) {
            // currentTabIndex is set from the recommend tab control by the root selection handler
            // before this runs.
            var tabControl = TabControl_RecommendMain.Items[currentTabIndex] as JwTabControlItem;
            (tabControl?.Content as IMainControlContent)?.RefreshData(item);
        }
        #endregion

    }
}

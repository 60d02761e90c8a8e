/*
 * Feeds the group grid: search conditions and rows both come from GetSearchIndex, rows are read as
 * GroupItem entries from GridSearchCache, and GetFootItem builds the footer. The static
 * constructor fixes the advanced-search columns that InitAdvSearch hands to the search combo box
 * along with the loaded templates.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.Data.V3;
using SG = QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using DataCache = Prilarix.Data.V3.Ellanix.DataCache;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        static GroupControl()
        {
            // These drop-down columns go to InitSearchTemplates together with the user's
            // templates.
            advDropListColumns = new List<ColumnConfigEnum>()
            {
                ColumnConfigEnum.DropList_Plan,ColumnConfigEnum.DropList_Unit,ColumnConfigEnum.DropList_Group,ColumnConfigEnum.SearchFilter_State
            };
            // This list starts empty, so InitCustomColumns gets no custom columns unless something
            // adds to it.
            advCustomColumns = new List<MSearchColumnType>();
        }

        private SearchIndex[] DataCondition(ExGridDataCondition a)
        {
            return GetSearchIndex(a);
        }

        private IJwDataGridItem[] DataSource(ExGridDataCondition a)
        {
            // The rows are looked up with the same search index that DataCondition returns for
            // this condition.
            var r = this.GridSearchCache.GetIndexs<GroupItem>(GetSearchIndex(a));

            return r;
        }

        private IJwDataGridItem DataList_Foot(ExGridDataCondition a, List<IJwDataGridItem> rows)
        {
            return GetFootItem(a, rows);
        }

        private IProgress Event_AddIds(SelectedIndex<long> a)
        {
            var p = new Prilarix.Common.Progress();
            // The start function only reports Running; RefreshData below has already run before
            // the progress is returned.
            p.StartRunFunction = (sp, parent) =>
            {
                return ProgressState.Running;
            };

            RefreshData();
            return p;
        }

        private void ResetItems()
        {
            try
            {
                var items = JwDataGrid_Group.GetAllDataList<GroupItem>();

                if (items != null)
                {
                    foreach (var item in items)
                    {
                        // Every row is reset first, and then the grid is refreshed once.
                        item.Reset();
                    }
                }

                this.JwDataGrid_Group.FreshChontrol();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, leaving rows reset only up to where the loop
                // stopped.
                LogHelper.GetLogger("EasyCopy.Client").Error(ex);
            }
        }

        private void InitAdvSearch()
        {
            // Templates load on the calling thread; only the combo-box updates go to the UI
            // through BeginInvoke.
            var templates = AdvSearchManager.GetSearchTemplates(I9rVuINk9D, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.BaiduFeed.DataBase);

            InvokeHelper.BeginInvoke(() =>
            {
                this.JwComboBoxSearch_AdvSearch.InitSearchTemplates(templates, advDropListColumns);
                this.JwComboBoxSearch_AdvSearch.InitCustomColumns(DataCache.FeedPlatform, advCustomColumns);
            }, this);
        }
    }
}

/*
 * Shows a tree of accounts and their plans, with account rows at level 0 and plan rows at level 1,
 * and turns the user's choices there into filters and download dialogs. InitControl gives the tree
 * control the loader, search and sort delegates, which the tree calls back when it fills, searches
 * or orders its rows. The pinned list TopMaterialList is shared: the pin handler changes it and
 * SortByTop reads it to reorder account blocks. Selection changes become MLeftTreeFilter lists
 * sent through SearchClick. Account add, reload and delete requests run their tree updates in
 * Task.Run.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Controls.Download;
using Prilarix.KuaiShou.Model;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
// The Kuaishou plan status (its pause value), named plainly.
using EPlanStatus = QuaveNor.Feed.Kuaishou.EPlanStatus;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// LeftGuideControl.xaml 的交互逻辑
    /// </summary>
    public partial class LeftGuideControl : UserControl
    {
        /// <summary>
        /// Pinned account rows, most recently pinned first. The pin handler puts a row at index 0,
        /// and SortByTop lays account blocks out in this order.
        /// </summary>
        private List<ExTreeMaterialItem> TopMaterialList = new List<ExTreeMaterialItem>();

        /// <summary>
        /// 数据筛选
        /// </summary>
        internal Action<List<MLeftTreeFilter>> SearchClick;

        public LeftGuideControl()
        {
            // InitializeComponent has to come before InitControl, because InitControl reads the
            // named XAML elements, and those are null until InitializeComponent has run.
            InitializeComponent();

            InitControl();
        }

        private void InitControl()
        {
            // The tree calls LoadAccData for the top-level account rows and LoadMaterialData for
            // each account's plan rows. MatchSearchText and SortByTop take the place of its
            // default text search and ordering.
            this.MyTreeMaterial.AsyncLoadAccData = LoadAccData;
            this.MyTreeMaterial.AsyncLoadMaterialData = LoadMaterialData;
            this.MyTreeMaterial.SelectedChanged += MyTreeMaterial_SelectedChanged;
            this.MyTreeMaterial.TextSearchCustom = MatchSearchText;
            this.MyTreeMaterial.SortCustom = SortByTop;
            this.Button_DownLoadAll.Click += Button_DownLoadAll_Click;
            this.Button_Top.Click += Button_Top_Click;
            this.Button_AccountAdd.Click += Button_AccountAdd_Click;
            // If ProgramVersion is null, the ?. gives null and string concatenation treats it as
            // empty, so only the fixed prefix shows.
            this.Label_Version.Content = hq39cjtDID(39364) + AppConfig.ProgramVersion?.ToString();
            this.Label_Version.MouseLeftButtonDown += Label_Version_MouseLeftButtonDown;
        }

        public void SetAccFilter(List<AccItem> accItems)
        {
            // The filter is stored before the reload because LoadAccData checks
            // AppConfig.IsFilterAcc while the tree rebuilds. Reversing the two calls would load
            // rows with the old filter.
            AppConfig.SetAccFilter(accItems);
            this.MyTreeMaterial.AsyncSetDataSource();
        }

        internal void RefreshDataSource(object state)
        {
            // The state argument is not used; the tree just reloads its rows through LoadAccData.
            MyTreeMaterial.AsyncSetDataSource();
        }


        private void Button_AccountAdd_Click(object sender, RoutedEventArgs e)
        {
            CheckAccount.Show();
        }

        private void Label_Version_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Any exception from starting the process is logged here, so it never leaves the
                // mouse handler.
                System.Diagnostics.Process.Start(hq39cjtDID(39370));
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(39482), ex);
            }
        }

        /// <summary>
        /// 按置顶顺序重排账户
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private List<JwTreeViewItemV2> SortByTop(List<JwTreeViewItemV2> items)
        {
            // Rows are reordered only when the list holds every row, so a search or partial list
            // keeps its own order. Example: pinned list [B, A] puts B's block (B and its plan rows)
            // first, then A's block.
            if (this.TopMaterialList.Any() && items != null && items.Count > 0 && items.Count == this.MyTreeMaterial.TotalCount)
            {
                // Position where the next pinned block goes; every row before it has already been
                // placed in pinned order.
                int insertIndex = 0;
                for (int i = 0; i < this.TopMaterialList.Count; i++)
                {
                    // Only level 0 rows, which are accounts, are matched, by AccId; an account's
                    // plan rows move together with it.
                    // A pinned account that is not in the list gives -1 and is skipped.
                    int start = items.FindIndex(p => p.Level == 0 && ((ExTreeMaterialItem)p.Tag).AccId == this.TopMaterialList[i].AccId);
                    // A start below insertIndex means the account is not in the list, or its block
                    // already sits in the placed prefix. In both cases the pass moves on and
                    // leaves the rows as they are.
                    if (start < insertIndex)
                    {
                        continue;
                    }
                    // The block is the account row plus every following row with Level above 0, up
                    // to the next account row or the end of the list. Example: [A, a1, a2, B] with
                    // start 0 gives count 3.
                    int count = 1;
                    while (start + count < items.Count && items[start + count].Level > 0)
                    {
                        count++;
                    }
                    // Example: items [A, a1, B, b1] with pinned [B] give start 2 and count 2. The
                    // block [B, b1] is taken out and inserted at 0, giving [B, b1, A, a1], and
                    // insertIndex becomes 2.
                    if (start != insertIndex)
                    {
                        List<JwTreeViewItemV2> block = items.GetRange(start, count);
                        items.RemoveRange(start, count);
                        items.InsertRange(insertIndex, block);
                    }
                    insertIndex += count;
                }
            }
            return items;
        }

        private bool MatchSearchText(string text, JwTreeViewItemV2 treeItem)
        {
            if (treeItem == null || treeItem.Tag == null)
            {
                return false;
            }

            // Only MaterialId is matched, as a substring of its decimal text. Account rows store
            // the account id there and plan rows the plan id, so "12" matches either kind of row
            // whose id is 51234. Names are never searched.
            ExTreeMaterialItem data = treeItem.Tag as ExTreeMaterialItem;

            if (data.MaterialId.ToString().Contains(text))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 返回顶部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Top_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Button, 1007000, hq39cjtDID(39552), hq39cjtDID(39406));

                // An empty tree does nothing; otherwise scrolling to the first item brings the top
                // of the tree into view.
                if (MyTreeMaterial.Items != null && MyTreeMaterial.Items.Count > 0)
                {
                    MyTreeMaterial.ScrollIntoView(MyTreeMaterial.Items[0]);
                }
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(39570), ex);
            }
        }

        /// <summary>
        /// 批量下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DownLoadAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The level passed is 0, the level LoadAccData gives account rows, so this returns
                // the selected accounts.
                var selectedData = this.MyTreeMaterial.GetSelectedDatas(0);
                if (selectedData == null || selectedData.Count <= 0)
                {
                    JwMessageBox.Warning(hq39cjtDID(39606), hq39cjtDID(4964), false);
                }
                else
                {
                    // The list holds the AccId of each selected row. Exactly one account opens
                    // DownloadSingle with that id; two or more open DownloadMulti with the whole
                    // list.
                    var materialIds = selectedData.Select(s => s.AccId).ToList();
                    if (materialIds != null && materialIds.Count == 1)
                    {
                        TrackingManager.ClickAsync(ETrackCode.Button, 1001000, hq39cjtDID(39628), hq39cjtDID(39650));
                        ShellWindow.PopupShowDialog(hq39cjtDID(39660), new DownloadSingle(materialIds[0]), Application.Current.MainWindow);
                    }
                    else
                    {
                        TrackingManager.ClickAsync(ETrackCode.Button, 1001000, hq39cjtDID(39628), hq39cjtDID(39674));
                        ShellWindow.PopupShowDialog(hq39cjtDID(39684), new DownloadMulti(materialIds), Application.Current.MainWindow);
                    }
                }
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(39698), ex);
            }
        }

        /// <summary>
        /// 错误信息提示
        /// </summary>
        /// <param name="materialItem"></param>
        private void Item_ErrorClick(ExTreeMaterialItem materialItem)
        {

        }

        /// <summary>
        /// Called from a row's download button. For a plan row, AccId is its parent account's id,
        /// so both row kinds open the single download for the whole account.
        /// </summary>
        private void Item_DownloadClick(ExTreeMaterialItem materialItem)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Button, 1001000, hq39cjtDID(39628), hq39cjtDID(39650));
                ShellWindow.PopupShowDialog(hq39cjtDID(39660), new DownloadSingle(materialItem.AccId), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(39762), ex);
            }
        }

        private void Item_PinToTopClick(ExTreeMaterialItem materialItem)
        {
            try
            {
                // Removing the row first keeps it at most once in the list, so pinning it again
                // moves it to the front instead of adding a second entry.
                if (this.TopMaterialList.Contains(materialItem))
                {
                    this.TopMaterialList.Remove(materialItem);
                }
                this.TopMaterialList.Insert(0, materialItem);
                // Changing the list alone does not change the screen; the tree has to refresh
                // before the new pin order shows.
                this.MyTreeMaterial.Refresh();
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(39792), ex);
            }
        }

        private void MyTreeMaterial_SelectedChanged()
        {
            try
            {
                if (SearchClick != null)
                {
                    // Keyed by row Key, so each selected account gets exactly one filter, and its
                    // plan ids gather under it.
                    Dictionary<string, MLeftTreeFilter> filterDic = new Dictionary<string, MLeftTreeFilter>();
                    var selectedKeys = this.MyTreeMaterial.GetSelectedKeys(0);
                    if (selectedKeys != null && selectedKeys.Count > 0)
                    {
                        foreach (var key in selectedKeys)
                        {
                            var data = this.MyTreeMaterial.GetData(key);
                            if (data != null)
                            {
                                MLeftTreeFilter filter = new MLeftTreeFilter();
                                filter.accId = data.AccId;
                                filter.plat = data.Platform;
                                filter.Ids = new List<long>();
                                filterDic[data.Key] = filter;
                                // A null result is treated as a partly selected account, and only
                                // then are its selected plan ids collected. A fully selected
                                // account is sent with an empty Ids list.
                                if (!this.MyTreeMaterial.IsSelected(key).HasValue)
                                {
                                    var materialSelectedKeys = this.MyTreeMaterial.GetSelectedKeys(key, false);
                                    if (materialSelectedKeys != null && materialSelectedKeys.Count > 0)
                                    {
                                        foreach (var materialKey in materialSelectedKeys)
                                        {
                                            var materialData = this.MyTreeMaterial.GetData(materialKey);
                                            if (materialData != null)
                                            {
                                                filterDic[data.Key].Ids.Add(materialData.MaterialId);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // This is called even when nothing is selected, in which case it passes an
                    // empty list.
                    SearchClick(filterDic.Values.ToList());
                }
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(39822), ex);
            }
        }

        private List<ExTreeMaterialItem> LoadMaterialData(ExTreeMaterialItem accItem)
        {
            try
            {
                List<ExTreeMaterialItem> dataSource = new List<ExTreeMaterialItem>();

                // Each plan row reads three columns: its id, its name and its pause status.
                SqlColumn[] columns = { Plan.PlanId, PlanList.PlanName, Plan.Pause };

                var list = BPlan.Select(accItem.AccId, columns);
                // No plans gives an empty list, not null, so the tree simply shows the account
                // without children.
                if (list == null || list.Count() == 0)
                {
                    return new List<ExTreeMaterialItem>();
                }

                foreach (var planItem in list)
                {
                    var row = new ExTreeMaterialItem(accItem);
                    row.AccId = accItem.AccId;
                    row.MaterialId = (long)planItem[Plan.PlanId];
                    row.Platform = accItem.Platform;
                    row.Name = (string)planItem[PlanList.PlanName];
                    // The pause column is read as a string, converted to an int and compared with
                    // the enum's pause value; any other value gives false.
                    row.Pause = MyConvert.ToInt((string)planItem[Plan.Pause]) == (int)EPlanStatus.暂停;
                    row.Error = string.Empty;
                    row.Tag = null;
                    // Level 1 marks plan rows, which SortByTop moves along with their account. No
                    // PinToTopClick is set here, so only account rows can be pinned.
                    row.Level = 1;
                    row.DownloadClick = Item_DownloadClick;
                    row.ErrorClick = Item_ErrorClick;

                    dataSource.Add(row);
                }
                return dataSource;
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(39886), ex);
                return new List<ExTreeMaterialItem>();
            }
        }

        private List<ExTreeMaterialItem> LoadAccData()
        {
            try
            {
                if (Prilarix.KuaiShou.AppConfig.AccountList == null || Prilarix.KuaiShou.AppConfig.AccountList.Count == 0)
                {
                    // Null is returned when there are no accounts at all, and on error. An empty
                    // list is returned when every account is filtered out.
                    return null;
                }
                List<ExTreeMaterialItem> dataSource = new List<ExTreeMaterialItem>();

                foreach (var acc in AppConfig.AccountList)
                {
                    // Only accounts that pass the filter stored by SetAccFilter become rows.
                    if (AppConfig.IsFilterAcc((int)acc.Plat, MyConvert.ToLong(acc.Aid)))
                    {
                        long aid = MyConvert.ToLong(acc.Aid);

                        var row = new ExTreeMaterialItem();
                        row.AccId = aid;
                        // Account rows also put the account id in MaterialId, which lets
                        // MatchSearchText find accounts by id.
                        row.MaterialId = aid;
                        row.Platform = (int)acc.Plat;
                        // The display name is the account name with its id added between two fixed
                        // strings; the same format is used in AddAccItems.
                        row.Name = acc.AName + hq39cjtDID(1372) + acc.Aid + hq39cjtDID(1378);
                        row.Pause = false;
                        row.Error = string.Empty;
                        row.Tag = null;
                        row.Level = 0;
                        row.DownloadClick = Item_DownloadClick;
                        row.PinToTopClick = Item_PinToTopClick;
                        row.ErrorClick = Item_ErrorClick;

                        dataSource.Add(row);
                    }
                }
                return dataSource;
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(39932), ex);
                return null;
            }
        }

        internal List<AccItem> GetSelectedAccList()
        {
            try
            {
                List<AccItem> accList = new List<AccItem>();

                // Name is copied from the row's display text, so AName here includes the appended
                // id, not just the raw account name.
                var selected = MyTreeMaterial.GetSelectedDatas(0);
                if (selected != null && selected.Count > 0)
                {
                    foreach (var selectedItem in selected)
                    {
                        accList.Add(new AccItem()
                        {
                            Aid = selectedItem.AccId.ToString(),
                            AName = selectedItem.Name,
                            Plat = (EPlatform)selectedItem.Platform
                        });
                    }
                }
                return accList;
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(39968), ex);
                // Null signals an error, while an empty list means no account is selected.
                return null;
            }
        }

        internal void ReLoadAccItem(int aPlat, long aAccId)
        {
            try
            {
                // The reload runs on a thread-pool thread, so this method returns before the tree
                // is updated.
                Task.Run(() =>
                    {
                        MyTreeMaterial.ReLoadAccItem(aPlat, aAccId);
                    });
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(40004), ex);
            }
        }

        internal void AddAccItems(List<AccItem> aAccList)
        {
            try
            {
                Task.Run(() =>
                {
                    // Only id, platform, name and the download and pin handlers are set on these
                    // rows; unlike LoadAccData, Pause, Error, Tag, Level and ErrorClick keep
                    // whatever ExTreeMaterialItem starts with.
                    List<ExTreeMaterialItem> dataSource = new List<ExTreeMaterialItem>();

                    foreach (var acc in aAccList)
                    {
                        long aid = MyConvert.ToLong(acc.Aid);

                        var row = new ExTreeMaterialItem();
                        row.AccId = aid;
                        row.MaterialId = aid;
                        row.Platform = (int)acc.Plat;
                        row.Name = acc.AName + hq39cjtDID(1372) + acc.Aid + hq39cjtDID(1378);
                        row.DownloadClick = Item_DownloadClick;
                        row.PinToTopClick = Item_PinToTopClick;

                        dataSource.Add(row);
                    }

                    this.MyTreeMaterial.AddAccItem(dataSource);
                });
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(40004), ex);
            }
        }

        internal void DeleteAccItems(List<AccItem> aDeleteAcc)
        {
            try
            {
                Task.Run(() =>
                {
                    foreach (var acc in aDeleteAcc)
                    {
                        long aid = MyConvert.ToLong(acc.Aid);

                        // The lookup uses the key LoadAccData builds for an account row: its
                        // platform, its id as AccId, level 0, and the same id as MaterialId.
                        // Accounts that are not in the tree are skipped.
                        var sourceItem = MyTreeMaterial.GetData((int)acc.Plat, aid, 0, aid);
                        if (sourceItem == null)
                        {
                            continue;
                        }
                        // Each row is deleted without its own refresh; the tree refreshes once
                        // after the loop.
                        MyTreeMaterial.DeleteData(sourceItem.Key, false);
                    }

                    //刷新树
                    MyTreeMaterial.Refresh();
                });
            }
            catch (Exception ex)
            {
                item.objLog.Error(hq39cjtDID(40038), ex);
            }
        }
    }
}

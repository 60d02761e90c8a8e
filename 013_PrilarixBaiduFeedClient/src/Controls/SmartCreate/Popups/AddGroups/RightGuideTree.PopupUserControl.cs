/*
 * Event handlers for a popup that lets the user pick, add, edit and delete ad-group strategies for
 * one account (_accid), backed by the shared PreviewItemData.GroupStrategyData cache keyed by
 * account id. Each strategy carries two flags: IsAddTickExhibition holds a pending grid selection,
 * and IsAddTick holds the committed choice. GetStrategyList turns cached strategies into grid rows
 * and, as a side effect, refills the check name list that SetSelectedKeys then uses to restore the
 * selection. Before the grid is rebuilt, refresh and delete copy the current selection into the
 * pending flags. Submit promotes the pending flags to committed ones. Add and edit hand an
 * AddGroupStrategy editor to the host and reload the grid through its RefreshEvent.
 */
using System.Collections.Generic;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.GridItem;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using static Prilarix.Data.V3.Ellanix.DataManager;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum;
using Prilarix.ExControl;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.AddGroups
{
    public partial class RightGuideTree : System.Windows.Controls.UserControl
    {
        #region 事件响应
        /// <summary>
        /// Closes without touching either flag, so the committed selection stays as it was before
        /// the popup opened.
        /// </summary>
        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            //关闭弹窗
            StrategyCloseEvent?.Invoke();
        }

        //确定
        private void BtnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //1.修改标记
                var data = MyExGrid.GetSelectedDataList<GridStrategyItem>();
                // Only the current account's pending flags are rebuilt from the grid, matched by
                // StrategyName; every cached strategy whose name matches a selected row is marked.
                if (PreviewItemData.GroupStrategyData.TryGetValue(_accid, out var list))
                {
                    foreach (var item in list)
                    {
                        if (data.Where(x => x.StrategyName == item.StrategyName).ToList().Count > 0)
                            item.IsAddTickExhibition = true;
                        else item.IsAddTickExhibition = false;
                    }
                }

                // For each account in Accids, the pending flag becomes the committed one and is
                // then cleared. For example, with A selected and B not, A ends with IsAddTick true
                // and B with false, and both end with IsAddTickExhibition false.
                foreach (var accid in Accids)
                {
                    if (PreviewItemData.GroupStrategyData.TryGetValue(accid, out var data1))
                    {
                        foreach (var item in data1)
                        {
                            if (item.IsAddTickExhibition)
                            {
                                item.IsAddTick = true;
                                item.IsAddTickExhibition = false;
                            }
                            else
                            {
                                item.IsAddTickExhibition = false;
                                item.IsAddTick = false;
                            }
                        }
                    }
                }

                // Tells PreviewItemData that strategy-level data changed, passing the current
                // model level, before the popup closes.
                PreviewItemData.ItemChanged("", EDistributionLevel.Strategy, default, null , this._modelLevel);

                StrategyCloseEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogManager.Instance.Logger.Error(MethodBase.GetCurrentMethod(), ex);
            }
        }

        //数据源设置
        private void SetDataSource()
        {
            // Order matters: PreGridItemSource must run first, because it refills check, which
            // SetSelectedKeys reads next.
            try
            {
                //跨账户选择  数据源是全量的，选择项只展示同计划的已选择
                MyExGrid.SetDataSource(this.PreGridItemSource().ToList(), JwDataGridConditionType.Reload);

                //回显同计划的已选择
                MyExGrid.SetSelectedKeys(check.ToArray());

                //设置查询的回调事件
                this.JwTextBoxSearch_Search_QueryWord.SearchEvent = Search;
            }
            catch (Exception e)
            {
                LogManager.Instance.Logger.Error(MethodBase.GetCurrentMethod(), e);
            }
        }

        //数据源
        private GridStrategyItem[] PreGridItemSource()
        {
            // Uses the default isRestra false, so rows are preselected from the committed
            // IsAddTick flag.
            return GetStrategyList().ToArray();
        }

        //gridItem数据源
        private List<GridStrategyItem> GetStrategyList(bool isRestra = false)
        {
            // Rebuilds the rows and resets check on every call. With isRestra true, preselection
            // follows the pending flag; otherwise it follows IsAddTick. On an exception it logs
            // and returns null.
            try
            {
                //清空值
                check = new List<string>();

                var list = new List<GridStrategyItem>();
                if (PreviewItemData.GroupStrategyData.TryGetValue(_accid, out var sources))
                {

                    foreach (var item in sources)
                    {
                        GridStrategyItem t = new GridStrategyItem();
                        // Only this branch sets ProSelected to false explicitly; the other branch
                        // sets it only when the item is selected.
                        if (isRestra)
                        {
                            if (item.IsAddTickExhibition)
                            {
                                check.Add(item.StrategyName);
                                t.ProSelected = true;
                            }
                            else
                                t.ProSelected = false;
                        }
                        else
                        {
                            if (item.IsAddTick)
                            {
                                t.ProSelected = true;
                                check.Add(item.StrategyName);
                            }
                        }
                        t.StrategyName = item.StrategyName;
                        t.IpUrl = item.PromoteURL;
                        // A non-null ConvertName marks a conversion-bid strategy: the bid comes
                        // from OcpcType and the link from LpUrl instead of PromoteURL. Otherwise
                        // the plain Bid is shown.
                        if (item.ConvertName != null)
                        {
                            t.TransName = item.ConvertName;
                            t.OcpcBid = item.OcpcType.OcpcBid.ToString();
                            if (item.OcpcType.OptimizeDeepTrans == true)
                            {
                                // The deep-conversion column is shared by all rows, so the last
                                // conversion-bid item in the loop decides whether it is visible.
                                this.DataGridTemplateColumn_DeepConversion.Visibility = Visibility.Visible;
                                t.DeepOcpcBid = item.OcpcType.DeepOcpcBid.ToString();
                            }
                            else
                            {
                                this.DataGridTemplateColumn_DeepConversion.Visibility = Visibility.Collapsed;
                            }

                            t.IpUrl = item.OcpcType.LpUrl;
                        }
                        else
                        {
                            t.OcpcBid = item.Bid.ToString();
                        }

                        //新增株式时候应该全部可操作
                        t.IsOperation = true;
                        // This runs after the conversion branch, so for iOS the download URL
                        // replaces any LpUrl or PromoteURL, and the link column header is renamed.
                        if (_modelLevel.SubjectType == EType.ESubjectType.IOS)
                        {
                            this.DataGridTemplateColumn_LinkTitle.Header = "下载链接";
                            t.IpUrl = item.DownloadUrl;
                        }

                        if (_modelLevel.SubjectType == EType.ESubjectType.Android)
                        {
                            this.DataGridTemplateColumn_LinkTitle.Visibility = Visibility.Collapsed;
                        }

                        // Accid is stored on each row because RefreshDataLoad reads the account
                        // from the first row.
                        t.IsAddTick = item.IsAddTick;
                        t.IsAddTickExhibition = item.IsAddTickExhibition;
                        t.Accid = _accid;
                        list.Add(t);
                    }
                }

                GridItemSource = list; 
                //赋值出来,用做搜索赛选

                return list;
            }
            catch (Exception e)
            {
                LogManager.Instance.Logger.Error(MethodBase.GetCurrentMethod(), e);
                return null;
            }
        }

        //新增
        private void btnEditSmartCreate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //弹出编辑窗口
                _modelLevel.Operation = EOperation.Add;


                // Add mode replaces an existing strategy with a blank StrategyDistri so the editor
                // opens empty. When GroupModel is null, it is left as it is.
                if (_modelLevel.GroupModel != null && _modelLevel.GroupModel.strategy != null)
                {
                    _modelLevel.GroupModel.strategy = new StrategyDistri();  
                }

                var migrationTempFromVersion = new AddGroupStrategy(_accid, _modelLevel);
                // The editor calls RefreshDataLoad through this event so that the grid picks up
                // what it saved.
                migrationTempFromVersion.RefreshEvent += this.RefreshDataLoad;
                // Hands the configured editor to the host that owns this popup.
                ListChangedEvent.Invoke(_modelLevel, migrationTempFromVersion);
            }
            catch (Exception ex)
            {
                LogManager.Instance.Logger.Error(MethodBase.GetCurrentMethod(), ex);
            }
        }

        //刷新列表
        private void RefreshDataLoad()
        {
            try
            {
                // Saves the current grid selection into the pending flags before rebuilding, so
                // selections survive the reload. The local check is the grid's selected rows; the
                // field this.check is refilled later by GetStrategyList.
                var allSelected = MyExGrid.GetAllDataList<GridStrategyItem>();
                var check = MyExGrid.GetSelectedDataList<GridStrategyItem>();

                // An empty grid has no row to take an account from, so the capture step is
                // skipped.
                if (allSelected.Count > 0)
                {
                    var accid = allSelected[0].Accid;
                    if (PreviewItemData.GroupStrategyData.TryGetValue(accid, out var sources))
                    {
                        foreach (var item in sources)
                        {
                            if (check.Where(x => x.StrategyName == item.StrategyName).ToList().Count > 0)
                                item.IsAddTickExhibition = true;
                            else item.IsAddTickExhibition = false;
                        }
                    }
                }

                // Rebuilds the rows with isRestra true, so preselection follows the pending flags
                // that were just captured.
                MyExGrid.SetDataSource(this.GetStrategyList(true), JwDataGridConditionType.Reload);

                //回显同计划的已选择
                MyExGrid.SetSelectedKeys(this.check.ToArray());
            }
            catch (Exception ex)
            {
                LogManager.Instance.Logger.Error(MethodBase.GetCurrentMethod(), ex);
            }
        }

        //编辑
        private void btnView_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.Control.JwButtonImage btn = sender as Prilarix.Control.JwButtonImage;
                // The button's Tag holds the grid row that was clicked.
                var data = (btn).Tag as GridStrategyItem;
                //弹出编辑窗口
                _modelLevel.Operation = EOperation.Edit;

                if (PreviewItemData.GroupStrategyData.TryGetValue(_accid, out var groupes))
                {
                    // Takes the first cached strategy with the same name. If none matches,
                    // GroupModel keeps whatever value it already had.
                    var modelData = groupes.ToList().Where(x => x.StrategyName == data.StrategyName).ToList();
                    if (modelData.Count > 0)
                    {
                        _modelLevel.GroupModel = new SmartCreateGroupModel();
                        _modelLevel.GroupModel.strategy = modelData[0];
                    }
                }

                var migrationTempFromVersion = new AddGroupStrategy(_accid, _modelLevel);
                migrationTempFromVersion.RefreshEvent += this.RefreshDataLoad;

                if (_modelLevel.GroupModel.strategy.OcpcType != null)
                {
                    // Preloads the editor's bid settings. A null account id and a null pay mode
                    // are passed as 0, and the subject and campaign types are passed as ints.
                    migrationTempFromVersion.SetOcpc(_modelLevel.GroupModel.strategy.OcpcType, _modelLevel.GroupModel.strategy.AccID.GetValueOrDefault(), (int)_modelLevel.SubjectType, (int)_modelLevel.CampaignType, _modelLevel.GroupModel.strategy.OcpcType.PayMode.GetValueOrDefault());
                    if (_modelLevel.GroupModel.strategy.OcpcType?.OptimizeDeepTrans == true)
                    {
                        // Strategies that optimize deep conversion switch on the editor's IsDirst
                        // flag.
                        migrationTempFromVersion.GroupOcpcControl.IsDirst = true;
                    }
                }

                ListChangedEvent.Invoke(_modelLevel, migrationTempFromVersion);
            }
            catch (Exception ex)
            {
                LogManager.Instance.Logger.Error(MethodBase.GetCurrentMethod(), ex);
            }
        }

        //删除
        private void btnDelSmartCreate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.Control.JwButtonImage btn = sender as Prilarix.Control.JwButtonImage;
                var data = (btn).Tag as GridStrategyItem;
                //从缓存中移除
                if (PreviewItemData.GroupStrategyData.TryGetValue(_accid, out var val))
                {
                    var check = val.ToList().Where(x => x.StrategyName == data.StrategyName).ToList();
                    if (check.Count > 0)
                    {
                        // The selection is captured into the pending flags first, so that removing
                        // one row and rebuilding does not lose the other selections.
                        var selected = MyExGrid.GetSelectedDataList<GridStrategyItem>();
                        foreach (var item in val)
                            item.IsAddTickExhibition = selected.Any(x => x.StrategyName == item.StrategyName);

                        // Removes only the first cached strategy with that name.
                        val.Remove(check[0]);

                        //重新绑定列表
                        MyExGrid.SetDataSource(this.GetStrategyList(true), JwDataGridConditionType.Change);

                        //回显同计划的已选择
                        MyExGrid.SetSelectedKeys(this.check.ToArray());
                    }
                }

                //从步骤缓存中移除
                string str = Methods.GetSmartCreatStrategyTempEvent(304);
                // A second, serialized copy of strategies per account is kept under key 304. The
                // matching entry (same name and same subject type) is removed from it, and the
                // result is written back.
                Dictionary<long, List<StrategyDistri>> traceIntEAlarmDict = MyJson.Deserialize<Dictionary<long, List<StrategyDistri>>>(str);


                if (traceIntEAlarmDict.TryGetValue(_accid, out var traceInts))
                {
                    var findObj = traceInts.Find(x => x.StrategyName == data.StrategyName && x.eSubjectType == _modelLevel.SubjectType);
                    if (findObj != null)
                        traceIntEAlarmDict[_accid].Remove(findObj);

                    // The write-back happens only when the account has an entry in the
                    // deserialized dictionary.
                    Methods.SetSmartCreatStrategyTempEvent(304, MyJson.SerializeObject(traceIntEAlarmDict));
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.Logger.Error(MethodBase.GetCurrentMethod(), ex);
            }
        }

        #endregion
    }
}

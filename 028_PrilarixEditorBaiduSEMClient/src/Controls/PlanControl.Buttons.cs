/*
 * Handles the plan grid's toolbar actions: single and batch copy, restore, delete, re-upload, add,
 * local and online material upload, advanced-search template filtering, and click tracking. Most
 * handlers read the selection from JwDataGrid_Plan, stop with a prompt when nothing is selected,
 * and pass the selection to a manager class or popup dialog. Selected rows are grouped into a map
 * from each row's DBIndex.ID to the ids taken from Key[1], either by GetDic or by GetSelctedModel,
 * which also chooses between "selected" and "all except selected" modes. Each handler catches
 * exceptions and logs them instead of letting them escape the WPF event.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Client.Controls.Add;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Client.Controls.Upload;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Data.V3;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Data.V3.Ellanix;
using System.Linq;
using System.Windows.Controls;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using CopyDic = System.Collections.Generic.Dictionary<long, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>>>;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        #region 事件
        /// <summary>
        /// 批量复制事件
        /// </summary>
        private void BtnBatchCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Batch copy only proceeds when the copy/paste model holds plan data; otherwise
                // the click returns without any message.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.Plan)
                {
                    //类型不一致,不允许复制
                    return;
                }

                ModuleBatchCopy _Modual = new ModuleBatchCopy();

                // Configures the dialog to copy from the plan level into unit-level targets, in
                // the order the two types are passed.
                _Modual.SetType(ELocalMateriayType.Plan, ELocalMateriayType.Unit);

                // BatchCopy is attached before the modal dialog opens, so it is in place when the
                // submit button is first pressed.
                _Modual.ClickSubmit += BatchCopy;

                ShellWindow.PopupShowDialog("批量复制推广计划", _Modual, Window.GetWindow(this));
            }
            catch (Exception r)
            {
                Logger.Error("计划批量复制异常", r);
            }
        }

        /// <summary>
        /// 批量复制处理
        /// </summary>
        private IResult BatchCopy(UserControlPopup.ButtonType buttonType, UserControlPopup contactControl)
        {
            try
            {
                // contactControl is the ModuleBatchCopy shown by BtnBatchCopy_Click, which is why
                // the cast holds for this dialog.
                ModuleBatchCopy _Modual = (ModuleBatchCopy)contactControl;
                CopyDic _CopyTargetDic = _Modual.Result.Data;
                var data = CopyCutPasteHelper.GetModel();
                // The copy source is rebuilt from the indexes stored in the copy/paste model,
                // grouped by DBIndex.ID, not from the grid's current selection.
                var _CopySourceDic = GetDic(data.Indexs);

                // The copy runs on a pool thread, so this method returns the dialog result before
                // the copy finishes.
                ThreadPoolHelper.Work(() => data.PlanCopy(_CopySourceDic, _CopyTargetDic), "");

                return _Modual.Result;
            }
            catch (Exception r)
            {
                Logger.Error("计划批量复制异常", r);
            }
            // Reached only after an exception has been logged.
            return null;
        }

        /// <summary>
        /// 复制计划
        /// </summary>
        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // SelectedCount gates the copy: zero shows a "select a plan" prompt and anything
                // above 5000 shows the limit message, so 5000 rows pass and 5001 are refused.
                var SelectedCount = JwDataGrid_Plan.SelectedCount;
                if (SelectedCount == 0)
                {
                    Prilarix.Control.JwNotifyWindow.MessagePopup("请选择计划", "提示", false);
                    return;
                }
                else if (SelectedCount > 5000)
                {
                    Prilarix.Control.JwNotifyWindow.MessagePopup("最大只能复制5000条", "提示", false);
                    return;
                }

                // Method delegates are passed instead of data, so CopyManager reads the selected
                // keys and builds the grouped dictionary itself.
                CopyManager.CopyPlan(GetSelectedKeys, GetDic, SelectedCount, false);
            }
            catch (Exception r)
            {
                Logger.Error("复制计划异常", r);
            }
        }

        /// <summary>
        ///还原计划
        /// </summary>
        private void btnRestore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var SelectedCount = JwDataGrid_Plan.SelectedCount;
                if (SelectedCount == 0)
                {
                    Prilarix.Control.JwNotifyWindow.MessagePopup("请选择计划", "提示", false);
                    return;
                }

                // The checkbox is handed to the message box so the user's choice can be read after
                // the box closes.
                CheckBox _WantSeeCheckBox = new CheckBox { Content = "还原时包含已删除层级" };
                //弹窗确定是否还原
                var messageResult = JwMessageBox.Show("你确定还原所选计划吗？如果选中“还原时包含已删除层级”，那么计划下已删除的单元、创意、关键词将一并还原", "确认还原", JwMessageBoxButton.YesNo, _WantSeeCheckBox);
                // The checkbox state decides whether deleted units, creatives and keywords under
                // the plans are restored along with them.
                var isAutoRestore = _WantSeeCheckBox.IsChecked.Value;
                if (messageResult == MessageBoxResult.Yes)
                {
                    // GetSelctedModel is called here, once and only after a Yes, so the selection
                    // snapshot matches what the user confirmed.
                    RestoreManager.RestorePlan(GetSelctedModel(), SelectedCount, isAutoRestore);
                }
            }
            catch (Exception r)
            {
                Logger.Error("还原计划异常", r);
            }
        }

        /// <summary>
        /// 重新上传计划
        /// </summary>
        private void btnDeleReUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var SelectedCount = JwDataGrid_Plan.SelectedCount;
                if (SelectedCount == 0)
                {
                    Prilarix.Control.JwNotifyWindow.MessagePopup("请选择计划", "提示", false);
                    return;
                }

                // The GetSelctedModel method group is passed rather than its result, leaving
                // DeleteManager to decide when to take the selection snapshot.
                DeleteManager.DeleReAddPlan(GetSelctedModel, SelectedCount);
            }
            catch (Exception r)
            {
                Logger.Error("重新上传计划异常", r);
            }
        }


        /// <summary>
        /// Deletes the selected plans after a yes/no confirmation, handing BPlan.DeletePlan to
        /// DeleteManager as the operation and Plan as the material level.
        /// </summary>
        private void btnDeleSubject_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var SelectedCount = JwDataGrid_Plan.SelectedCount;
                if (SelectedCount == 0)
                {
                    Prilarix.Control.JwNotifyWindow.MessagePopup("请选择计划", "提示", false);
                    return;
                }

                if (Prilarix.Control.JwMessageBox.Show("确认要删除所选计划吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    DeleteManager.Delete(GetSelctedModel, SelectedCount, ELocalMateriayType.Plan, BPlan.DeletePlan);
                }
            }
            catch (Exception r)
            {
                Logger.Error("删除计划异常", r);
            }
        }

        /// <summary>
        /// 添加计划
        /// </summary>
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The current selection model is given to the add dialog when it is constructed.
                var _Plan = new PlanAdd(GetSelctedModel());
                //添加计划结果回调
                _Plan.AGroupAdd += PlanMain;
                //弹窗显示添加计划内容
                ShellWindow.PopupShowDialog("添加推广计划", _Plan, Window.GetWindow(this));
            }
            catch (Exception r)
            {
                Logger.Error("添加计划异常", r);
            }
        }

        /// <summary>
        /// 推广计划添加回调
        /// </summary>
        /// <param name="ids">添加返回结果</param>
        public void PlanMain(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids)
        {
            // Forwards the added ids, grouped two levels deep, to this control's own AGroupAdd
            // subscribers; with no subscribers nothing happens.
            AGroupAdd?.Invoke(ids);
        }
        #endregion

        /// <summary>
        /// 本地素材上传
        /// </summary>
        private void Plan_Local_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upload needs network access; without it, or without any selected row, the click
                // returns silently.
                if (!NetCheckHelper.IsNetAvailable())
                {
                    return;
                }
                // The keys are only checked for emptiness here; the upload window receives GetDic
                // as a delegate and reads the selection itself, with false selecting local mode.
                var keys = JwDataGrid_Plan.GetSelectedKeys();
                if (keys == null || keys.Count == 0)
                {
                    return;
                }

                //显示上传
                UploadWindow w = new UploadWindow(GetDic, ELocalMateriayType.Plan, false);
                ShellWindow.PopupShowDialog("上传本地素材", w, Window.GetWindow(this));
            }
            catch (Exception r)
            {
                Logger.Error("本地素材上传异常", r);
            }
        }

        /// <summary>
        /// 在线素材上传
        /// </summary>
        private void Plan_Online_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow as the local upload, except the upload window is created with true for
                // online mode.
                if (!NetCheckHelper.IsNetAvailable())
                {
                    return;
                }
                var keys = JwDataGrid_Plan.GetSelectedKeys();
                if (keys == null || keys.Count == 0)
                {
                    return;
                }

                //显示上传
                UploadWindow w = new UploadWindow(GetDic, ELocalMateriayType.Plan, true);
                ShellWindow.PopupShowDialog("上传本地素材", w, Window.GetWindow(this));
            }
            catch (Exception r)
            {
                Logger.Error("本地素材上传异常", r);
            }
        }
        /// <summary>
        /// 设置表格
        /// </summary>
        internal void SetTable()
        {
            try
            {
                // Colunms returns the column list and, through columnIndex, how many leading
                // columns stay frozen.
                List<ExGridDataColumn> listTableColumn = Colunms(out int columnIndex);
                // Columns are reset together with the plan search cache, then the data is reloaded
                // so the rows match the new layout.
                JwDataGrid_Plan.ResetColumn(_planSearchCache, listTableColumn, aFrozenColumnCount: columnIndex);
                JwDataGrid_Plan.ToRefreshData();
            }
            catch (Exception r)
            {
                Logger.Error("获取设置表格异常", r);
            }
        }

        #region 公共方法
        /// <summary>
        /// 表格刷新
        /// </summary>
        private void DataGridRefresh()
        {
            //刷新数据
            InvokeHelper.BeginInvoke(() => JwDataGrid_Plan.ToRefreshData());
        }

        /// <summary>
        /// 上传素材获取账户和keys
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetDic()
        {
            try
            {
                // This overload can be called from a worker thread, so the grid is read inside
                // InvokeHelper.Invoke and only the grouping runs on the caller's thread.
                List<SearchKey> _Keys = new List<SearchKey>();

                //在UI中获取
                InvokeHelper.Invoke(() =>
                {
                    //获取选择的
                    _Keys = JwDataGrid_Plan.GetSelectedKeys();
                });

                // Returns null only when an exception was logged; an empty selection gives an
                // empty dictionary.
                return GetDic(_Keys);
            }
            catch (Exception r)
            {
                Logger.Error("上传素材获取账户和keys异常", r);
                return null;
            }
        }


        /// <summary>
        /// Method-group form of the grid's selected keys, handed to CopyManager as a delegate.
        /// </summary>
        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_Plan.GetSelectedKeys();
        }

        /// <summary>
        /// 获取选中and表格条件
        /// </summary>
        /// <returns></returns>
        private GetExSelectedModel GetSelctedModel()
        {
            // GetDic starts empty so the GetSelected loop below still works when nothing is
            // selected.
            GetExSelectedModel model = new GetExSelectedModel();
            model.GetDic = new Dictionary<long, List<long>>();
            try
            {
                List<SearchKey> _Keys = new List<SearchKey>();
                // Mode choice: when the total row count is below MaxDisplay, or not every row is
                // selected, the explicitly selected keys are used; only when all rows are selected
                // and the total reaches MaxDisplay are the unselected keys collected and
                // IsExceptSelected set. For example, TotalCount 300 with MaxDisplay 1000 takes the
                // first branch even when all rows are selected.
                if (JwDataGrid_Plan.TotalCount < JwDataGrid_Plan.MaxDisplay || JwDataGrid_Plan.IsSelectedAll == false)
                {
                    model.IsExceptSelected = false;
                    _Keys = JwDataGrid_Plan.GetSelectedKeys();
                    // Both branches record the same search indexes from _lastCondition, so the
                    // current filter travels with the selection in either mode.
                    model.mIndexs = GetSearchIndex(_lastCondition).ToList();
                }
                else
                {
                    model.IsExceptSelected = true;
                    _Keys = JwDataGrid_Plan.GetExceptSelectedKeys();
                    model.mIndexs = GetSearchIndex(_lastCondition).ToList();
                }

                // Grouping runs only when keys exist; otherwise GetDic stays an empty dictionary.
                if (_Keys != null && _Keys.Count > 0)
                {
                    model.GetDic = GetSelectedDic(_Keys);
                }

                // One SelectedIndex is built per DBIndex.ID, carrying that id's list, with zero as
                // the first and last arguments.
                model.GetSelected = new List<SelectedIndex<long>>();
                foreach (var item in model.GetDic.Keys)
                {
                    model.GetSelected.Add(new SelectedIndex<long>(0, item, model.GetDic[item], 0));
                }
            }
            catch (Exception r)
            {
                Logger.Error("获取选中and表格条件异常", r);
            }

            // The model is returned even after a logged exception, possibly only partly filled.
            return model;
        }

        /// <summary>
        /// 获取选择的账户和具体id
        /// </summary>
        /// <param name="_Keys"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetDic(List<SearchKey> _Keys)
        {
            try
            {
                // Groups keys by DBIndex.ID; keys (ID 7, Key[1] 100), (7, 101) and (9, 200) give
                // {7: [100, 101], 9: [200]}.
                Dictionary<long, List<long>> _LstPlanIds = new Dictionary<long, List<long>>();
                if (_Keys == null || _Keys.Count == 0)
                {
                    // Null or empty input gives an empty dictionary, not null.
                    return _LstPlanIds;
                }
                for (int i = 0; i < _Keys.Count; i++)
                {
                    if (!_LstPlanIds.ContainsKey(_Keys[i].DBIndex.ID))
                    {
                        _LstPlanIds[_Keys[i].DBIndex.ID] = new List<long>();
                    }
                    // Repeated keys add repeated ids; nothing is deduplicated.
                    _LstPlanIds[_Keys[i].DBIndex.ID].Add((long)_Keys[i].Key[1]);
                }

                return _LstPlanIds;
            }
            catch (Exception r)
            {
                Logger.Error("获取选择的账户和具体id异常", r);
                // A failure returns null, unlike empty input, which returns an empty dictionary.
                return null;
            }
        }

        /// <summary>
        /// Reloads the grid data; also called after an advanced-search template filter is applied.
        /// </summary>
        internal void PopupFollowTask()
        {
            JwDataGrid_Plan.ToRefreshData();
        }

        #endregion

        #region 埋点
        /// <summary>
        /// 点击埋点
        /// </summary>
        private void TrackClick(object parameter)
        {
            // Sends a fixed click-tracking event for plan search; the parameter is ignored.
            TrackingManager.ClickAsync(ETrackCode.Click, 2001000L, "PlanSearch", "PlanPage");
        }

        /// <summary>
        /// 列排序埋点
        /// </summary>
        private void TrackSortClick(object parameter)
        {
            // The sort name stays empty when the parameter is not a column sort, so the event name
            // becomes just "PlanSort_".
            string sortName = string.Empty;
            if (parameter is JwDataGridColumnSort columnSort)
            {
                sortName = columnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Click, 2005000L, "PlanSort_" + sortName, "PlanPage");
        }

        /// <summary>
        /// 列点击埋点
        /// </summary>
        private void TrackColumnClick(object parameter)
        {
            // Parameters that are not grid columns send no event.
            if (parameter is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 2002000L, "PlanColumn_" + column.ColumnName, "PlanPage");
            }
        }
        #endregion

        /// <summary>
        /// 高级搜索模板筛选
        /// </summary>
        private void AdvSearchTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem templateItem = null;
                // The template travels in the Tag of the clicked Border; any other sender, or a
                // missing tag, ends the handler.
                if (sender is Border border)
                {
                    templateItem = border.Tag as MAdvSearchTemplateItem;
                }
                if (templateItem == null)
                {
                    return;
                }

                WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
                // A template whose conditions build no where clause leaves the current filter
                // unchanged.
                if (where.WhereCount <= 0)
                {
                    return;
                }

                // The filter is registered under the "AdvSearch" key with the template name, then
                // the grid is reloaded through PopupFollowTask.
                JwDataGrid_Plan.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, where);
                PopupFollowTask();
            }
            catch (Exception r)
            {
                Logger.Error("高级搜索模板筛选异常", r);
            }
        }
    }
}

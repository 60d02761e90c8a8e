/*
 * Runs two bulk operations started from selection windows: a price edit over the selected groups,
 * and a copy, cut or paste of child items onto the parents of the selected targets. Each operation
 * runs inside a Progress task started through InvokeHelper.Invoke. Each task sets the progress
 * total first, then hands items to BGroup with at most four running in parallel, checking the
 * task's cancel flag before each item. Afterwards the affected local entries are refreshed through
 * CommandManager.DeleteManager.Refresh. Two helpers read DataGrid cell templates from the
 * control's resources through InvokeHelper.
 */
using Prilarix.Common;
using Prilarix.Data;
using static Prilarix.Editor.BaiduSEM.Bll.BAccount;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Custom = Prilarix.Editor.BaiduSEM.Client.Controls.Custom;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Client.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        #region winExSelect_OtherAdd
        internal void winExSelect_OtherAdd(List<Model.GetExSelectedModel> arr, MEditPriceItem itemPrice)
        {
            // Collects the ID of every group that was handed to EditPrice, so only those groups
            // are refreshed afterwards.
            List<long> _Keys = new List<long>();
            InvokeHelper.Invoke(() =>
            {
                string title = CommonConst.MessageTask_EditPrice;
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title);
                _Progress.RunTask(title, CommonConst.MessageTask_EditPrice, customProgress =>
                {
                    var _Dic = GetExSelectedModel();
                    var count = _Dic.mIndexs.Count;
                    // The progress total scales with the search type, for example 3 selected
                    // indexes with INT_SEARCHTYPE() of 2 gives 6 steps, which BGroup.EditPrice is
                    // expected to advance through _Progress.
                    var len = INT_SEARCHTYPE() * count;
                    customProgress.ReportProgress(0, len);
                    _Progress.SetValue(0);

                    Parallel.ForEach(_Dic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        // The lock is needed because up to four workers add to the same List,
                        // which is not thread-safe.
                        lock (_Keys)
                        {
                            _Keys.Add(item.Index.ID);
                        }
                        BGroup.EditPrice(_Progress, item.Index.ID, _Dic, itemPrice);
                    });

                    customProgress.Complete();

                    EditComplte();

                    // Runs after the loop so the refresh sees every ID added by the workers.
                    CommandManager.DeleteManager.Refresh.Invoke(ELocalMateriayType.Group, _Keys);

                    // With search type 1 the modify handler is run again, through
                    // InvokeHelper.Invoke.
                    if (INT_SEARCHTYPE() == 1)
                    {
                        InvokeHelper.Invoke(miModify_OnClick);
                    }
                });
            });
        }
        #endregion END winExSelect_OtherAdd

        #region
        internal void winSelect_CopyCutPaste(CopyCutPasteModel data)
        {
            var _SourceDic = FindChiledIDs(data);//key=parent;value=chiled
            var _TargetDic = GetSelectedList(); //value=ParentID
            // Groups the selected targets by ParentId, mapping each target ID to a list holding
            // only itself; a repeated ID under the same parent overwrites its earlier entry.
            Dictionary<long, Dictionary<long, List<long>>> _TargetParent = new Dictionary<long, Dictionary<long, List<long>>>();

            foreach (var item in _TargetDic)
            {
                if (_TargetParent.ContainsKey(item.ParentId) == false)
                {
                    _TargetParent[item.ParentId] = new Dictionary<long, List<long>>();
                }
                _TargetParent[item.ParentId][item.ID] = new List<long>() { item.ID };
            }

            InvokeHelper.Invoke(() =>
            {
                string title = CommonConst.Message_Task;
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title);

                _Progress.RunTask(title, CommonConst.Message_Task, customProgress =>
                {
                    int childLen = 0;
                    foreach (var item in _SourceDic.Values)
                    {
                        childLen += item.Count;
                    }
                    var parentLen = _TargetParent.Count;
                    // For example, source parents with 3 and 2 children give 5, and 4 target
                    // parents give 20 progress steps.
                    var totalLen = childLen * parentLen;

                    customProgress.ReportProgress(0, totalLen);
                    _Progress.SetValue(0);

                    // Each worker pastes the full source map into one target parent, passing that
                    // parent's selected child IDs and the edit type.
                    Parallel.ForEach(_TargetParent.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        var childs = _TargetParent[item].Keys.ToList();
                        BGroup.Paste(_Progress, item, childs, data.EditType, _SourceDic);
                    });

                    // On cancel the progress is left incomplete instead of being marked complete.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customProgress.Complete();
                });

                // Source parents that are also target parents are already covered by the target
                // refresh.
                var _ExIntersect = _TargetParent.Keys.Intersect(_SourceDic.Keys).ToList();//交集

                InvokeHelper.Invoke(() =>
                {
                    //刷新目标
                    CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Unit, _TargetParent.Keys.ToList());
                    //源矩阵有重复,再刷新源矩阵目标
                    if (_ExIntersect.Count != _SourceDic.Count)
                    {
                        // Runs only when some source parent is not among the targets, for example
                        // after a cut from a different parent.
                        CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Unit, _SourceDic.Keys.ToList());
                    }
                });
            });
        }

        #endregion

        #region PreEditGroup_DataGridOfCommom
        private void PreEditGroup_DataGridOfCommom()
        {
            System.Windows.DataTemplate _tempalte = null;
            InvokeHelper.Invoke(() =>
            {
                // If the resource is not a DataGridTemplateColumn, the as cast gives null and
                // reading CellTemplate throws NullReferenceException.
                _tempalte = (this.Resources[FieldCommon_Group.BtnOpenDataGrid.ToString()] as DataGridTemplateColumn).CellTemplate;
            });
        }
        #endregion END PreEditGroup_DataGridOfCommom

        #region PreEditGroup_DataGridOfPriceToMobile
        private void PreEditGroup_DataGridOfPriceToMobile()
        {
            DataTemplate _tempalte = null;
            InvokeHelper.Invoke(() =>
            {
                // Same lookup as the common-column helper, keyed by the unit field's mobile-price
                // button name instead.
                _tempalte = (this.Resources[FieldCommon_Unit.BtnFPriceToMobile.ToString()] as DataGridTemplateColumn).CellTemplate;
            });
        }
        #endregion
    }
}

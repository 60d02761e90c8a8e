/*
 * Supplies the keyword grid's cell templates from XAML resources and overrides two shared editing
 * commands for keywords. Bulk bid editing and pasting each run inside ProgressHelper.Run with a
 * cancellable progress dialog. The work is spread over parallel workers, at most four at a time,
 * each passing one ID to BKeyword. Each command uses one Progress object whose IsCancel flag is
 * checked before each unit of work, and whose total is set before the loop starts. Afterwards, bid
 * editing refreshes the grid and the material queue with the IDs it collected, while paste reloads
 * its target keys on the UI dispatcher.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using CopyCutPasteModel = Prilarix.Editor.BaiduSEM.Client.Common.CopyCutPasteModel;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// KeywordControl.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordControl
    {
        #region 模板列

        //生成 DataGridTextColumn
        private DataTemplate GetColumnTemplate_seTextBlock()
        {
            // Each getter reads a column defined in the control's resources and returns only its
            // CellTemplate. The key must exist and hold a DataGridTemplateColumn, since the "as"
            // cast gives null otherwise and reading CellTemplate then throws.
            return (Resources["seTextBlock"] as DataGridTemplateColumn).CellTemplate;
        }
        //生成 DataGridComboBoxColumn
        private DataTemplate GetColumnTemplate_seComboBox()
        {
            return (Resources["seComboBox"] as DataGridTemplateColumn).CellTemplate;

        }
        //生成 DataGridTemplateColumn ToggleSwitch
        private DataTemplate GetColumnTemplate_seToggleSwitch()
        {
            return (Resources["seToggleSwitch"] as DataGridTemplateColumn).CellTemplate;
        }
        //生成 DataGridTemplateColumn CheckBox
        private DataTemplate GetColumnTemplate_seCheckBox()
        {
            return (Resources["seCheckBox"] as DataGridTemplateColumn).CellTemplate;
        }
        //生成 DataGridTemplateColumn 正常文本
        private DataTemplate GetColumnTemplate_seText()
        {
            return (Resources["seText"] as DataGridTemplateColumn).CellTemplate;
        }
        //生成 DataGridTemplateColumn BidPrice
        private DataTemplate GetColumnTemplate_seBidPrice()
        {
            return (Resources["BidPrice"] as DataGridTemplateColumn).CellTemplate;
        }

        //生成 DataGridTemplateColumn ReadonlyText
        private DataTemplate GetReadonlyText()
        {
            return (Resources["ReadonlyText"] as DataGridTemplateColumn).CellTemplate;
        }


        #endregion

        #region 重写通用编辑命令

        /// <summary>
        /// 重写批量编辑出价命令
        /// </summary>
        public override void EditPrice()
        {
            // A single price item is shared by every parallel call below, so all selected indexes
            // receive the same bid settings.
            var itemPrice = new MEditPriceItem();
            //完善 编辑出价 且多线程支持取消操作 2020-03-04
            var _Mater = new Dictionary<long, List<long>>();
            var progress = new Prilarix.Common.Progress("开始编辑", null);
            ProgressHelper.Run(progress, "开始编辑", "正在编辑出价...", delegate (CustomProgress customProgress)
            {
                GetExSelectedModel _Dic = this.GetExSelected();
                int num = _Dic.mIndexs.Count;
                // The progress total is the selection count times the number of indexes; for
                // example, 10 selected keywords across 3 indexes give a total of 30.
                int capacity = this.GetSelectedCount() * num;
                customProgress.ReportProgress(0, capacity);
                progress.SetValue(0.0);
                //优化编辑出价加速 2020-03-25
                Parallel.ForEach<SearchIndex>(_Dic.mIndexs, new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, delegate (SearchIndex item)
                     {
                         // Cancelling does not stop workers that are already running. Iterations
                         // that start later return here without editing.
                         if (progress.IsCancel)
                         {
                             return;
                         }
                         List<long> rtList = null;
                         //编辑出价 计划id为参数 2021-07-29
                         BKeyword.EditPrice(progress, item.Index.ID, _Dic, itemPrice, out rtList);

                         // Dictionary is not thread-safe, so every write from the parallel workers
                         // goes through this lock.
                         lock (_Mater)
                         {
                             if (!_Mater.ContainsKey(item.Index.ID))
                             {
                                 _Mater[item.Index.ID] = new List<long>();
                             }

                             // The entry is replaced by the de-duplicated list from this call; for
                             // example, returned IDs 5, 5, 7 are stored as 5, 7.
                             _Mater[item.Index.ID] = rtList.Distinct().ToList();
                         }

                     });
                // Parallel.ForEach returns only after every worker ends, so the dialog is closed
                // and the grid refreshed once all edits are done.
                customProgress.Cancel();
                RefreshAfterEdit();
                //编辑出价按加入素材规则刷新素材队列 2020-09-27
                DeleteManager.RefreshMater(ELocalMateriayType.Keyword, _Mater);
            }, null, 100);
        }

        /// <summary>
        /// 重写通用粘贴事件
        /// </summary>
        /// <param name="data"></param>
        public override void Paste(CopyCutPasteModel data)
        {
            var _TargetParent = new Dictionary<long, Dictionary<long, List<long>>>();
            var _SourceDic = new Dictionary<long, List<long>>();
            var progress = new Prilarix.Common.Progress("开始粘贴", null);
            ProgressHelper.Run(progress, "开始粘贴", "正在粘贴...", delegate (CustomProgress customProgress)
            {
                var _SourcePlan = new Dictionary<long, List<long>>();
                //优化粘贴加速 2020-03-25
                int sum_SourceDic = 0;
                foreach (List<long> j in _SourceDic.Values)
                {
                    sum_SourceDic += j.Count;
                }
                // The progress total is the number of source IDs times the number of targets; for
                // example, source lists of 3 and 2 IDs pasted into 4 targets give 20.
                int num = _TargetParent.Count;
                int capacity = sum_SourceDic * num;
                customProgress.ReportProgress(0, capacity);
                progress.SetValue(0.0);
                //优化粘贴加速 2020-10-29
                Parallel.ForEach<long>(_TargetParent.Keys, new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, delegate (long item)
                {
                    //并行 添加提前跳出 2020-07-27
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    if (!_SourcePlan.ContainsKey(item))
                    {
                        _SourcePlan = new Dictionary<long, List<long>>();
                    }
                    // The target's own nested map, keyed by ID, is handed to BKeyword together
                    // with the whole source map and the copy-or-cut type.
                    _SourcePlan = _TargetParent[item];
                    Dictionary<long, List<long>> _TargetParentItem = _TargetParent[item];
                    BKeyword.Paste(progress, item, _TargetParentItem, data.EditType, _SourceDic);
                });
                // A cancelled paste returns before closing the progress through customProgress.
                if (progress.IsCancel)
                {
                    return;
                }
                customProgress.Cancel();
            }, null, 100);
            // The refresh is dispatched to the UI thread at Normal priority, and the callback runs
            // only when one is assigned.
            InvokeHelper.Invoke(delegate ()
            {
                DeleteManager.Refresh?.Invoke(ELocalMateriayType.Keyword, _TargetParent.Keys.ToList());
            }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
        }

        #endregion
    }
}

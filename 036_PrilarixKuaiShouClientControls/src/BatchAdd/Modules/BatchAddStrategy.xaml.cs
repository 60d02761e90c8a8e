/*
 * Holds a grid of bidding strategies for a batch-add flow and lets the user import, add, edit,
 * copy and delete rows through popup dialogs. Import and add both open a popup and turn each
 * returned BatchAddStrategyPopupData into a BatchAddStrategyGridData, with display text (VBid,
 * VSchedule, VBudget, VOcpxActionType, VTime) derived from the current
 * BatchAddManager.OcpxActionType, then append the rows to Grid_BatchAdd. Edit rewrites one row in
 * place from a dialog, and copy inserts a renamed duplicate right after its source.
 * BatchAddManager is shared state: AccList gates add and import, OcpxActionType picks which bid is
 * shown, and the grid's total count is written into StrategyCount. GetValue and SetValue move the
 * row list in and out of the control, and every button handler logs exceptions instead of letting
 * them escape.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups;
using QuaveNor.Feed.Kuaishou;
using static QuaveNor.Ellanix.V4.Account;
using _Log4NetUtil = Prilarix.KuaiShou.Client.LogHelper;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules
{
    public partial class BatchAddStrategy : UserControl, IResultFilter<BatchAddStrategyData>
    {
        /// <summary>
        /// Assigned in the constructor; GetValue builds its failure and success returns through
        /// Result.Fail and Result.Success.
        /// </summary>
        public Result<BatchAddStrategyData> Result { get; private set; }

        public BatchAddStrategy()
        {
            // Result is assigned before InitializeComponent, so it already holds a value by the
            // time GetValue can be called.
            Result = new Result<BatchAddStrategyData>();
            this.InitializeComponent();
            JwButton_Add.Click += JwButton_Add_Click;
            JwButton_Import.Click += JwButton_Import_Click;
            // The grid passes two counts, but only the second one is formatted into the count text
            // block.
            Grid_BatchAdd.SelectedCountChanged += delegate (int a, int b)
                {
                    JwTextBlock_Count.Text = string.Format(_Ui18nStrs.Lx3FCRFh33(61668), b);
                };
            // Whenever the grid reports a new total, it is copied into
            // BatchAddManager.StrategyCount, so code outside this control can read the current
            // number of strategy rows.
            Grid_BatchAdd.TotalCountChanged += delegate (int a)
                {
                    BatchAddManager.StrategyCount = a;
                };
        }

        /// <summary>
        /// Empties the grid through ClearDataSource; any failure is logged and the grid is left as
        /// it was.
        /// </summary>
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Grid_BatchAdd.ClearDataSource();
            }
            catch (Exception ex)
            {
                _Log4NetUtil.Logger.Error(_Ui18nStrs.Lx3FCRFh33(61254), ex);
            }
        }

        private void JwButton_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<AccItem> accList = BatchAddManager.AccList;
                // With no accounts in BatchAddManager.AccList, a message box is shown and no
                // dialog opens; the add handler uses the same guard.
                if (accList == null || accList.Count == 0)
                {
                    JwMessageBox.Show(_Ui18nStrs.Lx3FCRFh33(8244), _Ui18nStrs.Lx3FCRFh33(8262));
                    return;
                }
                BatchAddStrategyImport batchAddStrategyImport = new BatchAddStrategyImport();
                // A false return from PopupShowDialog ends the handler without touching the grid.
                if (!ShellWindow.PopupShowDialog(_Ui18nStrs.Lx3FCRFh33(62050), batchAddStrategyImport, Window.GetWindow(this)))
                {
                    return;
                }
                // A null or empty result also leaves the grid unchanged.
                if (batchAddStrategyImport.Result.Data == null || batchAddStrategyImport.Result.Data.Count == 0)
                {
                    return;
                }
                List<BatchAddStrategyGridData> list = new List<BatchAddStrategyGridData>();
                foreach (BatchAddStrategyPopupData datum in batchAddStrategyImport.Result.Data)
                {
                    // An imported begin time in the past is moved up to the current time, and the
                    // change is made on the popup item itself, so the PopupData kept on the row
                    // carries the adjusted time. For example, a begin time of 09:00 imported at
                    // 10:30 becomes 10:30. Only import does this; add and edit keep the begin time
                    // they receive.
                    if (datum.BeginTime < DateTime.Now)
                    {
                        datum.BeginTime = DateTime.Now;
                    }
                    BatchAddStrategyGridData batchAddStrategyGridData = new BatchAddStrategyGridData();
                    batchAddStrategyGridData.BeginTime = datum.BeginTime;
                    batchAddStrategyGridData.EndTime = datum.EndTime;
                    batchAddStrategyGridData.Bid = datum.Bid;
                    batchAddStrategyGridData.CpaBid = datum.CpaBid;
                    batchAddStrategyGridData.DayBudget = datum.DayBudget;
                    batchAddStrategyGridData.DayBudgetSchedule = datum.DayBudgetSchedule;
                    // The conversion type comes from BatchAddManager rather than the popup item,
                    // so every row built in one pass shares the current type.
                    batchAddStrategyGridData.OcpxActionType = BatchAddManager.OcpxActionType;
                    batchAddStrategyGridData.ScheduleTime = datum.ScheduleTime;
                    // The row keeps the popup item itself; edit opens a dialog on a copy of it,
                    // and copy renames it along with the row.
                    batchAddStrategyGridData.PopupData = datum;
                    batchAddStrategyGridData.StrategyName = datum.StrategyName;
                    // For the web conversion type the shown bid is Bid; for any other type it is
                    // CpaBid. Both use the same number format but different suffixes. The chosen
                    // field is read through .Value, so a null there throws, the catch below logs
                    // it, and AddData is never reached, so nothing from this import is added.
                    if (BatchAddManager.OcpxActionType == EOcpxActionType.AD_CONVERT_TYPE_WEB)
                    {
                        batchAddStrategyGridData.VBid = datum.Bid.Value.ToString(_Ui18nStrs.Lx3FCRFh33(27722)) + _Ui18nStrs.Lx3FCRFh33(62068);
                    }
                    else
                    {
                        batchAddStrategyGridData.VBid = datum.CpaBid.Value.ToString(_Ui18nStrs.Lx3FCRFh33(27722)) + _Ui18nStrs.Lx3FCRFh33(62084);
                    }
                    // VSchedule takes one of two labels depending on whether ScheduleTime contains
                    // the given substring; ScheduleTime must be non-null for the Contains call.
                    if (datum.ScheduleTime.Contains(_Ui18nStrs.Lx3FCRFh33(46)))
                    {
                        batchAddStrategyGridData.VSchedule = _Ui18nStrs.Lx3FCRFh33(62114);
                    }
                    else
                    {
                        batchAddStrategyGridData.VSchedule = _Ui18nStrs.Lx3FCRFh33(62126);
                    }
                    // The budget label is a three-way choice. A non-empty DayBudgetSchedule wins
                    // whatever DayBudget holds. Otherwise a DayBudget of exactly 0.0 gets its own
                    // label, and any other amount gets a third.
                    if (datum.DayBudgetSchedule != null && datum.DayBudgetSchedule.Length != 0)
                    {
                        batchAddStrategyGridData.VBudget = _Ui18nStrs.Lx3FCRFh33(62134);
                    }
                    else if (datum.DayBudget == 0.0)
                    {
                        batchAddStrategyGridData.VBudget = _Ui18nStrs.Lx3FCRFh33(4694);
                    }
                    else
                    {
                        batchAddStrategyGridData.VBudget = _Ui18nStrs.Lx3FCRFh33(62146);
                    }
                    batchAddStrategyGridData.VOcpxActionType = BatchAddManager.OcpxActionType.ToDesc();
                    // With an end time, VTime is the begin and end times in the same format joined
                    // by a separator, which needs BeginTime to have a value too. Without an end
                    // time, a fixed label is used.
                    if (batchAddStrategyGridData.EndTime.HasValue)
                    {
                        batchAddStrategyGridData.VTime = datum.BeginTime.Value.ToString(_Ui18nStrs.Lx3FCRFh33(31274)) + _Ui18nStrs.Lx3FCRFh33(45074) + datum.EndTime.Value.ToString(_Ui18nStrs.Lx3FCRFh33(31274));
                    }
                    else
                    {
                        batchAddStrategyGridData.VTime = _Ui18nStrs.Lx3FCRFh33(62158);
                    }
                    list.Add(batchAddStrategyGridData);
                }
                // All built rows are handed to the grid in a single AddData call after the loop
                // completes.
                Grid_BatchAdd.AddData(list);
            }
            catch (Exception ex)
            {
                _Log4NetUtil.Logger.Error(_Ui18nStrs.Lx3FCRFh33(24224), ex);
            }
        }

        private void JwButton_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<AccItem> accList = BatchAddManager.AccList;
                if (accList == null || accList.Count == 0)
                {
                    JwMessageBox.Show(_Ui18nStrs.Lx3FCRFh33(8244), _Ui18nStrs.Lx3FCRFh33(8262));
                    return;
                }
                BatchAddStrategyCreate batchAddStrategyCreate = new BatchAddStrategyCreate();
                // Collects the names of rows already in the grid as dictionary keys; repeated
                // names just overwrite the same key. The create dialog receives them through
                // DicEditorName.
                Dictionary<string, bool> dictionary = new Dictionary<string, bool>();
                foreach (BatchAddStrategyGridData allDataFlow in Grid_BatchAdd.GetAllDataFlow<BatchAddStrategyGridData>())
                {
                    dictionary[allDataFlow.StrategyName] = true;
                }
                batchAddStrategyCreate.DicEditorName = dictionary;
                if (!ShellWindow.PopupShowDialog(_Ui18nStrs.Lx3FCRFh33(62180), batchAddStrategyCreate, Window.GetWindow(this)))
                {
                    return;
                }
                if (batchAddStrategyCreate.Result.Data == null || batchAddStrategyCreate.Result.Data.Count == 0)
                {
                    return;
                }
                List<BatchAddStrategyGridData> list = new List<BatchAddStrategyGridData>();
                // Builds rows the same way as import, including the bid, schedule, budget and time
                // labels, except that past begin times are kept.
                foreach (BatchAddStrategyPopupData datum in batchAddStrategyCreate.Result.Data)
                {
                    BatchAddStrategyGridData batchAddStrategyGridData = new BatchAddStrategyGridData();
                    batchAddStrategyGridData.BeginTime = datum.BeginTime;
                    batchAddStrategyGridData.EndTime = datum.EndTime;
                    batchAddStrategyGridData.Bid = datum.Bid;
                    batchAddStrategyGridData.CpaBid = datum.CpaBid;
                    batchAddStrategyGridData.DayBudget = datum.DayBudget;
                    batchAddStrategyGridData.DayBudgetSchedule = datum.DayBudgetSchedule;
                    batchAddStrategyGridData.OcpxActionType = BatchAddManager.OcpxActionType;
                    batchAddStrategyGridData.ScheduleTime = datum.ScheduleTime;
                    batchAddStrategyGridData.PopupData = datum;
                    batchAddStrategyGridData.StrategyName = datum.StrategyName;
                    if (BatchAddManager.OcpxActionType == EOcpxActionType.AD_CONVERT_TYPE_WEB)
                    {
                        batchAddStrategyGridData.VBid = datum.Bid.Value.ToString(_Ui18nStrs.Lx3FCRFh33(27722)) + _Ui18nStrs.Lx3FCRFh33(62068);
                    }
                    else
                    {
                        batchAddStrategyGridData.VBid = datum.CpaBid.Value.ToString(_Ui18nStrs.Lx3FCRFh33(27722)) + _Ui18nStrs.Lx3FCRFh33(62084);
                    }
                    if (datum.ScheduleTime.Contains(_Ui18nStrs.Lx3FCRFh33(46)))
                    {
                        batchAddStrategyGridData.VSchedule = _Ui18nStrs.Lx3FCRFh33(62114);
                    }
                    else
                    {
                        batchAddStrategyGridData.VSchedule = _Ui18nStrs.Lx3FCRFh33(62126);
                    }
                    if (datum.DayBudgetSchedule != null && datum.DayBudgetSchedule.Length != 0)
                    {
                        batchAddStrategyGridData.VBudget = _Ui18nStrs.Lx3FCRFh33(62134);
                    }
                    else if (datum.DayBudget == 0.0)
                    {
                        batchAddStrategyGridData.VBudget = _Ui18nStrs.Lx3FCRFh33(4694);
                    }
                    else
                    {
                        batchAddStrategyGridData.VBudget = _Ui18nStrs.Lx3FCRFh33(62146);
                    }
                    batchAddStrategyGridData.VOcpxActionType = BatchAddManager.OcpxActionType.ToDesc();
                    if (batchAddStrategyGridData.EndTime.HasValue)
                    {
                        batchAddStrategyGridData.VTime = datum.BeginTime.Value.ToString(_Ui18nStrs.Lx3FCRFh33(31274)) + _Ui18nStrs.Lx3FCRFh33(45074) + datum.EndTime.Value.ToString(_Ui18nStrs.Lx3FCRFh33(31274));
                    }
                    else
                    {
                        batchAddStrategyGridData.VTime = _Ui18nStrs.Lx3FCRFh33(62158);
                    }
                    list.Add(batchAddStrategyGridData);
                }
                Grid_BatchAdd.AddData(list);
            }
            catch (Exception ex)
            {
                _Log4NetUtil.Logger.Error(_Ui18nStrs.Lx3FCRFh33(24224), ex);
            }
        }

        private void EditButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The row to edit comes from the button's Tag. A sender that is not a JwButton, or
                // a Tag that is missing or not a strategy row, makes the handler return silently.
                if (!(sender is JwButton jwButton) || jwButton.Tag == null)
                {
                    return;
                }
                if (!(jwButton.Tag is BatchAddStrategyGridData batchAddStrategyGridData))
                {
                    return;
                }
                // The dialog is built from GetCopy() of the row's popup data rather than the
                // stored object, and the row is rewritten only after a confirmed, non-null result.
                BatchAddStrategyEdit batchAddStrategyEdit = new BatchAddStrategyEdit(batchAddStrategyGridData.PopupData.GetCopy());
                Dictionary<string, bool> dictionary = new Dictionary<string, bool>();
                // Leaves out the edited row's own name, so the set handed to the dialog holds only
                // the other rows' names.
                foreach (BatchAddStrategyGridData allDataFlow in Grid_BatchAdd.GetAllDataFlow<BatchAddStrategyGridData>())
                {
                    if (allDataFlow.StrategyName != batchAddStrategyGridData.StrategyName)
                    {
                        dictionary[allDataFlow.StrategyName] = true;
                    }
                }
                batchAddStrategyEdit.DicEditorName = dictionary;
                if (!ShellWindow.PopupShowDialog(_Ui18nStrs.Lx3FCRFh33(62198), batchAddStrategyEdit, Window.GetWindow(this)))
                {
                    return;
                }
                if (batchAddStrategyEdit.Result.Data == null)
                {
                    return;
                }
                // The existing row object is updated field by field; no AddData or SetDataSource
                // call follows.
                BatchAddStrategyPopupData data = batchAddStrategyEdit.Result.Data;
                batchAddStrategyGridData.BeginTime = data.BeginTime;
                batchAddStrategyGridData.EndTime = data.EndTime;
                batchAddStrategyGridData.Bid = data.Bid;
                batchAddStrategyGridData.CpaBid = data.CpaBid;
                batchAddStrategyGridData.DayBudget = data.DayBudget;
                batchAddStrategyGridData.DayBudgetSchedule = data.DayBudgetSchedule;
                // The conversion type and all display labels are recomputed with the same rules as
                // import and add.
                batchAddStrategyGridData.OcpxActionType = BatchAddManager.OcpxActionType;
                batchAddStrategyGridData.ScheduleTime = data.ScheduleTime;
                batchAddStrategyGridData.PopupData = data;
                batchAddStrategyGridData.StrategyName = data.StrategyName;
                if (BatchAddManager.OcpxActionType == EOcpxActionType.AD_CONVERT_TYPE_WEB)
                {
                    batchAddStrategyGridData.VBid = data.Bid.Value.ToString(_Ui18nStrs.Lx3FCRFh33(27722)) + _Ui18nStrs.Lx3FCRFh33(62068);
                }
                else
                {
                    batchAddStrategyGridData.VBid = data.CpaBid.Value.ToString(_Ui18nStrs.Lx3FCRFh33(27722)) + _Ui18nStrs.Lx3FCRFh33(62084);
                }
                if (data.ScheduleTime.Contains(_Ui18nStrs.Lx3FCRFh33(46)))
                {
                    batchAddStrategyGridData.VSchedule = _Ui18nStrs.Lx3FCRFh33(62114);
                }
                else
                {
                    batchAddStrategyGridData.VSchedule = _Ui18nStrs.Lx3FCRFh33(62126);
                }
                if (data.DayBudgetSchedule != null && data.DayBudgetSchedule.Length != 0)
                {
                    batchAddStrategyGridData.VBudget = _Ui18nStrs.Lx3FCRFh33(62134);
                }
                else if (data.DayBudget == 0.0)
                {
                    batchAddStrategyGridData.VBudget = _Ui18nStrs.Lx3FCRFh33(4694);
                }
                else
                {
                    batchAddStrategyGridData.VBudget = _Ui18nStrs.Lx3FCRFh33(62146);
                }
                batchAddStrategyGridData.VOcpxActionType = BatchAddManager.OcpxActionType.ToDesc();
                if (batchAddStrategyGridData.EndTime.HasValue)
                {
                    batchAddStrategyGridData.VTime = data.BeginTime.Value.ToString(_Ui18nStrs.Lx3FCRFh33(31274)) + _Ui18nStrs.Lx3FCRFh33(45074) + data.EndTime.Value.ToString(_Ui18nStrs.Lx3FCRFh33(31274));
                }
                else
                {
                    batchAddStrategyGridData.VTime = _Ui18nStrs.Lx3FCRFh33(62158);
                }
            }
            catch (Exception ex)
            {
                _Log4NetUtil.Logger.Error(_Ui18nStrs.Lx3FCRFh33(61738), ex);
            }
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the same Tag checks as edit; any mismatch returns without changes.
                if (!(sender is JwButton jwButton) || jwButton.Tag == null)
                {
                    return;
                }
                if (!(jwButton.Tag is BatchAddStrategyGridData batchAddStrategyGridData))
                {
                    return;
                }
                // The duplicate gets a name made distinct from every current row name by
                // NameAttachNum. The new name is also written into its PopupData, so the row name
                // and the popup name stay the same.
                BatchAddStrategyGridData copy = batchAddStrategyGridData.GetCopy();
                List<string> list = new List<string>();
                // The list from GetAllDataList is changed locally and then set back as the grid's
                // whole data source.
                List<BatchAddStrategyGridData> allDataList = Grid_BatchAdd.GetAllDataList<BatchAddStrategyGridData>();
                foreach (BatchAddStrategyGridData item in allDataList)
                {
                    list.Add(item.StrategyName);
                }
                copy.StrategyName = list.NameAttachNum(copy.StrategyName);
                copy.PopupData.StrategyName = copy.StrategyName;
                // The copy is placed directly after its source; for a source at index 2 it goes to
                // index 3. If the source is not found, IndexOf returns -1 and the copy is appended
                // at the end.
                int num = allDataList.IndexOf(batchAddStrategyGridData);
                if (num >= 0)
                {
                    allDataList.Insert(num + 1, copy);
                }
                else
                {
                    allDataList.Add(copy);
                }
                Grid_BatchAdd.SetDataSource(allDataList);
            }
            catch (Exception ex)
            {
                _Log4NetUtil.Logger.Error(_Ui18nStrs.Lx3FCRFh33(61768), ex);
            }
        }

        private void JwButton_Delete(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is JwButton jwButton) || jwButton.Tag == null)
                {
                    return;
                }
                if (!(jwButton.Tag is BatchAddStrategyGridData batchAddStrategyGridData))
                {
                    return;
                }
                // The row is removed by its GetKey value rather than by object reference.
                Grid_BatchAdd.RemoveData(batchAddStrategyGridData.GetKey());
            }
            catch (Exception ex)
            {
                _Log4NetUtil.Logger.Error(_Ui18nStrs.Lx3FCRFh33(61810), ex);
            }
        }

        /// <summary>
        /// Resets the grid by setting ItemsSource to null, whereas ClearButton_Click calls
        /// ClearDataSource.
        /// </summary>
        public void ClearValue()
        {
            try
            {
                Grid_BatchAdd.ItemsSource = null;
            }
            catch (Exception ex)
            {
                _Log4NetUtil.Logger.Error(_Ui18nStrs.Lx3FCRFh33(60752), ex);
            }
        }

        /// <summary>
        /// Fails when the grid holds no rows or more than 50, and otherwise succeeds with the full
        /// row list. For example, 50 rows pass and 51 fail. Unlike the handlers, this method has no
        /// try/catch, so an exception from the grid reaches the caller.
        /// </summary>
        public Result<BatchAddStrategyData> GetValue()
        {
            BatchAddStrategyData batchAddStrategyData = new BatchAddStrategyData();
            batchAddStrategyData.StrategyList = Grid_BatchAdd.GetAllDataList<BatchAddStrategyGridData>();
            if (batchAddStrategyData.StrategyList == null || batchAddStrategyData.StrategyList.Count == 0)
            {
                return Result.Fail(_Ui18nStrs.Lx3FCRFh33(62216));
            }
            if (batchAddStrategyData.StrategyList.Count > 50)
            {
                return Result.Fail(_Ui18nStrs.Lx3FCRFh33(62242));
            }
            return Result.Success(batchAddStrategyData);
        }

        /// <summary>
        /// A null argument is ignored and the grid keeps its rows; otherwise the grid's data is
        /// replaced with aData.StrategyList.
        /// </summary>
        public void SetValue(BatchAddStrategyData aData)
        {
            if (aData != null)
            {
                Grid_BatchAdd.SetDataSource(aData.StrategyList);
            }
        }
    }
}

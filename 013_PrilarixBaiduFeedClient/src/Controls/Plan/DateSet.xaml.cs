/*
 * Lets the user set a start and end date on a set of selected plans, either with no end limit or
 * over a custom range picked in a date control. The constructor wires the radio buttons, the date
 * picker and the buttons. When a plan item is given, it reads that plan's stored dates to
 * preselect an option. On OK, CheckUI turns the choice into a PlanDateRange, and Process runs on a
 * pool thread. Process asks the caller for the selected plans and hands them to ProcessPlan under
 * a progress runner. ProcessPlan sends updates in per-group batches, logs each batch to one CSV
 * file and then calls the refresh callback; FinishPage re-enables OK afterwards.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Common;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Common;
using QuaveNor.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.Baidu.Feed.Client.Controls.Plan
{
    /// <summary>
    /// Interaction logic for DateSet.xaml
    /// </summary>
    public partial class DateSet
    {
        #region Variables
        /// <summary>
        /// Supplies the selected plans grouped by platform and account, each group with its plan
        /// ids; a null or empty result stops the update with an error tip.
        /// </summary>
        private Func<List<SelectedIndex<long>>> _onSelectChanged;
        /// <summary>
        /// Invoked once after all batches are sent, so the caller can reload its data.
        /// </summary>
        private Action _fresh;
        /// <summary>
        /// Plan whose stored dates preselect the options; when null no query runs and the controls
        /// keep the defaults set in Load.
        /// </summary>
        private PlanItem _sitem;
        #endregion

        /// <param name="sitem">可以为null</param>
        public DateSet(Func<List<SelectedIndex<long>>> action, Action fresh,PlanItem sitem)
        {
            InitializeComponent();
            _onSelectChanged = action;
            _fresh = fresh;
            _sitem = sitem;
            Load();

        }
        #region method

        private void Load()
        {
            // Only the custom option shows the range picker; choosing no limit hides it again.
            RadioButton_NoLimit.Checked += (c, e) =>
            {
                try
                {
                    DateFrame_SelectRange.Visibility = Visibility.Hidden;
                }
                catch (Exception exp)
                {
                    Logging.ExportLog.ErrorLog.Error(MResource.UpdatePlan_Log_1, exp);
                }
            };
            RadioButton_Custom.Checked += (c, e) =>
            {
                try
                {
                    DateFrame_SelectRange.Visibility = Visibility.Visible;
                }
                catch (Exception exp)
                {
                    Logging.ExportLog.ErrorLog.Error(MResource.UpdatePlan_Log_2, exp);
                }
            };
            // Default selection is today to today, with the earliest allowed date set to the
            // current time.
            DateFrame_SelectRange.StartDate = DateTime.Now;
            DateFrame_SelectRange.SelectedDateType = Prilarix.Control.EReportDateType.定制;
            DateFrame_SelectRange.HideNoneType = true;
            DateFrame_SelectRange.SelectedStartDate = DateTime.Now.Date;
            DateFrame_SelectRange.SelectedEndDate = DateTime.Now.Date;
            // Each time the popup opens, the earliest allowed date is reset to now and the
            // selected dates are pulled back inside the picker's bounds, so an old selection is
            // moved up to the current date.
            DateFrame_SelectRange.PopupPanelLoaded += (c, e) =>
            {
                try
                {
                    DateFrame_SelectRange.StartDate = DateTime.Now;   
                    //x <= SelectedEndDate
                    if (DateFrame_SelectRange.SelectedEndDate.Date > DateFrame_SelectRange.EndDate) DateFrame_SelectRange.SelectedEndDate = DateFrame_SelectRange.EndDate.Value;
                    //x >= SelectedStartDate
                    if (DateFrame_SelectRange.SelectedStartDate.Date < DateFrame_SelectRange.StartDate) DateFrame_SelectRange.SelectedStartDate = DateFrame_SelectRange.StartDate.Value;
                }
                catch (Exception exp)
                {
                    Logging.ExportLog.ErrorLog.Error(MResource.UpdatePlan_Log_3, exp);
                }
            };
            Button_Ok.Click += OKClick;
            Button_Close.Click += (c, e) =>
            {
                Window.GetWindow(this).Close();
            };
            // Without a plan item there is nothing to read, so only the defaults above apply.
            if (_sitem != null)
            {
                QueryDateRange();
            }
        }

        /// <summary>
        /// 查询时间范围
        /// </summary>
        private void QueryDateRange()
        {
            try
            {
                //查
                var _result = BPlan.GetPlan(_sitem.platid, _sitem.accountid, _sitem.planid, new Prilarix.Data.V3.Column[] { Prilarix.Data.FeedBaiduFeed.Plan.Starttime, Prilarix.Data.FeedBaiduFeed.Plan.Endtime });
                // On a null result the controls keep their defaults; otherwise index 0 is the
                // start time and index 1 the end time, in the order the columns were requested.
                if (_result == null) return;
                //返回
                var _StartDate = MyConvert.ToDateTime(_result[0].ToString());
                var _EndDate = MyConvert.ToDateTime(_result[1].ToString());
                // Control changes go through InvokeHelper to the dispatcher. A stored end in year
                // 9999, which is what the no-limit option in CheckUI writes, selects no limit
                // again.
                InvokeHelper.BeginInvoke(() =>
                {
                    // Either date parsing to the default value, or an end date in year 9999, is
                    // treated as no limit; only a range with both ends set selects the custom option.
                    if (_StartDate != default(DateTime) && _EndDate != default(DateTime) && _EndDate.Year != 9999)
                    {
                        RadioButton_Custom.IsChecked = true;
                        DateFrame_SelectRange.SelectedStartDate = _StartDate.Date;
                        DateFrame_SelectRange.SelectedEndDate = _EndDate.Date;
                    }
                    else
                    {
                        RadioButton_NoLimit.IsChecked = true;
                    }
                }, this, true, DispatcherPriority.Normal);
            }
            catch(Exception exp)
            {
                Logging.ExportLog.ErrorLog.Error(MResource.UpdatePlan_Log_4, exp);
            }
        }

        /// <summary>
        /// Runs on a pool thread with the PlanDateRange built by CheckUI in OKClick.
        /// </summary>
        private void Process(object c)
        {
            try
            {
                var _para = (PlanDateRange)c;
                List<SelectedIndex<long>> _reslut = null;
                // Clears any tip left from an earlier attempt.
                SetTextInformation("");
                // The selection is read only after validation passed; an empty one shows a tip and
                // returns, and the finally block still restores the OK button.
                if (_onSelectChanged != null) _reslut = _onSelectChanged();
                if (_reslut == null || _reslut.Count <= 0)
                {
                    SetTextInformation(MResource.DateSet_ErrorTip_2);
                    return;
                }
                // The range's grouping name is passed to the progress runner along with the work
                // delegate.
                ProgressRunner.ProgressRunner.Run(MResource.DateSet_RunningTitle, progressBar => ProcessPlan(_para, _reslut, progressBar), _para.GetPageGroupingName());
            }
            catch (Exception exp)
            {
                Logging.ExportLog.ErrorLog.Error(MResource.UpdatePlan_Log_5, exp);
            }
            finally
            {
                // Runs on every path, including the early return and any exception, so the OK
                // button disabled in OKClick is always enabled again.
                InvokeHelper.Invoke(FinishPage, this, true, DispatcherPriority.Normal);
            }

        }

        /// <summary>
        /// 基本修正时间值(无限制值不用修正)
        /// </summary>
        /// <param name="c">开始日期，结束日期，页面分组</param>
        /// <param name="e">plan的选中值</param>
        /// <param name="i">进度条控件</param>
        private void ProcessPlan(PlanDateRange c, List<SelectedIndex<long>> e, CustomProgress i)
        {

            try
            {
                // All batches in this run append to the same CSV file at path1, named from a fixed
                // text plus a timestamp.
                String _imageSource = Prilarix.Data.Config.GetCustomPath(0, 0, "删除任务 - 成功");
                //获取logger的位置
                string loggerPath = "设置推广时间 - 成功";
                string path1 = System.IO.Path.Combine(_imageSource, loggerPath + DateTime.Now.ToString("_yyyyMMdd_hh-mm-ss") + ".csv");
                var _allcount = 0;
                var _success = 0;
                //计算总数
                foreach (var v in e) _allcount += v.keys.Count;
                i.ReportProgress(0, _allcount);
                var _pd = 0;
                var _pf = 0;
                //修改
                foreach (var v in e)
                {
                    //通过平台类型取得可接收的数量
                    var _limit = OperManager.GetQuantityLimit((QuaveNor.EPlatform)v.plat, EMaterialType.Plan, EOperationType.Update);
                    List<QuaveNor.Plan.MEditorBaiduFeed> _datas = new List<QuaveNor.Plan.MEditorBaiduFeed>();
                    foreach (var k in v.keys)
                    {
                        // Counts every id, including ones the check below rejects, so progress
                        // reaches the total even when records are skipped.
                        _pd += 1;
                        //创建数据
                        var _value = Convert(v.plat, v.accId, k, c, out var _istel);
                        // Only records that pass this check are queued and sent.
                        if (IdeaUpdateHelper.AccountUpdateHelper.CheckMEditorBaiduFeed(_value, _istel, path1))
                        {
                            //添加到队列中
                            _datas.Add(_value);
                            //该平台预备的数值到了限制值
                            if (_datas.Count >= _limit)
                            {
                                //更新
                                Result _data = QuaveNor.Plan.Update(_datas.ToArray());
                                foreach (Result.Data vk in _data.data)
                                {
                                    // Each returned item with code 0 counts as a success.
                                    if (vk.code == 0L)
                                        ++_success;
                                }
                                i.ReportProgress(_pd, _allcount, _success);
                                //生成日志
                                IdeaUpdateHelper.AccountUpdateHelper.CreateCsv(_datas, _data, path1);
                                // Emptied so the next batch starts fresh within the same group.
                                _datas.Clear();
                            }
                        }
                    }
                    //该平台预备的数值大于0则更新
                    if (_datas.Count > 0)
                    {
                        var _updated = QuaveNor.Plan.Update(_datas.ToArray());
                        foreach (var k in _updated.data)
                            if (k.code == 0) _success++;
                        i.ReportProgress(_pd, _allcount, _success);
                        IdeaUpdateHelper.AccountUpdateHelper.CreateCsv(_datas, _updated, path1);
                        _datas.Clear();
                    }
                }
                _fresh?.Invoke();
                // Failures are reported as total minus successes, so ids skipped by the check
                // count as failed.
                i.EnterEndInformation(_success + _pf, _allcount - (_success + _pf), path1, MResource.DateSet_RunningTitle, "", "");
            }
            catch (Exception exp)
            {
                Logging.ExportLog.ErrorLog.Error(MResource.UpdatePlan_Log_6, exp);
            }
        }

        /// <summary>
        /// 转换成新增数据
        /// </summary>
        private QuaveNor.Plan.MEditorBaiduFeed Convert(int platId, long accountId, long id, PlanDateRange c, out bool istel)
        {
            // Always false from this method, so the check in ProcessPlan receives false for every
            // record.
            istel = false;
            return new QuaveNor.Plan.MEditorBaiduFeed
            {
                accountId = accountId,
                platId = platId,
                planId = id,
                starDate = c.GetStartDate(),
                endDate = c.GetEndDate()
            };
        }

        /// <summary>
        /// 检查界面的数据
        /// </summary>
        private bool CheckUI(out PlanDateRange value)
        {
            // The range carries the owning window and the dates as yyyyMMdd strings for Process
            // and ProcessPlan.
            value = new PlanDateRange();
            value.SetWindow(Window.GetWindow(this));
            // If neither option is checked this returns false with no tip, so OK does nothing.
            if (RadioButton_NoLimit.IsChecked == true)
            {
                // No limit starts today and ends on 99991231, the value QueryDateRange reads back
                // as no limit.
                value.SetStartDate(DateTime.Now.ToString("yyyyMMdd"));
                value.SetEndDate("99991231");
                return true;
            }
            else if (RadioButton_Custom.IsChecked == true)
            {
                var _sd = DateFrame_SelectRange.SelectedStartDate;
                var _ed = DateFrame_SelectRange.SelectedEndDate;
                // Reversed picks are swapped; for example, a start on day 20 and an end on day 10
                // become 10 to 20. After the swap, the only case the check below can reject is a
                // start before today.
                if (_sd > _ed)
                {
                    var _c = _sd;
                    _sd = _ed;
                    _ed = _c;
                }
                //检查值
                if (_sd.Date < DateTime.Now.Date || _sd.Date > _ed.Date)
                {
                    SetTextInformation(MResource.DateSet_ErrorTip_3);
                    return false;
                }
                value.SetStartDate(_sd.Date.ToString("yyyyMMdd"));
                value.SetEndDate(_ed.Date.ToString("yyyyMMdd"));
                return true;
            }
            else return false;
        }

        private void SetTextInformation(string content)
        {
            // Marshalled through InvokeHelper so Process can call it from its pool thread.
            InvokeHelper.Invoke(() =>
            {
                Label_ErrorTip.Content = content;
            }, null, true, DispatcherPriority.Normal);
        }
        #endregion

        /// <summary>
        /// ok按钮点击事件，修改时间
        /// </summary>
        private void OKClick(object c, RoutedEventArgs e)
        {
            // Validation runs on the UI thread; OK stays disabled until FinishPage, so a second
            // click cannot start an overlapping run.
            if (!CheckUI(out PlanDateRange value)) return;
            Button_Ok.IsEnabled = false;
            // The update runs on the thread pool, leaving the dialog responsive while the progress
            // runner works.
            ThreadPoolHelper.Work(Process, value);
        }

        private void FinishPage()
        {
            // Reached only through the finally block in Process, once the run ends or fails.
            Button_Ok.IsEnabled = true;
        }
    }
}

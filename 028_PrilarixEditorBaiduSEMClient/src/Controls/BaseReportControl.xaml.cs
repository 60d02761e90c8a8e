/*
 * Drives the base report screen: the user picks accounts in a left tree, a date range, a device, a
 * report depth and a time granularity, and the control shows one of ten cached child report views
 * and asks it to load data. Clicking the look-report button groups the selected accounts by
 * platform, builds an MStatisBuild and runs StatisReportData on a pool thread. That method can
 * reset stored report indexes, starts report downloads and tracks them through a ProgressGroup.
 * While generation runs, SetJwCalendarFrame disables the inputs. The progress callback rewrites
 * the button text, and the completion callback re-enables the inputs and calls RefreshData so the
 * current view reloads.
 */
using static Prilarix.BllSEM.DataManager;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Editor.BaiduSEM.Model;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
  /// <summary>
  /// BaseReportControl.xaml 的交互逻辑
  /// </summary>
  public partial class BaseReportControl : MainControlContent
  {
    /// <summary>
    /// Child views are created on first display in RefreshData and then kept, so switching back to
    /// a report reuses the same instance. Each pair holds the day-by-day variant and the static
    /// variant (time-type key 0) of one report level.
    /// </summary>
    BaseReport_AccountDay account;
    BaseReport_AccountStatic account1;

    BaseReport_PlanDay plan;
    BaseReport_PlanStatic plan1;

    BaseReport_GroupDay group;
    BaseReport_GroupStatic group1;

    BaseReport_KeywordDay keyword;
    BaseReport_KeywordStatic keyword1;

    BaseReport_IdeaDay idea;
    BaseReport_IdeaStatic idea1;

    public BaseReportControl()
    {
      InitializeComponent();
      // Starts empty, so the click handler's count check sees an empty selection rather than null.
      SelectTreeItems = new List<MLeftTreeFilter>();
      InitEvent();
    }
    void InitEvent()
    {
      JwButton_LookReport.Click += JwButton_LookReport_Click;

      // All three selectors share one handler, so changing device, report depth or time type each
      // just reloads the current view.
      JwGroupBox_Device.Selected += JwGroupBox_Device_Selected;
      JwGroupBox_ReportType.Selected += JwGroupBox_Device_Selected;
      JwGroupBox_TimeType.Selected += JwGroupBox_Device_Selected;

      JwCalendarFrame_SelectRange.HideNoneType = true;
      // Defaults to the seven days ending yesterday, matching the fallback range in RefreshData.
      JwCalendarFrame_SelectRange.SelectedDateType = Control.EReportDateType.LastWeek;
      JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-7);
      JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
    }
    void JwGroupBox_Device_Selected(KeyValueItem obj)
    {
      RefreshData();
    }

    void JwButton_LookReport_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        if (!Methods.IsLogin())
        {
          return;
        }

        if (JwCalendarFrame_SelectRange.SelectedDateType == EReportDateType.None)
        {
          JwMessageBox.Show("请选择时间范围");
          return;
        }

        if (SelectTreeItems == null || SelectTreeItems.Count == 0)
        {
          JwMessageBox.Show("请选择列表下的账户");
          return;
        }

        DateTime sDate = JwCalendarFrame_SelectRange.SelectedStartDate;
        DateTime eDate = JwCalendarFrame_SelectRange.SelectedEndDate;

        // Inputs are disabled before the work is queued. Every exit of the background work
        // re-enables them: an empty result, the completion callback, or an exception.
        SetJwCalendarFrame(false);

        // Account ids are grouped by platform, e.g. (plat 1, acc 10), (plat 1, acc 11), (plat 2,
        // acc 20) become {1: [10, 11], 2: [20]}; a repeated account is added twice.
        var _temp = new Dictionary<int, List<long>>();
        if (SelectTreeItems != null)
        {
          foreach (var dic in SelectTreeItems)
          {
            int _plat = dic.plat;

            if (!_temp.ContainsKey(_plat))
            {
              _temp[_plat] = new List<long>();
            }

            _temp[_plat].Add(dic.accId);
          }
        }

        var _Build = new MStatisBuild();
        _Build.Accounts = _temp;
        _Build.isMomRatio = false;
        _Build.startTime = sDate;
        _Build.endTime = eDate;

        // The report-type key selects a cumulative set of levels: 0 is account; 1 adds plan; 2
        // adds group; 3 adds idea; 4 adds keyword instead of idea. Any other key leaves the list
        // empty.
        int viewtype = JwGroupBox_ReportType.GetSelectedKey<int>();
        List<EReportType> rtype = new List<EReportType>();
        switch (viewtype)
        {
          case 0:
            rtype.Add(EReportType.account);
            break;
          case 1:
            rtype.Add(EReportType.account);
            rtype.Add(EReportType.plan);
            break;
          case 2:
            rtype.Add(EReportType.account);
            rtype.Add(EReportType.plan);
            rtype.Add(EReportType.group);
            break;
          case 3:
            rtype.Add(EReportType.account);
            rtype.Add(EReportType.plan);
            rtype.Add(EReportType.group);
            rtype.Add(EReportType.idea);
            break;
          case 4:
            rtype.Add(EReportType.account);
            rtype.Add(EReportType.plan);
            rtype.Add(EReportType.group);
            rtype.Add(EReportType.keyword);
            break;
        }
        _Build.rType = rtype;
        _Build.isFlashBack = true;
        _Build.isSM = true;

        // StatisReportData catches its own errors and re-enables the inputs itself.
        ThreadHelper.Pool(() =>
        {
          StatisReportData(_Build);
        }, "");
      }
      catch (Exception ex)
      {
        SetJwCalendarFrame(true);
        LogHelper.Default.Error("查看数据报告出错", ex);
      }
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    public override void RefreshData()
    {
      // These defaults are overwritten inside the delegate. The code relies on InvokeHelper.Invoke
      // running that delegate before returning, because the values are read afterwards.
      int _Device = 0;
      DateTime _SDate = DateTime.Now.AddDays(-7);
      DateTime _EDate = DateTime.Now.AddDays(-1);

      IRefreshControl refresh = null;
      InvokeHelper.Invoke(() =>
      {
        _Device = JwGroupBox_Device.GetSelectedKey<int>();

        _SDate = JwCalendarFrame_SelectRange.SelectedStartDate;
        _EDate = JwCalendarFrame_SelectRange.SelectedEndDate;

        int viewtype = JwGroupBox_ReportType.GetSelectedKey<int>();
        int viewtype1 = JwGroupBox_TimeType.GetSelectedKey<int>();

        // Key 0 of the time-type box picks the static view and any other key picks the day view.
        // An unmatched report-type key leaves the current content in place, and that content is
        // what gets refreshed.
        switch (viewtype)
        {
          case 0:
            if (viewtype1 == 0)
            {
              if (account1 == null)
              {
                account1 = new BaseReport_AccountStatic();
              }
              ContentControl_Report.Content = account1;
            }
            else
            {
              if (account == null)
              {
                account = new BaseReport_AccountDay();
              }
              ContentControl_Report.Content = account;
            }
            break;
          case 1:
            if (viewtype1 == 0)
            {
              if (plan1 == null)
              {
                plan1 = new BaseReport_PlanStatic();
              }
              ContentControl_Report.Content = plan1;
            }
            else
            {
              if (plan == null)
              {
                plan = new BaseReport_PlanDay();
              }
              ContentControl_Report.Content = plan;
            }
            break;
          case 2:

            if (viewtype1 == 0)
            {
              if (group1 == null)
              {
                group1 = new BaseReport_GroupStatic();
              }
              ContentControl_Report.Content = group1;
            }
            else
            {
              if (group == null)
              {
                group = new BaseReport_GroupDay();
              }
              ContentControl_Report.Content = group;
            }
            break;
          case 4:
            if (viewtype1 == 0)
            {
              if (keyword1 == null)
              {
                keyword1 = new BaseReport_KeywordStatic();
              }
              ContentControl_Report.Content = keyword1;
            }
            else
            {
              if (keyword == null)
              {
                keyword = new BaseReport_KeywordDay();
              }
              ContentControl_Report.Content = keyword;
            }
            break;
          case 3:
            if (viewtype1 == 0)
            {
              if (idea1 == null)
              {
                idea1 = new BaseReport_IdeaStatic();
              }
              ContentControl_Report.Content = idea1;
            }
            else
            {
              if (idea == null)
              {
                idea = new BaseReport_IdeaDay();
              }
              ContentControl_Report.Content = idea;
            }
            break;
        }
        // Captured inside the UI delegate so the refresh call below runs on the caller's thread,
        // which is the pool thread when reached from StatisReportData.
        refresh = ContentControl_Report.Content as IRefreshControl;
      });

      if (refresh != null)
      {
        // An empty SelectTreeItems still reaches the view here; only the click handler rejects an
        // empty selection.
        refresh.RefreshData(_SDate, _EDate, _Device, SelectTreeItems);
      }
    }

    void StatisReportData(object build)
    {
      try
      {
        MStatisBuild oper = (MStatisBuild)build;
        bool _Clear = false;
        InvokeHelper.Invoke(() =>
        {
          // The checkbox is read through InvokeHelper because this method runs on a pool thread.
          _Clear = JwCheckBox_Clear.IsChecked == true;
        });

        if (_Clear)
        {
          // When clearing, stored report indexes for the date range are reset for each account
          // before the download starts. This covers the chosen report levels plus those
          // ReportManager relates to them on that platform.
          foreach (var accountvalue in oper.Accounts)
          {
            foreach (var value in accountvalue.Value)
            {
              var auth = Auth.GetAuth((EPlatform)accountvalue.Key, value, DataOperation.Select, 0);
              Prilarix.BllSEM.DataManager.Methods.ResetReportIndexEvent(auth, oper.startTime, oper.endTime, ReportManager.GetAllRelationRType((EPlatform)accountvalue.Key, oper.rType).ToArray());
            }
          }
        }

        var progress = ReportManager.StatisReportWithDownload(oper);

        // No progress items means nothing to download, so the view is reloaded and the inputs
        // re-enabled at once rather than waiting for a completion callback.
        if (progress == null || progress.Length == 0)
        {
          RefreshData();
          SetJwCalendarFrame(true);
          return;
        }

        foreach (var item in progress)
        {
          // Each download item is also registered in the application-wide download pool.
          AppConfig.DownReportPool.Add(item);
        }

        // The group's callbacks drive the rest of the flow: progress updates the button label, and
        // completion re-enables the inputs and reloads the view.
        ProgressGroup group = new ProgressGroup("生成报告", progress);
        group.ProgressCallback += Group_ProgressCallback;
        group.CompleteCallback += Group_CompleteCallback;

        // Queued through BeginInvoke on this control to open the history task view.
        Prilarix.Control.InvokeHelper.BeginInvoke(this, QuaveNor.Ellanix.V4.HistoryTask.OpenHistoryTasks, "展示历史任务进度");
      }
      catch (Exception ex)
      {
        LogHelper.Default.Error("统计报告", ex);
        SetJwCalendarFrame(true);
      }
    }
    private void Group_CompleteCallback(ProgressNotice obj)
    {
      try
      {
        SetJwCalendarFrame(true);
        RefreshData();
      }
      catch (Exception ex)
      {
        LogHelper.Default.Error("生成报告失败", ex);
      }
    }
    private void Group_ProgressCallback(ProgressNotice obj)
    {
      try
      {
        UpdateProgress(obj.ProgressValue);
      }
      catch (Exception ex)
      {
        LogHelper.Default.Error("生成报告失败", ex);
      }
    }
    private void UpdateProgress(double value)
    {
      try
      {
        InvokeHelper.Invoke(() =>
        {
          // One decimal place, e.g. 42.37 shows as "已统计42.4%". SetJwCalendarFrame(true) replaces
          // this label on completion.
          JwButton_LookReport.Content = "已统计" + value.ToString("0.0") + "%";
        });

      }
      catch (Exception ex)
      {
        LogHelper.Default.Error("更新统计进度报错", ex);
      }
    }
    /// <summary>
    /// 设置查看报告按钮 可用
    /// </summary>
    void SetJwCalendarFrame(bool isEnabled)
    {
      try
      {
        // Only the calendar, the device box and the button are toggled. The report-type and
        // time-type boxes stay enabled, so they can still trigger RefreshData during generation.
        Prilarix.Control.InvokeHelper.Invoke(JwCalendarFrame_SelectRange, () =>
        {
          JwCalendarFrame_SelectRange.IsEnabled = isEnabled;
          JwGroupBox_Device.IsEnabled = isEnabled;
          JwButton_LookReport.Content = isEnabled ? "查看报告" : "生成中...";
          JwButton_LookReport.IsLoading = !isEnabled;
          JwButton_LookReport.IsEnabled = isEnabled;
        }, "", 0);

      }
      catch (Exception ex)
      {
        LogHelper.Default.Error("设置布局无法使用失败", ex);
      }
    }

    /// <summary>
    /// Views that were never shown are still null and skipped. Day views and static views expose
    /// differently named unload methods, and each is called by its own name here.
    /// </summary>
    internal void doUnLoadEvent()
    {
      if (account != null)
      {
        account.UnLoadEvent();
      }
      if (account1 != null) {
        account1.doUnLoadEvent();
      }
      if (plan != null)
      {
        plan.unLoadEvent();
      }
      if (plan1 != null)
      {
        plan1.doUnLoadEvent();
      }
      if (group != null)
      {
        group.unLoadEvent();
      }
      if (group1 != null)
      {
        group1.doUnLoadEvent();  
      }
      if (keyword != null)
      {
        keyword.unLoadEvent();
      }
      if (keyword1 != null) {
        keyword1.doUnLoadEvent();  
      }
      if (idea != null)
      {
        idea.unLoadEvent();
      }
      if (idea1 != null) {
        idea1.doUnLoadEvent();
      }
    }
  }
}

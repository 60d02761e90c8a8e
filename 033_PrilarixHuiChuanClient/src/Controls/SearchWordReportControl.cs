/*
 * Runs the search-word report page, where a date range picker, a granularity selector and a query
 * button drive both loading stored reports and downloading fresh ones. Changing the granularity
 * calls RefreshData, which swaps one of three cached child views into ContentControl_Report and
 * asks it to load data for the selected range and tree items. Pressing the query button checks the
 * range, groups the selected accounts by platform into an MStatisBuild and hands it to
 * DownloadReports on a pool thread. Download progress is shown on the button, and the progress
 * group's completion callback re-enables the inputs and refreshes the view.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using EReportType = QuaveNor.EReportType;
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
using DataManager = Prilarix.Data.V3.Huichuan.DataManager;
using Auth = QuaveNor.Auth;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// SearchWordReportControl.xaml 的交互逻辑
    /// </summary>
    public partial class SearchWordReportControl : MainControlContent
    {
        public SearchWordReportControl()
        {
            InitializeComponent();
            // The list starts empty rather than null, so the query button reports that nothing is
            // selected instead of failing.
            SelectTreeItems = new List<MLeftTreeFilter>();
            Init();
        }

        /// <summary>
        /// The child views are created on first use by RefreshData and then reused, so each keeps
        /// its state across granularity switches; ClearReportData clears only those already
        /// created.
        /// </summary>
        private SearchWordReport_Day _SearchWordReport_Day;
        private SearchWordReport_Statis _SearchWordReport_Statis;
        private SearchWordReport_Hour _SearchWordReport_Hour;
        private void Init()
        {
            JwButton_LookReport.Click += this.JwButton_LookReport_Click;
            JwGroupBox_TimeType.Selected += this.JwGroupBox_TimeType_Selected;
            AppConfig.Method.GetReportSetEvent();
            // The picker allows the last 365 days (today minus 364 through today), while the
            // default selection is yesterday as a single day.
            this.JwCalendarFrame_SelectRange.StartDate = DateTime.Now.AddDays(-364);
            this.JwCalendarFrame_SelectRange.EndDate = DateTime.Now.Date;
            this.JwCalendarFrame_SelectRange.HideNoneType = true;

            this.JwCalendarFrame_SelectRange.SelectedDateType = EReportDateType.Day;
            this.JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-1);
            this.JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
        }

        private void JwGroupBox_TimeType_Selected(KeyValueItem obj)
        {
            RefreshData();
        }

        private void JwButton_LookReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (JwCalendarFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    JwMessageBox.Show("请选择时间范围。");
                    return;
                }
                if (SelectTreeItems == null || SelectTreeItems.Count == 0)
                {
                    JwMessageBox.Show("请选择集团或账户。");
                    return;
                }

                var start = JwCalendarFrame_SelectRange.SelectedStartDate;
                var end = JwCalendarFrame_SelectRange.SelectedEndDate;

                // Example: if today is the 100th day, a start on day 11 passes and a start on day
                // 10 is rejected, so the start may be today or up to 89 days back.
                if (start < DateTime.Today.AddDays(-89))
                {
                    JwMessageBox.Show("分析数据只提供最近90天内的数据，90天前的数据不支持查看及引用。");
                    return;
                }
                // Key 2 is the hourly view, which RefreshData also treats as the fallback; hourly
                // queries are limited to starts from today minus 29 onward.
                var type = JwGroupBox_TimeType.GetSelectedKey<int>();
                if(start<DateTime.Today.AddDays(-29) && type==2)
                {
                    JwMessageBox.Show("分析数据以小时为粒度时，只支持最近30天内的数据。");
                    return;
                }

                // The inputs stay disabled until a download finishes or fails, so every later exit
                // path has to call EnableControl(true), as the catch below does.
                this.EnableControl(false);

                #region 构造统计接口请求

                // Accounts are grouped by platform key, and a duplicate tree item adds its account
                // id to the list again.
                Dictionary<int, List<long>> accounts = new Dictionary<int, List<long>>();
                if (SelectTreeItems != null)
                {
                    foreach (var item in SelectTreeItems)
                    {
                        int plat = item.plat;
                        if (!accounts.ContainsKey(plat))
                        {
                            accounts[plat] = new List<long>();
                        }
                        accounts[plat].Add(item.accId);
                    }
                }

                MStatisBuild _Build = new MStatisBuild();
                _Build.Accounts = accounts;
                _Build.isMomRatio = false;
                _Build.startTime = start;
                _Build.endTime = end;
                // The daily search-index report is always requested; the hourly one is added only
                // for the hourly view.
                var types = new List<EReportType>();
                types.Add(EReportType.SearchIndex_Monitor);
                if (type == 2)
                {
                    types.Add(EReportType.SearchIndex_Hour_Monitor);
                }
                _Build.rType = types;
                _Build.isFlashBack = true;
                #endregion

                // The download runs off the UI thread, so DownloadReports reaches any control
                // through InvokeHelper.
                ThreadHelper.Pool(()=> { DownloadReports(_Build); }, "");
                TrackingManager.ClickAsync(ETrackCode.RptV2ClickQuery, 1012000, "咨询查询", "点击查询");

            }
            catch (Exception ex)
            {
                this.EnableControl(true);
                LogHelper.Error("执行查询异常: ", ex);
            }
        }

		public override void RefreshData()
		{
			// These defaults are replaced inside the delegate below; _Device stays 0 on every
			// path.
			int _Device = 0;
			DateTime _SDate = DateTime.Now.AddDays(-7);
			DateTime _EDate = DateTime.Now.AddDays(-1);
			MainControlContent refresh = null;
			// The captured locals are read after this call returns, so the code relies on it
			// finishing the delegate before the next line.
			InvokeHelper.Invoke(delegate
			{
				_Device = 0;
				_SDate = JwCalendarFrame_SelectRange.SelectedStartDate;
				_EDate = JwCalendarFrame_SelectRange.SelectedEndDate;
				int selectedKey = JwGroupBox_TimeType.GetSelectedKey<int>();
				// Key 0 shows the summary view, key 1 the daily view, and any other key the hourly
				// view.
				if (selectedKey == 0)
				{
					if (_SearchWordReport_Statis == null)
					{
						_SearchWordReport_Statis = new SearchWordReport_Statis();
					}
					ContentControl_Report.Content = _SearchWordReport_Statis;
				}
				else if (selectedKey == 1)
				{
					if (_SearchWordReport_Day == null)
					{
						_SearchWordReport_Day = new SearchWordReport_Day();
					}
					ContentControl_Report.Content = _SearchWordReport_Day;
				}
				else
				{
					if (_SearchWordReport_Hour == null)
					{
						_SearchWordReport_Hour = new SearchWordReport_Hour();
					}
					ContentControl_Report.Content = _SearchWordReport_Hour;
				}
				refresh = (ContentControl_Report.Content as MainControlContent);
			});
			// The child view loads outside the UI delegate, using the dates captured there.
			refresh?.RefreshData(_SDate, _EDate, _Device, SelectTreeItems);
			TrackingManager.ClickAsync(ETrackCode.RptV2ClickQuery, 2001001, "咨询报表", "");
		}

		private void DownloadReports(object build)
		{
			try
			{
				MStatisBuild statisBuild = (MStatisBuild)build;
				bool isClear = false;
				// The checkbox is read on the UI thread because this method runs on a pool thread.
				InvokeHelper.Invoke(delegate
				{
					isClear = JwCheckBox_Clear.IsChecked == true;
				});
				if (isClear)
				{
					// With clearing on, each selected account triggers the three Delete calls and
					// a reset of its report index over the requested range and report types, so
					// the download fetches that range again.
					foreach (KeyValuePair<int, List<long>> account in statisBuild.Accounts)
					{
						foreach (long item in account.Value)
						{
							Prilarix.Data.V3.HuiChuan.SearchwordReport.Delete();
							Prilarix.Data.V3.HuiChuan.SearchwordReportHour.Delete();
							Prilarix.Data.V3.HuiChuan.SearchwordReportConvert.Delete();
							DataManager.Methods.ResetReportIndexEvent(Auth.GetAuth((EPlatform)account.Key, item, DataOperation.Write, 0), statisBuild.startTime, statisBuild.endTime, statisBuild.rType?.ToArray());
						}
					}
				}
				IProgress[] array = ReportManager.StatisReportWithDownload(statisBuild);
				// A null or empty result means there is nothing to download, so the view refreshes
				// and the inputs come back at once.
				if (array == null || array.Length == 0)
				{
					RefreshData();
					this.EnableControl(true);
					return;
				}
				// Each progress item is also registered in the shared download pool.
				foreach (IProgress p in array)
				{
					AppConfig.DownReportPool.Add(p);
				}
				ProgressGroup progressGroup = new ProgressGroup("下载报表", array);
				TrackingManager.ClickAsync(ETrackCode.RptV2ClickQuery, 2004001, "开始下载数据", "成功");
				TrackingManager.ClickAsync(ETrackCode.RptV2ClickQuery, 1012001, "咨询查询", "失败");
				// Progress updates the button text, and completion re-enables the inputs and
				// reloads the current view.
				progressGroup.ProgressCallback += ProgressGroup_ProgressCallback;
				progressGroup.CompleteCallback += ProgressGroup_CompleteCallback;
                // BeginInvoke queues the history task window on the UI thread without waiting for
                // it.
                InvokeHelper.BeginInvoke(HistoryTask.OpenHistoryTasks);
            }
			catch (Exception ex)
			{
				LogHelper.Error("开始下载异常", ex);
				this.EnableControl(true);
			}
		}

		/// <summary>
		/// This is where the inputs come back after a download that actually started.
		/// </summary>
		private void ProgressGroup_CompleteCallback(ProgressNotice notice)
		{
			try
			{
				this.EnableControl(true);
				RefreshData();
			}
			catch (Exception ex)
			{
				LogHelper.Error("ProgressGroup_CompleteCallback 异常", ex);
			}
		}

		private void ProgressGroup_ProgressCallback(ProgressNotice notice)
		{
			try
			{
				RefreshProcessNotice(notice.ProgressValue);
			}
			catch (Exception ex)
			{
				LogHelper.Error("ProgressGroup_CompleteCallback 异常", ex);
			}
		}

		private void RefreshProcessNotice(double pvalue)
		{
			try
			{
				InvokeHelper.Invoke(delegate
				{
					// The percentage is shown with two decimals, so 42.5 becomes "下载中(42.50%)".
					JwButton_LookReport.Content = "下载中(" + pvalue.ToString("0.00") + "%)";
				});
			}
			catch (Exception ex)
			{
				LogHelper.Error("执行RefreshProcessNotice异常", ex);
			}
		}

		/// <summary>
		/// Toggles the date picker and the query button together, showing a loading state and busy
		/// text while disabled; the tracking calls below run on every call, in both directions.
		/// </summary>
		private void EnableControl(bool isEnabled)
		{
			try
			{
				InvokeHelper.Invoke(delegate
				{
					JwCalendarFrame_SelectRange.IsEnabled = isEnabled;
					JwButton_LookReport.Content = (isEnabled ? "查询" : "数据下载中...");
					JwButton_LookReport.IsLoading = !isEnabled;
					JwButton_LookReport.IsEnabled = isEnabled;
				});
				TrackingManager.ClickAsync(ETrackCode.RptV2ClickQuery, 2004001, "开始下载数据", "失败");
				TrackingManager.ClickAsync(ETrackCode.RptV2ClickQuery, 1012001, "咨询查询", "失败");
			}
			catch (Exception ex)
			{
				LogHelper.Error("执行EnableControl异常", ex);
			}
		}

		/// <summary>
		/// Clears only the child views that have been created, leaving the uncreated ones null.
		/// </summary>
		internal void ClearReportData()
		{
			if (_SearchWordReport_Day != null)
			{
				_SearchWordReport_Day.ClearData();
			}
			if (_SearchWordReport_Statis != null)
			{
				_SearchWordReport_Statis.ClearData();
			}
			if (_SearchWordReport_Hour != null)
			{
				_SearchWordReport_Hour.ClearData();
			}
		}
	}
}

/*
 * Lets the user pick a report date range for the selected accounts, saves that choice, and starts
 * a report statistics download whose progress is shown in a loader panel. The first Loaded
 * restores the saved range and compare flag. A range change checks the date type and the account
 * selection, stores an MReportConfig, and hands a DownLoadReportItem to ThreadPoolHelper.Work.
 * That work groups account ids by platform, calls ReportManager.StatisReportWithDownload, and
 * follows the returned progress items through a ProgressGroup. The group's callbacks update the
 * percentage text and, on completion, hide the loader and call RefreshTree. The accountList field
 * carries the selection from the date handler to the download work.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.KuaiShou.Client.Common;

using QuaveNor;
using Prilarix.KuaiShou.Client.Controls.ColumnSet;
using static QuaveNor.Ellanix.V4.Account;
using static QuaveNor.Ellanix.V4.Report;
using Prilarix.Data.V3.Ellanix;
// The report settings (Get/SetReportSetEvent) stand on the Ellanix DataManager.
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using ShellMessageBox = Prilarix.Control.JwMessageBox;

namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// ReportControl.xaml 的交互逻辑
	/// </summary>
	public partial class ReportControl : UserControl
	{
		public ReportControl()
		{
			InitializeComponent();
			Button_ExportReport.Click += Button_ExportReport_Click;
			Button_ColumnSet.Click += new RoutedEventHandler(Button_ColumnSet_Click);
			DateFrame_SelectRange.PopupPanelLoaded += DateFrame_SelectRange_PopupPanelLoaded;
			//最小可选开始时间
			DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365);
			//最大可选结束时间
			DateFrame_SelectRange.EndDate = DateTime.Now.Date;
			// Every change of the selected range goes through _DateRangeChanged, so each change
			// can start a new download.
			DateFrame_SelectRange.SelectedDateChanged += DateRangeChanged;
			this.Loaded += Window_Loaded;
		}
		void DateRangeChanged(object sender, RoutedEventArgs e)
		{
			_DateRangeChanged(sender, e);
		}

		/// <summary>
		/// Set on the first Loaded, so the saved settings are applied only once even if Loaded
		/// fires again when the control re-enters the visual tree.
		/// </summary>
		bool _initialized = false;
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				if (_initialized)
					return;
				_initialized = true;

				MReportConfig config = DataManager.Methods.GetReportSetEvent();
				// With no saved config the picker keeps the bounds set in the constructor.
				if (config == null) return;
				DateFrame_SelectRange.SelectedDateType = EReportDateType.TwoWeek;
				DateFrame_SelectRange.HideNoneType = true;
				DateFrame_SelectRange.SelectedStartDate = config.startDate;
				DateFrame_SelectRange.SelectedEndDate = config.endDate;
				CheckBox_Compare.IsChecked = config.isMomRatio;
			}
			catch (Exception ex)
			{
				LogHelper.Methods.Error(this.Name + "Window_Loaded", ex);
			}
		}

		#region 事件

		/// <summary>
		/// These are static, so every ReportControl shares one handler; the host assigns them, and
		/// this control calls them after a download starts or finishes.
		/// </summary>
		public static Action RefreshCurrentGrid;
		public static Action RefreshTree;
		/// <summary>
		/// 导出报表
		/// </summary>
		public static Action ExportReport;

		#endregion

		#region 绑定&事件

		/// <summary>
		/// Supplied by the host; its result is copied into accountList for the download work.
		/// </summary>
		public Func<List<AccItem>> GetSelectAccount;
		void Button_ExportReport_Click(object sender, RoutedEventArgs e)
		{
			try
			{

				if (ExportReport != null)
					ExportReport();
			}
			catch (Exception ex)
			{
				LogHelper.Methods.Error(this.Name + "Button_ExportReport_Click", ex);
			}
		}
		private void _DateRangeChanged(object sender, RoutedEventArgs e)
		{

			try
			{
				bool isMomRatio = CheckBox_Compare.IsChecked.Value;
				// None means no report range is chosen, so nothing is saved or downloaded.
				if (DateFrame_SelectRange.SelectedDateType == EReportDateType.None)
					return;

				// Marks report mode; _ResetReportState clears it again once the date type returns
				// to None.
				ColumnConfigHelper.IsReport = true;
				TrackingManager.ClickAsync(ETrackCode.ViewClick, 2004000, this.Name + "_DateRangeChanged", isMomRatio ? "对比开启" : string.Empty);
				// If the host never assigned GetSelectAccount, accountList becomes null and the
				// user gets the warning below.
				accountList = GetSelectAccount?.Invoke();

				if (accountList == null || accountList.Count == 0)
				{
					ShellMessageBox.Warning("请选择一个账户进行查看!", "点击二级列表账户查看", false);
					return;
				}
				DateTime startTime = DateFrame_SelectRange.SelectedStartDate;
				DateTime endTime = DateFrame_SelectRange.SelectedEndDate;

				// The range is saved before the download starts, so a later load restores it even
				// if the download fails.
				DataManager.Methods.SetReportSetEvent(new MReportConfig()
				{
					device = 0,
					startDate = startTime,
					endDate = endTime,
					isMomRatio = isMomRatio
				});

				DownLoadReportItem downLoadItem = new DownLoadReportItem();
				downLoadItem.device = 0;
				downLoadItem.startDate = startTime;
				downLoadItem.endDate = endTime;
				downLoadItem.isMomRatio = isMomRatio;
				downLoadItem.callEvent += _SetGridHeader;

				ThreadPoolHelper.Work(_GetExpotListWithDownload, downLoadItem, "");
			}
			catch (Exception ex)
			{
				LogHelper.Methods.Error(this.Name + "_DateRangeChanged", ex);
			}
		}

		int _SetGridHeader(DownProgressType type, DownState state, object item = null)
		{

			return 0;
		}

		/// <summary>
		/// 日期选择面板加载
		/// </summary>
		void DateFrame_SelectRange_PopupPanelLoaded(object sender, RoutedEventArgs e)
		{
			try
			{
				//最小可选开始时间
				DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365);
				//最大可选结束时间
				DateFrame_SelectRange.EndDate = DateTime.Now.Date;

				// The bounds are recomputed each time the popup opens, so the 365-day window moves
				// forward with the clock. If today is the 10th and the selected end is the 12th,
				// the end is clamped to the 10th, and a start older than the lower bound is raised
				// to it.
				if (DateFrame_SelectRange.SelectedEndDate.Date > DateFrame_SelectRange.EndDate)
				{
					DateFrame_SelectRange.SelectedEndDate = DateFrame_SelectRange.EndDate.Value;
				}
				if (DateFrame_SelectRange.SelectedStartDate.Date < DateFrame_SelectRange.StartDate)
				{
					DateFrame_SelectRange.SelectedStartDate = DateFrame_SelectRange.StartDate.Value;
				}
			}
			catch (Exception ex)
			{
				LogHelper.Methods.Error(this.Name + "_PopupPanelLoaded", ex);
			}

		}
		void Button_ColumnSet_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// When GetCurrentType is unassigned, a null type is passed to InitShowColumnList.
				ELocalMateriayType? type = GetCurrentType?.Invoke();
				ColumnConfig ctrl = new ColumnConfig(false);
				ctrl.InitShowColumnList(type);
				bool? result = ShellWindow.PopupShowDialog("任务列选择", ctrl, Window.GetWindow(this));
				// Tracking is recorded only when the dialog returns true.
				if (result == true)
				{
					TrackingManager.ClickAsync(ETrackCode.ViewClick, 2006000, this.Name + "_Button_ColumnSet", "");
				}
			}
			catch (Exception ex)
			{
				LogHelper.Methods.Error(this.Name + "_Button_ColumnSet_Click", ex);
			}
		}

		void _ResetReportState(object sender, RoutedEventArgs e)
		{
			try
			{
				// Leaves report mode only when both conditions hold, and then redraws the current
				// grid.
				if (DateFrame_SelectRange.SelectedDateType == EReportDateType.None && ColumnConfigHelper.IsReport)
				{
					ColumnConfigHelper.IsReport = false;
					if (RefreshCurrentGrid != null)
						RefreshCurrentGrid();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Methods.Error(this.Name + "_ResetReportState", ex);
			}
		}

		#endregion

		#region BindEvent


		public Func<ELocalMateriayType> GetCurrentType;
		#endregion

		#region 显示设计图

		List<AccItem> accountList;

		void _UpdateProgressStatus(double value)
		{
			try
			{
				InvokeHelper.BeginInvoke(this, () =>
				{
					// Formats with two decimals, so 37.5 is shown as "37.50%".
					this.JwTextBlock_ProgressValue.Text = value.ToString("0.00") + "%";
				}, "");
			}
			catch (Exception e)
			{
				LogHelper.Methods.Error(this.Name + "_UpdateProgressStatus", e);
			}
		}

		/// <summary>
		/// Hides the loader and re-enables the picker; it runs on an empty result, on an error, and
		/// on completion.
		/// </summary>
		void _FinshLoad()
		{
			try
			{
				InvokeHelper.BeginInvoke(this, () =>
				{
					this.StackPanel_Loader.Visibility = Visibility.Hidden;
					this.DateFrame_SelectRange.IsEnabled = true;
				}, "");
			}
			catch (Exception e)
			{
				LogHelper.Methods.Error(this.Name + "_FinshLoad", e);
			}
		}

		void _GetExpotListWithDownload(object item)
		{
			try
			{
				DownLoadReportItem downItem = item as DownLoadReportItem;
				InvokeHelper.BeginInvoke(this.StackPanel_Loader, () =>
				{
					this.JwTextBlock_ProgressValue.Text = "获取数据中...";
					this.StackPanel_Loader.Visibility = Visibility.Visible;
					// The picker stays disabled while loading, so no second range change can start
					// meanwhile.
					this.DateFrame_SelectRange.IsEnabled = false;
				}, "");
				// Accounts are grouped by platform; for example, ids 10 and 11 on platform 1 and
				// id 20 on platform 2 give {1: [10, 11], 2: [20]}.
				Dictionary<int, List<long>> dicAccountList = new Dictionary<int, List<long>>();
				foreach (var model in accountList)
				{
					int platform = (int)model.Plat;
					if (!dicAccountList.ContainsKey(platform))
					{
						dicAccountList[platform] = new List<long>();
					}
					dicAccountList[platform].Add(model.Aid.ToLong(0));
				}

				IProgress[] listProcess = ReportManager.StatisReportWithDownload(new MStatisBuild()
				{
					Accounts = dicAccountList,
					isMomRatio = downItem.isMomRatio,
					startTime = downItem.startDate,
					endTime = downItem.endDate
				});

				// With no progress items there is nothing to wait for, so the loader is closed and
				// the tree is refreshed at once.
				if (listProcess == null || listProcess.Length == 0)
				{
					_FinshLoad();
					if (RefreshTree != null)
					{
						RefreshTree();
					}
					return;
				}

				foreach (IProgress task in listProcess)
				{
					// Each task is also added to AppConfig.DownReportPool.
					AppConfig.DownReportPool.Add(task);
				}

				ProgressGroup group = new ProgressGroup("aaaa", listProcess);
				// Progress reports the percentage text, and completion ends the load.
				group.ProgressCallback += _DownloadCallBack;
				group.CompleteCallback += _DownloadCompleted;

				// The grid is refreshed as soon as the download starts, before it completes.
				if (RefreshCurrentGrid != null)
					RefreshCurrentGrid();
			}
			catch (Exception ex)
			{
				LogHelper.Methods.Error(this.Name + "_GetExpotList", ex);
				// On error the loader is closed so the picker is not left disabled.
				_FinshLoad();
			}

		}

		void _DownloadCompleted(ProgressNotice notice)
		{
			try
			{
				this._FinshLoad();
				if (RefreshTree != null)
				{
					RefreshTree();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Methods.Error(this.Name + "_DownloadCompleted", ex);
			}



		}

		void _DownloadCallBack(ProgressNotice notice)
		{
			try
			{
				double value = notice.ProgressValue;
				_UpdateProgressStatus(value);
			}
			catch (Exception ex)
			{
				LogHelper.Methods.Error(this.Name + "_DownloadCallBack", ex);
			}
		}

		#endregion
	}
}

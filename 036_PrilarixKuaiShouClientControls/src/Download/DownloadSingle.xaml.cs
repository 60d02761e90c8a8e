/*
 * Shows the plans of one KuaiShou account in a popup, lets the user filter and tick them, and
 * starts a download for that account. The constructor restores the "clear local data" checkbox and
 * calls Init, which fills the name and id labels and hooks the filter, search and sort controls.
 * On Loaded, a thread-pool worker fetches the plan list into _accountPlans and then binds it to
 * the grid on the UI thread. The popup's result filter runs GetValue, which builds a DownloadPara
 * from the ticked rows the grid currently shows and refuses an account whose download is already
 * running. DownloadSingle_CompletedEvent reads Result.Data to create the progress group and start
 * DownloadManager.DownloadAccount, while _searchPro holds the filter state that the handlers write
 * and PlanSearch reads.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.Ellanix.DataManager;
using Prilarix.KuaiShou.Model;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// Auth and Plan stand in QuaveNor and its Ellanix/Kuaishou namespaces: the screen means QuaveNor's GetAuth and the Kuaishou plan list.
using Auth = QuaveNor.Auth;
using Plan = QuaveNor.Feed.Kuaishou.Plan;

namespace Prilarix.KuaiShou.Client.Controls.Download
{
	/// <summary>
	/// DownloadSingle.xaml 的交互逻辑
	/// </summary>
	public partial class DownloadSingle : UserControlPopup, IResultFilter<DownloadPara>
	{
		#region Fields And Property
		private long _accountId;

		/// <summary>
		/// 账号下所有计划的集合
		/// </summary>
		private ObservableCollection<DownloadViewModel> _accountPlans = new ObservableCollection<DownloadViewModel>();

		/// <summary>
		/// Written by the radio-button and search-box handlers and read by PlanSearch each time the
		/// view refreshes.
		/// </summary>
		private SearchModel _searchPro = new SearchModel();

		/// <summary>
		/// Set from the server result and compared with the ticked count in GetSearchPara to decide
		/// between a whole-account and a per-plan download.
		/// </summary>
		private int _totalPlanCount;

		private Result<DownloadPara> _result = new Result<DownloadPara>();
		public Result<DownloadPara> Result
		{
			get { return _result; }
			private set { _result = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// 快手账户下载界面构造
		/// </summary>
		/// <param name="_accountId"></param>
		public DownloadSingle(long _accountId)
		{
			this.InitializeComponent();
			this._accountId = _accountId;

			// The stored flag is applied before the handlers are attached, so this first
			// assignment does not write the flag back.
			checkBox_ClearOther.IsChecked = Methods.GetDownDataClearFlagEvent();
			checkBox_ClearOther.Checked += CheckDownDataClearFlag_Changed;
			checkBox_ClearOther.Unchecked += CheckDownDataClearFlag_Changed;

			this.CompletedEvent += DownloadSingle_CompletedEvent;

			this.Init();
		}

		/// <summary>
		/// The button type is ignored. The progress key built here is the same key GetValue looks
		/// up in DownAccountPool, so while this group is Stop or Busy, a second download of the
		/// account is refused.
		/// </summary>
		private void DownloadSingle_CompletedEvent(ButtonType btnType, UserControlPopup sender)
		{
			if (Result.Data == null)
				return;

			DownloadPara para = Result.Data;
			String progressKey = SDKTools.GetProgressKey(EPlatform.KuaiShou, EProgressKeyFlag.Download, para.AccID);
			var progressGrop = new ProgressGroup(para.AccName, new IProgress[] { });
			progressGrop.Key = progressKey;
			progressGrop.Tag = para.AccID;
			progressGrop.Over = ProgressOver.Clear;

			// para.AccID comes from _accountId in GetSearchPara, so the auth and the progress
			// group refer to the same account.
			Auth auth = Auth.GetAuth(EPlatform.KuaiShou, _accountId, DataOperation.Download, 0);
			AccountDown accountDown = new AccountDown
			{
				Ids = para.ItemIds,
				DelLocalData = para.DelLocalData
			};
			DownloadManager.DownloadAccount(auth, accountDown, progressGrop);

			//添加到进度组中
			AppConfig.DownAccountPool.Add(progressGrop);
			//加入列表
			DownloadRecordHelper.AddRecord(para.AccID, para.AccName);

			HistoryTask.AddTask(progressGrop);
			if (HistoryTask.OpenHistoryTasks != null)
				HistoryTask.OpenHistoryTasks();

			TrackingManager.ClickAsync(ETrackCode.DownloadStatistics, 1001001L, "开始下载", "快手账户界面下载");
		}
		#endregion

		#region IResultFilter Implements

		public override IResult ResultFilter()
		{
			return GetValue();
		}

		/// <summary>
		/// Returns a failure when GetSearchPara gives null, either because rows are visible but
		/// none is ticked or because building the parameters threw.
		/// </summary>
		public Result<DownloadPara> GetValue()
		{
			try
			{
				var para = GetSearchPara();
				if (para == null)
					return Result.Fail("下载参数为空");

				String progressKey = SDKTools.GetProgressKey(EPlatform.KuaiShou, EProgressKeyFlag.Download, para.AccID);
				var p = AppConfig.DownAccountPool.GetPogressByKey(progressKey);
				if (p != null)
				{
					// Only Stop and Busy count as "downloading"; a group in any other state does
					// not block a new download.
					if (p.State == ProgressState.Stop || p.State == ProgressState.Busy)
					{
						return Result.Fail("账户正在下载中,请到下载界面查看");
					}
				}

				return Result.Success(para);
			}
			catch (Exception e)
			{
				LogHelper.error("DownUserControl-> GetValue ", e);
				return Result.Fail("数据验证失败");
			}
		}

		public void SetValue(DownloadPara data)
		{
		}

		#endregion

		#region 初始化数据

		private void Init()
		{
			try
			{
				// Aid is stored as a string, so the id is compared as text. When nothing matches,
				// none of the handlers, including Loaded, are attached and no plans are ever
				// loaded.
				var at = AppConfig.AccountList.Find(acc => acc.Aid == _accountId.ToString() && acc.Plat == EPlatform.KuaiShou);
				if (at == null) return;
				Label_Name.Content = at.AName;
				Label_ID.Content = at.Aid.ToString();

				// 添加Loaded事件，长时间获取快手服务器数据
				this.Loaded += Loaded_DownAccount;
				this.RadioButton_All.Click += AccountFilter_All_Select;
				this.RadioButton_EnablePlans.Click += AccountFilter_EnablePlans_Select;
				this.RadioButton_DisEnablePlans.Click += AccountFilter_DisPlans_Select;
				this.TextBox_SearchAccountPlan.TextChanged += TextBox_SearchAccountPlan_TextChanged;
				// Replaces every existing sort description with the clicked column alone, so the
				// grid is sorted by one key at a time.
				DataGrid_Plan.Sorting += (s, e) =>
				{
					try
					{
						var view = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
						view.SortDescriptions.Clear();
						view.SortDescriptions.Add(new SortDescription
						{
							Direction = e.Column.SortDirection.Value,
							PropertyName = e.Column.SortMemberPath
						});
					}
					catch (Exception ex)
					{
						LogHelper.error("DownloadAccount FilterPlan", ex);
					}
				};
			}
			catch (Exception ex)
			{
				LogHelper.error("DownloadAccount Init", ex);
			}
		}

		private void CheckDownDataClearFlag_Changed(object sender, RoutedEventArgs e)
		{
			// An indeterminate (null) checkbox is stored as false.
			if (checkBox_ClearOther.IsChecked.HasValue)
			{
				Methods.SetDownDataClearFlagEvent(checkBox_ClearOther.IsChecked.Value);
			}
			else
			{
				Methods.SetDownDataClearFlagEvent(false);
			}
		}

		private void TextBox_SearchAccountPlan_TextChanged(object sender, TextChangedEventArgs e)
		{
			_searchPro.SearchText = TextBox_SearchAccountPlan.Text.Trim();

			FilterPlan();
		}

		private void AccountFilter_EnablePlans_Select(object sender, RoutedEventArgs e)
		{
			_searchPro.IsSearchEnable = true;
			FilterPlan();
		}

		private void AccountFilter_DisPlans_Select(object sender, RoutedEventArgs e)
		{
			_searchPro.IsSearchEnable = false;
			FilterPlan();
		}

		/// <summary>
		/// Clearing IsSearchEnable makes PlanSearch skip the status test. PlatformType is not read
		/// by PlanSearch.
		/// </summary>
		private void AccountFilter_All_Select(object sender, RoutedEventArgs e)
		{
			_searchPro.PlatformType = EPlatform.AD;
			_searchPro.IsSearchEnable = null;
			FilterPlan();
		}

		/// <summary>
		/// 下载账户，对账号进行刷新完成之后，刷新账户所有下载计划
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Loaded_DownAccount(object sender, RoutedEventArgs e)
		{
			// The server call can take a long time, so it runs off the UI thread; every UI change
			// it makes goes through InvokeHelper.BeginInvoke.
			ThreadPool.QueueUserWorkItem((state) =>
			{
				LoadAccountPlan(_accountId);
			});
		}

		/// <summary>
		/// Runs on the worker thread. Rows are added to _accountPlans before it is bound as
		/// ItemsSource, so no bound collection is changed off the UI thread. On a failed status or
		/// zero plans, the grid is never bound.
		/// </summary>
		private void LoadAccountPlan(object accountId)
		{
			try
			{
				//显示刷新界面
				SetLoading(true);

				//从接口中检索数据
				ReturnArray<PlanSimpleInfo> data = Plan.SimpleList((long)accountId);

				if (data.Status != EStatus.Success)
				{
					SetLoading(false, "获取计划数据失败");
					return;
				}

				// Taken before the loop so GetSearchPara can tell "all plans ticked" apart from a
				// partial selection.
				_totalPlanCount = data.Datas.Length;

				foreach (var plan in data.Datas)
				{
					DownloadViewModel tmpParS = new DownloadViewModel
					{
						ID = plan.planId,
						Name = plan.planName,

						// 客户端启停状态
						Pause = plan.pause.HasValue && plan.pause.Value ? true : false,

						// 赋值pType方便搜索菜单筛选
						Platform = 7,

						ProSelected = true,
						VOnlineStatus = (plan.pause.HasValue && plan.pause.Value) ? "未启用" : "启用"
					};
					_accountPlans.Add(tmpParS);
				}
				if (_totalPlanCount == 0)
				{
					SetLoading(false, "账户下计划数为0");
					return;
				}
				//成功获取到服务器信息后回发数据到界面上

				InvokeHelper.BeginInvoke(this, onSuccess, "");
			}
			catch (Exception ex)
			{
				LogHelper.error("DownAccountUC loadAccountPlan", ex);
				SetLoading(false, ex.Message);
			}
		}

		/// <summary>
		/// Runs on the UI thread once all rows are added; it binds them and ticks every row.
		/// </summary>
		private void onSuccess()
		{
			DataGrid_Plan.ItemsSource = _accountPlans;
			DataGrid_Plan.SetSelectedAll();

			SetLoading(false);
		}
		/// <summary>
		///  搜索计划
		/// </summary>
		private void FilterPlan()
		{
			try
			{
				ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
				// Setting Filter to null and then back forces the view to re-run PlanSearch on
				// every item, even though the delegate is unchanged.
				view.Filter = null;
				view.Filter = PlanSearch;
			}
			catch (Exception ex)
			{
				LogHelper.error("DownloadAccount FilterPlan", ex);
			}
		}

		/// <summary>
		/// 设置Loading界面显示
		/// </summary>
		/// <param name="isLoading"></param>
		private void SetLoading(bool isLoading)
		{
			try
			{
				InvokeHelper.BeginInvoke(this, () =>
				{
					// The search panel stays disabled while loading, so no filter runs against an
					// unbound grid.
					Panel_Search.IsEnabled = !isLoading;
					if (isLoading)
					{
						Label_Loading.Visibility = Visibility.Visible;
						Label_Loading_Content.Visibility = Visibility.Visible;
					}
					else
					{
						Label_Loading.Visibility = Visibility.Collapsed;
						Label_Loading_Content.Visibility = Visibility.Collapsed;
					}
				});

			}
			catch (Exception ex)
			{
				LogHelper.error("DownAccountUC SetLoading", ex);
			}
		}

		/// <summary>
		/// Loading界面显示
		/// </summary>

		private void SetLoading(bool loading, string message)
		{
			// Panel_Search is left as it was, so after a failed or empty load the panel stays
			// disabled by the earlier SetLoading(true).
			InvokeHelper.BeginInvoke(this, () =>
			{
				Label_Loading.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;
				Label_Loading_Content.Content = message;
			});
		}

		/// <summary>
		/// 构造当前账户下载计划搜索参数
		/// </summary>
		/// <returns></returns>
		private DownloadPara GetSearchPara()
		{
			try
			{
				var view = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
				List<DownloadViewModel> models = new List<DownloadViewModel>();
				if (view != null)
				{
					// Iterating the view visits only the rows the current filter shows, so ticked
					// rows hidden by the filter are not downloaded.
					foreach (var m in view)
					{
						DownloadViewModel model = m as DownloadViewModel;
						if (model.ProSelected)
						{
							models.Add(model);
						}
					}
				}

				if (models.Count == 0 && view != null && view.Count > 0)
					return null;

				DownloadPara para = new DownloadPara
				{
					AccID = _accountId,
					AccName = Label_Name.Content.ToString(),
					ItemIds = null,
					DelLocalData = checkBox_ClearOther.IsChecked.Value,
					FilterPlan = false
				};

				// Example: with 10 plans, a filter showing 4 and all 4 ticked, ItemIds holds those
				// 4 ids. With all 10 shown and ticked, or with no rows at all, ItemIds is null.
				if (models.Count == _totalPlanCount || models.Count == 0)
				{
					para.ItemIds = null;
				}
				else
				{
					para.ItemIds = models.Select(m => m.ID).ToArray();
				}
				return para;
			}
			catch (Exception ex)
			{
				LogHelper.error("DownAccountUC GetSearchPara", ex);
			}
			return null;
		}
	
		/// <summary>
		/// IsSearchEnable true hides paused plans, false hides enabled ones, and null keeps both.
		/// The name test is a case-sensitive substring match, so "Ab" does not match "abc".
		/// </summary>
		private bool PlanSearch(object item)
		{
			DownloadViewModel model = item as DownloadViewModel;

			if (_searchPro.IsSearchEnable.HasValue)
			{
				if (_searchPro.IsSearchEnable == true && model.Pause)
				{
					return false;
				}
				if (_searchPro.IsSearchEnable == false && !model.Pause)
				{
					return false;
				}
			}

			if (string.IsNullOrEmpty(_searchPro.SearchText))
				return true;

			return model.Name.Contains(_searchPro.SearchText);
		}
		#endregion
	}
}

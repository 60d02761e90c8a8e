/*
 * Shows a popup grid of accounts built from a list of IDs, lets the user tick some, and on submit
 * starts one account download task per ticked row. On load, a thread pool worker looks each ID up
 * in AppConfig.AccountList, fills an observable collection, then binds and selects all rows on the
 * UI thread. The search box feeds a collection view filter, and the clear checkbox is kept in sync
 * with a stored flag. GetValue turns ticked rows into parameters and rejects the whole batch if
 * any account already has a busy or running group in the pool. Otherwise it starts and registers a
 * progress group per account, and the completion handler then opens the worker dialog.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.Ellanix.DataManager;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;

namespace Prilarix.KuaiShou.Client.Controls.Download
{
	public partial class DownloadMulti : IResultFilter<string>
	{
		/// <summary>
		/// Set only by the constructor that takes a list; the parameterless constructor leaves it
		/// null.
		/// </summary>
		private readonly List<long> _accountIds;
		/// <summary>
		/// Rows shown in the grid, filled once on load; GetDownloadParas reads their ProSelected
		/// flags.
		/// </summary>
		private readonly ObservableCollection<DownloadViewModel> _musicians;
		/// <summary>
		/// Search reads this model's SearchText and PlatformType; only SearchText is assigned in
		/// this class.
		/// </summary>
		private readonly Model.SearchModel _searchModel;

		public Result<string> Result { get; set; }

		public DownloadMulti()
		{
			InitializeComponent();

			_musicians = new ObservableCollection<DownloadViewModel>();
			_searchModel = new Model.SearchModel();
			Result = new Result<string>();

			Loaded += DownloadMulti_Loaded;
			TextBox_SearchAccountPlan.TextChanged += TextBox_SearchAccountPlan_TextChanged;
			checkBox_ClearOther.Checked += CheckBox_ClearOther_Checked;
			checkBox_ClearOther.Unchecked += CheckBox_ClearOther_Checked;
			DataGrid_Account.Sorting += DataGrid_Account_Sorting;

            // The Checked and Unchecked handlers are already attached, so when this assignment
            // changes the value, the handler writes it back to the store.
            checkBox_ClearOther.IsChecked = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetDownDataClearFlagEvent();
            CompletedEvent += DownloadMulti_Result;
        }

        /// <summary>
        /// The worker dialog opens and the click is tracked only when Submit was pressed and the
        /// stored Result reports success.
        /// </summary>
        private void DownloadMulti_Result(UserControlPopup.ButtonType button, UserControlPopup userControl)
        {
            if (button == ButtonType.Submit && Result.State == ResultState.Success)
            {
                ShellWindow.PopupShowDialog("批量下载详情", new DownloadWorker(false), Application.Current.MainWindow);
                TrackingManager.ClickAsync(ETrackCode.下载, 1001001L, "提交任务", "任务数量");
            }
        }

        #region Result<string>
        public override IResult ResultFilter()
		{
			return GetValue();
		}

		public Result<string> GetValue()
		{
			try
			{
				// A null list means GetDownloadParas caught an exception; both null and empty end
				// in the same empty-queue failure.
				var downloadParas = GetDownloadParas();
				if (downloadParas == null || downloadParas.Count == 0)
				{
					return Result.Fail("任务队列为空！");
				}

				// Every account is checked first. If any account clashes, the method fails before
				// any task is started, so nothing is added to the pool or history.
				foreach (var downloadPara in downloadParas)
				{
					#region 是否存在相同账户下载
					foreach (IProgress progress in AppConfig.DownAccountPool.ToArray(0, 20))
					{
						if (progress.Type == ProgressType.Group)
						{
							var pg = progress as ProgressGroup;
							// A clash needs a group that is busy or running and whose Tag matches
							// the account ID, as set on each group created below.
							if (pg.State == ProgressState.项目繁忙中 || pg.State == ProgressState.普通正在运行)
							{
								if (downloadPara.AccID == MyConvert.ToLong(pg.Tag, 0))
								{
									return Result.Fail($"{downloadPara.AccName}（ID: {downloadPara.AccID}）已存在相同任务正在下载！");
								}
							}
						}
					};
                    #endregion
				}

				foreach (var downloadPara in downloadParas)
				{
                    #region 添加进度
                    // Tagging the group with the account ID is what lets a later batch's clash
                    // check find this running task.
                    var progressGroup = new ProgressGroup(downloadPara.AccName);
					progressGroup.Tag = downloadPara.AccID;
					progressGroup.Key = SDKTools.GetProgressKey(Prilarix.Common.EPlatform.KuaiShou,
						EProgressKeyFlag.AccountDown, downloadPara.AccID);

					var authDown = Auth.GetAuth(Prilarix.Common.EPlatform.KuaiShou, downloadPara.AccID, DataOperation.Download, 0);
					var accountDown = new AccountDown
					{
						Ids = downloadPara.ItemIds,
						DelLocalData = downloadPara.DelLocalData
					};
					// The download is started with the group as its progress target before the
					// group is added to the pool, the record and the history.
					DownloadManager.DownloadAccount(authDown, accountDown, progressGroup);
					AppConfig.DownAccountPool.Add(progressGroup);
					DownloadRecordHelper.AddRecord(downloadPara.AccID, downloadPara.AccName);
					QuaveNor.Ellanix.V4.HistoryTask.AddTask(progressGroup);
					#endregion
				}

				return Result.Success();
			}
			catch (Exception e)
			{
				// Any exception yields a generic failure; groups already started in the loop above
				// stay in the pool.
				Logger.Error("获取下载任务出错！", e);
				return Result.Fail("操作失败！");
			}
		}

		/// <summary>
		/// Left empty: this popup takes no input value.
		/// </summary>
		public void SetValue(string value)
		{
		}
		#endregion

		/// <summary>
		/// Chains to the parameterless constructor so the collections and event wiring exist before
		/// the IDs are stored.
		/// </summary>
		public DownloadMulti(List<long> _accountIds) : this()
		{
			this._accountIds = _accountIds;
		}

		#region event
		private void DownloadMulti_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				// Rows are added before the collection is bound to the grid, so its change
				// notifications have no UI listeners while this worker thread fills it.
				System.Threading.ThreadPool.QueueUserWorkItem((object param) =>
				{
					try
					{
						ShowLoading(true);
						for (int i = 0; i < _accountIds.Count; i++)
						{
							// IDs with no KuaiShou account are skipped: three IDs with one unknown
							// give two rows.
							var account = AppConfig.AccountList.Find(aa => aa.Aid == _accountIds[i].ToString() && aa.Plat == Prilarix.Common.EPlatform.KuaiShou);
							if (account==null)
							{
								continue;
							}
							DownloadViewModel music = new DownloadViewModel
							{
								ID = _accountIds[i],
								Name = account.AName,
								Platform = 7,
								VPlatform = "内",
								ProSelected = false
							};

							_musicians.Add(music);
						}
						// Binding, selecting all rows and hiding the loading label are marshalled
						// back to the UI thread.
						Prilarix.Control.InvokeHelper.BeginInvoke(this, () =>
						{
							DataGrid_Account.ItemsSource = _musicians;
							DataGrid_Account.SetSelectedAll();
							ShowLoading(false);
						}, "");
					}
					catch (Exception ex)
					{
						Logger.Error("", ex);
					}
				});

			}
			catch (Exception ex)
			{
				Logger.Error("", ex);
			}
		}

		/// <summary>
		/// Replaces any existing sort with a single description for the clicked column, taken from
		/// its current SortDirection.
		/// </summary>
		private void DataGrid_Account_Sorting(object sender, System.Windows.Controls.DataGridSortingEventArgs e)
		{
			try
			{
				var dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(DataGrid_Account.ItemsSource) as System.Windows.Data.ListCollectionView;

				dataView.SortDescriptions.Clear();
				dataView.SortDescriptions.Add(new System.ComponentModel.SortDescription()
				{
					Direction = e.Column.SortDirection.Value,
					PropertyName = e.Column.SortMemberPath
				});

			}
			catch (Exception ex)
			{
				Logger.Error("DataGrid_Account_Sorting Error", ex);
			}
		}

		/// <summary>
		/// Handles both Checked and Unchecked; an indeterminate (null) state is stored as false.
		/// </summary>
		private void CheckBox_ClearOther_Checked(object sender, RoutedEventArgs e)
		{
			if (checkBox_ClearOther.IsChecked!=null)
			{
				Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDownDataClearFlagEvent((bool)checkBox_ClearOther.IsChecked);
			}
			else
			{
				Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDownDataClearFlagEvent(false);
			}
		}
		#endregion

		#region 

		private void TextBox_SearchAccountPlan_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			try
			{
				_searchModel.SearchText = TextBox_SearchAccountPlan.Text.Trim();
				RefreshSearch();
			}
			catch (Exception ex)
			{
				Logger.Error("", ex);
			}
		}

		/// <summary>
		/// Assigning a new Filter makes the view re-run Search on every row.
		/// </summary>
		private void RefreshSearch()
		{
			try
			{
				var dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(DataGrid_Account.ItemsSource) as System.Windows.Data.ListCollectionView;
				dataView.Filter = new Predicate<object>(Search);
			}
			catch (Exception ex)
			{
				Logger.Error("DataGrid_Account_Sorting Error", ex);
			}
		}
		/// <summary>
		/// Marshalled to the UI thread because the loading worker calls it; the search panel is
		/// disabled while loading.
		/// </summary>
		private void ShowLoading(bool value)
		{
			try
			{
				InvokeHelper.BeginInvoke(this, () =>
				{
					Panel_Search.IsEnabled = !value;
					if (value)
					{
						Label_Loading.Visibility = Visibility.Visible;
					}
					else
					{
						Label_Loading.Visibility = Visibility.Collapsed;
					}
				}, "");

			}
			catch (Exception ex)
			{
				Logger.Error("", ex);
			}
		}

		private List<Model.DownloadPara> GetDownloadParas()
		{
			try
			{
				List<Model.DownloadPara> downloadParas = new List<Model.DownloadPara>();
				// The checkbox is read at call time, so every ticked row gets the same
				// DelLocalData value; untick rows are omitted.
				if (_musicians != null && _musicians.Count <= 0)
				{
					return new List<Model.DownloadPara>();
				}
				foreach (DownloadViewModel doc in _musicians)
				{
					if (doc.ProSelected == true)
					{
						Model.DownloadPara downloadPara = new Model.DownloadPara
						{
							AccID = doc.ID,
							AccName = doc.Name,
							DelLocalData = checkBox_ClearOther.IsChecked ?? false,
							FilterPlan = true,
							ItemIds = null
						};
						downloadParas.Add(downloadPara);
					}
				}
				return downloadParas;
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
				return null;
			}
		}
		/// <summary>
		/// A row passes if the platform filter is 无 or equals its Platform, and if its Name
		/// contains the search text; string.Contains is case-sensitive, so "ab" matches "Cabin" but
		/// not "AB".
		/// </summary>
		private bool Search(object o)
		{
			var music = o as DownloadViewModel;

			if (_searchModel.PlatformType != Prilarix.Common.EPlatform.无 &&
				music.Platform != (int)_searchModel.PlatformType)
				return false;

			if (!string.IsNullOrEmpty(_searchModel.SearchText) &&
				!music.Name.Contains(_searchModel.SearchText))
				return false;

			return true;
		}


		#endregion
	}
}

/*
 * Lets the user choose which of a given set of encoded accounts to download, then hands that
 * choice to the download window. When the control loads, a thread-pool worker decodes each id into
 * a platform and an account, finds it in AppConfig.AccountList and adds one view model to two
 * collections; the UI thread then binds the grid and ends the loading state. The search box only
 * filters what the grid shows. The OK button builds one DownloadPara for each selected row that
 * also passes the platform and text match, with a clear-local-data flag taken from a checkbox
 * whose state is saved per user. If no row qualifies, a message is shown; otherwise this window
 * closes and the download window opens modally over the main window.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Windows;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Control;
using Prilarix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using QuaveNor;
using static QuaveNor.Account;
// User is in Prilarix.Data and QuaveNor: the download clear flag is asked of Prilarix.Data's.
using User = Prilarix.Data.User;
// EPlatform is in Prilarix.Common and in QuaveNor: the search model's platform is Prilarix.Common's.
using EPlatform = Prilarix.Common.EPlatform;
using DownLoadItem = QuaveNor.Model.DownLoadItem;

namespace Prilarix.Baidu.Feed.Client.Controls.Download
{
    /// <summary>
    /// DownloadSelector.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadSelector : UserControl
    {
        /// <summary>
        /// Encoded ids from the constructor; each holds a platform and an account id, which
        /// BAccount.PlatAccIdPrase splits apart during loading.
        /// </summary>
        private List<long> AccountIds = null;

        /// <summary>
        /// Every loaded row, with no filter applied; the download parameters are built from this
        /// list, not from the grid's filtered view.
        /// </summary>
        private List<DownloadViewModel> Accounts = new List<DownloadViewModel>();
        /// <summary>
        /// Holds the same view model instances as Accounts and is the grid's source; the worker
        /// thread fills it before the grid is bound to it.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<DownloadViewModel> _accountObservableCollection =
            new System.Collections.ObjectModel.ObservableCollection<DownloadViewModel>();
        /// <summary>
        /// Current search text and platform choice; SearchText drives the grid filter, and both
        /// fields decide which selected rows become download parameters.
        /// </summary>
        private SearchModel _searchModel = new SearchModel();

        public DownloadSelector(List<long> aIDs)
        {
            // The handlers attached below reach named controls, so InitializeComponent must run
            // first to create them.
            InitializeComponent();
            AccountIds = aIDs;
            AddEvent();
        }

        private void AddEvent()
        {
            try
            {
                this.Loaded += this.OnWindowLoaded;
                RadioButton_All.Click += this.OnRadioButton_All_Click;
                TextBox_SearchAccountPlan.TextChanged += this.OnTextBox_SearchAccountPlan_TextChanged;
                Button_Sure.Click += OnSetSureButtonClick;
                Button_Cancel.Click += OnSetCancelButtonClick;
                // The saved flag is applied before the Checked and Unchecked handlers are
                // attached, so restoring it does not write the same value straight back.
                this.checkBox_ClearOther.IsChecked = User.GetDownDataClearFlag();
                this.checkBox_ClearOther.Checked += OnCheckBox_ClearOtherChanged;
                this.checkBox_ClearOther.Unchecked += OnCheckBox_ClearOtherChanged;
                DataGrid_Account.Sorting += new DataGridSortingEventHandler(DataGrid_Sorting);
            }
            catch (Exception ex)
            {
                Logging.ExportLog.ErrorLog.Error("AddEvent", ex);
            }
        }

        private void DataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            try
            {
                // Replaces any earlier sort with a single one on the clicked column, using the
                // direction the column reports when the event fires; if that direction has no
                // value, .Value throws and the exception is only logged.
                var collectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Account.ItemsSource);
                collectionView.SortDescriptions.Clear();
                var sd = new System.ComponentModel.SortDescription
                {
                    Direction = e.Column.SortDirection.Value,
                    PropertyName = e.Column.SortMemberPath
                };
                collectionView.SortDescriptions.Add(sd);
            }
            catch (Exception ex)
            {
                Logging.ExportLog.ErrorLog.Error("DataGrid_Sorting", ex);
            }
        }

        private void OnSetCancelButtonClick(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        private void OnSetSureButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Null comes back when a builder caught an exception; an empty list means no
                // selected row passed the platform and text match; both cases show the same
                // prompt.
                List<DownloadPara> ret = this.GetBillRefresh();
                if (ret == null || ret.Count == 0)
                {
                    MessageHost.MessageNotifier.ShowMessageBox("提示", "请选择下载的账户或计划");
                    return;
                }

                // The selector window closes first, then the download window is shown modally, so
                // ShowDialog blocks here until that window closes.
                Window.GetWindow(this).Close();
                SetWindow window = DownloadWorker.GetInstance(ret, true);
                window.Owner = System.Windows.Application.Current.MainWindow;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window.ShowDialog();
            }
            catch (Exception ex)
            {
                Logging.ExportLog.ErrorLog.Error( "OnSetSureButtonClick", ex);
            }

        }

        /// <summary>
        /// 保存checkbox选择状态
        /// </summary>
        private void OnCheckBox_ClearOtherChanged(object sender, RoutedEventArgs e)
        {
            // An indeterminate checkbox (null) is saved as false.
            if(this.checkBox_ClearOther.IsChecked.HasValue)
                User.SetDownDataClearFlag(this.checkBox_ClearOther.IsChecked.Value);
            else
                User.SetDownDataClearFlag(false);
        }

        private void OnTextBox_SearchAccountPlan_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Spaces are trimmed, so a search of only spaces counts as no search and shows
                // every row.
                this._searchModel.SearchText = this.TextBox_SearchAccountPlan.Text.Trim();
                this.RefreshList();
            }
            catch (Exception ex)
            {              
                Logging.ExportLog.ErrorLog.Error( "OnTextBox_SearchAccountPlan_TextChanged", ex);
            }

        }

        private void OnRadioButton_All_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // -1 is not a named platform; BillRepalceFilter reads it as "any platform". The
                // grid filter ignores the platform, so RefreshList here only reapplies the text
                // filter.
                this._searchModel.PlatformType = (EPlatform)(-1);
                this._searchModel.IsSearchEnable = false;
                this.RefreshList();
            }
            catch (Exception ex)
            {              
                Logging.ExportLog.ErrorLog.Error( "OnRadioButton_All_Click", ex);
            }

        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loading runs on a thread-pool thread so the window can appear while accounts are
                // looked up.
                System.Threading.ThreadPool.QueueUserWorkItem(DoWorkForLoadData);
            }
            catch (Exception ex)
            {              
                Logging.ExportLog.ErrorLog.Error( "OnWindowLoaded", ex);
            }

        }

        /// <summary>
        /// 后台线程来加载界面
        /// </summary>
        private void DoWorkForLoadData(object state)
        {
            try
            {
                // SetLoadStatus posts its work to the UI thread, so it can be called from this
                // worker thread.
                this.SetLoadStatus(true);
                for (int i = 0; i < AccountIds.Count; i++)
                {
                    int plat = 0;
                    long _AccID = 0;

                    // An id with no entry in AppConfig.AccountList is skipped, and the remaining
                    // accounts are still loaded.
                    if (BAccount.PlatAccIdPrase(AccountIds[i], out plat, out _AccID))
                    {
                        // A match needs both the account id and the platform, so the same account
                        // id under another platform is a different entry.
                        var dbAdv = AppConfig.AccountList.Find(acc => acc.Aid == _AccID && (int)acc.Plat == plat);
                        if (dbAdv == null)
                            continue;

                        // ProSelected starts false for every row.
                        DownloadViewModel model = new DownloadViewModel()
                        {
                            ID = _AccID,
                            Name = dbAdv.AName,
                            Platform = plat,
                            VPlatform = GetPlName((EPlatform)plat),
                            ProSelected = false,
                        };

                        Accounts.Add(model);
                        _accountObservableCollection.Add(model);
                    }
                }


                // The grid is bound only after the loop has finished, on the UI thread; the worker
                // thread makes no further changes to the collection after that.
                InvokeHelper.BeginInvoke(() =>
                {
                    this.DataGrid_Account.ItemsSource = this._accountObservableCollection;
                    this.DataGrid_Account.SetSelectedAll();
                    this.SetLoadStatus(false);
                });
            }
            catch (Exception ex)
            {              
                Logging.ExportLog.ErrorLog.Error( "DoWorkForLoadData", ex);
            }

        }
        private void RefreshList()
        {
            try
            {
                // Assigning Filter makes the view re-check every row, so setting the same delegate
                // again after each keystroke still refreshes the list.
                var view = CollectionViewSource.GetDefaultView(this.DataGrid_Account.ItemsSource);
                view.Filter = SearchTextFilter;
            }
            catch (Exception ex)
            {              
                Logging.ExportLog.ErrorLog.Error( "RefreshList", ex);
            }

        }

        private bool SearchTextFilter(object item)
        {
            // Contains is an ordinal, case-sensitive match: with the search "shop", "Main shop"
            // stays visible and "Main Shop" is hidden.
            DownloadViewModel model = item as DownloadViewModel;
            return string.IsNullOrEmpty(this._searchModel.SearchText) || model.Name.Contains(this._searchModel.SearchText);
        }

        /// <summary>
        /// Uses BeginInvoke, so it returns at once and the change is applied later on the UI
        /// thread; true disables the search panel and shows the loading label, false reverses both.
        /// </summary>
        private void SetLoadStatus(bool value)
        {
            try
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    this.Panel_Search.IsEnabled = !value;

                    if (value)
                    {
                        this.Label_Loading.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.Label_Loading.Visibility = Visibility.Collapsed;
                    }
                });
            }
            catch (Exception ex)
            {
                Logging.ExportLog.ErrorLog.Error("SetLoadStatus", ex);
            }

        }

        private string GetPlName(EPlatform value)
        {
            try
            {
                string message = string.Empty;
                // Platforms not listed here, including the -1 "any" value, get an empty string.
                switch (value)
                {
                    case EPlatform.PlatBaidu:
                        message = PubString.PlatformBaidu;
                        break;
                    case EPlatform.PlatSearch360:
                        message = PubString.Platform360;
                        break;
                    case EPlatform.PlatSougou:
                        message = PubString.PlatformSogou;
                        break;
                    case EPlatform.PlatVelsalix:
                        message = PubString.PlatformVelsalix;
                        break;
                    case EPlatform.PlatSm:
                        message = PubString.PlatformSm;
                        break;
                }
                return message;
            }
            catch (Exception ex)
            {
                Logging.ExportLog.ErrorLog.Error( "GetPlName", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取计划更新请求参数
        /// </summary>
        private List<DownloadPara> GetBillRefresh()
        {
            List<DownloadPara> items = new List<DownloadPara>();
            try
            {
                // IsChecked is bool?, so an indeterminate state compares unequal to true and takes
                // the combined path.
                if (this.RadioButton_DataAll.IsChecked == true)
                {
                    items = ProjectBillDownloadQuick();
                }
                else
                {
                    items = ProjectBillDownloadSpecial();
                }

            }
            catch (Exception ex)
            {              
                Logging.ExportLog.ErrorLog.Error( "GetBillRefresh", ex);
            }

            return items;
        }

        /// <summary>
        /// 快速下载生成请求参数
        /// </summary>
        private List<DownloadPara> ProjectBillDownloadQuick()
        {
            try
            {
                List<DownloadPara> items = new List<DownloadPara>();

                // Selection is read from ProSelected on every loaded row, not from the grid, so
                // rows hidden by the search are still seen here and are dropped only by
                // BillRepalceFilter.
                var selectedItems = Accounts.FindAll(p => p.ProSelected);

                if (selectedItems != null && selectedItems.Count > 0)
                {
                    foreach (DownloadViewModel modelAccount in selectedItems)
                    {
                        if (this.BillRepalceFilter(modelAccount))
                        {
                            // Each parameter carries the account's id and name; delLocalData
                            // copies the checkbox with null read as false, so every parameter in
                            // one call gets the same value.
                            var son = new DownloadPara()
                            {
                                AccID = modelAccount.ID,
                                AccName = modelAccount.Name,
                                // DownloadPara.Platform is the feed download's own: the row's platform is not set.

                            };

                            //设置下载选项
                            son.DownloadItem = new DownLoadItem
                            {
                                delLocalData = checkBox_ClearOther.IsChecked.HasValue ? checkBox_ClearOther.IsChecked.Value : false,//删除本地数据
                            };
                            // FilterPlan is set to true for every account this method returns.
                            son.FilterPlan = true;

                            items.Add(son);
                        }

                    }
                }

                return items;
            }
            catch (Exception ex)
            {
                // On any exception no partial list is returned; the null makes the OK handler show
                // the selection prompt.
                Logging.ExportLog.ErrorLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 组合下载生成请求参数
        /// </summary>
        private List<DownloadPara> ProjectBillDownloadSpecial()
        {
            try
            {
                // Builds each parameter with the same fields and the same filter as
                // ProjectBillDownloadQuick; the radio choice in GetBillRefresh decides which of
                // the two runs.
                List<DownloadPara> items = new List<DownloadPara>();

                var selectedItems = Accounts.FindAll(p => p.ProSelected);

                if (selectedItems != null && selectedItems.Count > 0)
                {
                    foreach (DownloadViewModel modelAccount in selectedItems)
                    {
                        if (this.BillRepalceFilter(modelAccount))
                        {
                            var son = new DownloadPara()
                            {
                                AccID = modelAccount.ID,
                                AccName = modelAccount.Name,
                                // DownloadPara.Platform is the feed download's own: the row's platform is not set.

                            };

                            //设置下载选项
                            son.DownloadItem = new DownLoadItem
                            {
                                delLocalData = checkBox_ClearOther.IsChecked.HasValue ? checkBox_ClearOther.IsChecked.Value : false,//删除本地数据
                            };
                            son.FilterPlan = true;

                            items.Add(son);
                        }

                    }
                }

                return items;
            }
            catch (Exception ex)
            {
                // As in the quick path, an exception returns null rather than the rows built so
                // far.
                Logging.ExportLog.ErrorLog.Error(ex);
                return null;
            }
        }

        private bool BillRepalceFilter(DownloadViewModel model)
        {
            try
            {
                // With PlatformType at -1 every platform passes; with PlatformType set to
                // EPlatform.PlatBaidu, only rows whose Platform equals that value's int pass.
                if (this._searchModel.PlatformType != (EPlatform)(-1) &&
                    model.Platform != (int)this._searchModel.PlatformType)
                    return false;

                // Uses the same case-sensitive text rule as SearchTextFilter, so with the same
                // search text a selected row passes here only if the grid is showing it.
                if (!string.IsNullOrEmpty(_searchModel.SearchText) && !(model.Name.Contains(_searchModel.SearchText)))
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                // An exception, for example from a null Name, counts as no match and leaves the
                // row out of the download.
                Logging.ExportLog.ErrorLog.Error("BillRepalceFilter", ex);
                return false;
            }
        }
    }
}

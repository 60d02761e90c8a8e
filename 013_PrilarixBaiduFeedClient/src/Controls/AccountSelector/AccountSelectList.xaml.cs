/*
 * Shows the account list inside the combo box's popup, with a search box that filters it by name
 * or ID. LoadData copies each incoming account into a new MAccountSelect with a display label,
 * binds the copies to ListBox_Account and reapplies the filter. ToSearch filters the collection's
 * default view, so the list box shows only matches while _HisDataList keeps every entry. The
 * search box's SearchEvent calls ToSearch. Clear empties the data and search text and rebinds an
 * empty list.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace Prilarix.Baidu.Feed.Client.Controls.AccountSelector
{
    public partial class AccountSelectList : UserControl
    {
        public string StrCommon = "[avaliable]";
        //下拉框的显示
        private HdtPopup hd_popup;
        //数据集合
        private ObservableCollection<MAccountSelect> _HisDataList = new ObservableCollection<MAccountSelect>();
        //查询数据集合
        private ObservableCollection<MAccountSelect> _SearchData = new ObservableCollection<MAccountSelect>();

        /// <summary>
        /// The popup reference is stored before the XAML is initialised.
        /// </summary>
        public AccountSelectList(HdtPopup aPopup)
        {
            hd_popup = aPopup;
            InitializeComponent();
            InitControlEvents();
        }
        /// <summary>
        /// 页面数据的初始化
        /// </summary>
        private void InitControlEvents()
        {
            try
            {
                // Plain assignment replaces any handler SearchEvent already had.
                TextBox_Search.SearchEvent = SearchText_SearchEvent;
            }
            catch (Exception ex)
            {
                LogHelper.Error("init Error!", ex);
            }
        }
        /// <summary>
        /// 搜索事件
        /// </summary>
        /// <param name="obj">搜索的文本</param>
        private void SearchText_SearchEvent(string obj)
        {
            ToSearch();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="_UserList">账户列表</param>
        public void LoadData(List<MAccountSelect> _UserList, bool aIsShowChosedAccount)
        {
            try
            {
                // The list box is unbound while the collection is emptied and refilled, then bound
                // again below.
                ListBox_Account.ItemsSource = null;
                _HisDataList.Clear();
                // The search box is emptied, and the search is rerun once the list is rebuilt so the
                // view's filter matches everything.
                TextBox_Search.Clear();
                // A null or empty list adds nothing, so the list box ends up bound to an empty
                // collection.
                if (_UserList != null && _UserList.Count > 0)
                {
                    foreach (MAccountSelect item in _UserList)
                    {
                        MAccountSelect temp = new MAccountSelect();
                        temp.AccountName = item.AccountName;
                        temp.AccountID = item.AccountID;
                        // For example, name "abc" with ID 123 gives the label "abc(账户ID:123)",
                        // which is also used as the tooltip.
                        temp.VName = string.Format("{0}(账户ID:{1})", temp.AccountName, temp.AccountID);
                        temp.ToolTipMessage = temp.VName;
                        _HisDataList.Add(temp);
                    }
                }
                ListBox_Account.ItemsSource = _HisDataList;
                ToSearch();

                ListBox_ChosedAccount.ItemsSource = null;
                _SearchData.Clear();
                // The chosen-account section is collapsed after every load.
                InvokeHelper.BeginInvoke(() =>
                {
                    ChosedAccount.Visibility = System.Windows.Visibility.Collapsed;
                }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Error("LoadData Error", ex);
            }
        }
        /// <summary>
        /// 进行查询
        /// </summary>
        private void ToSearch()
        {
            try
            {
                // Empty or blank text becomes "", which every Contains call accepts, so all
                // accounts are shown.
                string _SearchText = this.TextBox_Search.Text.Trim();
                if (ListBox_Account.ItemsSource != null)
                {
                    CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(ListBox_Account.ItemsSource);
                    // The name is matched case-insensitively and the ID as its decimal string. For
                    // example, "12" matches ID 3120 and name "A12b". The search text is captured
                    // when ToSearch runs, so typing alone does not refilter until it runs again.
                    view.Filter = o =>
                    {
                        MAccountSelect mm = o as MAccountSelect;
                        //根据名称或者ID进行查找
                        if ((mm.AccountName.ToLower().Contains(_SearchText.ToLower()) || mm.AccountID.ToString().Contains(_SearchText)))
                        {
                            return true;
                        }
                        return false;
                    };
                    view.Refresh();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("btn_Search_Click", ex);
            }
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            try
            {
                // Same rebuild order as LoadData, but the visibility of the chosen-account section
                // is left unchanged.
                ListBox_Account.ItemsSource = null;
                _SearchData.Clear();
                _HisDataList.Clear();
                TextBox_Search.Clear();
                ListBox_Account.ItemsSource = _HisDataList;
                ToSearch();
            }
            catch (Exception ex)
            {
                LogHelper.Error("Clear Error", ex);
            }
        }
    }
}

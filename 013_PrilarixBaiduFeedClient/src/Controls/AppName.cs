/*
 * Lets the user search apps by keyword for one account and operating system type, tick some
 * results, and return the ticked ones as a filter result. Typing raises SearchEvent, which shows a
 * loading label and hands the lookup to ThreadPoolHelper.Work. The lookup calls Search.GetAppInfo
 * and, through InvokeHelper, refills the bound AppNameSource collection. A toggle button ticks or
 * unticks every listed app, and GetValue reads the isCheck flags of whatever the list holds at
 * that moment.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using Search = QuaveNor.Baidu.Feed.Search;
using SearchAppInfo = QuaveNor.Model.SearchAppInfo;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class AppName : UserControlPopup, IResultFilter<List<CustomAppInfo>>
    {
        public long AccId { get; set; }
        /// <summary>
        /// Operating system type from the constructor, passed unchanged into each search.
        /// </summary>
        int osType;
        #region AppName绑定属性
        /// <summary>
        /// Bound as ListBox_App's ItemsSource in initAppName; the methods clear and refill this
        /// same instance, so the binding keeps pointing at it.
        /// </summary>
        ObservableCollection<CustomAppInfo> appNameSource = new ObservableCollection<CustomAppInfo>();
        ObservableCollection<CustomAppInfo> AppNameSource { get { return appNameSource; } set { appNameSource = value; } }
        #endregion

        public AppName(long aAccId, int osType)
            : base()
        {
            Result = new Prilarix.Baidu.Feed.Client.Controls.Result<List<CustomAppInfo>>();
            AccId = aAccId;
            this.osType = osType;
            InitializeComponent();

            initAppName();
        }

        /// <summary>
        /// 初始化AppName
        /// </summary>
        void initAppName()
        {
            try
            {
                JwButton_All_Clice.Click += new RoutedEventHandler(JwButton_All_Clice_Click);
                TextBox_SearchApp.SearchEvent += TextBox_SearchApp_Change;
                ListBox_App.ItemsSource = AppNameSource;
            }
            catch (Exception ex)
            {
                QuaveNor.SdkLog.Log.Error(SdkMessageResource.AppError, ex);
            }
        }

        /// <summary>
        /// app应用全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_All_Clice_Click(object sender, RoutedEventArgs e)
        {
            // The current items are copied first because AppNameSource is cleared below and
            // rebuilt from this copy.
            ObservableCollection<CustomAppInfo> apps = new ObservableCollection<CustomAppInfo>();
            if (AppNameSource != null && AppNameSource.Count > 0)
            {
                foreach (var t in AppNameSource)
                {
                    apps.Add(t);
                }
                // The button caption holds the toggle state: "全选" ticks every app and switches the
                // caption to "取消", and "取消" unticks them and switches it back. Any other caption
                // leaves isCheck false, so all apps end up unticked.
                bool isCheck = false;
                if (JwButton_All_Clice.Content.ToString() == "全选")
                {
                    isCheck = true;
                    JwButton_All_Clice.Content = "取消";
                }
                else if (JwButton_All_Clice.Content.ToString() == "取消")
                {
                    isCheck = false;
                    JwButton_All_Clice.Content = "全选";
                }

                #region 全选
                // Each app is replaced by a new CustomAppInfo carrying the chosen flag, so the
                // collection raises remove and add notifications for the list box.
                AppNameSource.Clear();
                foreach (CustomAppInfo item in apps)
                {
                    AppNameSource.Add(new CustomAppInfo()
                    {
                        id = item.id,
                        name = item.name,
                        osType = item.osType.ToString(),
                        isCheck = isCheck
                    });
                }
                #endregion
            }
        }

        /// <summary>
        /// 模糊匹配
        /// </summary>
        /// <param name="keyword"></param>
        void TextBox_SearchApp_Change(string keyword)
        {
            string aValue = keyword;
            try
            {
                // An empty or null keyword clears the list without searching, which also drops any
                // ticks.
                if (string.IsNullOrEmpty(aValue))
                {
                    InvokeHelper.Invoke(() =>
                    {
                        AppNameSource.Clear();
                    });
                    return;
                }
                InvokeHelper.Invoke(() =>
                {
                    Label_Loading.Visibility = Visibility.Visible;
                });
                ThreadPoolHelper.Work(() =>
                {
                    GetSearchAppInfo(aValue);
                }
                );
            }
            catch (Exception ex)
            {
                QuaveNor.SdkLog.Log.Error(SdkMessageResource.AppError, ex);
            }

        }

        /// <summary>
        /// 模糊匹配后修改应用数据
        /// </summary>
        /// <param name="keyword"></param>
        void GetSearchAppInfo(string keyword)
        {
            try
            {
                QuaveNor.ReturnArray<SearchAppInfo> _AppInfo = Search.GetAppInfo(AccId, keyword, osType);
                // With no matches only the loading label is hidden, so the previous results and
                // their ticks stay listed.
                if (_AppInfo.Datas == null || _AppInfo.Datas.Length == 0)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        Label_Loading.Visibility = Visibility.Collapsed;
                    });
                    return;
                }
                InvokeHelper.Invoke(() =>
                {
                    // A non-empty result replaces the whole list, and the new items are built
                    // without isCheck, so ticks from earlier searches are lost.
                    AppNameSource.Clear();
                    foreach (SearchAppInfo info in _AppInfo.Datas)
                    {
                        AppNameSource.Add(new CustomAppInfo()
                        {
                            id = info.id,
                            name = info.name,
                            osType = info.osType.ToString()
                        });
                    }
                    Label_Loading.Visibility = Visibility.Collapsed;
                });
            }
            catch (Exception ex)
            {
                QuaveNor.SdkLog.Log.Error(SdkMessageResource.AppError, ex);
            }
        }

        public Result<List<CustomAppInfo>> Result { get; private set; }

        public Result<List<CustomAppInfo>> GetValue()
        {
            List<CustomAppInfo> reVal = new List<CustomAppInfo>();

            // Only apps still in the list are checked, so an app ticked before a later search
            // replaced the list is not returned.
            foreach (var data in AppNameSource)
            {
                //确定用户是否勾选
                if (data.isCheck)
                {
                    reVal.Add(data);
                }
            }
            return this.Result.Success(reVal);
        }
        public void SetValue(List<CustomAppInfo> data)
        {
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}

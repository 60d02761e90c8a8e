/*
 * Holds process-wide static settings and shared objects for the TouTiao feed tool: product
 * identity constants, the assembly version, window handles, download worker pools and a shared
 * data-access object. Its main logic is an account filter. SetAccFilter rebuilds DicAccountFilter
 * from a selection of accounts, grouping account ids under their platform number. IsFilterAcc then
 * answers whether a given platform and account id passes that selection. Both methods lock the
 * same dictionary, so a rebuild and a query made through them do not interleave.
 */
using System; using System.Collections.Generic; using System.IO; using System.Net; using System.Windows; using System.Windows.Interop; using System.Windows.Media;
using Microsoft.Win32;
using Prilarix.Common;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Data.V3.Ellanix;
using static QuaveNor.Ellanix.V4.Track;

namespace Prilarix.TouTiao
{
    public class AppConfig
    {
        public const EProduct ProductType = EProduct.XL_Edit_ToutiaoFeed;
        /// <summary>
        /// Unlike the ProductType constant, this can be reassigned at run time.
        /// </summary>
        public static EProduct StartProductType = EProduct.XL_Edit_ToutiaoFeed;
        public const EPlatform Plat = EPlatform.TouTiao;

        public const string ProductName = "小鹿头条助手";
        public const string UpdateConfigLogHost = "https://update.product-site.example/product/update/toutiaofeed";
        public const string MutexCode = "4CA1A6AF-260C-4C38-A1F4-498578833FEA";
        private static Version _progVer = null;
        public static Version ProgramVersion
        {
            get
            {
                if (_progVer == null)
                {
                    // Read from the executing assembly on first access and cached, so later reads
                    // skip reflection.
                    _progVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                }
                return _progVer;
            }
        }

        public static List<AccItem> AccountList = new List<AccItem>();
        // value chosen: two decimals, as 065 PlanControl's export writes money values ("F2").
        public const string MoneyStringFormat = "F2";
        //不支持过滤的账号类型一定要用 long.MinValue做为过滤账号
        public static Dictionary<int, List<long>> DicAccountFilter = new Dictionary<int, List<long>>();

        /// <summary>
        /// Replaces the whole filter with the given accounts rather than merging into it.
        /// </summary>
        public static void SetAccFilter(List<AccItem> accItems)
        {
            lock (AppConfig.DicAccountFilter)
            {
                // Clearing first drops any previous selection. A null or empty list leaves the
                // dictionary empty, which IsFilterAcc treats as no filter at all.
                AppConfig.DicAccountFilter.Clear();
                if (accItems != null && accItems.Count > 0)
                {
                    foreach (var item in accItems)
                    {
                        int plat = (int)item.Plat;
                        if (!AppConfig.DicAccountFilter.ContainsKey(plat))
                        {
                            AppConfig.DicAccountFilter[plat] = new List<long>();
                        }
                        // The account id string is converted with 0L passed as the fallback value.
                        // A repeated id is added again, which does not change any Contains result.
                        AppConfig.DicAccountFilter[plat].Add(Prilarix.Common.MyConvert.ToLong(item.Aid, 0L));//添加筛选账号
                    }
                }
            }
        }
        /// <summary>
        /// Starts as the enum's zero value until some other code assigns it.
        /// </summary>
        public static EProduct EProductStartType = 0;
        /// <summary>
        /// Returns true when no filter is set, or when the platform has a list that contains the
        /// id. Example with the filter {1: [100]}: (1, 100) gives true, (1, 200) gives false, and
        /// (2, 100) gives false because platform 2 has no entry.
        /// </summary>
        public static bool IsFilterAcc(int _plat, long accid)
        {
            bool isFilter = true;
            lock (AppConfig.DicAccountFilter)
            {
                if (AppConfig.DicAccountFilter.Count > 0)//有进行过筛选
                {
                    List<long> lstFilterAccid;
                    if (!AppConfig.DicAccountFilter.TryGetValue(_plat, out lstFilterAccid))
                    {
                        isFilter = false;//第二次筛选 账号不等于筛选条件 默认为不显示该账号数据
                    }
                    else
                    {
                        if (!lstFilterAccid.Contains(accid))
                        {
                            isFilter = false;//第二次筛选 账号不等于筛选条件 默认为不显示该账号数据
                        }
                    }
                }
            }
            return isFilter;
        }

        static IntPtr _HostHandle = IntPtr.Zero;
        public static IntPtr HostHandle { get { return _HostHandle; } set { _HostHandle = value; } }

        //应用自身的唯一标识
        static string _AppUnique;
        public static string AppUnique { get { return _AppUnique; } set { _AppUnique = value; } }

        /// <summary>
        /// Computed on each read from the WPF main window. It yields IntPtr.Zero when there is no
        /// application or main window, and also before the window's native handle exists.
        /// </summary>
        public static IntPtr SelfHandle
        {
            get
            {
                IntPtr retValue = IntPtr.Zero;
                if (Application.Current != null && Application.Current.MainWindow != null)
                {
                    WindowInteropHelper helper = new WindowInteropHelper(Application.Current.MainWindow);
                    retValue = helper.Handle;
                }
                return retValue;
            }
        }

        public const string PlatformFlag = "from:platform";

        public static Action ActivatePlatform;

        public static ProgressPool DownAccountPool = new ProgressPool();//统计账号基础数据线程池
        public static ProgressPool DownReportPool = new ProgressPool();//统计报表数据线程池
        public static ProgressPool DownMaterialImagePool = new ProgressPool();//统计封面图文件下载线程池
        public static ProgressPool DownMaterialVideoPool = new ProgressPool();//统计封面视频文件下载线程池

        public static MFeedToutiaoPerDetail PerDetail = new MFeedToutiaoPerDetail();

        /// <summary>
        /// 导出时的最大行数
        /// </summary>
        public const int MaxExportRow = 1000 * 1000;

        public static DataMethods Method = new DataMethods();
    }

    /// <summary>
    /// A single shared instance lives in AppConfig.PerDetail, so these flags are process-wide.
    /// </summary>
    public class MFeedToutiaoPerDetail
    {
        /// <summary>
        /// 是否复制
        /// </summary>
        public bool iscopy { get; set; }

        /// <summary>
        /// 是否是编辑
        /// </summary>
        public bool iseditor { get; set; }

        /// <summary>
        /// 是否是主列表添加
        /// </summary>
        public bool isadds { get; set; }
    }
}

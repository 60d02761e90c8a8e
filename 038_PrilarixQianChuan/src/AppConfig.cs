/*
 * Holds process-wide settings and shared state for the client: product and platform constants, a
 * lazily read assembly version, window handles, four download progress pools and an account
 * filter. SetAccFilter fills the filter and IsFilterAcc reads it. Both lock the AccountFilter
 * dictionary itself, so a reader on another thread never sees it half rebuilt. Every member is
 * static, so all parts of the program share the same instances.
 */
using System.Reflection;

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;


namespace Prilarix.QianChuan
{
    public partial class AppConfig
    {
        // The logger VideoControl names (AppConfig.log): LoggerHelper's, the client's one logger.
        public static log4net.ILog log => global::Prilarix.QianChuan.Log.LoggerHelper.Logger;

        /// <summary>
        /// Fixed product code. ReportClick and ReportShow in TrackingManager write its integer
        /// value as text to build each tracking event's product id.
        /// </summary>
        public const EProduct ProductType = (EProduct)308;

        public const EPlatform Plat = EPlatform.QianChuan;

        public const string ProductName = "garritor";

        /// <summary>
        /// Starts equal to ProductType but, unlike that constant, is a field that can be reassigned
        /// at run time.
        /// </summary>
        public static EProduct StartProductType = ProductType;

       

        /// <summary>
        /// Cache for ProgramVersion; it stays null until the getter first runs.
        /// </summary>
        private static Version _ProgramVersion = null;

        public static Version ProgramVersion
        {
            get
            {
                // Reads the version from assembly metadata only on first use. The check is not
                // locked, so racing threads may each read it, but they get equal values.
                if (_ProgramVersion == null)
                {
                    _ProgramVersion = Assembly.GetExecutingAssembly().GetName().Version;
                }
                return _ProgramVersion;
            }
        }

        /// <summary>
        /// 日志以及版本升级域名
        /// </summary>
        public const string UpdateConfigLogHost = "https://www.updates.example/product/update/qianchuanfeed";


        public static List<QuaveNor.Ellanix.V4.Account.AccItem> AccountList = new List<QuaveNor.Ellanix.V4.Account.AccItem>();

        /// <summary>
        /// 账户过滤器,为空时表示没过滤器
        /// </summary>
        internal static Dictionary<int, List<Int64>> AccountFilter = new Dictionary<int, List<long>>();

        /// <summary>
        /// 设定账户过滤
        /// </summary>
        /// <param name="accItems"></param>
        public static void SetAccFilter(List<QuaveNor.Ellanix.V4.Account.AccItem> accItems)
        {
            // Locks the same object that IsFilterAcc locks, so a reader never sees the dictionary
            // cleared but not yet refilled.
            lock (AccountFilter)
            {
                // Clearing first means a null or empty list removes every filter, which
                // IsFilterAcc treats as letting all accounts through.
                AccountFilter.Clear();
                if (accItems != null && accItems.Count>0)
                {
                    foreach(var accItem in accItems)
                    {
                        // Groups account ids by platform number. For example, items (plat 1, aid
                        // 10), (plat 1, aid 11) and (plat 2, aid 5) yield {1: [10, 11], 2: [5]}.
                        // Duplicate ids are added again, not merged.
                        var plat = (int)accItem.Plat;
                        if (!AccountFilter.ContainsKey(plat))
                        {
                            AccountFilter[plat] = new List<long>();
                        }
                        AccountFilter[plat].Add(accItem.Aid.ToLong());
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when no filter is set. Otherwise the platform must have an entry and its
        /// list must hold the id. With the map above, (1, 11) gives true, while (2, 10) and (3, 5)
        /// give false.
        /// </summary>
        public static bool IsFilterAcc(int _plat, Int64 accid)
        {
            lock (AccountFilter)
            {
                if (AccountFilter.Count > 0)
                {
                    List<long> ll;
                    if (!AccountFilter.TryGetValue(_plat, out ll))
                        return false;
                    if (!ll.Contains(accid))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 消息通信窗口的句柄
        /// </summary>
        public static IntPtr HostHandle { get; set; }

        /// <summary>
        /// 应用程序单例唯一码(程序集FxModule)
        /// </summary>
        public static string AppUnique { get; set; }

        /// <summary>
        /// Native handle of the WPF main window, or IntPtr.Zero when there is no application or
        /// main window; a new WindowInteropHelper is made on each read.
        /// </summary>
        public static IntPtr SelfHandle
        {
            get
            {
                if ((Application.Current != null) && (Application.Current.MainWindow != null))
                {
                    return (new System.Windows.Interop.WindowInteropHelper(Application.Current.MainWindow)).Handle;
                }
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// 开始打开的程序类型,最快打开的那个遍历
        /// </summary>
        public static EProduct EProductStartType;

        /// <summary>
        /// 开启程序时的，附带页面
        /// </summary>
        public const string PlatformFlag = "from:platform";

        /// <summary>
        /// 打开的时候触发
        /// </summary>
        public static Action ActivatePlatform;

        public const string MutexCode = @"13B77991-5126-4CAD-8E70-78ADEE8D1A30";

        /// <summary>
        /// Four separate progress pools for account, report, material image and material video
        /// downloads, created once and shared by the whole program.
        /// </summary>
        public static ProgressPool DownAccountPool = new ProgressPool();

        public static ProgressPool DownReportPool = new ProgressPool();

        public static ProgressPool DownMaterialImagePool = new ProgressPool();

        public static ProgressPool DownMaterialVideoPool = new ProgressPool();


        /// <summary>
        /// 详情主账户里面的，复制，编辑，
        /// </summary>
        public static Model.MFeedQianchuanPerDetail PerDetail = new Model.MFeedQianchuanPerDetail();

        /// <summary>
        /// 导出excel，最大行数，现在百万
        /// </summary>
        public const int MaxExportRow = 1000000;

        public static DataMethods Method = new DataMethods();
    }
}

/*
 * Holds the client's process-wide settings and shared state: product and platform constants, the
 * assembly version (read once and cached), window handles, an account filter, shared progress
 * pools for downloads, and a platform-to-display-name extension. The account filter is a
 * dictionary from platform number to account ids. SetAccFilter replaces its contents, AddAccFilter
 * appends to them, and IsFilterAcc tests an account against them. While the dictionary is empty
 * every account passes. Callers read and assign the static members directly, and static
 * initializers create the pools and lists before first use.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using log4net;
using Prilarix.Common;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.Data.V3.Ellanix;
using static QuaveNor.Ellanix.PermissionService;
using Prilarix.KuaiShou.Model;
using QuaveNor.v3;

namespace Prilarix.KuaiShou
{
    /// <summary>
    /// 快手客户端启动常量
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// 当前产品模块
        /// </summary>
        public const EProduct ProductType = EProduct.XL_Edit_KuaishouFeed;

        /// <summary>
        /// 所属平台
        /// </summary>
        public const EPlatform Plat = EPlatform.KuaiShou;

        /// <summary>
        /// 产品名称
        /// </summary>
        public const string ProductName = "青禾快手助手";

        /// <summary>
        /// 启动时的产品模块
        /// 为0时，表示直接独立显示产品模块
        /// 在EProduct.Main存在时，表示启动后转向EProduct.Main
        /// </summary>
        public static EProduct StartProductType = EProduct.None;

        /// <summary>
        /// The text of one of the client's resource files (e.g. "res/tencentRegion.json", the region list that
        /// RegionsManager reads), from the application folder; null when the file is not there.
        /// </summary>
        public static string GetResurce(string aPath)
        {
            // The path is resolved against the application folder, not the current working
            // directory. If aPath is rooted, Path.Combine ignores the base folder.
            string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, aPath);
            // A missing file gives null instead of an exception, but ReadAllText can still throw
            // if an existing file cannot be read.
            return System.IO.File.Exists(file) ? System.IO.File.ReadAllText(file) : null;
        }

        /// <summary>
        /// Stays null until the first ProgramVersion read fills it.
        /// </summary>
        private static Version _ProgramVersion = null;
        /// <summary>
        /// 程序版本
        /// </summary>
        public static Version ProgramVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (AppConfig._ProgramVersion == null)
                {
                    // GetExecutingAssembly is the assembly this code is compiled into, so this is
                    // the client's own build version, not the host process's.
                    AppConfig._ProgramVersion =
                        System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                }

                return AppConfig._ProgramVersion;

            }
        }

        /// <summary>
        /// 上报日志的地址
        /// </summary>
        public const string UpdateConfigLogHost = "https://www.adtool.example/product/update/editorkuaishou";

        /// <summary>
        /// 互斥运行标识
        /// </summary>
        public const string MutexCode = "CD8F6E83-3BCF-425C-9C57-3F9FE8205C09";

        /// <summary>
        /// 主窗口句柄
        /// </summary>
        public static IntPtr HostHandle { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public static string AppUnique { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Computed afresh on every read from the WPF main window. It is IntPtr.Zero when there is
        /// no Application or no MainWindow.
        /// </summary>
        public static IntPtr SelfHandle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (System.Windows.Application.Current != null && System.Windows.Application.Current.MainWindow != null)
                {
                    // WindowInteropHelper.Handle is still IntPtr.Zero if the main window has no
                    // native window yet, for example before it is first shown.
                    var helper = new System.Windows.Interop.WindowInteropHelper(System.Windows.Application.Current.MainWindow);
                    return helper.Handle;
                }
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Key is the platform cast to int, and the value is the account ids allowed on that
        /// platform. An empty dictionary means no filtering. SetAccFilter and IsFilterAcc lock on
        /// this instance.
        /// </summary>
        internal static Dictionary<int, List<long>> dicAccFilter = new Dictionary<int, List<long>>();

        /// <summary>
        /// 当前登录的账户
        /// </summary>
        public static List<QuaveNor.Ellanix.V4.Account.AccItem> AccountList = new List<QuaveNor.Ellanix.V4.Account.AccItem>();
        /// <summary>
        /// 启动时的产品类型
        /// 当由主程序启动时，表示当前主程序模块的类型，用于支持下载后自动进入模块
        /// </summary>
        public static Prilarix.Common.EProduct EProductStartType = Prilarix.Common.EProduct.None;

        /// <summary>
        /// 设置账户过滤
        /// </summary>
        /// <param name="accItems">null 取消账户过滤</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetAccFilter(List<QuaveNor.Ellanix.V4.Account.AccItem> accItems)
        { 
            // Holding the lock across Clear and refill means IsFilterAcc never sees the half-built
            // filter.
            lock (dicAccFilter)
            {
                dicAccFilter.Clear();
                // A null list makes AddAccFilter receive null and add nothing, leaving the
                // dictionary empty, which turns filtering off.
                AddAccFilter(accItems?.ToArray());
            }
        }

        /// <summary>
        /// 追加账户过滤
        /// </summary>
        /// <param name="accItems"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddAccFilter(params QuaveNor.Ellanix.V4.Account.AccItem[] accItems)
        {
            // Takes no lock itself; when reached from SetAccFilter it runs inside that method's
            // lock. Null or empty input changes nothing.
            if (accItems != null && accItems.Length > 0)
            {
                foreach (var item in accItems)
                {
                    var plat = (int)item.Plat;
                    if (!dicAccFilter.ContainsKey(plat))
                    {
                        dicAccFilter[plat] = new List<long>();
                    }

                    // Duplicates are kept as extra list entries, which does not change IsFilterAcc
                    // results. For example, two items on the same platform with Aid "123" and
                    // "456" give that platform the list [123, 456].
                    dicAccFilter[plat].Add(item.Aid.ToLong(0));
                }
            }
        }

        /// <summary>
        /// 是否通过账户过滤
        /// </summary>
        /// <param name="_plat"></param>
        /// <param name="accid"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFilterAcc(int _plat, long accid)
        {
            lock (dicAccFilter)
            { 
                // With filter {P: [123]}, IsFilterAcc(P, 123) is true, IsFilterAcc(P, 456) is
                // false, and any other platform is false. With no entries at all, every call
                // reaches the final true.
                if (dicAccFilter.Count > 0)
                {
                    if (!dicAccFilter.TryGetValue(_plat, out var accIdList))
                    {
                        return false;
                    }

                    if (!accIdList.Contains(accid))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// 激活当前平台的窗口
        /// 如果当前平台的窗口正在显示，则只进行激活操作
        /// 如果当前平台的窗口未显示，则显示管理平台的窗口
        /// </summary>
        public static Action ActivatePlatform;

        /// <summary>
        /// 账户加载调度器
        /// </summary>
        public static ProgressPool DownAccountPool = new ProgressPool();
        /// <summary>
        /// 报表加载调度器
        /// </summary>
        public static ProgressPool DownReportPool = new ProgressPool();
        /// <summary>
        /// 素材加载调度器
        /// </summary>
        public static ProgressPool DownMaterialPool = new ProgressPool();
        /// <summary>
        /// 图片素材加载调度器
        /// </summary>
        public static ProgressPool DownMaterialImagePool = new ProgressPool();
        /// <summary>
        /// 视频素材加载调度器
        /// </summary>
        public static ProgressPool DownMaterialVideoPool = new ProgressPool();

        /// <summary>
        /// 当前计划的设置信息
        /// </summary>
        public static MFeedKuaiShouPerDetail PerDetail = new MFeedKuaiShouPerDetail();

        /// <summary>
        /// 平台框架穿透标识
        /// </summary>
        public const string PlatformFlag = "from:platform";

        /// <summary>
        /// 导出excel最大行数限制
        /// </summary>
        public const int MaxExportRow = 1000000;

        public static Prilarix.Data.V3.Ellanix.DataMethods Method = new Prilarix.Data.V3.Ellanix.DataMethods();
    }

    /// <summary>
    /// Chinese display names for platforms, used as UI text.
    /// </summary>
    public static class Extensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPlatform data)
        {
            switch (data)
            {
                case EPlatform.Baidu:
                    return @"百度";
                case EPlatform.Huawei:
                    return @"华为";
                case EPlatform.BaiduFeed:
                    return @"百度信息流";
                case EPlatform.QTT:
                    return @"趣头条";
                case EPlatform.Sm:
                    return @"神马";
                case EPlatform.WxMini:
                    return @"微信小程序";
                case EPlatform.Weibo:
                    return @"微博";
                case EPlatform.KuaiShou:
                    return @"快手";
                case EPlatform.HotSoon:
                    return @"火山";
                case EPlatform.DdyW:
                    return @"多多影视";
                case EPlatform.Cmschannel:
                    return "微信文章";
                // Platforms without a case, including KuaiShou's siblings not listed here, get an
                // empty string, never null.
                default:
                    return string.Empty;
            }
        }
    }
}

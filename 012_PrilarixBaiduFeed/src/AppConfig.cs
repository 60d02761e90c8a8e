/*
 * Holds process-wide static settings for the feed tool: product and platform constants, shared
 * progress pools, permission and data-method instances, host and window handles, and an account
 * filter. The filter is a dictionary from a platform number to account ids. SetAccFilter rebuilds
 * it under a lock on the dictionary, and IsFilterAcc reads it under the same lock. ProgramVersion
 * reads the assembly version once and then reuses it. GetRecentRecordPath resolves a record file
 * under the user's material folder for this platform and creates it if it is absent.
 */
using Prilarix.Common;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using static QuaveNor.Ellanix.PermissionService;
using static QuaveNor.Soft;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
using EPlatform = Prilarix.Common.EPlatform;
using EProduct = Prilarix.Common.EProduct;

namespace Prilarix.Baidu.Feed
{
    public class AppConfig
    {
        /// <summary>
        /// 发布的产品类型
        /// </summary>
        public const EProduct ProductType = EProduct.XL_Edit_BaiduFeed;

        /// <summary>
        /// 产品名称
        /// </summary>
        public const string ProductName = "云帆百度信息流投放管理";

        /// <summary>
        /// 启动产品类型
        /// </summary>
        public static EProduct StartProductType = EProduct.None;

        /// <summary>
        /// 当前权限
        /// </summary>
        public static EDataScopeLevel ScopeLevel { get; set; }

        /// <summary>
        /// Lazily cached: the first read takes the executing assembly's version and stores it in
        /// programVersion, and later reads return the stored value.
        /// </summary>
        public static Version ProgramVersion
        {
            get
            {
                if (programVersion == null)
                {
                    programVersion = Assembly.GetExecutingAssembly().GetName().Version;
                }
                return programVersion;
            }
        }
        private static Version programVersion = null;

        /// <summary>
        /// 升级日志上报域名
        /// </summary>
        public const string UpdateConfigLogHost = "https://update.example/product/update/baidufeed";

        /// <summary>
        /// 互斥标识
        /// </summary>
        public const string MutexCode = "98437192-A727-4D4A-B25F-99008D295B33";

        public static List<AccItem> AccountList = new List<AccItem>();   //所有账户集合

        /// <summary>
        /// 单独加载账户过滤器
        /// </summary>
        internal static Dictionary<int, List<long>> filterAccount = new Dictionary<int, List<long>>();

        /// <summary>
        /// 启动产品英文名
        /// </summary>
        public static EProduct EProductStartType = EProduct.None;

        /// <summary>
        /// 平台启动标识
        /// </summary>
        public const string PlatformFlag = "from:platform";

        /// <summary>
        /// 更新类库接口指针
        /// </summary>
        public static Action ActivatePlatform;

        /// <summary>
        /// 账户管理 
        /// </summary>
        public static ProgressPool DownAccountPool = new ProgressPool();

        /// <summary>
        /// 报表管理
        /// </summary>
        public static ProgressPool DownReportPool = new ProgressPool();

        /// <summary>
        /// 平台ID 百度推广接口：9
        /// 接口登录标识
        /// </summary>
        public const EPlatform Plat = EPlatform.BaiduFeed;

        /// <summary>
        /// 素材任务下载进度池
        /// </summary>
        public static ProgressPool DownMaterialPool = new ProgressPool();

        /// <summary>
        /// 原创图片下载池
        /// </summary>
        public static ProgressPool DownMaterialConvPool = new ProgressPool();


        /// <summary>
        /// 权限详细配置
        /// </summary>
        public static MFeedBaiduFeedPerDetail PerDetail = new MFeedBaiduFeedPerDetail();

        /// <summary>
        /// xiaolu接口关于我们数据缓存
        /// </summary>
        public static List<AboutDataResponse> SoftAboutUs;

        /// <summary>
        /// 导出限制条数
        /// </summary>
        public const int MaxExportRow = 1000000;

        /// <summary>
        /// xiaolu接口
        /// </summary>
        public static Prilarix.Data.V3.Ellanix.DataMethods Method = new Prilarix.Data.V3.Ellanix.DataMethods();

        /// <summary>
        /// Replaces the whole filter. Passing null or an empty list leaves the dictionary empty,
        /// which makes IsFilterAcc return true for every account.
        /// </summary>
        public static void SetAccFilter(List<AccItem> accItems)
        {
            lock (filterAccount)
            {
                filterAccount.Clear();
                // AddAccFilter runs here inside SetAccFilter's lock. Its own body takes no lock,
                // so a direct call is not covered by it.
                AddAccFilter(accItems == null ? null : accItems.ToArray());
            }
        }
        /// <summary>
        /// Appends accounts to the filter without clearing it. A repeated Aid is added again to its
        /// platform's list, which does not change any Contains check.
        /// </summary>
        public static void AddAccFilter(params AccItem[] accItems)
        {
            if (accItems != null && accItems.Length > 0)
            {
                foreach (var acc in accItems)
                {
                    // The platform enum becomes the integer key, and IsFilterAcc is queried with
                    // the same integer. For example, accounts {Plat=9, Aid=100} and {Plat=9,
                    // Aid=200} both go into the list under key 9.
                    var key = (int)acc.Plat;
                    if (!filterAccount.ContainsKey(key))
                    {
                        filterAccount[key] = new List<long>();
                    }
                    filterAccount[key].Add(acc.Aid);
                }
            }
        }

        /// <summary>
        /// 判断账户是否被过滤
        /// </summary>
        /// <param name="_plat"></param>
        /// <param name="accid"></param>
        /// <returns></returns>
        public static bool IsFilterAcc(int _plat, long accid)
        {
            lock (filterAccount)
            {
                // An empty filter means no restriction: the method skips the lookups and falls
                // through to return true.
                if (filterAccount.Count > 0)
                {
                    var aidlist = new List<long>();
                    bool has = filterAccount.TryGetValue(_plat, out aidlist);
                    if (!has)
                    {
                        return false;
                    }
                    if (!aidlist.Contains(accid))
                    {
                        return false;
                    }
                }
            }

            // Reached when the filter is empty, or when the platform key exists and its list holds
            // accid. It returns false only when a non-empty filter lacks the platform or the
            // account.
            return true;
        }

        /// <summary>
        /// 父窗口句柄
        /// </summary>
        public static IntPtr HostHandle { get; set; }

        /// <summary>
        /// 大工具唯一标识 当前系统登录Id 缓存组
        /// </summary>
        public static string AppUnique { get; set; }

        /// <summary>
        /// wpf窗口句柄
        /// </summary>
        public static IntPtr SelfHandle
        {
            get
            {
                // With no running application, or before a main window is set, the handle is
                // IntPtr.Zero.
                if (Application.Current != null && Application.Current.MainWindow != null)
                {
                    WindowInteropHelper helper = new WindowInteropHelper(Application.Current.MainWindow);
                    return helper.Handle;
                }
                else { return System.IntPtr.Zero; }
            }
        }

        /// <summary>
        /// 获取文件路径
        /// </summary>
        /// <param name="fType"></param>
        /// <returns></returns>
        public static string GetRecentRecordPath(EForderType fType)
        {
            // If the material-path lookup throws, this empty string is what the catch path
            // returns.
            string aFilePath = string.Empty;
            try
            {
                // Plat is converted to the library's EPlatform by its underlying value, and the
                // resource file name is appended directly to the returned folder path.
                aFilePath = SDK.Config.GetUserMaterialPath((QuaveNor.EPlatform)Plat, fType) + Prilarix.Baidu.Feed.Properties.Resources.RecentRecord;
                //1.如果文件路径不存在，则创建文件
                if (!File.Exists(aFilePath))
                {
                    // The directory is created before the file so that File.Create does not fail
                    // on a missing folder. The stream is disposed at once, which releases the
                    // handle and leaves an empty file.
                    Directory.CreateDirectory(Path.GetDirectoryName(aFilePath));
                    // Create the file
                    using (File.Create(aFilePath)) { }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown. The caller gets either the empty string or the
                // path even though the file may not exist.
                LogHelper.Log.Error(Prilarix.Baidu.Feed.Properties.Resources.FailedtogetmaterialhistoryfilePath, ex);
            }
            return aFilePath;
        }
    }
}

/*
 * Holds process-wide static settings and shared state for the HuiChuan client: product constants,
 * a lazily cached assembly version, window handles, progress pools and tuning values. Account
 * filtering runs through AccFilterMap. SetAccFilter clears and refills it under a lock, and
 * IsFilterAcc treats an empty map as letting every account pass. GetRecentRecordPath builds a
 * per-folder-type file path and creates that file, empty, when it does not exist yet.
 * GetAccountWhiteList keeps per-account results from a feature query, so an account is queried
 * again only while earlier queries for it have failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Interop;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using QuaveNor.BelnoDex;
using static QuaveNor.BelnoDex.Account;
using Diagnostics;
using EPlatform = Prilarix.Common.EPlatform;
using Config = QuaveNor.Config;
using File = System.IO.File;
using EProduct = QuaveNor.EProduct;
using DataMethods = Prilarix.Data.V3.Ellanix.DataMethods;
using static QuaveNor.Ellanix.PermissionService;
using static QuaveNor.Soft;

namespace Prilarix.HuiChuan
{
    public partial class AppConfig
    {
        public const EProduct ProductType = EProduct.XL_Edit_AliHuiChuanFeed;
        public const EPlatform Plat = EPlatform.HuiChuan;
        public const string ProductName = "星辰超级汇川助手";

        // AppConfig.Loger (033 ComponentAutoAdd): the library's log.
        internal static log4net.ILog Loger => AppLogger.Logger;

        public static EProduct StartProductType = 0;

        private static Version _programVersion;

        public static Version ProgramVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The version is read from the executing assembly on the first call, and the
                // stored object is returned on every later call.
                if (_programVersion == null)
                {
                    _programVersion = Assembly.GetExecutingAssembly().GetName().Version;
                }
                return _programVersion;
            }
        }

        public const string UpdateConfigLogHost = "https://www.update-service.example/product/update/alisuperhuichuan";

        public const string MutexCode = "8D4ACB1F-854B-4020-858D-B58A6CAE4DE8";

        public static List<AccItem> AccountList = new List<AccItem>();

        // AppConfig.Logger (ModuleBatchAddAction, CreateReport): the client's shared error log.
        public static log4net.ILog Logger => Prilarix.HuiChuan.Client.Log.Logger;

        // AppConfig.LogHC (033 AccountControl): the same log.
        public static log4net.ILog LogHC => Logger;

        // AppConfig.AppName (033 AccountControl's click tracking): no value is shown; the product's name (a choice).
        public const string AppName = ProductName;

        // AppConfig.Progress.Run(title, tip, action) (ModuleBatchAddAction): a new progress per run, as its other runs make one.
        public static Prilarix.Common.Progress Progress => new Prilarix.Common.Progress(string.Empty);

        /// <summary>
        /// The signed-in user's name, which the screens pass to the click tracking. Sign-in sets it
        /// (its stand-in refuses, so it stays empty), as 029's AccountUser.
        /// </summary>
        public static string userName = string.Empty;

        public static EProduct EProductStartType = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRecentRecordPath(EForderType fType)
        {
            string rstr = string.Empty;
            try
            {
                // The file name is appended with no separator, so the folder path returned by
                // GetUserMaterialPath must end with one for the file to land inside that folder.
                rstr = Config.GetUserMaterialPath((QuaveNor.EPlatform)EPlatform.HuiChuan, fType) + "recent.jwtol";
                // Creating the empty file here means callers can open the path without checking
                // first that it exists.
                if (!System.IO.File.Exists(rstr))
                {
                    System.IO.Directory.CreateDirectory(Path.GetDirectoryName(rstr));
                    // The using block disposes the handle from File.Create at once, so the new
                    // file is not left open.
                    using (System.IO.File.Create(rstr))
                    {

                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed. The method still returns rstr, which is
                // empty if the path call threw, or the built path if creating the folder or file
                // failed.
                AppLogger.Logger.Error("GetRecentRecordPath", ex);
            }
            return rstr;
        }

        // 主窗体对象
        private static IntPtr hostHandle = IntPtr.Zero;

        public static IntPtr HostHandle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hostHandle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hostHandle = value;
            }
        }

        private static string _appUnique;

        public static string AppUnique
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _appUnique;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _appUnique = value;
            }
        }

        /// <summary>
        /// 设置账户过滤条件
        /// </summary>
        /// <param name="accItems"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetAccFilter(List<AccItem> accItems)
        {
            // AddAccFilter takes no lock of its own, so here it runs inside this one. IsFilterAcc,
            // which locks the same map, never sees it between the clear and the refill.
            lock (AccFilterMap)
            {
                AccFilterMap.Clear();
                // A null list becomes a null array, which makes AddAccFilter return at once. The
                // map is then left empty, which IsFilterAcc reads as no filter at all.
                AddAccFilter(accItems?.ToArray());
            }
        }

        /// <summary>
        /// 添加账户过滤条件
        /// </summary>
        /// <param name="accItems"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddAccFilter(params AccItem[] accItems)
        {
            if (accItems == null || accItems.Length == 0)
                return;

            foreach (var accItem in accItems)
            {
                // Ids are grouped by platform, cast to int. For example, items (HuiChuan, 5) and
                // (HuiChuan, 7) give map[(int)HuiChuan] = [5, 7]. A repeated id is appended again,
                // and Contains still finds it.
                int key = (int)accItem.Plat;
                if (!AccFilterMap.ContainsKey(key))
                {
                    AccFilterMap[key] = new List<long>();
                }
                AccFilterMap[key].Add(accItem.Aid);
            }
        }

        /// <summary>
        /// 是否是筛选中的账户
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFilterAcc(int _plat, long accid)
        {
            lock (AccFilterMap)
            {
                // An empty map means no filter is set, so every account passes. With map {1: [5]},
                // IsFilterAcc(1, 5) is true, IsFilterAcc(1, 6) is false and IsFilterAcc(2, 5) is
                // false.
                if (AccFilterMap.Count > 0)
                {
                    if (!AccFilterMap.TryGetValue(_plat, out List<long> acc))
                    {
                        return false;
                    }
                    if (!acc.Contains(accid))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        // 主窗体对象句柄
        public static IntPtr SelfHandle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns IntPtr.Zero when there is no WPF application or main window.
                // WindowInteropHelper.Handle is also zero until the window's native handle exists.
                if (Application.Current != null && Application.Current.MainWindow != null)
                {
                    return new WindowInteropHelper(Application.Current.MainWindow).Handle;
                }
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Maps a platform value, as an int, to the account ids allowed under the current filter.
        /// This object is also the lock shared by SetAccFilter and IsFilterAcc.
        /// </summary>
        internal static Dictionary<int, List<long>> AccFilterMap = new Dictionary<int, List<long>>();

        public const string PlatformFlag = "from:platform";
        public static Action ActivatePlatform;

        public static EDataScopeLevel ScopeLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dataScopeLevel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dataScopeLevel = value;
            }
        }

        private static EDataScopeLevel _dataScopeLevel;

        public static ProgressPool DownAccountPool = new ProgressPool();
        public static ProgressPool DownReportPool = new ProgressPool();
        public static ProgressPool DownMaterialImagePool = new ProgressPool();
        public static ProgressPool DownMaterialVideoPool = new ProgressPool();
        public static ProgressPool DownMaterialConvPool = new ProgressPool();
        public static ProgressPool UploadPool = new ProgressPool();
        public static MFeedHuichuanPerDetail PerDetail = new MFeedHuichuanPerDetail();
        public static List<AboutDataResponse> SoftAboutUs;


        //导出最大行数
        public const int MaxExportRow = 1000000;


        /// <summary>
        /// 请求等待毫秒值
        /// </summary>
        public static int DelayTime = 100;
        /// <summary>
        /// 单个任务的数量
        /// </summary>
        public static int TaskCount = 20000;


        /// <summary>
        /// 后台队列的单个数量
        /// </summary>
        public static int LargeTaskCount = 5000;
        /// <summary>
        /// 队列的最大数量
        /// </summary>
        public static int QueueMaxCount = 20000;
        public static DataMethods Method = new DataMethods();

        /// <summary>
        /// 瞬时数据有效时长
        /// </summary>
        public static int CacheTimeout = 300;

        /// <summary>
        /// 白名单
        /// </summary>
        public static Dictionary<long, bool> AccountWhiteList = new Dictionary<long, bool>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetAccountWhiteList(long accId)
        {
            // A cached answer is returned as is, including a cached false, so no request is made
            // for that account again.
            if (AccountWhiteList.TryGetValue(accId, out bool v))
            {
                return v;
            }

            // Sends a single feature-type id in the list, with Select-level auth for this HuiChuan
            // account.
            var result = GetFeatureMap.Post(Auth.GetAuth(EPlatform.HuiChuan, accId, DataOperation.Select, 0),
                new List<long>
                {
                    189
                });
            // A non-zero status logs the whole serialized response and returns false without
            // caching it, so the next call for this account queries again.
            if (result.header.status != 0)
            {
                AppLogger.Logger.Error("白名单" + MyJson.SerializeObject(result, ""));
                return false;
            }
            // The result is inverted: the account counts as white-listed only when the first
            // returned feature type is not included. For example, include = true is stored and
            // returned as false. Only element 0 of featureTypes is read.
            AccountWhiteList[accId] = !result.body.featureTypes[0].include;
            return AccountWhiteList[accId];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetAccountWhiteListNew(long accId)
        {
            // Only delegates, so it shares the same cache and the same failure handling as
            // GetAccountWhiteList.
            return GetAccountWhiteList(accId);
        }

    }
}

/*
 * Holds process-wide editor settings as static members. Compile-time constants fix the product,
 * the platform and the export row limit. Mutable static fields start empty or at fixed defaults.
 * Two values are computed when read: the assembly version and the main-window handle. The progress
 * pools, the DataMethods instance and PerDetail are created in static initializers, so every
 * caller shares the same instances unless a field is reassigned. MSemManagerPerDetail carries a
 * single Editor flag, which starts false.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using static QuaveNor.Ellanix.V4.Permission;
using System;
using System.Collections.Generic;
using EPlatform = Prilarix.Common.EPlatform;
using EProduct = Prilarix.Common.EProduct;
using DataMethods = Prilarix.Data.V3.Ellanix.DataMethods;
using EDataScopeLevel = QuaveNor.Ellanix.PermissionService.EDataScopeLevel;

namespace Prilarix.Editor.BaiduSEM
{
    public class AppConfig
    {
        /// <summary>
        /// TrackingManager.Click turns this value into the leading digits of every click event
        /// code, and ProgramType repeats it.
        /// </summary>
        public const EProduct ProductType = EProduct.百度SEM编辑器V3;

        /// <summary>
        /// The product code the client starts the SDK with and hands to SEM_Editor.exe (028 App): this editor's product.
        /// </summary>
        public const EProduct ProgramType = ProductType;

        public const string ProductName = "小鹿百度编辑器V3";

        public static EProduct StartProductType = EProduct.None;

        /// <summary>
        /// Backing cache for ProgramVersion; it stays null until the version is first read.
        /// </summary>
        static Version m_AppVersion = null;

        /// <summary>
        /// Reads the executing assembly's version on first access and returns the cached object on
        /// later reads.
        /// </summary>
        public static Version ProgramVersion
        {
            get
            {
                if (m_AppVersion == null)
                {
                    m_AppVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                }
                return m_AppVersion;
            }
        }

        public const string UpdateConfigLogHost = "https://www.updates.example/product/update/editor_baidu_v3";

        public const string MutexCode = "6054C251-34A2-4F62-9675-3C7E9FCB715B";

        /// <summary>
        /// Public, static and initially empty, so every reader sees the same list instance unless
        /// the field itself is reassigned.
        /// </summary>
        public static List<AccItem> AccountList = new List<AccItem>();

        public static List<AccItem> AllAccountList = new List<AccItem>();

        public static EProduct EProductStartType = EProduct.None;

        public static IntPtr HostHandle { get; set; }

        public static string AppUnique { get; set; }

        /// <summary> The local settings file (028 IdeaRecommendControl keeps its "don't show again" tip there): the editor's settings ini. </summary>
        public static string IniLocalizationFilePath => Client.Common.PathConfig.EditorSettingFilePath;

        /// <summary>
        /// Returns IntPtr.Zero when there is no WPF application or main window. WindowInteropHelper
        /// also gives zero while the main window's native handle has not been created.
        /// </summary>
        public static IntPtr SelfHandle
        {
            get
            {
                if (System.Windows.Application.Current != null && System.Windows.Application.Current.MainWindow != null)
                {
                    return new System.Windows.Interop.WindowInteropHelper(System.Windows.Application.Current.MainWindow).Handle;
                }
                return IntPtr.Zero;
            }
        }

        public const string PlatformFlag = "from:platform";

        public static Action ActivatePlatform;

        /// <summary>
        /// 报告动画的速度
        /// </summary>
        public static int ReportAnimationsSpeed = 100;

        public static double ReportZoomingSpeed = 0.2;

        public static int DelayTime = 100;

        // The wait after a cancel in BGroup's parallel deletes (a choice: DelayTime's value).
        public static int CancelTaskDelayMS = 100;

        public static int TaskCount = 20000;

        /// <summary>
        /// A single shared instance whose Editor flag starts false.
        /// </summary>
        public static MSemManagerPerDetail PerDetail = new MSemManagerPerDetail();

        public static EDataScopeLevel ScopeLevel { get; set; }

        public const int MaxExportRow = 1000000;

        /// <summary>
        /// The four pools are separate ProgressPool instances, one for each kind of work.
        /// </summary>
        public static ProgressPool DownAccountPool = new ProgressPool();

        public static ProgressPool UploadPool = new ProgressPool();

        public static ProgressPool DownReportPool = new ProgressPool();

        public static ProgressPool RefreshPlanPool = new ProgressPool();

        public const EPlatform Plat = EPlatform.Baidu;

        public static DataMethods Method = new DataMethods();

        public static int QueueMaxCount = 20000;
    }

    public class MSemManagerPerDetail
    {
        public bool Editor { get; set; } = false;

    }
}

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using AccItem = QuaveNor.Ellanix.V4.Account.AccItem;
using EPlatform = Prilarix.Common.EPlatform;
using EProduct = QuaveNor.EProduct;
using DataMethods = Prilarix.Data.V3.Ellanix.DataMethods;

namespace Prilarix.Editor.SogouSEM
{
    /// <summary>
    /// Process-wide static settings and shared state; every member is static, so all windows and
    /// threads see the same values.
    /// </summary>
    public class AppConfig
    {
        public const EProduct ProductType = EProduct.XL_Edit_Sogou;
        public const string ProductName = "星河搜狗编辑器V3";
        // The 030 App sets it to Prilarix.Common.EProduct.XiaoluSogouSEMAuto, the enum SdkManager takes.
        public static Prilarix.Common.EProduct StartProductType = Prilarix.Common.EProduct.None;
        /// <summary>
        /// Filled lazily by ProgramVersion on first read; stays null until then.
        /// </summary>
        private static Version version = null;
        public const string MutexCode = "52E096BD-7163-456F-83F6-973BEF0030B8";
        public static List<AccItem> AccountList = new List<AccItem>();
        /// <summary>
        /// The editor's log, under the name FileHelper, LIFOTaskTimer and the other helpers use.
        /// </summary>
        public static log4net.ILog Log { get { return LogHelper.Log; } }
        /// <summary> The same log under the name 030 DownloadMulti uses. </summary>
        public static log4net.ILog Logger { get { return LogHelper.Log; } }
        public static List<AccItem> AllAccountList = new List<AccItem>();
        /// <summary>
        /// The user name BPlan writes into a re-added plan's tag row (Tag.ETagData); nothing in the parts
        /// sets it, so it stays empty until the client does.
        /// </summary>
        public static string AccountUser = string.Empty;
        public static EProduct EProductStartType = EProduct.None;

        /// <summary>
        /// Defaults to zero until a caller assigns it; the getter never derives it from any window.
        /// </summary>
        public static nint HostHandle
        {
            get
            {
                return hostHandle;
            }
            set 
            { 
                hostHandle = value;
            }
        }

        private static nint hostHandle = 0;

        private static string appUnique = string.Empty;
        public static string UpdateConfigLogHost = "http://www.updates.example:10083";
        public static string AppUnique
        {
            get
            {
                return appUnique;
            }
            set { appUnique = value; }
        }

        /// <summary>
        /// Recomputed on every read; zero when there is no current application or main window yet,
        /// and also before the main window's handle exists.
        /// </summary>
        public static nint SelfHandle
        {
            get
            {
                if (Application.Current != null && Application.Current.MainWindow != null)
                {
                    return new WindowInteropHelper(Application.Current.MainWindow).Handle;
                }
                else
                {
                    return IntPtr.Zero;
                }
            }
        }

        public const string PlatformFlag = "from:platform";
        /// <summary>
        /// The assembly version is read once and cached; two threads racing on the first read both
        /// store the same value.
        /// </summary>
        public static Version ProgramVersion
        {
            get { 
                if(version == null)
                {
                    version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                }
                return version; 
            }
        }

        /// <summary>
        /// Null until some caller assigns it, so invoke it with a null check.
        /// </summary>
        public static Action ActivatePlatform;

        public static int ReportAnimationsSpeed = 100;
        public static double ReportZoomingSpeed = 0.2;
        public static int DelayTime = 100;
        public static int TaskCount = 20000;
        // value chosen: the crown-style grid's column names (lower case) that BCrownStyle.DisplayColumn keys
        // its label, second-line and promotion columns by, as CrownStyleControl looks them up.
        public const string STR_Sys_Edit_SearchWord1 = "label";
        public const string STR_Sys_Edit_SearchWord2 = "styletwo";
        public const string STR_Sys_Edit_SearchWord3 = "promotext";
        /// <summary> The local status a queued keyword delete is written with (029 BKeyword.DeleteKeyword): no value shown, so the delete tag's number (a choice). </summary>
        public static short StatusReason = (short)ETagType.Delete;

        //下载帐户进度线程池
        public static ProgressPool DownAccountPool = new ProgressPool();
        //上传进度线程池
        public static ProgressPool UploadPool = new ProgressPool();
        //下载报告
        public static ProgressPool DownReportPool = new ProgressPool();


        /// <summary>
        /// Sogou is the platform used by the account-only GetTableIndex overload and by GetAuth in
        /// AuthHelper.
        /// </summary>
        public const EPlatform Plat = EPlatform.Sogou;

        public static DataMethods Method = new DataMethods();

        public static int QueueMaxCount = 20000;
        public static int CacheTimeout = 300;
        public static int CommandMaxCount = 5000;
        public static MSemManagerPerDetail PerDetail = new MSemManagerPerDetail();
    }

    public class MSemManagerPerDetail
    {
        /// 【编辑器】列表页面
        public bool Editor { get; set; }
    }
}

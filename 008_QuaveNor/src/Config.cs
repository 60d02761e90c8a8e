using System.IO;
using System.Net;
using System;
using System.Collections.Generic;

namespace QuaveNor {
    public partial class Config {
        /// <summary>
        /// Defaults to a EllanixJW folder under the application base directory; a later assignment
        /// changes every path built from it.
        /// </summary>
        static string g_TempFilePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "EllanixJW");

        /// <summary>
        /// 是否使用系统代理
        /// </summary>
        public static bool IsSysProxy = false;
        /// <summary>
        /// 是否去重: when on, the SEM data layer also keeps each creative's text rows (IdeaDescList) for
        /// finding repeats; off unless set (nothing in the sources sets it).
        /// </summary>
        public static bool IsDeWeight = false;
        /// <summary>
        /// 代理对象
        /// </summary>
        public static IWebProxy Proxy = null;
        /// <summary>
        /// 请求超时（毫秒）: the same default as the other platform configs (HuiChuan BTag's image download reads it).
        /// </summary>
        public static int TimeOut = 60000;
        /// <summary>
        /// Host of the Kuaishou creative report download (scheme, host and port), from the app setting
        /// "Kuaishou.ReportHost"; where nothing sets it, this machine.
        /// </summary>
        public static string KuaishouReportHost = System.Configuration.ConfigurationManager.AppSettings["Kuaishou.ReportHost"] ?? "http://127.0.0.1:8888";
        public static string TempFilePath {
            set { g_TempFilePath = value; }
            get { return g_TempFilePath; }
        }

        /// <summary>
        /// With TempFilePath "C:\app\EllanixJW" and "a.zip" this gives
        /// "C:\app\EllanixJW\zip\a.zip"; the folder is not created here.
        /// </summary>
        internal static string GetMaterialTempZipFilePath(string fileName) {
            return Path.Combine(TempFilePath, "zip", fileName);
        }

        public static string GetDownMaterialFilePath(string plat) {
            return Path.Combine(TempFilePath, "MaterialDown", plat);
        }

        // 013 ModuleIdeaappContent names no platform: the download folder itself.
        public static string GetDownMaterialFilePath() {
            return Path.Combine(TempFilePath, "MaterialDown");
        }

        // 013 ImageCommon names the kind of material: the folder of that name.
        public static string GetDownMaterialFilePath(EFileType fileType) {
            return GetDownMaterialFilePath(fileType.ToString());
        }

        // 065 ADComm names the folder by the platform enum: the folder of the platform's name.
        public static string GetDownMaterialFilePath(EPlatform plat) {
            return GetDownMaterialFilePath(plat.ToString());
        }

        /// <summary>
        /// The folder of one kind of downloaded file (reports, temp files) under TempFilePath, named by
        /// the caller ("report", "Temp", ...); the folder is not created here.
        /// </summary>
        public static string GetDownFilePath(string name) {
            return Path.Combine(TempFilePath, "Down", name);
        }

        /// <summary>
        /// The folder of one kind of downloaded file in the form 008's Ellanix Download asks it: GetDownFilePath.
        /// </summary>
        public static string GetPath(string name) {
            return GetDownFilePath(name);
        }

        /// <summary>
        /// The platform's local material folder (the Lanmenia feed and editor calls): Prilarix.Data.Config's, by the platform's number.
        /// </summary>
        public static string GetUserMaterialPath(EPlatform plat, EForderType fType) {
            return Prilarix.Data.Config.GetUserMaterialPath((int)plat, fType);
        }

        // The QianChuan screens pass the suite's platform enum (Prilarix.Common.EPlatform), as Auth.GetAuth accepts it.
        public static string GetUserMaterialPath(Prilarix.Common.EPlatform plat, EForderType fType) {
            return GetUserMaterialPath((EPlatform)(int)plat, fType);
        }

        public static string GetUserMaterialPath(Prilarix.Common.EPlatform plat) {
            return GetUserMaterialPath((EPlatform)(int)plat);
        }

        // 039 QianChuanHelper names no folder: the platform's default one (EForderType.None), a choice.
        public static string GetUserMaterialPath(EPlatform plat) {
            return GetUserMaterialPath(plat, EForderType.None);
        }
    }
}

namespace QuaveNor {
    [Serializable]
    public class Fail {
        // The shared results of the request helpers (QuaveNor.MyRequest and the platform clients), with the
        // codes and texts of Prilarix.Login.V3.Common.Fail: 0 success, -1 to -5 failures.
        public static readonly Fail Success = new Fail { Code = 0, Message = "" };
        public static readonly Fail SystemFail = new Fail { Code = -1, Message = "系统错误" };
        public static readonly Fail AuthTokenFail = new Fail { Code = -2, Message = "授权失败重试" };
        public static readonly Fail DataIsEmpty = new Fail { Code = -3, Message = "用户输入或数据对象为空" };
        public static readonly Fail DataIsIllegal = new Fail { Code = -4, Message = "用户输入或依赖数据不合法" };
        public static readonly Fail WebException = new Fail { Code = -5, Message = "网络异常(本地网络不稳定或KLTN接口不可用)" };
        public long Code { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// 在数组的下标
        /// </summary>
        public int Postion { get; set; }
        /// <summary>
        /// 数据对应Id 一般为推广计划Id,创意Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Any out-of-range Postion, or a null or empty array, gives default(T) instead of
        /// throwing.
        /// </summary>
        public T GetItem<T>(T[] datas) {
            if (datas == null || datas.Length == 0 || this.Postion > datas.Length - 1 || this.Postion < 0)
                return default(T);
            return datas[this.Postion];
        }
        public T GetItem<T>(List<T> datas) {
            if (datas == null || datas.Count <= 0 || this.Postion > datas.Count - 1 || this.Postion < 0)
                return default(T);
            return datas[this.Postion];
        }
    }
}

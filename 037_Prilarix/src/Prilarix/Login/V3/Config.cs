/*
 * Builds, and creates on disk when missing, data directories under an application root folder, and
 * reads and writes settings in an INI file kept in that root. GetOrCreateDirectory fills in the
 * root on first use, and both INI methods call it to locate the file. One IniFileHelper is created
 * on the first read or write and then shared by every later call. The class also holds
 * process-wide timeout and proxy settings as static fields.
 */
using System;
using System.Net;
using System.IO;
using Prilarix.Common;
namespace Prilarix.Login.V3
{
    public class Config
    {
        public static int DefaultProduct = 199;
        private static string c_default_dataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        public static string AppFilePath
        {
            get; set;
        }

        public const int PlatCount = 12;
        /// <summary> 超时 </summary>
        public static int TimeOut = 60000;

        public static bool IsSysProxy = false;
        public static IWebProxy Proxy = null;

        /// <summary>
        /// Chooses the depth from the arguments: a product of zero or less gives the root alone,
        /// and aType is then ignored; a positive product with a type of zero or less gives
        /// root/product; both positive give root/product/type. A non-empty aName is appended last,
        /// so (199, 2, "x") yields AppFilePath/199/2/x.
        /// </summary>
        internal static string GetOrCreateDirectory(long aProduct = 0, long aType = 0, string aName = "")
        {
            // An empty root is replaced by a default under the application base directory, so
            // later calls share it unless a caller sets AppFilePath first.
            if (string.IsNullOrEmpty(Config.AppFilePath))
            {
                Config.AppFilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Consts.TEXT_0);
            }
            string t_path = string.Empty;
            if (aProduct <= 0)
            {
                t_path = Config.AppFilePath;
            }
            else if (aProduct > 0 && aType <= 0)
            {
                t_path = System.IO.Path.Combine(Config.AppFilePath, aProduct.ToString());
            }
            else if (aProduct > 0 && aType > 0)
            {
                t_path = System.IO.Path.Combine(Config.AppFilePath, aProduct.ToString(), aType.ToString());
            }
            if (!string.IsNullOrEmpty(aName))
            {
                t_path = System.IO.Path.Combine(t_path, aName);
            }
            // Directory.CreateDirectory also creates any missing parent folders, so a deep
            // product/type/name path is created in one call.
            if (!string.IsNullOrEmpty(t_path) && !Directory.Exists(t_path)) { Directory.CreateDirectory(t_path); }
            return t_path;
        }
        /// <summary>
        /// The INI path is fixed when this helper is built, so changing AppFilePath after the first
        /// read or write does not move the file.
        /// </summary>
        private static IniFileHelper Ini_file_Configs = null;
        internal static string ReadIniValue(string section, string item, string defVal = "")
        {
            string str = System.IO.Path.Combine(GetOrCreateDirectory(0, 0, ""), Consts.TEXT_20);
            if (Ini_file_Configs == null)
            {
                Ini_file_Configs = new IniFileHelper(str);
            }
            return Ini_file_Configs.ReadString(section, item, defVal);
        }

        /// <summary>
        /// Uses the same cached helper as ReadIniValue, so reads and writes always go to one file.
        /// </summary>
        internal static void SaveData(string section, string item, string val)
        {
            string str = System.IO.Path.Combine(GetOrCreateDirectory(0, 0, ""), Consts.TEXT_20);
            if (Ini_file_Configs == null)
            {
                Ini_file_Configs = new IniFileHelper(str);
            }

            Ini_file_Configs.WriteString(section, item, val);
        }
    }
}

using System;
using System.IO;

namespace Prilarix.Data
{
    /// <summary>
    /// Folders of the local data (Prilarix.Data.Config.GetUserMaterialPath as QuaveNor.DataMethods
    /// calls it). Written from its callers: the material files (images, videos) that downloads
    /// store, one folder per platform and file kind under UserPath.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Root of the local user data; an application may point it elsewhere.
        /// </summary>
        public static string UserPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserData");

        /// <summary>
        /// UserPath\Material\{plat}\{fType}, created when missing.
        /// </summary>
        public static string GetUserMaterialPath(int plat, QuaveNor.EForderType fType)
        {
            string path = Path.Combine(UserPath, "Material", plat.ToString(), fType.ToString());
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// UserPath\{plat}\{accountId}\{name}, created when missing: the folder of a job's result
        /// and log files (013's popups ask with plat and account 0). The layout is a choice.
        /// </summary>
        public static string GetCustomPath(int plat, long accountId, string name)
        {
            string path = Path.Combine(UserPath, plat.ToString(), accountId.ToString(), name ?? "");
            Directory.CreateDirectory(path);
            return path;
        }
    }
}

using System.IO;

namespace QuaveNor
{
    public static partial class MaterialHelper
    {
        /// <summary>
        /// Saves an edited material file (013 ModuleUserPortrait's brand image) into the Baidu feed
        /// material folder of the given kind, named by its MD5 as MaterialStyleHelper copies
        /// materials, and returns the saved path. The account names no folder of its own.
        /// </summary>
        public static string SaveMaterialFile(long accountId, string path, int forderType)
        {
            string p = Path.Combine(Config.GetUserMaterialPath(EPlatform.BaiduFeed, (EForderType)forderType),
                Prilarix.Common.MyMD5.GetFileMD5(path) + Path.GetExtension(path));
            if (!File.Exists(p))
                File.Copy(path, p);
            return p;
        }
    }
}

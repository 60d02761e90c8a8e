/*
 * Finds a file name that does not yet exist in a folder by adding an increasing counter to the
 * base name until no file with that name is found.
 */
using Prilarix.Baidu.Feed;
using System;
using System.IO;

namespace Prilarix.Baidu.Feed
{
    /// <summary>
    /// 文件帮助类
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 获取不重合的文件名
        /// </summary>
        /// <param name="aFilePath"></param>
        /// <param name="aFileName"></param>
        /// <param name="aExt"></param>
        /// <returns></returns>
        public static string FullfileNameAttachNum(string aFilePath, string aFileName, string aExt)
        {
            try
            {
                // The plain name is tried first. If it exists, counter 1, then 2 and so on are
                // tried, and the first free name is returned without its folder.
                int i = 1;
                string fully_FileName = string.Format(Properties.Resources.D2, aFileName, aExt);
                string fullfilePath = Path.Combine(aFilePath, fully_FileName);
                while (File.Exists(fullfilePath))
                {
                    fully_FileName = string.Format(Properties.Resources.D2T2, aFileName, i, aExt);
                    fullfilePath = Path.Combine(aFilePath, fully_FileName);
                    i++;
                }
                return fully_FileName;
            }
            catch (Exception ex)
            {
                Prilarix.Baidu.Feed.LogHelper.Log.Error(Properties.Resources.Anewfile, ex);
                // On error the bare base name is returned, without the extension.
                return aFileName;
            }
        }
    }
}

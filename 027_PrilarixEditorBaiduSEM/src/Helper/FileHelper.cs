/*
 * Picks a file name not yet present in a folder by appending an increasing bracketed counter, and
 * returns only the name, not the full path.
 */
using System;
using System.IO;

namespace Prilarix.Editor.BaiduSEM.Helper
{
    public class FileHelper
    {
        /// <summary>
        /// 通过循环判断生成不重复的文件名
        /// </summary>
        /// <param name="aFilePath">文件在的路径</param>
        /// <param name="aFileName">文件名称(不带后缀)</param>
        /// <param name="aExt">扩展名</param>
        /// <returns></returns>
        public static string FullfileNameAttachNum(string aFilePath, string aFileName, string aExt)
        {
            try
            {
                int i = 1;
                string fileName = string.Format("{0}{1}",aFileName, aExt);
                string path = Path.Combine(aFilePath, fileName);
                // The counter starts at 1. For example, if "report.xlsx" and "report[1].xlsx" both
                // exist, the loop returns "report[2].xlsx". aExt is joined as-is, so it must carry
                // its own dot.
                while (File.Exists(path))
                {
                    fileName = string.Format("{0}[{1}]{2}", aFileName, i, aExt);
                    path = Path.Combine(aFilePath, fileName);
                    i++;
                }
                return fileName;
            }
            catch (Exception exception)
            {
                DDS.Logger.SoftLog.MLog.IGatGNaS4.Error("生成文件名：错误", exception);
                // Any error falls back to the bare name, without its extension.
                return aFileName;
            }
        }
    }
}

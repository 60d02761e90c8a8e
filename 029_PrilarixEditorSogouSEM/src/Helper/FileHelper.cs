/*
 * Chooses a file name that is not yet taken in a given folder, adding a counter in parentheses
 * when the plain name already exists.
 */
using System;
using System.IO;

namespace Prilarix.Editor.SogouSEM.Helper
{
    public class FileHelper
    {
        /// <summary>
        /// 根据文件路径 获取 文件名字，如果重复则附带数字，返回附带文件名
        /// </summary>
        /// <param name="aFilePath"></param>
        /// <param name="aFileName"></param>
        /// <param name="aExt"></param>
        /// <returns></returns>
        public static string FullfileNameAttachNum(string aFilePath, string aFileName, string aExt)
        {
            try
            {
                int i = 1;
                string fullFileName = String.Format("{0}{1}", aFileName, aExt);

                string aFullPath = Path.Combine(aFilePath, fullFileName);
                // The plain name is tried first, then counters from 1 upward; with aExt ".csv", if
                // report.csv and report(1).csv exist, the loop returns report(2).csv. Only the
                // name is returned, not the combined path.
                while (File.Exists(aFullPath))
                {
                    fullFileName = string.Format("{0}({1}){2}", aFileName, i, aExt);
                    aFullPath = Path.Combine(aFilePath, fullFileName);
                    i++;
                }
                return fullFileName;
            }
            catch (Exception e)
            {
                AppConfig.Log.Error("FileHelper.FullfileNameAttachNum,error", e);
                // On any failure the caller gets aFileName back without aExt.
                return aFileName;
            }
        }
    }
}

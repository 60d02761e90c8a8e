/*
 * Picks a file name that does not yet exist in a folder by adding a numbered suffix.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.KuaiShou
{
    public class MyFileHelper
    {
        #region 图片视频保存与路径关联命名
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FullfileNameAttachNum(string aFilePath, string aFileName, string aExt)
        {
            try
            {
                // The first name tried has no suffix, so numbering starts at 1 only on a clash.
                int tempOrder = 1;

                string newFileName = string.Format("{0}{1}", aFileName, aExt);

                string tempDestFile = Path.Combine(aFilePath, newFileName);
                // Example: with a.jpg and a_1.jpg present, the loop tries a_1.jpg and then returns
                // a_2.jpg. Only the name comes back, not the full path, and no file is created.
                while (File.Exists(tempDestFile))
                {
                    newFileName = string.Format("{0}_{1}{2}", aFileName, tempOrder, aExt);
                    tempDestFile = Path.Combine(aFilePath, newFileName);
                    tempOrder += 1;
                }

                return newFileName;
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("FullfileNameAttachNum", ex);
                // On failure the result is the bare name without aExt, so callers get a different
                // form than on success.
                return aFileName;
            }
        }

        #endregion
    }
}

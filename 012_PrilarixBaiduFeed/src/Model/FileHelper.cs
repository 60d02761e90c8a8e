/*
 * Picks a file name not yet present in a folder, appending a rising number while the name is
 * taken, and falls back to the bare name on any exception.
 */
using FeedLogging;
using log4net;
using System;
using System.IO;
using System.Net.Mime;

namespace Prilarix.Baidu.Feed.Model
{
    public class FileHelper
    {
		//判断是否含有指定名称的文件，有则生成加上数字的文件名
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string FullfileNameAttachNum(string aFilePath, string aFileName, string aExt)
        {
            try
            {
                int i = 1;
                string s = string.Format(fr9okORyTJRDt3R1Zt.StringTable.XvyqaUtrc5(1196), aFileName, aExt);
                string fullName = Path.Combine(aFilePath, s);
                // Tries counters 1, 2, 3 in turn until no such file exists; the name alone, not
                // the combined path, is returned.
                while (File.Exists(fullName))
                {
                    s = string.Format(fr9okORyTJRDt3R1Zt.StringTable.XvyqaUtrc5(1212), aFileName, i, aExt);
                    fullName = Path.Combine(aFilePath, s);
                    i++;
                }
                return s;
            }
            catch (Exception ex)
			{
				FeedLogging.LoggerHolder.Logger.Error(fr9okORyTJRDt3R1Zt.StringTable.XvyqaUtrc5(1238), ex);
                return aFileName;
            }
                
        }
    }
}

using System;
using System.IO;

namespace QuaveNor
{
    /// <summary>
    /// 文件管理
    /// </summary>
    public partial class FileManager
    {
        /// <summary>
        /// Fetches a file (an http(s) address, as 008 Sogou Report's report path, or a local path) to
        /// target. FileDirRecursion creates target's folders first. A failed fetch throws.
        /// </summary>
        public static void Copy(Prilarix.Common.Progress progress, string source, string target, ETransType transType)
        {
            if (transType == ETransType.FileDirRecursion)
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
            progress?.SetText("下载中");
            Uri uri;
            if (Uri.TryCreate(source, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                var result = new Prilarix.Common.SimpleHttpClient().DownloadFile(target, Prilarix.Common.HttpMethod.GET, source);
                if (result == null || (int)result.StatusCode >= 400 || !File.Exists(target))
                    throw new IOException($"下载失败 {source}: {result?.StatusCode} {result?.ErrorMessage}");
            }
            else
            {
                File.Copy(source, target, true);
            }
            progress?.SetText("完成");
        }

        /// <summary>
        /// 删除文件夹中的文件
        /// </summary>
		/// <param name="paths">完整文件路径</param>
        public static void DeleteFile(params string[] paths)
        {
            try
            {
                // One failing path aborts the remaining paths in the loop, since the catch sits
                // outside it. A null array throws and is logged.
                foreach (string path in paths)
                {
                    if (File.Exists(path))
                        File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                LogProvider.Error(ex);
            }
        }
        /// <summary>
        /// 异步
        /// </summary>
        /// <param name="paths"></param>
        public static void AsynDeleteFile(params string[] paths)
        {
            // Fire-and-forget, so errors are only logged and the caller gets no completion signal.
            Prilarix.Common.ThreadHelper.NewThread(() =>
            {
                DeleteFile(paths);
            }, "");
        }

        /// <summary>
        /// 删除文件夹
        /// </summary>
        /// <param name="paths"></param>
        public static void DeleteDirectory(params string[] paths)
        {
            try
            {
                foreach (string path in paths)
                {
                    // Directory.Delete with the recursive flag removes the folder and its contents.
                    // A failure stops the loop, and the error is only logged.
                    if (Directory.Exists(path))
                        Directory.Delete(path, true);
                }
            }
            catch (Exception ex)
            {
                LogProvider.Error(ex);
            }
        }

        /// <summary>
        /// 异步删除文件夹
        /// </summary>
        /// <param name="paths"></param>
        public static void AsynDeleteDirectory(params string[] paths)
        {
            Prilarix.Common.ThreadHelper.NewThread(() =>
            {
                DeleteDirectory(paths);
            }, "");
        }

        /// <summary>
        /// 文件信息: the name, path (as given), extension, length and MD5 of a local file, which the
        /// material uploads copy under "MD5 + Extension". Null when the file does not exist.
        /// </summary>
        public static MFileInfo GetFileInfo(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            var info = new FileInfo(path);
            return new MFileInfo
            {
                FileName = info.Name,
                FilePath = path,
                Extension = info.Extension,
                Length = info.Length,
                MD5 = GetMD5HashFromFile(path)
            };
        }

        /// <summary>
        /// 获取文件MD5: 32 lowercase hex digits.
        /// </summary>
        public static string GetMD5HashFromFile(string fileName) => Prilarix.Common.MyMD5.GetFileMD5(fileName);

    }
}

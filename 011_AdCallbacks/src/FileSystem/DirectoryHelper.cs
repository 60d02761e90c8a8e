/*
 * Removes a directory tree and measures the total byte size of the files beneath a directory. Both
 * methods are static, share no state, and treat a missing path as a no-op or as zero. Deletion
 * clears each top-level entry separately and then removes the now empty root. The size walk
 * recurses through subdirectories and adds file lengths as each call returns.
 */
using System;
using System.IO;

namespace FileSystem
{
    class DirectoryHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteDirectory(string path)
        {
            try
            {
                // A path that does not exist, or one that names a file rather than a directory,
                // returns at once with nothing deleted.
                if (!Directory.Exists(path))
                {
                    return;
                }
                DirectoryInfo directoryInfo = new DirectoryInfo(path);
                FileSystemInfo[] fileSystemInfos = directoryInfo.GetFileSystemInfos();
                for (int i = 0; i < fileSystemInfos.Length; i++)
                {
                    // Each entry has its own try, so one locked file or subdirectory does not stop
                    // the remaining entries from being removed.
                    try
                    {
                        FileSystemInfo fileSystemInfo = fileSystemInfos[i];
                        if (fileSystemInfo is DirectoryInfo)
                        {
                            DirectoryInfo directoryInfo2 = new DirectoryInfo(fileSystemInfo.FullName);
                            directoryInfo2.Delete(true);
                        }
                        else
                        {
                            File.Delete(fileSystemInfo.FullName);
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                // Directory.Delete without the recursive flag only succeeds on an empty directory.
                // If any entry survived the loop it throws, and the outer catch ends the call with
                // the directory still in place.
                Directory.Delete(path);
            }
            catch (Exception e)
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetDirectorySize(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    return 0;
                }
                long length = 0;
                DirectoryInfo directoryInfo = new DirectoryInfo(path);
                FileInfo[] fileInfos = directoryInfo.GetFiles();
                foreach (FileInfo fileInfo in fileInfos)
                {
                    length = length + fileInfo.Length;
                }

                // 求出文件夹名称(和files 并列)
                DirectoryInfo[] directorys = directoryInfo.GetDirectories();
                // Example: a folder holding files of 100 and 200 bytes plus a subfolder with one
                // 50-byte file has 300 summed by this point and 350 after the recursion below.
                if (directorys.Length > 0)
                {
                    // 确认子文件夹，并且再次迭代此函数
                    for (int i = 0; i < directorys.Length; i++)
                    {
                        // 在该处能够实现迭代运算
                        length += GetDirectorySize(directorys[i].FullName);
                    }

                }

                return length;
            }
            catch (Exception e)
            {
                // A failure inside a nested call yields 0 for that subtree only, so the parent
                // keeps the sizes it has already summed from its other entries.
                AppLogging.AppLog.GetLogger().GetLog().Error("获取文件大小知道异常", e);
                return 0;
            }
        }
    }
}

// Download.DownloadVideoSourceFile(accountIds, group, savePath) (033 VideoControl's 原始视频批量下载): the form 009's
// Download.cs (the twin left out) gives it, on the built download: the accounts' videos are downloaded as
// DownloadVideo does, and once the group completes each account's local video files are copied into savePath, one
// folder per account.
using System.IO;
using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Download
    {
        public static void DownloadVideoSourceFile(long[] accountIds, ProgressGroup progressGroup, string savePath)
        {
            DownloadVideo(accountIds, progressGroup);
            progressGroup.CompleteCallback += notice =>
            {
                foreach (long accountId in accountIds)
                {
                    var videos = Material.VideoList(accountId)?.Datas;
                    if (videos == null) continue;
                    string folder = Directory.CreateDirectory(Path.Combine(savePath, accountId.ToString())).FullName;
                    foreach (var video in videos)
                    {
                        if (!string.IsNullOrEmpty(video.FullFile) && File.Exists(video.FullFile))
                        {
                            File.Copy(video.FullFile, Path.Combine(folder, Path.GetFileName(video.FullFile)), true);
                        }
                    }
                }
            };
        }
    }
}

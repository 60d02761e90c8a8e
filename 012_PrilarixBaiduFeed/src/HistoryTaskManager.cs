/*
 * Turns report and account-download progress objects into history task items and starts material
 * downloads once account downloads finish. Init subscribes to the report and download events, and
 * each progress they raise goes through AddTask. AddTask returns the cached item for that same
 * progress, returns null while another progress with the same key is still pending (unless reset
 * is set), and otherwise records the key, publishes a new item and caches it. Completion of a
 * progress clears its pending key. All state lives in static fields shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using static QuaveNor.Ellanix.V4.HistoryTask;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed
{
    public class HistoryTaskManager
    {
        public static Action OpenHistoryTasks;
        public static List<HistoryTaskItem> HistoryTaskCache = new List<HistoryTaskItem>();
        private static HashSet<string> _pendingKeys = new HashSet<string>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            // Report jobs pass true for userOwTaskTag and account downloads pass false. The events
            // hand on the progress alone (as 027, 032 and 063 subscribe), so reset keeps its default.
            ReportManager.GenReportEvent += o => AddTask(o, true);
            DownloadManager.GenDownAccountEvent += o => AddTask(o, false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HistoryTaskItem AddTask(IProgress progress, bool userOwTaskTag = true, bool reset = false)
        {
            // The match uses Equals on the progress object, not its key, so re-adding the same
            // progress always returns its existing item.
            HistoryTaskItem hf = HistoryTaskCache.Find(o => o.Progress.Equals(progress));
            if (hf != null)
            {
                return hf;
            }
            // A key still in _pendingKeys belongs to an earlier progress that has not completed.
            // With reset true this check is skipped and a second item is created for the same key.
            if (!reset && _pendingKeys.Contains(progress.Key))
            {
                return null;
            }
            // Null or empty keys are never recorded, so such progresses are never blocked by the
            // pending check.
            if (!string.IsNullOrEmpty(progress.Key))
            {
                _pendingKeys.Add(progress.Key);
            }
            // The handler is attached before the item is published, so this progress's completion
            // releases its key for later AddTask calls.
            progress.CompleteCallback += OnTaskComplete;
            HistoryTaskItem hi = new HistoryTaskItem(progress, EProduct.eFeedBaidu, null, true, 1, userOwTaskTag, true, null);
            DataManager.Methods.ListEvent(new[] { hi });
            HistoryTaskCache.Add(hi);
            return hi;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnTaskComplete(ProgressNotice o)
        {
            // Only the pending key is cleared; the item stays in HistoryTaskCache until
            // RemoveTaskCache removes it.
            if (_pendingKeys.Contains(o.Key))
            {
                _pendingKeys.Remove(o.Key);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveTaskCache(string taskId)
        {
            // An unknown id does nothing; only the first item with a matching TaskId is removed.
            HistoryTaskItem o = HistoryTaskCache.Find(i => i.TaskId == taskId);
            if (o == null)
                return;
            HistoryTaskCache.Remove(o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddToDownAccountPool(IProgress pg)
        {
            AppConfig.DownAccountPool.Add(pg);
            // Completion of this pooled account download triggers the material downloads.
            pg.CompleteCallback += OnDownAccountComplete;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnDownAccountComplete(ProgressNotice o)
        {
            if (o.Key == null)
                return;
            //创意id
            long adId = MyConvert.ToLong(o.Key.Split('_')[2], 0L);
            // The ad id is the third underscore-separated part of the key, for example "x_y_123"
            // gives 123, and its text is used as the group name.
            StartMaterialDownload(adId, adId.ToString());
        }


        /// <summary>
        /// 开始素材名下载
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartMaterialDownload(long o, string name)
        {
            //图片
            var key = SDKTools.GetProgressKey(EPlatform.eBaiduEYHD, EProgressKeyFlag.DownMaterialImage, o);
            var pg = AppConfig.DownMaterialPool.GetPogressByKey(key);
            // A new group is created only when the pool has none for this key or its state is
            // neither Prepare nor DownIng, so repeated calls don't start a second running
            // download.
            if (pg is not { State: ProgressState.Prepare or ProgressState.DownIng })
            {
                var pp = new ProgressGroup(name);
                pp.Key = key;
                pp.Tag = o;
                pp.Over = ProgressOver.Image;
                Download.DownloadImage(o, pp);
                AppConfig.DownMaterialPool.Add(pp);
            }
            //视频
            key = SDKTools.GetProgressKey(EPlatform.eBaiduEYHD, EProgressKeyFlag.DownMaterialVideo, o);
            // The same check runs separately for the video key, so image and video downloads start
            // independently of each other.
            pg = AppConfig.DownMaterialPool.GetPogressByKey(key);
            if (pg is not { State: ProgressState.Prepare or ProgressState.DownIng })
            {
                var pp = new ProgressGroup(name);
                pp.Key = key;
                pp.Tag = o;
                pp.Over = ProgressOver.Image;
                Download.DownloadVideo(o, pp);
                AppConfig.DownMaterialPool.Add(pp);
            }
        }
    }
}

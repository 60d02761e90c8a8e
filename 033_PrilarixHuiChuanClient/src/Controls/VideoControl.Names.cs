// Names 033 VideoControl calls and no file declares, written from its calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Ellanix;
using Material = QuaveNor.Feed.Lanmenia.Material;

namespace Prilarix.HuiChuan.Client.Controls
{
    // DLog.Error(LogTag.虎川, [text,] ex) (VideoControl): the client's error log, the tag before the text.
    internal static class DLog
    {
        internal static void Error(LogTag tag, Exception ex) => Log.Logger.Error(tag.ToString(), ex);

        internal static void Error(LogTag tag, string message, Exception ex) => Log.Logger.Error(tag + " " + message, ex);
    }

    // LogTag.虎川: the platform tag of the video screen's log lines (no value shown, 0 a choice).
    internal enum LogTag
    {
        虎川 = 0
    }

    // EPermissionFlag.Default (VideoControl's rename, the last argument of Auth.GetAuth, its token type): the default token type 0.
    internal static class EPermissionFlag
    {
        internal const int Default = 0;
    }

    // UmengManager.<name> (VideoControl): the labels of its tracking clicks and the grid's search key. No file shows
    // their texts; each is its own name (a choice), 素材Tag the level name 素材 of the rename box.
    internal static class UmengManager
    {
        internal const string 公域视频库管理界面模块 = nameof(公域视频库管理界面模块);
        internal const string 虎川素材管理界面批量上传视频点击素材库 = nameof(虎川素材管理界面批量上传视频点击素材库);
        internal const string 虎川素材管理界面点击删除视频素材 = nameof(虎川素材管理界面点击删除视频素材);
        internal const string 虎川素材管理界面点击删除视频素材成功 = nameof(虎川素材管理界面点击删除视频素材成功);
        internal const string 虎川素材管理界面点击一键下载视频 = nameof(虎川素材管理界面点击一键下载视频);
        internal const string 虎川素材管理界面点击一键下载视频成功 = nameof(虎川素材管理界面点击一键下载视频成功);
        internal const string 虎川素材管理界面全文搜索输入并点击搜索按钮 = nameof(虎川素材管理界面全文搜索输入并点击搜索按钮);
        internal const string 虎川素材管理界面排序 = nameof(虎川素材管理界面排序);
        internal const string 虎川素材管理界面筛选 = nameof(虎川素材管理界面筛选);
        internal const string Remark_点击 = "点击";
        internal const string 素材Tag = "素材";
    }

    // UiImageRes.DefaultMaterialImg (VideoControl): the thumbnail of a video with no local one. No image file stands
    // in the project, so none (a choice): the cell shows no picture.
    internal static class UiImageRes
    {
        internal static readonly string DefaultMaterialImg = null;
    }

    // BatchHelper.RunBatch(getKeys, createTasks, title) (VideoControl's share): every task of every selected account
    // behind the progress popup, as TaskListProgressHepler.OpenProgress runs them.
    internal static class BatchHelper
    {
        internal static IResult RunBatch<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, List<IProgress>> createTasks, string title)
        {
            List<IProgress> tasks = (getKeys() ?? new List<SelectedIndex<T>>()).SelectMany(key => createTasks(key)).ToList();
            return TaskListProgressHepler.OpenProgress(tasks.Select((task, i) => (long)i).ToList(), i => (Progress)tasks[(int)i], title);
        }
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // ShareHelper.CanShareVideo(source account, target account, video id) (VideoControl's share): a video is offered
    // to a target account only when it stands in the source account's local videos and the target holds no video of
    // the same content (MD5), the case the share answers "该视频已共享到目标账户".
    internal static class ShareHelper
    {
        internal static bool CanShareVideo(long sAccountId, long tAccountId, long sVideoId)
        {
            var source = Material.VideoList(sAccountId, new List<long> { sVideoId })?.Datas?.FirstOrDefault(v => v.Id == sVideoId);
            if (source == null) return false;
            var target = Material.VideoList(tAccountId)?.Datas;
            return target == null || !target.Any(v => v.Md5 == source.Md5);
        }
    }
}

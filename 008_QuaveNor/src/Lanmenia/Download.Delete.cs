/*
 * Runs a clear-out job for one account as a chain of progress tasks. The tasks check the account's
 * authorization, query logos, videos, cells, status, uploaded images and consumption, and clear
 * reports. Each task marks itself Error with a text ending in "失败" when its call returns a nonzero
 * status. While building the chain, Del also fetches video, logo and image ids into one set. The
 * last task runs a nested progress that calls DelHistory for each of those ids, and Run then
 * executes the whole chain.
 */
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Lanmenia
{
    public partial class Download : BasicApiHuichuan
    {
        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="progress"></param>
        public void Del(Auth auth, Prilarix.Common.IProgress progress = null)
        {
            // The confirm log is written only when the caller passes a progress, because this
            // happens before the fallback below creates one.
            progress?.SetConfimLog(auth, EDataType.Clear);
            progress = progress ?? new Common.Progress("清除");
            // This separate progress holds only the DelHistory task; it is started as the final
            // step of the outer chain, so deletion follows every other task.
            var delLocal = new Common.Progress("删除");
            // The set merges ids shared across videos, logos and images, e.g. a video id 7 and a
            // logo id 7 yield one DelHistory call.
            var convids = new HashSet<long>();

            progress.Add((task, parent) =>
            {
                if (Api.AuthTest(auth).Status != 0)
                {
                    task.SetText(nameof(Api.AuthTest) + "失败");
                    return ProgressState.Error;
                }
                task.SetText(nameof(Api.AuthTest) + "成功");
                return ProgressState.Success;
            }, nameof(Api.AuthTest));
            progress.Add((task, parent) =>
            {
                var a = Api.GetMcLogo(auth);
                if (a.Status != 0)
                {
                    task.SetText(nameof(Api.GetMcLogo) + "失败");
                    return ProgressState.Error;
                }
                // The fetched list is stored on the task's Tag; nothing in this method reads it
                // back.
                task.Tag = a.Datas;
                task.SetText(nameof(Api.GetMcLogo) + "成功");
                return ProgressState.Success;
            }, nameof(Api.GetMcLogo));
            progress.Add((task, parent) =>
            {
                // Unlike the eager fetch below, this call builds its auth from the platform and
                // account id with InsertIgnore and 0 instead of passing the caller's auth.
                var a = Api.GetMcVideos(Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.InsertIgnore, 0));
                if (a.Status != 0)
                {
                    task.SetText(nameof(Api.GetMcVideos) + "失败");
                    return ProgressState.Error;
                }
                task.Tag = a.Datas;
                task.SetText(nameof(Api.GetMcVideos) + "成功");
                return ProgressState.Success;
            }, nameof(Api.GetMcVideos));
            progress.Add((task, parent) =>
            {
                if (Api.Cells(auth).Status != 0)
                {
                    task.SetText(nameof(Api.Cells) + "失败");
                    return ProgressState.Error;
                }
                task.SetText(nameof(Api.Cells) + "成功");
                return ProgressState.Success;
            }, nameof(Api.Cells));
            progress.Add((task, parent) =>
            {
                if (Api.Status(auth).Status != 0)
                {
                    task.SetText(nameof(Api.Status) + "失败");
                    return ProgressState.Error;
                }
                task.SetText(nameof(Api.Status) + "成功");
                return ProgressState.Success;
            }, nameof(Api.Status));
            progress.Add((task, parent) =>
            {
                var a = Api.UploadImages(auth);
                if (a.Status != 0)
                {
                    task.SetText(nameof(Api.UploadImages) + "失败");
                    return ProgressState.Error;
                }
                task.Tag = a.Datas;
                task.SetText(nameof(Api.UploadImages) + "成功");
                return ProgressState.Success;
            }, nameof(Api.UploadImages));
            progress.Add((task, parent) =>
            {
                if (Api.Consumption(auth).Status != 0)
                {
                    task.SetText(nameof(Api.Consumption) + "失败");
                    return ProgressState.Error;
                }
                task.SetText(nameof(Api.Consumption) + "成功");
                return ProgressState.Success;
            }, nameof(Api.Consumption));
            progress.Add((task, parent) =>
            {
                // An empty id array is passed, so no specific ids are given to Clear.
                if (Report.Clear(auth, Array.Empty<long>()).Status != 0)
                {
                    task.SetText(nameof(Report.Clear) + "失败");
                    return ProgressState.Error;
                }
                task.SetText(nameof(Report.Clear) + "成功");
                return ProgressState.Success;
            }, nameof(Report.Clear));

            // These three fetches run immediately when Del is called, not when the chain runs, so
            // the ids reflect the state before any task. A nonzero status simply leaves that
            // source's ids out.
            var ts = Api.GetMcVideos(auth);
            if (ts.Status == 0)
            {
                convids.AddRange(ts.Datas.Select(m => m.HcVideoId.Value).ToArray());
            }
            var tx = Api.GetMcLogo(auth);
            if (tx.Status == 0)
            {
                convids.AddRange(tx.Datas.Select(m => m.LogoId.Value).ToArray());
            }
            var iy = Api.UploadImages(auth);
            if (iy.Status == 0)
            {
                convids.AddRange(iy.Datas.Select(m => m.Id.Value).ToArray());
            }
            delLocal.Add((obj) =>
            {
                // One try wraps the whole loop, so the first failing id is logged and the
                // remaining ids are not processed.
                try
                {
                    foreach (var convid in convids)
                    {
                        Api.DelHistory(auth, (int)convid);
                    }
                }
                catch (Exception ex)
                {
                    App.Current.Log.Error(nameof(Api.DelHistory), ex);
                }
            }, nameof(Api.DelHistory));
            // Wrapping delLocal.Run in a task places the deletions at the end of the outer chain.
            progress.Add((parent) => delLocal.Run());

            Run(progress);
        }
    }
}

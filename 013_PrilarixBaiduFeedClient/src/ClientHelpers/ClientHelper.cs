/*
 * Runs batch operations behind modal progress dialogs, checks feature permissions, starts
 * per-account material downloads, turns an IdeaContent into a Material, fills grid summary rows
 * and saves grid column layouts after a short delay. The RunProgress variants each build a
 * ProgressGroup with a select step, which gathers the keys and stores them with their count in its
 * Tag, and a dispatch step that reads that Tag and starts one child progress per key.
 * CreateSummaryRow returns an empty row at once and fills it later on the instance's summaryQueue.
 * DelaySaveColumnConfig and SaveColumnTimer_Tick share three static fields, so only the latest
 * columns passed in are saved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.Baidu.Client.Controls;
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using CommonDisplayHelper = Prilarix.Control.DisplayHelper;
using Size = QuaveNor.Thumbnail.Size;
using Download = QuaveNor.Baidu.Feed.Download;
using IResult = Prilarix.Baidu.Feed.Client.Controls.IResult;
using ShellWindow = Prilarix.Baidu.Feed.Client.Controls.ShellWindow;
using LogHelper = Prilarix.Baidu.Feed.LogHelper;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using Material = QuaveNor.Baidu.Feed.Model.Material;
using PictureInfo = QuaveNor.Baidu.Feed.Model.PictureInfo;
using Elements = QuaveNor.Baidu.Feed.Model.Elements;
using EPlatform = Prilarix.Common.EPlatform;

namespace ClientHelpers
{
    internal partial class ClientHelper
    {
        /// <summary>
        /// Each instance owns its own summary queue, so summary rows requested through one
        /// ClientHelper are filled in that instance's queue only.
        /// </summary>
        public ClientHelper()
        {
            // The queue is built with a null argument; CreateSummaryRow and FillSummaryRow depend
            // on it existing before any summary row is requested.
            summaryQueue = new Prilarix.ExControl.Models.ExLIFOTaskQueue(null);
        }

        /// <summary>
        /// Sets up the state shared by every static progress helper before any of them runs: the
        /// key that marks the select step and the one dispatcher used by RunProgressQueued.
        /// </summary>
        static ClientHelper()
        {
            // Every select step created by the RunProgress variants gets this same key, so their
            // groups all label that step the same way.
            SelectKeyName = StringDecryptor.Get(151998);
            // One dispatcher for the whole process, so items from every RunProgressQueued call
            // share it; the 10 is passed to DispatchTask as given.
            TaskDispatcher = new DispatchTask(10);
        }

        /// <summary>
        /// Shows a modal progress dialog for a two-step chain. The select step calls funcGetKeys;
        /// the dispatch step then calls action once per SelectedIndex and starts each returned
        /// progress with RunAsync, so all items run at once. The result is read from the
        /// TaskProgress after PopupShowDialog returns.
        /// </summary>
        internal static IResult RunProgress<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, IProgress> action, string title = "发布数据")
        {
            // The group starts with no children; the two fixed steps are added below, and the
            // per-key items are added later by the dispatch step while it runs.
            ProgressGroup group = new ProgressGroup(title, Array.Empty<IProgress>());
            Progress selectKey = new Progress(StringDecryptor.Get(151786), null);
            selectKey.Key = SelectKeyName;
            // funcGetKeys runs inside the progress rather than before it, so a slow or failing
            // lookup happens while the dialog is showing, and an exception turns into an Error
            // state instead of escaping.
            selectKey.StartRunFunction = (p, parent) =>
            {
                try
                {
                    List<SelectedIndex<T>> keys = funcGetKeys();
                    // Counts keys across all selections; for example two selections with 3 and 4
                    // keys give 7. The count is stored but not read by the dispatch step.
                    int num = 0;
                    foreach (SelectedIndex<T> selectedIndex in keys)
                    {
                        num += selectedIndex.keys.Count;
                    }
                    // The Tag layout is fixed: index 0 holds the total count and index 1 holds the
                    // key list. The dispatch step reads index 1, so changing the order breaks it.
                    selectKey.Tag = new object[] { num, keys };
                    return ProgressState.Success;
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error(StringDecryptor.Get(158246), ex);
                    return ProgressState.Error;
                }
            };
            Progress progress = new Progress(StringDecryptor.Get(151798), null);
            progress.StartRunFunction = (p, parent) =>
            {
                // The dispatch step gets its keys from the parent passed in. A missing Tag, or one
                // with fewer than two entries, fails the step instead of throwing.
                object[] array = parent.Tag as object[];
                if (array == null || array.Length < 2)
                {
                    return ProgressState.Error;
                }
                // The cast has to use the same T as funcGetKeys; any other list type yields null
                // and the step reports Error.
                List<SelectedIndex<T>> keys = array[1] as List<SelectedIndex<T>>;
                if (keys == null)
                {
                    return ProgressState.Error;
                }
                // An empty key list adds no children and still returns Success.
                List<IProgress> items = new List<IProgress>();
                foreach (SelectedIndex<T> arg in keys)
                {
                    // action is called once per SelectedIndex, not once per key, so a selection
                    // holding many keys becomes a single child progress.
                    IProgress item = action(arg);
                    items.Add(item);
                    // Each child is started as soon as it is built, before the next action call,
                    // so children run concurrently.
                    item.RunAsync();
                }
                // Children are attached only after all of them have been started, so the group
                // sees them added in one batch.
                group.AddChild(items.ToArray());
                return ProgressState.Success;
            };
            // Linking progress after selectKey makes the dispatch step run when the select step
            // finishes.
            selectKey.SetNext(new IProgress[] { progress });
            group.AddChild(new IProgress[] { selectKey, progress });
            // Running the group starts the select step, and through SetNext that also starts the
            // dispatch step.
            group.StartRunFunction = p => selectKey.RunAsync();
            TaskProgress taskProgress = new TaskProgress(group, "", "");
            // The group is started before the dialog opens; PopupShowDialog is called last because
            // it holds the calling thread until the dialog closes.
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, taskProgress, Application.Current.MainWindow);
            return taskProgress.Result;
        }

        /// <summary>
        /// Like RunProgress, but action may return several progresses per selection, and these are
        /// not started directly: each is wrapped in a TaskQueueItem and run through the shared
        /// TaskDispatcher. Each item's completion reports its success and failure counts to the
        /// dialog.
        /// </summary>
        internal static IResult RunProgressQueued<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, List<IProgress>> action, string title = "发布数据")
        {
            ProgressGroup group = new ProgressGroup(title, Array.Empty<IProgress>());
            // Declared null here so the completion callbacks can capture the variable; it is
            // assigned later, and the callbacks see the assigned TaskProgress.
            TaskProgress itemResult = null;
            Progress selectKey = new Progress(StringDecryptor.Get(151786), null);
            selectKey.Key = SelectKeyName;
            selectKey.StartRunFunction = (p, parent) =>
            {
                try
                {
                    List<SelectedIndex<T>> keys = funcGetKeys();
                    int num = 0;
                    foreach (SelectedIndex<T> selectedIndex in keys)
                    {
                        num += selectedIndex.keys.Count;
                    }
                    selectKey.Tag = new object[] { num, keys };
                    return ProgressState.Success;
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error(StringDecryptor.Get(158246), ex);
                    return ProgressState.Error;
                }
            };
            Progress progress = new Progress(StringDecryptor.Get(151798), null);
            progress.StartRunFunction = (p, parent) =>
            {
                object[] array = parent.Tag as object[];
                if (array == null || array.Length < 2)
                {
                    return ProgressState.Error;
                }
                List<SelectedIndex<T>> keys = array[1] as List<SelectedIndex<T>>;
                if (keys == null)
                {
                    return ProgressState.Error;
                }
                List<IProgress> items = new List<IProgress>();
                foreach (SelectedIndex<T> arg in keys)
                {
                    // Every progress from action is kept, so a selection that returns three
                    // progresses adds three children and three queued tasks.
                    foreach (IProgress item in action(arg))
                    {
                        items.Add(item);
                        // The callback only reports when the finished item's Tag is an
                        // MTaskProgressTip; items with any other Tag finish without updating the
                        // dialog counts.
                        item.CompleteCallback += pitem =>
                        {
                            MTaskProgressTip mtaskProgressTip = pitem.Tag as MTaskProgressTip;
                            if (mtaskProgressTip != null)
                            {
                                // The null-conditional covers an item that completes before
                                // itemResult has been assigned; that report is then dropped.
                                itemResult?.ReportValue(mtaskProgressTip.Sucessed, mtaskProgressTip.Failed);
                            }
                        };
                    }
                }
                // All items are attached to the group before any is queued, so the group knows
                // about every child before the dispatcher can start one.
                group.AddChild(items.ToArray());
                foreach (IProgress item in items)
                {
                    // Each task calls the blocking Run, so the dispatcher decides when items start
                    // and how many run at once, instead of them all starting together as RunAsync
                    // would.
                    TaskDispatcher.AddTask(new TaskQueueItem
                    {
                        TaskExecuteFun = new Action<TaskQueueState>(tsate => item.Run())
                    });
                }
                return ProgressState.Success;
            };
            // Five steps that return Success as soon as they run. They are linked after the
            // dispatch step and added to the group along with it.
            List<Progress> list = new List<Progress>
            {
                new Progress
                {
                    StartRunFunction = (p, parent) => ProgressState.Success
                },
                new Progress
                {
                    StartRunFunction = (p, parent) => ProgressState.Success
                },
                new Progress
                {
                    StartRunFunction = (p, parent) => ProgressState.Success
                },
                new Progress
                {
                    StartRunFunction = (p, parent) => ProgressState.Success
                },
                new Progress
                {
                    StartRunFunction = (p, parent) => ProgressState.Success
                }
            };
            selectKey.SetNext(new IProgress[] { progress });
            // These five steps follow the dispatch step, which returns as soon as it has queued
            // the items, so they may finish while queued items are still running.
            progress.SetNext(list.ToArray<IProgress>());
            group.AddChild(new IProgress[] { selectKey, progress });
            group.AddChild(list.ToArray<IProgress>());
            group.StartRunFunction = p => selectKey.RunAsync();
            // Assigning itemResult here is what lets the completion callbacks created above reach
            // the dialog.
            itemResult = new TaskProgress(group, "", "");
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, itemResult, Application.Current.MainWindow);
            return itemResult.Result;
        }

        /// <summary>
        /// Creates a CustomProgress on the UI thread and runs action on a pool thread. If aDelyTime
        /// is positive, it first polls up to aDelyTime times, sleeping 1 ms and pumping events each
        /// time. If the work finishes during that time, no dialog is shown, so quick jobs don't
        /// flash a popup.
        /// </summary>
        internal static void ShowProgress(Progress aProgress, string title, string sucessTip, Action<CustomProgress> action, Window owner = null, int aDelyTime = 0)
        {
            InvokeHelper.Invoke(null, new Action(() =>
            {
                CustomProgress cprogress = new CustomProgress(aProgress, sucessTip);
                ThreadHelper.Pool(new Action(() => action?.Invoke(cprogress)), "");
                // aDelyTime is a count of 1 ms sleeps, not a measured time: a value of 200 waits
                // at least 200 ms, and longer if each sleep and event pump takes more than 1 ms.
                if (aDelyTime > 0)
                {
                    for (int i = 0; i < aDelyTime; i++)
                    {
                        if (cprogress != null && cprogress.IsFinished())
                        {
                            return;
                        }
                        Thread.Sleep(1);
                        // Pumping events during the wait keeps the UI responsive and lets the
                        // progress state change before it is checked again.
                        DoEventHelper.DoEvent();
                    }
                }
                // Shown when aDelyTime is zero or negative, or when the work is still running
                // after the polling loop.
                ShellWindow.PopupShowDialog(title, cprogress, Application.Current.MainWindow);
            }), "", 0);
        }

        /// <summary>
        /// Same pattern as ShowProgress but with no delay: the dialog always opens. The work runs
        /// through ThreadPoolHelper.Work, and the whole body is marshalled at
        /// DispatcherPriority.Normal.
        /// </summary>
        internal static void ShowWorkProgress(string title, string sucessTip, Action<CustomProgress> action, Window owner = null)
        {
            InvokeHelper.Invoke(new Action(() =>
            {
                CustomProgress cprogress = new CustomProgress(sucessTip);
                Prilarix.Baidu.Feed.ThreadPoolHelper.Work(new Action(() => action?.Invoke(cprogress)), "");
                ShellWindow.PopupShowDialog(title, cprogress, Application.Current.MainWindow);
            }), null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Returns true only when the AppConfig.PerDetail flag for the requested operation is set.
        /// Otherwise it shows the ApplyForATrial dialog modally over the main window and returns
        /// false. Any value other than copy, editor or adds goes straight to the dialog. An
        /// exception, including one from showing the dialog, is logged and also returns false.
        /// </summary>
        internal static bool CheckPermission(EPermissionOper oper)
        {
            bool result;
            try
            {
                switch (oper)
                {
                    case EPermissionOper.copy:
                        if (AppConfig.PerDetail.iscopy)
                        {
                            return true;
                        }
                        break;
                    case EPermissionOper.editor:
                        if (AppConfig.PerDetail.iseditor)
                        {
                            return true;
                        }
                        break;
                    case EPermissionOper.adds:
                        if (AppConfig.PerDetail.isadds)
                        {
                            return true;
                        }
                        break;
                }
                // Shown for every denied check, so callers that check in a loop will show one
                // dialog per call.
                new ApplyForATrial
                {
                    Owner = Application.Current.MainWindow,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner
                }.ShowDialog();
                result = false;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringDecryptor.Get(151806), ex);
                result = false;
            }
            return result;
        }

        // 013 PlanControl's name for the check (as EditHelper.HasPermission): hands on to CheckPermission.
        internal static bool HasPermission(EPermissionOper oper)
        {
            return CheckPermission(oper);
        }

        /// <summary>
        /// Starts two downloads for the account, one for images and one for videos, each under its
        /// own progress key in AppConfig.DownMaterialPool. A kind whose pooled progress is still
        /// Waiting or Running is skipped, so calling this again while a download is underway does
        /// not start a second one. A finished, failed or missing entry leads to a new group.
        /// </summary>
        internal static void DownloadMaterial(long accountId, string name)
        {
            string progressKey = SDKTools.GetProgressKey(EPlatform.baidufeed, EProgressKeyFlag.material_image, accountId);
            IProgress pogressByKey = AppConfig.DownMaterialPool.GetPogressByKey(progressKey);
            // Only Waiting and Running block a restart; any other state, or no entry at all,
            // starts a fresh group under the same key.
            if (!(pogressByKey != null && (pogressByKey.State == ProgressState.Waiting || pogressByKey.State == ProgressState.Running)))
            {
                ProgressGroup progressGroup = new ProgressGroup(name, Array.Empty<IProgress>());
                progressGroup.Key = progressKey;
                // The group carries the account id in its Tag and the key computed above, so it
                // can be found again in the pool by key.
                progressGroup.Tag = accountId;
                progressGroup.Over = ProgressOver.Over;
                // Download.DownloadImage gets the group before it is added to the pool.
                Download.DownloadImage(accountId, progressGroup);
                AppConfig.DownMaterialPool.Add(progressGroup);
            }
            // The video check runs whether or not images were skipped, so one kind can start while
            // the other is still running.
            string progressKey2 = SDKTools.GetProgressKey(EPlatform.baidufeed, EProgressKeyFlag.material_video, accountId);
            pogressByKey = AppConfig.DownMaterialPool.GetPogressByKey(progressKey2);
            if (!(pogressByKey != null && (pogressByKey.State == ProgressState.Waiting || pogressByKey.State == ProgressState.Running)))
            {
                ProgressGroup progressGroup2 = new ProgressGroup(name, Array.Empty<IProgress>());
                progressGroup2.Key = progressKey2;
                progressGroup2.Tag = accountId;
                progressGroup2.Over = ProgressOver.Over;
                Download.DownloadVideo(accountId, progressGroup2);
                AppConfig.DownMaterialPool.Add(progressGroup2);
            }
        }

        /// <summary>
        /// Builds a Material from an IdeaContent, resolving image paths to URLs through
        /// MaterialImageHelper and, for a video URI, getting a video id from
        /// MaterialStyleHelper.SmartCropVideo. It returns null with error set when idea is null,
        /// when that video id is missing or zero, or when an exception is thrown, in which case
        /// error holds the exception message. Resolved URLs are written back into idea, so the
        /// caller's object changes.
        /// </summary>
        internal static Material CreateMaterial(long userId, IdeaContent idea, string defaultUrl, out string error)
        {
            error = "";
            Material result;
            try
            {
                if (idea == null)
                {
                    error = StringDecryptor.Get(151852);
                    result = null;
                }
                else
                {
                    Material material = new Material();
                    material.Title = idea.IdeaTitle;
                    material.Brand = idea.Brand;
                    // Idea types 108, 111 and 3 get no poster here; for a video style the poster
                    // is set again further down from Image2Url.
                    material.Poster = ((idea.IdeaTypeInt == 108 || idea.IdeaTypeInt == 111 || idea.IdeaTypeInt == 3) ? null : idea.Poster);
                    // An empty or null idea URL falls back to defaultUrl.
                    material.Url = ((string.IsNullOrEmpty(idea.Url) ? defaultUrl : idea.Url));
                    material.NaUrl = idea.NaUrl;
                    material.Subtitle = idea.HalfTitle;
                    material.VideoText1 = idea.VideoText1;
                    material.VideoText2 = idea.VideoText2;
                    material.HorizontalCoverId = idea.HorizontalCoverId;
                    material.HorizontalCover = idea.HorizontalCover;
                    // A non-empty portrait that doesn't start with the StringDecryptor.Get(25106)
                    // prefix is resolved with type 4. A portrait that starts with that prefix, or
                    // is empty, is kept as it is.
                    material.UserPortrait = ((!string.IsNullOrEmpty(idea.UserPortrait) && !idea.UserPortrait.StartsWith(StringDecryptor.Get(25106))) ? MaterialImageHelper.GetImageUrl(userId, idea.UserPortrait, 4) : idea.UserPortrait);
                    string image1Url = idea.Image1Url;
                    // The first image is resolved only for types other than 108, 111 and 3; for
                    // those types image1Url keeps the idea's stored Image1Url.
                    if (idea.IdeaTypeInt != 108 && idea.IdeaTypeInt != 111 && idea.IdeaTypeInt != 3)
                    {
                        if ((!string.IsNullOrEmpty(idea.Image1Path) || !string.IsNullOrEmpty(idea.Image1)))
                        {
                            // The path is used whenever it is non-null, even if empty; Image1 is
                            // used only when Image1Path is null. The same rule applies to the
                            // second image.
                            image1Url = MaterialImageHelper.GetImageUrl(userId, ((idea.Image1Path == null) ? idea.Image1 : idea.Image1Path), idea.IdeaTypeInt);
                            if (!string.IsNullOrEmpty(image1Url))
                            {
                                // An empty result from GetImageUrl leaves idea.Image1Url
                                // unchanged, while the local image1Url still takes the empty
                                // value.
                                idea.Image1Url = image1Url;
                            }
                        }
                    }
                    string image2Url = idea.Image2Url;
                    if (!string.IsNullOrEmpty(idea.Image2Path) || !string.IsNullOrEmpty(idea.Image2))
                    {
                        image2Url = MaterialImageHelper.GetImageUrl(userId, ((idea.Image2Path == null) ? idea.Image2 : idea.Image2Path), idea.IdeaTypeInt);
                        if (!string.IsNullOrEmpty(image2Url))
                        {
                            idea.Image2Url = image2Url;
                        }
                    }
                    string image3Url = idea.Image3Url;
                    // For types 111 and 112 the third image becomes the horizontal cover. The
                    // cover id is cleared only when the new URL differs from the cover copied from
                    // idea, so an unchanged cover keeps its id. idea.Image3Url is not updated in
                    // this branch.
                    if (idea.IdeaTypeInt == 111 || idea.IdeaTypeInt == 112)
                    {
                        if (idea.Image3Path != null)
                        {
                            image3Url = MaterialImageHelper.GetImageUrl(userId, idea.Image3Path, idea.IdeaTypeInt);
                            if (material.HorizontalCover != image3Url)
                            {
                                material.HorizontalCoverId = null;
                                material.HorizontalCover = image3Url;
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(idea.Image3Path))
                    {
                        image3Url = MaterialImageHelper.GetImageUrl(userId, idea.Image3Path, idea.IdeaTypeInt);
                        if (!string.IsNullOrEmpty(image3Url))
                        {
                            idea.Image3Url = image3Url;
                        }
                    }
                    // The video id starts from idea.VideoID, or 0 when it is null. A VideoUri
                    // replaces it with the id from SmartCropVideo.
                    long num = (idea.VideoID != null) ? idea.VideoID.Value : 0L;
                    if (idea.VideoUri != null)
                    {
                        VideoSimpleInfo videoSimpleInfo = MaterialStyleHelper.SmartCropVideo(userId, idea.VideoUri, null);
                        // A null result, a null id or an id of 0 all mean failure. The method
                        // returns at once with the error text, skipping the outer result
                        // assignment.
                        if (videoSimpleInfo == null || videoSimpleInfo.VideoId == null || videoSimpleInfo.VideoId.Value == 0L)
                        {
                            error = StringDecryptor.Get(46888);
                            return null;
                        }
                        num = videoSimpleInfo.VideoId.Value;
                    }
                    List<string> list = new List<string>();
                    List<string> list2 = new List<string>();
                    List<string> list3 = new List<string>();
                    List<string> list4 = new List<string>();
                    List<string> list5 = new List<string>();
                    // The process style fills up to five lists and puts them in Elements rather
                    // than Pictures. Types 0, 1, 2 and 3 each go to a fixed list; any other type
                    // is sorted by which images are present and by their sizes.
                    if (MaterialStyleHelper.IsProcStyle(idea.IdeaTypeInt))
                    {
                        if (idea.IdeaTypeInt == 0)
                        {
                            list.Add(image1Url);
                        }
                        else if (idea.IdeaTypeInt == 1)
                        {
                            list2.Add(image1Url);
                        }
                        else if (idea.IdeaTypeInt == 2)
                        {
                            // The three-image entry is one string: image1, separator, image2,
                            // separator, image3, with StringDecryptor.Get(3018) as the separator.
                            list3.Add(string.Concat(new string[] { image1Url, StringDecryptor.Get(3018), image2Url, StringDecryptor.Get(3018), image3Url }));
                        }
                        else if (idea.IdeaTypeInt == 3)
                        {
                            // Type 3 copies Image2 into Image2Path when the path is empty, so the
                            // size lookup and URL below always use a path.
                            if (string.IsNullOrEmpty(idea.Image2Path))
                            {
                                idea.Image2Path = idea.Image2;
                            }
                            Size imageSize = MaterialHelper.GetImageSize(idea.Image2Path);
                            image2Url = MaterialImageHelper.GetImageUrl(userId, idea.Image2Path, idea.IdeaTypeInt);
                            // Orientation chooses the list: for example a 720 by 1280 image has
                            // width below height, so its entry goes to VerticalVideos. A square
                            // image counts as horizontal.
                            if (imageSize.Width < imageSize.Height)
                            {
                                list5.Add(string.Format(StringDecryptor.Get(21516), num, image2Url));
                            }
                            else
                            {
                                list4.Add(string.Format(StringDecryptor.Get(21516), num, image2Url));
                            }
                        }
                        else
                        {
                            // The bitmap is loaded from Image1 whether or not the next condition
                            // holds, and its height is used only in the single-image case.
                            BitmapImage bitmapImage = MaterialImageHelper.LoadBitmap(idea.Image1);
                            if (idea.Image1 != null && idea.Image2 == null && idea.Image3 == null)
                            {
                                // Only an exact height of 245 sends a lone first image to
                                // SinglePic; every other height sends it to LargePic.
                                if (bitmapImage.Height == 245.0)
                                {
                                    list.Add(image1Url);
                                }
                                else
                                {
                                    list2.Add(image1Url);
                                }
                            }
                            // With all three images non-empty, both this video entry and the
                            // three-image entry below are added, so one Material can carry both.
                            if (!string.IsNullOrEmpty(idea.Image1) && !string.IsNullOrEmpty(idea.Image2) && !string.IsNullOrEmpty(idea.Image3))
                            {
                                Size imageSize2 = MaterialHelper.GetImageSize(idea.Image2Path);
                                image2Url = MaterialImageHelper.GetImageUrl(userId, idea.Image2Path, idea.IdeaTypeInt);
                                if (imageSize2.Width < imageSize2.Height)
                                {
                                    list5.Add(string.Format(StringDecryptor.Get(21516), num, image2Url));
                                }
                                else
                                {
                                    list4.Add(string.Format(StringDecryptor.Get(21516), num, image2Url));
                                }
                            }
                            if (idea.Image1 != null && idea.Image2 != null && idea.Image3 != null)
                            {
                                list3.Add(string.Concat(new string[] { image1Url, StringDecryptor.Get(3018), image2Url, StringDecryptor.Get(3018), image3Url }));
                            }
                        }
                        // Lists that stayed empty become empty arrays rather than null.
                        Elements elements = new Elements();
                        elements.SinglePic = list.ToArray();
                        elements.LargePic = list2.ToArray();
                        elements.Package3Pic = list3.ToArray();
                        elements.HorizontalVideos = list4.ToArray();
                        elements.VerticalVideos = list5.ToArray();
                        // A single title taken from StringDecryptor.Get(21508) is used for every
                        // process-style material, whatever the idea title is.
                        elements.Titles = new string[] { StringDecryptor.Get(21508) };
                        material.Elements = elements;
                    }
                    else if (MaterialStyleHelper.IsSingleStyle(idea.IdeaTypeInt))
                    {
                        material.Pictures = new PictureInfo[]
                        {
                            new PictureInfo
                            {
                                // This reads idea.Image1Url, which was updated above only when
                                // GetImageUrl returned a non-empty URL.
                                Image = idea.Image1Url
                            }
                        };
                    }
                    else if (MaterialStyleHelper.IsThreeStyle(idea.IdeaTypeInt))
                    {
                        material.Pictures = new PictureInfo[]
                        {
                            new PictureInfo
                            {
                                Image = idea.Image1Url
                            },
                            new PictureInfo
                            {
                                Image = idea.Image2Url
                            },
                            new PictureInfo
                            {
                                Image = idea.Image3Url
                            }
                        };
                    }
                    else if (MaterialStyleHelper.IsVideoStyle(idea.IdeaTypeInt))
                    {
                        // The video style uses the id worked out above: 0 when the idea had
                        // neither a VideoID nor a VideoUri.
                        material.Videoid = new long?(num);
                        material.Pictures = new PictureInfo[]
                        {
                            new PictureInfo
                            {
                                Image = idea.Image2Url
                            }
                        };
                        material.Poster = idea.Image2Url;
                    }
                    result = material;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                LogHelper.Log.Error(StringDecryptor.Get(151866), ex);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Returns an empty MSummaryRow at once so the grid can show it, and queues the totals work
        /// on summaryQueue; the row is filled and the grid refreshed when that task runs.
        /// </summary>
        internal IJwDataGridItem CreateSummaryRow(ExGridData aGrid, Command aCommand, SearchIndex[] aSearchIndexItems, Dictionary<string, SqlColumn> aDicSummaryColumn, Dictionary<string, SqlColumn> aDicColumn)
        {
            MSummaryRow summaryRow = new MSummaryRow();
            // The lambda captures the same summaryRow object that is returned, so filling it later
            // updates the row the caller already holds.
            this.summaryQueue.AddTask(new object[0], new Action<TaskQueueState>(astat => this.FillSummaryRow(aGrid, summaryRow, aCommand, aSearchIndexItems, aDicSummaryColumn, aDicColumn)), false);
            return summaryRow;
        }

        /// <summary>
        /// Sums every summary column over all rows from every search index, formats each total and
        /// writes it into the row, then refreshes the grid. Any exception is logged, and columns
        /// not yet set stay unset.
        /// </summary>
        private void FillSummaryRow(ExGridData grid, MSummaryRow summaryRow, Command command, SearchIndex[] searchIndexItems, Dictionary<string, SqlColumn> summaryColumns, Dictionary<string, SqlColumn> columns)
        {
            try
            {
                if (summaryRow != null)
                {
                    // Every summary column starts at 0, so a column with no rows shows zero rather
                    // than being missing.
                    Dictionary<string, double> dictionary = new Dictionary<string, double>();
                    foreach (string key in summaryColumns.Keys)
                    {
                        dictionary[key] = 0.0;
                    }
                    foreach (SearchIndex searchIndex in searchIndexItems)
                    {
                        // Sets the shared command's WhereBuilder for each index in turn, so the
                        // command keeps the last index's filter after this method returns.
                        command.WhereBuilder = searchIndex.Where;
                        IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(searchIndex.Index).Read();
                        if (enumerable != null && enumerable.Any<DataReaderItem>())
                        {
                            foreach (DataReaderItem dataReaderItem in enumerable)
                            {
                                foreach (string key2 in summaryColumns.Keys)
                                {
                                    // The unboxing cast needs each value to be a boxed double; any
                                    // other type or a null throws, and the outer catch then stops
                                    // the whole fill.
                                    dictionary[key2] += (double)dataReaderItem[key2];
                                }
                            }
                        }
                    }
                    foreach (string text in summaryColumns.Keys)
                    {
                        string text2 = string.Empty;
                        // A ratio column gets its text from GetRatioText; only when that returns
                        // empty is the column formatted as a plain total.
                        text2 = this.GetRatioText(text, dictionary);
                        if (string.IsNullOrEmpty(text2))
                        {
                            SqlColumn sqlColumn;
                            if (columns.TryGetValue(text, out sqlColumn))
                            {
                                // Integer columns use the StringDecryptor.Get(5266) format string;
                                // the column named by StringDecryptor.Get(15536) is multiplied by
                                // 100 and shown as a percent; all other columns, including those
                                // missing from columns, use DisplayHelper.Double.
                                if (sqlColumn.Column.Type == DataType.System_Int32 || sqlColumn.Column.Type == DataType.System_Int64 || sqlColumn.Column.Type == DataType.System_UInt32)
                                {
                                    text2 = dictionary[text].ToString(StringDecryptor.Get(5266));
                                }
                                else if (text == StringDecryptor.Get(15536))
                                {
                                    text2 = CommonDisplayHelper.DoublePercent(new double?(dictionary[text] * 100.0));
                                }
                                else
                                {
                                    text2 = CommonDisplayHelper.Double(new double?(dictionary[text]));
                                }
                            }
                            else
                            {
                                text2 = CommonDisplayHelper.Double(new double?(dictionary[text]));
                            }
                        }
                        summaryRow.SetPropertyValue(text, text2);
                    }
                    // Refreshing after all values are set makes the grid show the finished row in
                    // one update.
                    grid.FreshChontrol();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringDecryptor.Get(15180), ex);
            }
        }

        /// <summary>
        /// Returns ratio text only for a column whose name ends with the
        /// StringDecryptor.Get(113856) suffix and isn't the suffix itself. The base column is the
        /// name with the suffix removed, and the ratio is the suffix column's total divided by the
        /// base column's total. For example, a suffix total of 50 and a base total of 200 give
        /// 0.25. Any other column gets an empty string.
        /// </summary>
        private string GetRatioText(string columnName, Dictionary<string, double> values)
        {
            string result = string.Empty;
            if (columnName.EndsWith(StringDecryptor.Get(113856)) && !StringDecryptor.Get(113856).Equals(columnName))
            {
                // Replace removes every occurrence of the suffix in the name, not only the one at
                // the end.
                string key = columnName.Replace(StringDecryptor.Get(113856), string.Empty);
                double num;
                // A missing key leaves the value at 0 through TryGetValue, so a missing base
                // column gives a divisor of 0.
                values.TryGetValue(key, out num);
                double num2;
                values.TryGetValue(StringDecryptor.Get(113856), out num2);
                // A base total of 0 or below avoids dividing by zero and returns the suffix
                // column's total unchanged; for example 50 with a base of 0 shows 50.
                result = CommonDisplayHelper.Double(new double?((num > 0.0) ? (num2 / num) : num2));
            }
            return result;
        }

        /// <summary>
        /// Delays a column layout save: each call stores the latest type and columns and restarts a
        /// one-second DispatcherTimer, so a burst of resizes or reorders saves once. For example,
        /// three calls 300 ms apart cause a single save about a second after the last call. The
        /// timer is created on the first call.
        /// </summary>
        public static void DelaySaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns)
        {
            try
            {
                // Only the most recent type and columns are kept; when two grids call within the
                // same second, only the last one is saved.
                ClientHelper.saveColumnConfigType = configType;
                ClientHelper.saveColumns = columns;
                if (ClientHelper.saveColumnTimer == null)
                {
                    // A DispatcherTimer fires on the dispatcher of the thread that created it, so
                    // the first call should come from the UI thread.
                    ClientHelper.saveColumnTimer = new DispatcherTimer();
                    ClientHelper.saveColumnTimer.Interval = new TimeSpan(0, 0, 1);
                    ClientHelper.saveColumnTimer.Tick += ClientHelper.SaveColumnTimer_Tick;
                    ClientHelper.saveColumnTimer.Start();
                }
                else
                {
                    // Stopping and starting again resets the interval, which is what pushes the
                    // save back on every call.
                    ClientHelper.saveColumnTimer.Stop();
                    ClientHelper.saveColumnTimer.Start();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringDecryptor.Get(151898), ex);
            }
        }

        /// <summary>
        /// Reads the stored column config, updates width and position for each column of the kind
        /// that matches the saved config type, sorts that config list by position and saves the
        /// whole config. The timer is stopped after saving, so the save runs once per burst.
        /// </summary>
        private static void SaveColumnTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                Dictionary<int, List<ExColumnConfigModel>> columnConfig = ColumnConfigHelper.GetColumnConfig();
                if (columnConfig != null)
                {
                    List<DataGridColumn> list = null;
                    // Sorting by DisplayIndex gives the order the user sees, which can differ from
                    // the collection order after the user drags columns.
                    list = (from x in ClientHelper.saveColumns
                            orderby x.DisplayIndex
                            select x).ToList<DataGridColumn>();
                    List<ExColumnConfigModel> list2 = null;
                    if (columnConfig.TryGetValue((int)ClientHelper.saveColumnConfigType, out list2))
                    {
                        // The material upload group grid uses ExGridMemColumn entries; every other
                        // config type matches ExGridDataColumn entries. Columns of the other kind
                        // are skipped.
                        if (ClientHelper.saveColumnConfigType == ColumnConfigEnum.materialuploadgroup)
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (list[i] is ExGridMemColumn)
                                {
                                    ExGridMemColumn col = list[i] as ExGridMemColumn;
                                    ExColumnConfigModel exColumnConfigModel = list2.Find(p => p.ColumnName == col.ColumnName);
                                    if (exColumnConfigModel != null)
                                    {
                                        exColumnConfigModel.Width = col.Width.Value;
                                        // The index is the position among all sorted columns,
                                        // including skipped ones, so stored indexes can have gaps;
                                        // the sort below still orders them correctly.
                                        exColumnConfigModel.Index = i;
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (list[i] is ExGridDataColumn)
                                {
                                    ExGridDataColumn col = list[i] as ExGridDataColumn;
                                    ExColumnConfigModel exColumnConfigModel2 = list2.Find(p => p.ColumnName == col.ColumnName);
                                    if (exColumnConfigModel2 != null)
                                    {
                                        exColumnConfigModel2.Width = col.Width.Value;
                                        exColumnConfigModel2.Index = i;
                                    }
                                }
                            }
                        }
                        // The config list is reordered in place to match the new positions before
                        // the whole dictionary is saved.
                        list2.Sort((ExColumnConfigModel x, ExColumnConfigModel y) => x.Index.CompareTo(y.Index));
                        ColumnConfigHelper.SaveColumnConfig(columnConfig);
                        ClientHelper.saveColumnTimer.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringDecryptor.Get(151928), ex);
            }
        }

        /// <summary>
        /// Same two-step flow as RunProgress, except the success and failure tip lists are passed
        /// to TaskProgress so the dialog can show them; null lists are passed on unchanged.
        /// </summary>
        internal static IResult RunProgressWithTips<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, IProgress> action, string title = "发布数据", List<string> sucessTips = null, List<string> failedTips = null)
        {
            ProgressGroup group = new ProgressGroup(title, Array.Empty<IProgress>());
            Progress selectKey = new Progress(StringDecryptor.Get(151786), null);
            selectKey.Key = SelectKeyName;
            selectKey.StartRunFunction = (p, parent) =>
            {
                try
                {
                    List<SelectedIndex<T>> keys = funcGetKeys();
                    int num = 0;
                    foreach (SelectedIndex<T> selectedIndex in keys)
                    {
                        num += selectedIndex.keys.Count;
                    }
                    selectKey.Tag = new object[] { num, keys };
                    return ProgressState.Success;
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error(StringDecryptor.Get(158246), ex);
                    return ProgressState.Error;
                }
            };
            Progress progress = new Progress(StringDecryptor.Get(151798), null);
            progress.StartRunFunction = (p, parent) =>
            {
                object[] array = parent.Tag as object[];
                if (array == null || array.Length < 2)
                {
                    return ProgressState.Error;
                }
                List<SelectedIndex<T>> keys = array[1] as List<SelectedIndex<T>>;
                if (keys == null)
                {
                    return ProgressState.Error;
                }
                List<IProgress> items = new List<IProgress>();
                foreach (SelectedIndex<T> arg in keys)
                {
                    IProgress item = action(arg);
                    items.Add(item);
                    item.RunAsync();
                }
                group.AddChild(items.ToArray());
                return ProgressState.Success;
            };
            selectKey.SetNext(new IProgress[] { progress });
            group.AddChild(new IProgress[] { selectKey, progress });
            group.StartRunFunction = p => selectKey.RunAsync();
            TaskProgress taskProgress = new TaskProgress(group, sucessTips, failedTips);
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, taskProgress, Application.Current.MainWindow);
            return taskProgress.Result;
        }

        /// <summary>
        /// Created on the first DelaySaveColumnConfig call and reused after that; only
        /// DelaySaveColumnConfig and SaveColumnTimer_Tick use it.
        /// </summary>
        private static DispatcherTimer saveColumnTimer;

        private static ColumnConfigEnum saveColumnConfigType;

        /// <summary>
        /// Holds the collection that was passed in, so the tick reads the columns as they are when
        /// it fires, not as they were at the call.
        /// </summary>
        private static ObservableCollection<DataGridColumn> saveColumns;

        /// <summary>
        /// Assigned once in the static constructor and used as the Key of every select step.
        /// </summary>
        internal static readonly string SelectKeyName;

        internal static DispatchTask TaskDispatcher;

        /// <summary>
        /// Queue that runs FillSummaryRow for rows returned by CreateSummaryRow.
        /// </summary>
        private Prilarix.ExControl.Models.ExLIFOTaskQueue summaryQueue;
    }
}

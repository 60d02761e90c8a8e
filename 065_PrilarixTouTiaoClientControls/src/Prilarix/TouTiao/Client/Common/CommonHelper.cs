/*
 * Static helpers for a WPF client. Three publish variants each chain a key-selection step to a
 * step that builds one or more publish progresses per selected entry. They put these in a
 * ProgressGroup, show it in a modal TaskProgress dialog and return that dialog's Result. Other
 * helpers show a custom progress dialog over background work, load image files into frozen
 * bitmaps, start per-account image and video downloads in shared pools, and check permission
 * flags. Column order and width are saved through a one-second DispatcherTimer that restarts on
 * each call. Static state holds remembered calendar dates, a task queue for the list variant, and
 * the column set handed to the save timer.
 */
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client;
using Prilarix.TouTiao.Client.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.TouTiao.Model;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client.Common
{
    /// <summary>
    /// Holds only static members, so everything here is shared across windows for the lifetime of
    /// the process.
    /// </summary>
    class CommonHelper
    {
        /// <summary>
        /// Assigned as the Key of the key-selection step in every ShowPublish variant, so all those
        /// steps share one key value.
        /// </summary>
        readonly static internal string SelectKeyProgressKey;

        /// <summary>
        /// Shared queue used only by ShowPublishProgressList, whose publish progresses are handed
        /// to it instead of being started directly; it is created once with the argument 10.
        /// </summary>
        static internal Prilarix.Common.DispatchTask RunTaskQueue = new Prilarix.Common.DispatchTask(10);

        /// <summary>
        /// 日历组件选择日期
        /// </summary>
        public static DateTime SelectedStartDate = DateTime.Now.AddDays(-7);
        /// <summary>
        /// Both dates are computed once when the type is first initialised and are not recomputed
        /// later. For example, if it initialises at noon on day 10, the start is noon on day 3 and
        /// the end is noon on day 9.
        /// </summary>
        public static DateTime SelectedEndDate = DateTime.Now.AddDays(-1);


        /// <summary>
        /// 日历组件恢复保存过的选择日期
        /// </summary>
        /// <param name="calendar"></param>
        public static void RestoreSelectedDates(Prilarix.Control.JwCalendarFrame calendar)
        {
            // Only copies the stored values into the calendar; nothing here writes a calendar's
            // choice back into these fields.
            calendar.SelectedStartDate = SelectedStartDate;
            calendar.SelectedEndDate = SelectedEndDate;
        }

        /// <summary>
        /// Builds a two-step chain. selectKey calls getSelectedKeys, and pF then calls action once
        /// per returned entry and starts each result with RunAsync. Returns the dialog's Result
        /// after the modal popup closes.
        /// </summary>
        static internal Prilarix.TouTiao.Client.Controls.Interface.IResult ShowPublishProgress<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getSelectedKeys, 
                                                              Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, Prilarix.Common.IProgress> action, 
                                                              string title = "发布数据")
        {
            // The group is captured by pF so the publish progresses created later at run time can
            // be added to it as children.
            var group = new Prilarix.Common.ProgressGroup(title);


            var selectKey = new Prilarix.Common.Progress("xl0KkQA1Oc", null)
            {
                Key = SelectKeyProgressKey
            };

            // Runs first. It totals the keys across all entries and stores the total together with
            // the list, so the next step can read the list. With two entries holding 3 and 2 keys,
            // Tag becomes {5, list}. A throw from getSelectedKeys is logged and the step is
            // reported as Failed.
            selectKey.StartRunFunction = (p, parent) =>
            {
                try
                {
                    var indexs = getSelectedKeys();

                    int count = 0;
                    foreach (var item in indexs)
                    {
                        count += item.keys.Count;
                    }

                    selectKey.Tag = new object[] { count, indexs };//记住共多少任务

                    return Prilarix.Common.ProgressState.Successed;
                }
                catch (Exception ex)
                {
                    Prilarix.TouTiao.Log.Logger.Error("获取账号key失败", ex);

                    return Prilarix.Common.ProgressState.Failed;
                }
            };

            // Reads the object array from parent.Tag, which is where selectKey stored it, so this
            // step depends on being run as selectKey's next step. A missing or short array fails
            // the step.
            var pF = new Prilarix.Common.Progress("eGDbHR2qSG", null)
            {
                StartRunFunction = (p, parent) =>
                {
                    object[] tag = parent.Tag as object[];

                    if (tag == null || tag.Length < 2)
                    {
                        return Prilarix.Common.ProgressState.Failed;
                    }

                    List<QuaveNor.Ellanix.V4.SelectedIndex<T>> ss = tag[1] as List<QuaveNor.Ellanix.V4.SelectedIndex<T>>;//所有账号key

                    if (tag == null)
                    {
                        return Prilarix.Common.ProgressState.Failed;
                    }


                    List<Prilarix.Common.IProgress> list = new List<Prilarix.Common.IProgress>();

                    // Each entry yields exactly one progress, which is started right away, so all
                    // entries run at the same time rather than one after another.
                    foreach (var item in ss)
                    {
                        //根据账号key创建发布进度

                        var publishPit = action(item);

                        list.Add(publishPit);

                        publishPit.RunAsync();
                    }

                    // Children are added only after all are created and started, so the group
                    // learns of them after they are already running.
                    group.AddChild(list.ToArray());

                    return Prilarix.Common.ProgressState.Successed;
                }
            };

            // The link is what makes pF run after selectKey; both are also added to the group so
            // its display counts them.
            selectKey.SetNext(pF);

            group.AddChild(selectKey, pF);

            // Starting the group only starts selectKey; the rest of the chain follows from
            // SetNext.
            group.StartRunFunction = (p) =>
            {
                selectKey.RunAsync();
            };



            // The dialog is created before the group runs so it is attached before any progress
            // changes occur.
            Prilarix.TouTiao.Client.Controls.Custom.TaskProgress taskp = new Controls.Custom.TaskProgress(group, title);

            group.RunAsync();

            // Blocks until the popup closes, so taskp.Result reflects what the dialog held at
            // close.
            Controls.ShellWindow.PopupShowDialog(title, taskp, Application.Current.MainWindow);

            return taskp.Result;
        }

        /// <summary>
        /// Like ShowPublishProgress, except action returns a list of progresses per entry. These
        /// run through RunTaskQueue instead of being started directly, and each reports its success
        /// and failure counts to the dialog when it completes.
        /// </summary>
        static internal Prilarix.TouTiao.Client.Controls.Interface.IResult ShowPublishProgressList<T>(
                                                                             Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> funcGetKeys, 
                                                                             Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, List<Prilarix.Common.IProgress>> action, 
                                                                             string title = "发布数据")
        {
            var group = new Prilarix.Common.ProgressGroup(title);

            // Declared before the lambdas that capture it. It is assigned before group.RunAsync,
            // which is what starts the chain, so the completion callbacks see the dialog.
            Controls.Custom.TaskProgress itemResult = null;

            #region 从工具获取选中的任务key
            Prilarix.Common.Progress selectKey = new Prilarix.Common.Progress("xl0KkQA1Oc", null)
            {
                Key = SelectKeyProgressKey
            };

            selectKey.StartRunFunction = (p, parent) =>
            {
                try
                {
                    var indexs = funcGetKeys();

                    int count = 0;
                    foreach (var item in indexs)
                    {
                        count += item.keys.Count;
                    }

                    selectKey.Tag = new object[] { count, indexs };//记住共多少任务

                    return Prilarix.Common.ProgressState.Successed;
                }
                catch (Exception ex)
                {
                    Prilarix.TouTiao.Log.Logger.Error("获取账号key失败", ex);

                    return Prilarix.Common.ProgressState.Failed;
                }
            };
            #endregion

            #region 为选中的任务，创建进度
            // One entry may now produce several progresses; all of them are collected into one
            // flat list.
            Prilarix.Common.Progress pF = new Prilarix.Common.Progress("eGDbHR2qSG", null)
            {
                StartRunFunction = (p, parent) =>
                {
                    object[] tag = parent.Tag as object[];

                    if (tag == null || tag.Length < 2)
                    {
                        return Prilarix.Common.ProgressState.Failed;
                    }

                    List<QuaveNor.Ellanix.V4.SelectedIndex<T>> ss = tag[1] as List<QuaveNor.Ellanix.V4.SelectedIndex<T>>;//所有账号key

                    if (tag == null)
                    {
                        return Prilarix.Common.ProgressState.Failed;
                    }


                    List<Prilarix.Common.IProgress> list = new List<Prilarix.Common.IProgress>();

                    foreach (var item in ss)
                    {
                        //根据账号key创建发布进度
                        foreach (var publishPit in action(item))
                        {
                            list.Add(publishPit);

                            // On completion, a Tag of type MTaskProgressTip supplies the success
                            // and failure counts pushed to the dialog; any other Tag is ignored.
                            publishPit.CompleteCallback += (pitem) =>
                            {
                                var tip = pitem.Tag as Controls.MTaskProgressTip;

                                if (tip != null)
                                {
                                    itemResult?.ReportValue(tip.Sucessed, tip.Failed);
                                }
                            };
                        }
                    }

                    // All progresses join the group before any is queued, so the group knows the
                    // full set before the first one starts.
                    group.AddChild(list.ToArray());

                    foreach (var publishPit in list)
                    {
                        // Run, not RunAsync, is called inside the queue item, so each progress
                        // executes on whatever the queue uses to run its items.
                        RunTaskQueue.AddTask(new Prilarix.Common.TaskQueueItem()
                        {
                            TaskExecuteFun = (state) =>
                            {
                                publishPit.Run();
                            }
                        });
                    }

                    return Prilarix.Common.ProgressState.Successed;
                }
            };
            #endregion

            // Five further steps that each return Successed at once; they are linked after pF and
            // added to the group.
            List<Prilarix.Common.Progress> ops = new List<Prilarix.Common.Progress>(){
                new Prilarix.Common.Progress()
                {
                    StartRunFunction = (p, parent)=>
                    {
                        return Prilarix.Common.ProgressState.Successed;
                    }
                },
                new Prilarix.Common.Progress()
                {
                    StartRunFunction = (p, parent)=>
                    {
                        return Prilarix.Common.ProgressState.Successed;
                    }
                },
                new Prilarix.Common.Progress()
                {
                    StartRunFunction = (p, parent)=>
                    {
                        return Prilarix.Common.ProgressState.Successed;
                    }
                },
                new Prilarix.Common.Progress()
                {
                    StartRunFunction = (p, parent)=>
                    {
                        return Prilarix.Common.ProgressState.Successed;
                    }
                },
                new Prilarix.Common.Progress()
                {
                    StartRunFunction = (p, parent)=>
                    {
                        return Prilarix.Common.ProgressState.Successed;
                    }
                }
            };

            selectKey.SetNext(pF);

            // Linked after pF, so these five follow the step that creates and queues the publish
            // progresses.
            pF.SetNext(ops.ToArray());

            group.AddChild(selectKey, pF);
            group.AddChild(ops.ToArray());

            group.StartRunFunction = (p) =>
            {
                selectKey.RunAsync();
            };

            itemResult = new Prilarix.TouTiao.Client.Controls.Custom.TaskProgress(group, title);

            group.RunAsync();

            Controls.ShellWindow.PopupShowDialog(title, itemResult, Application.Current.MainWindow);

            return itemResult.Result;
        }

        /// <summary>
        /// Same flow as ShowPublishProgress; the difference is that the dialog is built from megs
        /// and logFailed instead of the title, and both lists are passed as given, including when
        /// null.
        /// </summary>
        static internal Prilarix.TouTiao.Client.Controls.Interface.IResult ShowPublishProgressWithMessages<T>(
                                                                             Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> funcGetKeys, 
                                                                             Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, Prilarix.Common.IProgress> action, 
                                                                             string title = "发布数据", 
                                                                             List<string> megs = null, 
                                                                             List<string> logFailed = null)
        {
            var group = new Prilarix.Common.ProgressGroup(title);

            #region 从工具获取选中的任务key
            Prilarix.Common.Progress selectKey = new Prilarix.Common.Progress("xl0KkQA1Oc", null)
            {
                Key = SelectKeyProgressKey
            };

            selectKey.StartRunFunction = (p, parent) =>
            {
                try
                {
                    var indexs = funcGetKeys();

                    int count = 0;
                    foreach (var item in indexs)
                    {
                        count += item.keys.Count;
                    }

                    selectKey.Tag = new object[] { count, indexs };//记住共多少任务

                    return Prilarix.Common.ProgressState.Successed;
                }
                catch (Exception ex)
                {
                    Prilarix.TouTiao.Log.Logger.Error("获取账号key失败", ex);

                    return Prilarix.Common.ProgressState.Failed;
                }
            };
            #endregion

            #region 为选中的任务，创建进度
            Prilarix.Common.Progress pF = new Prilarix.Common.Progress("eGDbHR2qSG", null)
            {
                StartRunFunction = (p, parent) =>
                {
                    object[] tag = parent.Tag as object[];

                    if (tag == null || tag.Length < 2)
                    {
                        return Prilarix.Common.ProgressState.Failed;
                    }

                    List<QuaveNor.Ellanix.V4.SelectedIndex<T>> ss = tag[1] as List<QuaveNor.Ellanix.V4.SelectedIndex<T>>;//所有账号key

                    if (tag == null)
                    {
                        return Prilarix.Common.ProgressState.Failed;
                    }


                    List<Prilarix.Common.IProgress> list = new List<Prilarix.Common.IProgress>();

                    // One progress per entry, started immediately with RunAsync, as in
                    // ShowPublishProgress.
                    foreach (var item in ss)
                    {
                        //根据账号key创建发布进度
                        var publishPit = action(item);

                        list.Add(publishPit);

                        publishPit.RunAsync();
                    }

                    group.AddChild(list.ToArray());

                    return Prilarix.Common.ProgressState.Successed;
                }
            };
            #endregion

            selectKey.SetNext(pF);

            group.AddChild(selectKey, pF);

            group.StartRunFunction = (p) =>
            {
                selectKey.RunAsync();
            };


            // The title is not passed to this dialog, only to the popup below.
            Prilarix.TouTiao.Client.Controls.Custom.TaskProgress taskp = new Controls.Custom.TaskProgress(group, megs, logFailed);

            group.RunAsync();

            Controls.ShellWindow.PopupShowDialog(title, taskp, Application.Current.MainWindow);

            return taskp.Result;
        }

        /// <summary>
        /// The action is queued on the worker before the popup is shown, so it may start reporting
        /// into cprogress while the dialog is still opening. The dialog is always owned by the main
        /// window.
        /// </summary>
        static internal void ShowCustomProgress(string title, string sucessTip, Action<Controls.Progress.CustomProgress> action, Window owner = null)
        {
            Prilarix.TouTiao.InvokeHelper.Invoke(() =>
            {
                // The same instance is given to the action and shown in the popup, which is how
                // the work reports its progress to the dialog.
                var cprogress = new Controls.Progress.CustomProgress(sucessTip);

                Prilarix.TouTiao.Helper.ThreadPoolHelper.Work(() =>
                {
                    action?.Invoke(cprogress);
                });

                Prilarix.TouTiao.Client.Controls.ShellWindow.PopupShowDialog(title, cprogress, Application.Current.MainWindow);
            });
        }

        /// <summary>
        /// Returns null when the file does not exist or when loading fails; the failure is logged.
        /// </summary>
        internal static System.Windows.Media.Imaging.BitmapImage LoadBitmap(string path)
        {
            try
            {
                if (!System.IO.File.Exists(path))
                {
                    return null;
                }

                System.Windows.Media.Imaging.BitmapImage bitmap = new System.Windows.Media.Imaging.BitmapImage();

                bitmap.BeginInit();
                // OnLoad makes EndInit decode the whole stream at once, which lets the using block
                // dispose the memory stream right after.
                bitmap.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;

                // Reading all bytes first means the bitmap holds no handle on the file once this
                // method returns.
                using (var stream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(path)))
                {
                    bitmap.StreamSource = stream;

                    bitmap.EndInit();

                    // Freezing makes the bitmap immutable so it can be used from threads other
                    // than the one that loaded it.
                    bitmap.Freeze();
                }

                return bitmap;
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error("加载图片，转化bitmap失败", ex);

                return null;
            }
        }

        /// <summary>
        /// Starts the image download and then the video download for the same account; url only
        /// becomes the group's display name.
        /// </summary>
        internal static void DownloadMaterial(long fans, string url)
        {
            //图片
            DownloadMaterialImage(fans, url);
            //视频
            DownloadMaterialVideo(fans, url);
        }

        static void DownloadMaterialImage(long fans, string url)
        {
            // The key combines the platform, the image flag and the account id, so each account
            // has at most one entry that this method treats as active.
            string key = QuaveNor.SDKTools.GetProgressKey(Prilarix.Common.EPlatform.Toutiao, QuaveNor.EProgressKeyFlag.下载头条图片, fans);

            //先查看是否有下载进度
            Prilarix.Common.IProgress progress = Prilarix.TouTiao.AppConfig.DownMaterialImagePool.GetPogressByKey(key);

            // An existing progress that is not started or still running blocks a second download.
            // Any other state, or no progress at all, lets a new group be created and added.
            if (progress?.State == Prilarix.Common.ProgressState.UnStart || progress?.State == Prilarix.Common.ProgressState.Running)
            {
                return;
            }

            Prilarix.Common.ProgressGroup group = new Prilarix.Common.ProgressGroup(url);

            group.Key = key;

            group.Tag = fans;

            // Stay is set before the download is attached to the group.
            group.Over = Prilarix.Common.ProgressOver.Stay;

            QuaveNor.Toutiao.Download.DownloadImage(fans, group);

            Prilarix.TouTiao.AppConfig.DownMaterialImagePool.Add(group);
        }

        /// <summary>
        /// Same gate and setup as the image download, using the video pool and flag. It
        /// additionally tags the group and registers it in the history task list.
        /// </summary>
        internal static void DownloadMaterialVideo(long fans, string url)
        {
            string key = QuaveNor.SDKTools.GetProgressKey(Prilarix.Common.EPlatform.Toutiao, QuaveNor.EProgressKeyFlag.下载头条视频, fans);

            //先查看是否有下载进度
            Prilarix.Common.IProgress progress = Prilarix.TouTiao.AppConfig.DownMaterialVideoPool.GetPogressByKey(key);

            if (progress?.State == Prilarix.Common.ProgressState.UnStart || progress?.State == Prilarix.Common.ProgressState.Running)
            {
                return;
            }

            Prilarix.Common.ProgressGroup group = new Prilarix.Common.ProgressGroup(url);

            group.Key = key;

            group.Tag = fans;

            group.Over = Prilarix.Common.ProgressOver.Stay;

            QuaveNor.Toutiao.Download.DownloadVideoIncludeSourceFiles(fans, group);

            Prilarix.TouTiao.AppConfig.DownMaterialVideoPool.Add(group);

            // The tag is set after the group is already in the pool, and before it is registered
            // in the history list.
            group.TaskTag = new QuaveNor.TaskTag()
            {
                TaskType = QuaveNor.ETaskType.子账户,
                Plat = QuaveNor.EPlatform.TouTiao,
                AccountId = fans,
                TaskTypeDesc = "下载头条账号视频"
            };

            QuaveNor.Ellanix.V4.HistoryTask.AddTask(group);
        }

        /// <summary>
        /// Only a flag equal to true grants the operation. A flag that is false, and any operation
        /// not listed, opens the ApplyForATrial dialog modally and then returns false. Exceptions
        /// are logged and also return false.
        /// </summary>
        internal static bool CheckPermission(Prilarix.TouTiao.EPermissionOper oper)
        {
            try
            {
                switch (oper)
                {
                    case Prilarix.TouTiao.EPermissionOper.复制:
                        if (AppConfig.PerDetail.iscopy == true) return true;
                        break;
                    case Prilarix.TouTiao.EPermissionOper.发送:
                        if (AppConfig.PerDetail.iseditor == true) return true;
                        break;
                    case Prilarix.TouTiao.EPermissionOper.管理:
                        if (AppConfig.PerDetail.isadds == true) return true;
                        break;
                }

                new Prilarix.TouTiao.Client.Controls.ApplyForATrial()
                {
                    Owner = Application.Current.MainWindow,
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner
                }.ShowDialog();

                return false;
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error("检查用户账户，否具备权限错误", ex);

                return false;
            }
        }

        /// <summary>
        /// These three fields carry the latest request from SaveColumnConfigDelay to the timer
        /// tick; only the last call before a tick is saved.
        /// </summary>
        static System.Windows.Threading.DispatcherTimer saveColumnTimer;
        static Prilarix.TouTiao.Model.ColumnConfigEnum columnConfigType;
        static System.Collections.ObjectModel.ObservableCollection<DataGridColumn> columns;

        /// <summary>
        /// 延时保存datagrid列的顺序和宽度
        /// </summary>
        /// <param name="configType"></param>
        /// <param name="gridColumns"></param>
        public static void SaveColumnConfigDelay(ColumnConfigEnum configType, System.Collections.ObjectModel.ObservableCollection<DataGridColumn> gridColumns)
        {
            // Each call overwrites the stored type and columns and restarts the one-second
            // countdown. Three calls 0.5 s apart therefore produce a single save, about one second
            // after the last call.
            try
            {
                columnConfigType = configType;

                columns = gridColumns;

                if (saveColumnTimer == null)
                {
                    saveColumnTimer = new System.Windows.Threading.DispatcherTimer();

                    saveColumnTimer.Interval = new TimeSpan(0, 0, 1);

                    saveColumnTimer.Tick += SaveColumnTimer_Tick;

                    saveColumnTimer.Start();
                }
                else
                {
                    // Stopping and starting again resets the interval, so the tick moves back a
                    // full second.
                    saveColumnTimer.Stop();

                    saveColumnTimer.Start();
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error("初始化datagrid列表的顺序", ex);
            }
        }

        /// <summary>
        /// Writes the current position and width of each grid column into saved config lists, then
        /// saves the whole dictionary. The timer is stopped only after a successful save. On an
        /// early return or an exception it stays running and the tick repeats every second.
        /// </summary>
        static void SaveColumnTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                var dic = Client.Common.ColumnConfigHelper.GetAllColumnConfig();

                if (dic == null)
                {
                    return;
                }

                List<DataGridColumn> cols = null;

                // Sorting by DisplayIndex gives the order the user sees, not the order in the
                // collection.
                cols = columns.OrderBy(a => a.DisplayIndex).ToList();

                // The list for the given config type and the lists under keys 7, 8, 9 and 10 must
                // all exist, or nothing is saved.
                if (!dic.TryGetValue((int)columnConfigType, out var ss))
                {
                    return;
                }

                if (!dic.TryGetValue(7, out var ss1))
                {
                    return;
                }

                if (!dic.TryGetValue(8, out var ss2))
                {
                    return;
                }

                if (!dic.TryGetValue(9, out var ss3))
                {
                    return;
                }

                if (!dic.TryGetValue(10, out var ss4))
                {
                    return;
                }

                // Each flag records whether its list got any new index, so only the lists that
                // changed are re-sorted.
                bool 广告组 = false;
                bool 投放 = false;
                bool 创意 = false;
                bool 图片 = false;

                int 广告组_index = 0;
                int 投放_index = 0;
                int 创意_index = 0;
                int 图片_index = 0;

                // A column matched in the type's own list takes i, its position in the whole grid.
                // A column matched in a later list takes a running counter kept per list. For
                // example, display order A (type list), B (key 7), C (key 7) gives A index 0, B
                // index 0, C index 1.
                for (int i = 0; i < cols.Count; i++)
                {
                    var col = cols[i];
                    int index = i;
                    // Columns of any other type are skipped but still use up a value of i.
                    if (col is Prilarix.ExControl.ExGridDataColumn)
                    {
                        var c = col as Prilarix.ExControl.ExGridDataColumn;

                        // Lists are searched in a fixed order by ColumnName, and the first list
                        // with a match wins, so a name present in several lists updates only the
                        // first.
                        var cc1 = ss.Find(a => a.ColumnName == c.ColumnName);

                        if (cc1 == null)
                        {
                            var cc2 = ss1.Find(a => a.ColumnName == c.ColumnName);

                            if (cc2 != null)
                            {
                                index = 广告组_index++;
                                广告组 = true;
                            }

                            if (cc2 == null)
                            {
                                var cc3 = ss2.Find(a => a.ColumnName == c.ColumnName);

                                if (cc3 != null)
                                {
                                    index = 投放_index++;
                                    投放 = true;
                                }

                                if (cc3 == null)
                                {
                                    var cc4 = ss3.Find(a => a.ColumnName == c.ColumnName);

                                    if (cc4 != null)
                                    {
                                        index = 创意_index++;
                                        创意 = true;
                                    }

                                    if (cc4 == null)
                                    {
                                        var cc5 = ss4.Find(a => a.ColumnName == c.ColumnName);

                                        if (cc5 != null)
                                        {
                                            index = 图片_index++;
                                            图片 = true;
                                        }

                                        if (cc5 != null)
                                        {
                                            // Width.Value is the numeric part of the column's
                                            // DataGridLength.
                                            cc5.Width = c.Width.Value;

                                            cc5.Index = index;

                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        cc4.Width = c.Width.Value;

                                        cc4.Index = index;

                                        continue;
                                    }
                                }
                                else
                                {
                                    cc3.Width = c.Width.Value;

                                    cc3.Index = index;

                                    continue;
                                }
                            }
                            else
                            {
                                cc2.Width = c.Width.Value;

                                cc2.Index = index;

                                continue;
                            }
                        }
                        else
                        {
                            cc1.Width = c.Width.Value;

                            cc1.Index = index;

                            continue;
                        }
                    }
                }

                // The type's own list is always re-sorted by Index. Entries whose column was not
                // in the grid keep their old Index and are sorted with it.
                ss.Sort((x, y) => x.Index.CompareTo(y.Index));

                if (广告组)
                {
                    ss1.Sort((x, y) => x.Index.CompareTo(y.Index));
                }

                if (投放)
                {
                    ss2.Sort((x, y) => x.Index.CompareTo(y.Index));
                }

                if (创意 )
                {
                    ss3.Sort((x, y) => x.Index.CompareTo(y.Index));
                }

                if (图片)
                {
                    ss4.Sort((x, y) => x.Index.CompareTo(y.Index));
                }


                // The whole dictionary is saved, including lists that were not touched.
                Client.Common.ColumnConfigHelper.SaveColumnConfig(dic);

                saveColumnTimer.Stop();
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error("保存datagrid的索引异常", ex);
            }
        }
    }
}

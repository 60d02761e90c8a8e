/*
 * Keeps a per-process list of task history items, each wrapping a running IProgress and mirroring
 * its state into bindable properties for a UI. AddTask turns a progress into a HistoryTaskItem,
 * skipping duplicates. It writes the item through the host-supplied ListEvent delegate and keeps
 * it in HistoryTaskCache. The item's constructor subscribes to the progress callbacks and builds
 * child items for sub-progresses, down to MaxLevel levels. As progress and completion notices
 * arrive, the item updates its own properties and sends a partial edit record through AsynEdit so
 * the host can store the change. All storage goes through the static delegates, which the host
 * must assign; while they are unset the wrappers do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Common.Extensions;

namespace QuaveNor.Ellanix.V4
{
    public partial class HistoryTask
    {
        /// <summary>
        /// Bindable view of one task with three ways to build it: the public parameterless
        /// constructor gives an empty item, the progress constructor fills it from the progress and
        /// its TaskTag, and the private isEdit constructor makes a partial edit record.
        /// </summary>
        public class HistoryTaskItem : INotifyPropertyChanged
        {
            /// <summary>
            /// True only for edit records built by the private constructor; it stops SubTitle from
            /// generating a default text, so an edit never carries an invented subtitle.
            /// </summary>
            private bool _isEdit = false;
            private string _subTitle;
            private IProgress _progress;
            private string _taskName;
            private string _taskTypeDesc;
            private DateTime? _createTime;
            private string _taskText;
            private bool? _showCancel;
            private ProgressState? _progressState;
            private int _level;
            private IEnumerable<HistoryTaskItem> _children;
            private bool _isExpanded;
            private string _errorLogPath;
            private double? _progressValue;
            private bool? _isShowRetry;
            private bool _isFirstLine;

            /// <summary>
            /// Invoked from the IsExpanded setter only when the value really changes; IsExpanded
            /// raises no PropertyChanged, so this callback is its only change signal.
            /// </summary>
            public Action<HistoryTaskItem> ExpandedChangedCallback;

            public IProgress Progress
            {
                get { return _progress; }
                set
                {
                    // The handlers move from the previous progress to the new one, so an old
                    // progress no longer updates this item. A null value throws here.
                    if (_progress != null)
                    {
                        _progress.CompleteCallback -= Progress_CompleteCallback;
                        _progress.ProgressCallback -= Progress_ProgressCallback;
                    }
                    _progress = value;
                    _progress.CompleteCallback += Progress_CompleteCallback;
                    _progress.ProgressCallback += Progress_ProgressCallback;
                }
            }

            /// <summary>
            /// 父任务Id
            /// </summary>
            public string ParentTaskId { get; set; }

            /// <summary>
            /// 任务的编号(注意GUID可能相同)
            /// </summary>
            public string TaskId { get; set; }

            /// <summary>
            /// 任务名称
            /// </summary>
            public string TaskName
            {
                get { return _taskName; }
                set
                {
                    _taskName = value;
                    NotifyPropertyChanged("TaskName");
                }
            }

            /// <summary>
            /// 任务类型
            /// </summary>
            public ETaskType? TaskType { get; set; }

            /// <summary>
            /// 任务类型描述(优先级比枚举类型高)
            /// </summary>
            public string TaskTypeDesc
            {
                // An explicit description wins; otherwise the TaskType enum description is used;
                // with neither, the stored null or empty value is returned.
                get
                {
                    if (!string.IsNullOrEmpty(_taskTypeDesc))
                        return _taskTypeDesc;

                    if (TaskType == null)
                        return _taskTypeDesc;

                    return TaskType.Value.ToDesc();
                }
                set
                {
                    _taskTypeDesc = value;
                    NotifyPropertyChanged("TaskTypeDesc");
                }
            }

            /// <summary>
            /// 平台类型
            /// </summary>
            public EPlatform? Plat { get; set; }

            /// <summary>
            /// 账号Id
            /// </summary>
            public long? AccountId { get; set; }

            /// <summary>
            /// 任务开始时间
            /// </summary>
            public DateTime? CreateTime
            {
                get
                {
                    return _createTime;
                }
                set
                {
                    _createTime = value;
                    NotifyPropertyChanged("CreateTime");
                }
            }

            /// <summary>
            /// Set by the completion callback; unlike most properties here it raises no
            /// PropertyChanged.
            /// </summary>
            public DateTime? CompleteTime { get; set; }

            /// <summary>
            /// 子任务
            /// </summary>
            public IEnumerable<HistoryTaskItem> Children
            {
                get
                {
                    // A deferred sequence is turned into an array once and kept, so later reads
                    // and Count calls don't enumerate the source again.
                    if (_children != null && !(_children is HistoryTaskItem[]))
                    {
                        _children = _children.ToArray();
                    }

                    return _children;
                }
                set => _children = value;
            }

            /// <summary>
            /// 任务详情
            /// </summary>
            public string TaskDetail { get; set; }

            /// <summary>
            /// 任务状态
            /// </summary>
            public ProgressState? State
            {
                get { return _progressState; }
                set
                {
                    _progressState = value;
                    NotifyPropertyChanged("State");
                    // VState and IsShowRetry are derived from State, so their notifications are
                    // raised too and bound views re-read them.
                    NotifyPropertyChanged("VState");
                    NotifyPropertyChanged("IsShowRetry");
                }
            }

            public string ErrorLogPath
            {
                get
                {
                    return _errorLogPath;

                }
                set
                {
                    _errorLogPath = value;
                    NotifyPropertyChanged("ErrorLogPath");
                }
            }

            public string TaskText
            {
                get { return _taskText; }
                set
                {
                    _taskText = value;
                    NotifyPropertyChanged("TaskText");
                }
            }

            public bool? ShowCancel
            {
                get => _showCancel;
                set
                {
                    _showCancel = value;
                    NotifyPropertyChanged("ShowCancel");
                }
            }

            public string SubTitle
            {
                get
                {
                    // A text is synthesized only for non-edit items with no explicit subtitle and
                    // a set TaskType; in every other case the stored value is returned.
                    if (_isEdit != true && string.IsNullOrEmpty(_subTitle))
                    {
                        if (TaskType != null)
                        {
                            if (TaskType.Value == ETaskType.Report)
                            {
                                // TaskDetail holds the serialized TaskTag detail written by the
                                // constructor; here it is read back as a ReportTag to show the
                                // report's date range.
                                var tag = TaskDetail.Deserialize<ReportTag>();
                                //报表
                                if (tag != null)
                                {
                                    return $"{AccountId},报表[{tag.StartDate:yyyy年MM月dd日}~{tag.EndDate:yyyy年MM月dd日}]";
                                }
                                else
                                {
                                    return $"{AccountId},报表";
                                }
                            }
                            else
                            {
                                return $"{AccountId},报表";
                            }
                        }
                    }

                    return _subTitle;
                }
                set
                {
                    _subTitle = value;
                    NotifyPropertyChanged("SubTitle");
                }
            }

            public EProduct? Product { get; set; }

            /// <summary>
            /// 运行类型
            /// </summary>
            public ERunType? RunType { get; set; }

            /// <summary>
            /// 换行标记(fix指定跟从前面task.子task列表的顶部判断效率和正确不如直接指定) 
            /// </summary>
            public bool IsFirstLine {
                get => _isFirstLine;
                set
                {
                    _isFirstLine = value;
                    NotifyPropertyChanged("IsFirstLine");
                }
            }


            /// <summary>
            /// 前端显示任务创建时间字段属性
            /// </summary>
            public string VCreateTime
            {
                get
                {
                    if (CreateTime == null)
                        return "空";

                    return CreateTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }

            /// <summary>
            /// 层数
            /// </summary>
            public int Level
            {
                get { return _level; }
                set
                {
                    _level = value;

                    NotifyPropertyChanged("Level");
                }
            }

            public bool IsExpanded
            {
                get => _isExpanded;
                set
                {
                    // Equal values return early, so ExpandedChangedCallback fires only on a real
                    // toggle.
                    if (_isExpanded == value)
                        return;

                    _isExpanded = value;

                    ExpandedChangedCallback?.Invoke(this);
                }
            }

            public double ProgressValue
            {
                get
                {
                    // A value set explicitly or computed earlier is returned as is; the child
                    // ratio below is cached once computed, so later child state changes don't move
                    // it until ProgressValue is set again.
                    if (_progressValue != null)
                        return _progressValue.Value;

                    //如果不是活动任务(正在进行中)且有子任务则计算子任务的完成比列
                    if (!IsActive && Children != null)
                    {
                        var actives = Children.FindAll(c => c.State == ProgressState.Complete);

                        // Percentage of complete children; when all children are complete or there
                        // are none, the difference is not positive and the result is 100. Example:
                        // 4 children with 1 complete gives 1 / 4 * 100 = 25.
                        _progressValue = actives != null && Children.Count() - actives.Count() > 0 ? (double)actives.Count() / Children.Count() * 100 : 100;

                        return _progressValue.Value;
                    }

                    // An active task without an explicit value reports 0 until its progress
                    // callback sets one.
                    return 0;
                }
                set
                {
                    _progressValue = value;

                    NotifyPropertyChanged("ProgressValue");
                }
            }

            public string VState
            {
                // A null state falls back to the description of the enum's default value.
                get { return _progressState.GetValueOrDefault().ToDesc(); }
            }

            public bool IsShowRetry
            {
                get
                {
                    // Once a deciding case has cached the answer it is never cleared, so the
                    // IsShowRetry notification raised by State re-reads the same value.
                    if (_isShowRetry != null)
                        return _isShowRetry.Value;

                    // Child items, which carry a ParentTaskId, always allow retry.
                    if (!string.IsNullOrEmpty(ParentTaskId))
                    {
                        _isShowRetry = true;
                        return _isShowRetry.Value;
                    }

                    // A root item missing its platform or account cannot be retried.
                    if (!Plat.HasValue || !AccountId.HasValue)
                    {
                        _isShowRetry = false;
                        return _isShowRetry.Value;
                    }

                    // Root items with both platform and account report false without caching, so
                    // these checks run again on the next read.
                    return _isShowRetry.GetValueOrDefault();
                }
            }

            public bool IsActive
            {
                get
                {
                    // Init and Active count as running; any other state, or no progress, is
                    // inactive.
                    return Progress != null && (Progress.State is ProgressState.Init or ProgressState.Active);
                }
            }

            public HistoryTaskItem()
            {
            }

            private HistoryTaskItem(bool isEdit)
            {
                _isEdit = isEdit;
            }

            public HistoryTaskItem(IProgress progress, string parent = null, int level = 1, string subTitle = null)
            {
                // Without a progress, or with a TaskTag that is not a TaskTag, the item stays
                // empty: no callbacks, no TaskId and no children.
                if (progress == null || progress.TaskTag == null)
                    return;

                if (progress.TaskTag is not TaskTag taskTag)
                    return;

                //注入任务进度并监听进度状态变化
                Progress = progress;

                // TaskId is always unset here, because object initializers run after the
                // constructor body, so each item built this way gets a fresh MyGuid id.
                string taskId = TaskId;

                if (string.IsNullOrEmpty(TaskId))
                {
                    taskId = MyGuid.NewGuid();
                }

                ParentTaskId = parent;
                AccountId = taskTag.AccountId;
                TaskId = taskId;
                CreateTime = DateTime.Now;
                Plat = taskTag.Plat;
                TaskDetail = taskTag.TaskDetail.SerializeObjectIgnoreNull();
                TaskName = progress.Name;
                State = progress.State;
                TaskType = taskTag.TaskType;
                TaskTypeDesc = taskTag.TaskTypeDesc;
                ShowCancel = taskTag.ShowCancel;
                Product = (EProduct)EllanixConfig.SdkProduct;
                SubTitle = subTitle;
                Level = level;
                RunType = taskTag.RunType;

                var parentTaskTag = taskTag;

                // The sub-progresses come from enumerating the progress itself; children get this
                // item's id as their ParentTaskId and the next level.
                Children = CreateChildren(parentTaskTag, progress.ToArray()?.ToArray(), taskId, level);
            }


            private void Progress_ProgressCallback(ProgressNotice c)
            {
                // Setting State also refreshes VState and IsShowRetry through their notifications.
                State = c.State;

                var text = c.GetValueText();

                // Time-type notices with empty text get a zero-seconds text, and any time text
                // without a '/' gets a '/秒' suffix.
                if (c.ValueType == ProgressValueType.Time && string.IsNullOrEmpty(text))
                    text = "剩余0秒";

                TaskText = c.ValueType == ProgressValueType.Time && !text.Contains("/") ? text + "/秒" : text;

                // Only root items set ProgressValue and send an edit on progress notices; child
                // items just update their own display properties.
                if (string.IsNullOrEmpty(ParentTaskId))
                {
                    // The value is clamped to the range 0 to ProgressTotal and turned into a
                    // percentage; a total of 0 or less gives 100. Example: 30 of 120 gives 25, 150
                    // of 120 clamps to 120 and gives 100, and -5 of 120 gives 0.
                    ProgressValue = c.ProgressTotal > 0 ? (c.ProgressValue <= c.ProgressTotal ? c.ProgressValue >= 0 ? c.ProgressValue : 0 : c.ProgressTotal) * 100 / c.ProgressTotal : 100;

                    // The edit record carries only the id and the changed fields, and its isEdit
                    // flag keeps SubTitle from producing a default text.
                    HistoryTask.AsynEdit(new HistoryTaskItem(true)
                    {
                        TaskId = TaskId,
                        State = State,
                        TaskText = TaskText
                    });
                }
            }


            private void Progress_CompleteCallback(ProgressNotice c)
            {
                CompleteTime = DateTime.Now;
                State = c.State;

                var text = c.GetValueText();

                if (c.ValueType == ProgressValueType.Time && string.IsNullOrEmpty(text))
                    text = "剩余0秒";

                TaskText = c.ValueType == ProgressValueType.Time && !text.Contains("/") ? text + "/秒" : text;

                // A log path is recorded only when the progress writes a log.
                if (Progress.IsWriterLog)
                {
                    ErrorLogPath = Progress.GetLogPath();
                }

                // Unlike progress notices, completion sends an edit for child items too, so each
                // level stores its completion time and final state.
                HistoryTask.AsynEdit(new HistoryTaskItem(true)
                {
                    TaskId = TaskId,
                    CompleteTime = CompleteTime,
                    State = State,
                    ErrorLogPath = ErrorLogPath,
                    TaskText = TaskText,
                });

                // For a root item with a key and a RefreshTree handler, the key is split on '_'
                // and its second and third parts go to the handler with TaskType, which must then
                // be set. Example: a key "1_2_300" gives showDataCategory 2 and itemId 300.
                if (RefreshTree != null && string.IsNullOrEmpty(ParentTaskId))
                {
                    if (c.Key != null)
                    {
                        var values = c.Key.Split('_');

                        var area = values[0].ToInt();
                        var showDataCategory = values[1].ToInt();
                        var itemId = values[2].ToLong();

                        RefreshTree?.Invoke(TaskType.Value, showDataCategory, itemId);
                    }
                }

                if (string.IsNullOrEmpty(ParentTaskId))
                {
                    // Root items end at 100, whatever the last progress notice reported.
                    ProgressValue = 100;
                }
            }

            /// <summary>
            /// 获取任务子类
            /// </summary>
            /// <param name="taskTag"></param>
            /// <param name="children"></param>
            /// <param name="parent"></param>
            /// <param name="level"></param>
            /// <returns></returns>
            private HistoryTaskItem[] CreateChildren(TaskTag taskTag, IProgress[] children, string parent = null, int level = 1)
            {
                // A null children array yields no children. With the default MaxLevel of 2, a root
                // at level 1 builds children at level 2, and their own call stops here, so the
                // tree has two levels.
                if (children == null || level >= MaxLevel)
                    return null;

                return children.Select(c =>
                {
                    // A child progress without a TaskTag inherits the parent's, and the tag is
                    // written back into the child progress; without a tag the child constructor
                    // would leave the item empty.
                    c.TaskTag = c.TaskTag == null ? taskTag : c.TaskTag;

                    return new HistoryTaskItem(c, parent, level + 1);
                }).ToArray();
            }

            public override bool Equals(object obj)
            {
                if (obj is not HistoryTaskItem hobj)
                    return false;

                // Identity is TaskId alone, so HistoryTaskCache.Remove matches any item with the
                // same id, and two items without an id compare equal.
                return TaskId == hobj.TaskId;
            }

            public override int GetHashCode()
            {
                // Matches Equals: items without an id all hash to 0.
                return TaskId?.GetHashCode() ?? 0;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            public void NotifyPropertyChanged(string value)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(value));
            }
        }

        #region 事件

        /// <summary>
        /// 任务列表事件
        /// </summary>
        public static Func<HistoryTaskItem[], int> ListEvent;

        /// <summary>
        /// 任务编辑事件
        /// </summary>
        public static Func<HistoryTaskItem[], int> EditEvent;

        /// <summary>
        /// 异步编辑任务
        /// </summary>
        public static Action<HistoryTaskItem[]> AsynEditEvent;

        /// <summary>
        /// 删除任务事件（包括子任务）
        /// </summary>
        public static Func<string, bool, int> DeleteEvent;

        /// <summary>
        /// 外部监听添加任务事件
        /// </summary>
        public static event Action<HistoryTaskItem> AddTaskEvent;

        /// <summary>
        /// 外部监听删除任务事件
        /// </summary>
        public static event Action<HistoryTaskItem> DeleteTaskEvent;

        public static Action OpenHistoryTasks;
        #endregion




        #region 简单封装

        /// <summary>
        /// 添加任务列表
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int List(params HistoryTaskItem[] datas)
        {
            // Empty input returns 0 without calling the handler, and with no handler assigned the
            // result is also 0.
            if (datas == null || datas.Length == 0)
                return 0;

            return ListEvent?.Invoke(datas) ?? 0;
        }

        /// <summary>
        /// 添加编辑任务
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Edit(params HistoryTaskItem[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;

            return EditEvent?.Invoke(datas) ?? 0;
        }

        /// <summary>
        /// 异步编辑任务
        /// </summary>
        /// <param name="datas"></param>
        public static void AsynEdit(params HistoryTaskItem[] datas)
        {
            // Fire-and-forget: whatever the handler does with the records, nothing is returned to
            // the item callbacks that call this.
            if (datas == null || datas.Length == 0)
                return;

            AsynEditEvent?.Invoke(datas);
        }

        /// <summary>
        /// 添加删除任务列表
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="isParent"></param>
        /// <returns></returns>
        public static void Delete(string taskId, bool isParent = true)
        {
            // With no handler assigned nothing is deleted; the handler's result is dropped.
            DeleteEvent?.Invoke(taskId, isParent);
        }
        #endregion


        /// <summary>
        /// 注册外部事件
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Init()
        {
            // Tasks started by reports and account downloads enter the history list on their own.
            // Both SDK starts (061's and V4's) call it, so the handlers are added once per process.
            if (_initialized) return;
            _initialized = true;
            // Each task raised by these managers is passed to AddTask, so it lands in
            // HistoryTaskCache and raises AddTaskEvent.
            ReportManager.GenReportEvent += (c) =>
            {
                AddTask(c);
            };

            DownloadManager.GenDownAccountEvent += (c) =>
            {
                AddTask(c);
            };
        }

        private static bool _initialized;

        /// <summary>
        /// Keys of added progresses that have not completed yet; while a key is here, another
        /// progress with the same key is refused.
        /// </summary>
        private static HashSet<string> _keys = new HashSet<string>();

        /// <summary>
        /// 记录新增任务
        /// </summary>
        public static List<HistoryTaskItem> HistoryTaskCache { get; private set; } = new List<HistoryTaskItem>();

        /// <summary>
        /// 新增任务
        /// </summary>
        /// <param name="progress"></param>
        /// <returns></returns>
        public static HistoryTaskItem AddTask(IProgress progress)
        {
            // A progress that is already tracked returns its existing item; this check runs before
            // the key check, so adding the same instance again is not refused.
            var find = HistoryTaskCache.Find(c => Equals(c.Progress, progress));

            if (find != null)
            {
                return find;
            }

            // A different progress whose key is still running returns null and adds nothing.
            if (_keys.Contains(progress.Key))
            {
                return null;
            }

            // Null or empty keys are never recorded, so progresses without a key are never refused
            // by the key check.
            if (!string.IsNullOrEmpty(progress.Key))
            {
                _keys.Add(progress.Key);
            }

            // Completion frees the key, so a later progress with the same key can be added.
            progress.CompleteCallback += (c) =>
            {
                if (_keys.Contains(c.Key))
                {
                    _keys.Remove(c.Key);
                }
            };

            // A progress without a usable TaskTag still yields an item here, but an empty one.
            var model = new HistoryTaskItem(progress);

            // The item is written through ListEvent before it enters the cache and before
            // listeners are told.
            List(model);

            HistoryTaskCache.Add(model);

            AddTaskEvent?.Invoke(model);

            return model;
        }

        /// <summary>
        /// 新增任务
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public static void AddTask(HistoryTaskItem task)
        {
            // The item is only cached and announced: no duplicate check and no ListEvent write.
            HistoryTaskCache.Add(task);
            AddTaskEvent?.Invoke(task);
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="task"></param>
        public static void DeleteTask(HistoryTaskItem task)
        {
            // A null task is ignored. Otherwise the stored records go first, including children
            // through the default isParent, then the cache entry, then listeners are told.
            if (task == null) return;

            //删除任务数据库缓存（包括子缓存）
            Delete(task.TaskId);

            //删除任务内存缓存
            HistoryTaskCache.Remove(task);

            DeleteTaskEvent?.Invoke(task);
        }

        /// <summary>
        /// 移除任务缓存
        /// </summary>
        /// <param name="taskId"></param>
        public static void RemoveTaskCache(string taskId)
        {
            // Only the first in-memory entry with this id is dropped; stored records stay and
            // DeleteTaskEvent is not raised.
            var find = HistoryTaskCache.Find(c => c.TaskId == taskId);

            if (find == null)
                return;

            HistoryTaskCache.Remove(find);
        }

        /// <summary>
        /// Called when a root item completes, with its task type and the data category and item id
        /// parsed from the progress key.
        /// </summary>
        public static Action<ETaskType, int, long> RefreshTree { get; set; }

        /// <summary>
        /// 任务列表层级
        /// </summary>
        public static int MaxLevel { get; set; } = 2;
    }
}

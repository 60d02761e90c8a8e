/*
 * Combines several child IProgress tasks into one weighted progress and forwards a single notice
 * through its own start, progress, complete and log events. Run or RunAsync raises the start event
 * and calls the start function. Each child's progress callback is throttled by MinInterval, and
 * the children's weighted values are summed into the group's ProgressValue. Once every child has
 * reported completion, Group_CompleteCallback decides between Success, Fail and Cancel, then
 * raises completion and starts or cancels the follow-up groups given to SetNext. All visible state
 * lives in one shared ProgressNotice, and _event_Lock guards the completion bookkeeping. An
 * optional tab-separated log file in the Logs folder is written until completion or Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Prilarix.Common
{
    /*
     * 进度组
        这个是一个可道印 嵌套 里面的可以一个进度组 。同时 这个 进度组 可以 给 进度组 的 集合 进行使用取值 然后封装了Key
     */
    public class ProgressGroup : IProgress
    {
        /// <summary>
        /// 获取 <see cref="ProgressNotice" /> 提示信息
        /// </summary>
        public ProgressNotice Notice
        {
            // The notice returned here is the same object that the other properties read and
            // write, and it is the object passed to this group's event handlers, so handlers see
            // live values.
            get { return _Notice; }
        }

        /// <summary>
        /// 进度类型。<seealso cref="ProgressType" />。
        /// </summary>
        public ProgressType Type
        {
            get
            {
                // Type is set to Group in the constructor and is not changed anywhere in this
                // class.
                return _Notice.Type;
            }
        }

        /// <summary>
        /// 进度键
        /// </summary>
        public string Key
        {
            get { return _Notice.Key; }
            // Key is stored on the notice, so it travels with every event raised for the group.
            set { _Notice.Key = value; }
        }

        /// <summary>
        /// 进度ID
        /// </summary>
        public String Id
        {
            get { return _Notice.Id; }
        }

        /// <summary>
        /// 任务总量(当前)
        /// </summary>
        public double Value
        {
            // Value is set to -1 when the group starts and is never updated from the children.
            get { return _Notice.Value; }
        }

        /// <summary>
        /// 任务总量(全部)
        /// </summary>
        public double TotalValue
        {
            get { return _Notice.TotalValue; }
        }

        /// <summary>
        /// 获取进度值
        /// </summary>
        public Double ProgressValue
        {
            // Holds the truncated sum of the children's weighted values, on a scale whose top is
            // ProgressTotal (100 at construction); completion forces it up to ProgressTotal.
            get { return _Notice.ProgressValue; }
        }

        /// <summary>
        /// 获取进度总量
        /// </summary>
        public Double ProgressTotal
        {
            get { return _Notice.ProgressTotal; }
        }
        /// <summary>
        /// 获取提示文字
        /// </summary>
        public String Text
        {
            get { return _Notice.Text; }
        }

        /// <summary>
        /// The name is only read back through the property and in the error log message written
        /// when Run fails.
        /// </summary>
        String _Name;
        /// <summary>
        /// 获取或设置名称
        /// </summary>
        public String Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// 进度状态
        /// </summary>
        public ProgressState State
        {
            get
            {
                return _Notice.State;
            }
        }

        /// <summary>
        /// 是否已经取消
        /// </summary>
        public Boolean IsCancel
        {
            get
            {
                // Set by Cancel or when any child completes in the Cancel state; nothing in this
                // class resets it to false.
                return _IsCancel;
            }
            private set
            {
                _IsCancel = value;
            }
        }

        #region 运行方式
        /// <summary>
        /// Defaults to Auto; SetNext sets each follow-up's RunType to Waiting, but this class never
        /// reads its own RunType.
        /// </summary>
        ProgressRun _RunType;
        /// <summary>
        /// 运行方式
        /// </summary>
        public ProgressRun RunType
        {
            get
            {
                return _RunType;
            }
            set { _RunType = value; }
        }
        /// <summary>
        /// 运行后的处理类型,<seealso cref="ProgressOver"/>
        /// </summary>
        public ProgressOver Over
        {
            get { return _Notice.Over; }
            set { _Notice.Over = value; }
        }

        ProgressLevel _Level;
        /// <summary>
        /// 运行级别
        /// </summary>
        public ProgressLevel Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        /// <summary>
        /// This is the raw weight a parent reads in its AddChild and normalises against its other
        /// children; it defaults to 100.
        /// </summary>
        Double _Percentum;
        /// <summary>
        /// 进度占父进度的百分比(仅子进程有效)
        /// </summary>
        public double Percentum
        {
            get { return _Percentum; }
            set { _Percentum = value; }
        }

        /// <summary>
        /// 对象
        /// </summary>
        public object Tag
        {
            get { return _Notice.Tag; }
            set { _Notice.Tag = value; }
        }

        /// <summary>
        /// 使用时间
        /// </summary>
        public TimeSpan UseTime
        {
            get { return _Notice.UseTime; }
        }
        #endregion
        #region 写日志处理

        /// <summary>
        /// Turned on by StartLog or SetLogPath and never turned off here, even after StopLog closes
        /// the writer.
        /// </summary>
        bool _IsWriterLog;
        /// <summary>
        /// 是否有日志
        /// </summary>
        public bool IsWriterLog
        {
            get { return _IsWriterLog; }
            private set { _IsWriterLog = value; }
        }

        /// <summary>
        /// Measured in milliseconds. A progress report that arrives sooner than this after the last
        /// accepted one is dropped entirely, including its weighted-value update.
        /// </summary>
        Int32 _MinInterval = 256;
        /// <summary>
        /// 获取或设置最小间隔时间
        /// </summary>
        public Int32 MinInterval
        {
            get { return _MinInterval; }
            set { _MinInterval = value; }
        }

        /// <summary>
        /// Opened by StartLog and closed by StopLog, which runs on completion and on Dispose.
        /// </summary>
        StreamWriter _WriterLog;

        #endregion

        /// <summary>
        /// The list keeps the children in order for summing and for the completion scan, while the
        /// dictionary finds the same entry by child Id when a callback arrives. With a duplicate Id
        /// the later child takes the dictionary slot, but both stay in the list.
        /// </summary>
        readonly List<ChildEntry> progressList;
        readonly Dictionary<String, ChildEntry> progressDics;

        /// <summary>
        /// reUptime is the time of the last accepted progress update, used for throttling;
        /// _StartTime is when the current run started, used for UseTime.
        /// </summary>
        DateTime reUptime;
        DateTime _StartTime;

        readonly ProgressNotice _Notice;
        /// <summary>
        /// 事件锁
        /// </summary>
        private readonly object _event_Lock;

        #region 构造函数
        /// <summary>
        /// 创建进度组对象
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="progressArray">任务组</param>
        public ProgressGroup(string name, params IProgress[] progressArray)
            : this(null, name, null, progressArray)
        {

        }
        /// <summary>
        /// 创建进度组对象
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="runAction">运行事件</param>
        /// <param name="progressArray">任务组</param>
        public ProgressGroup(string name, IProgressEventHandler runAction, params IProgress[] progressArray)
            : this(null, name, runAction, progressArray)
        {

        }
        /// <summary>
        /// 创建进度组对象
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="runAction">运行事件</param>
        /// <param name="progressArray">任务组</param>
        internal ProgressGroup(string id, string name, IProgressEventHandler runAction, params IProgress[] progressArray)
        {
            // The collections are created before SetChild runs, because AddChild fills them.
            progressList = new List<ChildEntry>();
            progressDics = new Dictionary<String, ChildEntry>();
            reUptime = DateTime.Now;
            // An empty array lets Cancel, RunCancel and CompleteAndRunNext loop over follow-ups
            // without a null check.
            nextProgress = new IProgress[0];
            // A null id is replaced by a new GUID in "N" format (32 hex digits without dashes).
            // TotalValue starts at -1 and ProgressTotal at 100.
            _Notice = new ProgressNotice()
            {
                Id = id ?? Guid.NewGuid().ToString("N"),
                Value = 0,
                TotalValue = -1,
                ProgressValue = 0,
                ProgressTotal = 100,
                IsWriteLog = false,
                Type = ProgressType.Group
                ,
                State = ProgressState.None
                ,
                ValueType = ProgressValueType.None
                ,
                Over = ProgressOver.None
            };
            IsWriterLog = false;
            Percentum = 100;
            RunType = ProgressRun.Auto;
            Name = name;
            this.Level = ProgressLevel.Medium;
            this._StartTime = DateTime.Now;
            reUptime = DateTime.Now;
            _event_Lock = new object();
            this.StartRunFunction = runAction;
            // This must come last: AddChild needs the lists and the notice, and it writes the
            // notice's State.
            SetChild(progressArray);
        }
        #endregion

        /// <summary>
        /// 获取使用时间
        /// </summary>
        private TimeSpan UpdateEndTime()
        {
            // While the state is None, the stored use time is zero; otherwise it is the time
            // elapsed since _StartTime. The value is written to the notice and also returned.
            var t = _Notice.UseTime = (State == ProgressState.None ? new TimeSpan() : (DateTime.Now - _StartTime));
            return t;
        }

        /// <summary>
        /// 进度启动
        /// </summary>
        /// <param name="group"></param>
        public void InovkeStartEvent(ProgressNotice group)
        {
            // Resetting the start time makes UseTime count from this run. The state becomes
            // Progress before StartRunCallback receives the given notice.
            _StartTime = DateTime.Now;
            _Notice.Value = -1;
            _Notice.ProgressValue = 0;
            _Notice.State = ProgressState.Progress;
            if (StartRunCallback != null)
                StartRunCallback.Invoke(group);
        }
        /// <summary>
        /// 重写进度
        /// </summary>
        /// <param name="group"></param>
        void Group_ProgressCallback(ProgressNotice group)
        {
            lock (_event_Lock)
            {
                // The first progress report from any child moves the group from None to Progress,
                // so UseTime starts counting even when the group was not started through Run.
                if (_Notice.State == ProgressState.None)
                    _Notice.State = ProgressState.Progress;
            }

            Group_ProgressCallback1(group);
        }

        void Group_ProgressCallback1(ProgressNotice group)
        {
            // For example, with MinInterval 256 and the last accepted update 100 ms ago, the
            // method returns at once and nothing is recorded.
            if ((DateTime.Now - reUptime).TotalMilliseconds < MinInterval)
                return;
            reUptime = DateTime.Now;
            ChildEntry p;
            if (progressDics.TryGetValue(group.Id, out p))
            {
                // The weighted value is the child's ProgressValue times its normalised share. For
                // example, children with Percentum 100 and 300 get shares 0.25 and 0.75. If the
                // second reports 40 its weighted value is 30, and with the first at 100 (weighted
                // 25) the group shows 55.
                p.SetWeightedValue(p.GetProgress().ProgressValue * p.GetPercentum());
            }
            Double pv = 0;
            foreach (var q in progressList)
            {
                var rk = q.GetWeightedValue();
                pv += rk;
            }
            // The cast truncates, so a sum of 54.9 is shown as 54.
            _Notice.ProgressValue = (int)pv;
            _Notice.Text = group.Text;
            // The text of the reporting child becomes the group's text. ProgressCallback is
            // checked here and again inside InvokeProgressEvent.
            UpdateEndTime(); if (ProgressCallback != null)
                InvokeProgressEvent(_Notice);
        }

        /// <summary>
        /// A child is found by its Id. The Success state records success, and the Cancel state
        /// cancels the whole group. The child's weighted value is then set to its ProgressTotal
        /// times its share, so a finished child counts its full share. A callback with an unknown
        /// Id marks nothing.
        /// </summary>
        void Group_CompleteCallback(ProgressNotice group)
        {
            // Marking the child finished happens under the lock. The scan over all children below
            // also runs under the lock, and only the first callback that sees every child finished
            // completes the group.
            lock (_event_Lock)
            {
                ChildEntry p;
                if (progressDics.TryGetValue(group.Id, out p))
                {
                    p.SetFinished(true);
                    switch (p.GetProgress().State)
                    {
                        case ProgressState.Success:
                            p.SetSucceeded(true);
                            break;
                        case ProgressState.Cancel:
                            IsCancel = true;
                            break;
                    }

                    p.SetWeightedValue(p.GetProgress().ProgressTotal * p.GetPercentum());
                }
            }
            // ss stays true only if every child finished with success. The scan stops at the first
            // unfinished child, because then no final state can be chosen yet.
            Boolean ss = true;
            Boolean allDone = true;
            lock (_event_Lock)
            {
                foreach (var q in progressList)
                {
                    if (!q.IsFinished())
                    {
                        allDone = false;
                        break;
                    }
                    if (!q.IsSucceeded())
                        ss = false;
                }

                if (allDone)
                {
                    // A group that has already ended, through an earlier callback, RunCancel or
                    // SetComplete, returns here without raising its events a second time.
                    if (_Notice.State == ProgressState.Success || _Notice.State == ProgressState.Fail || _Notice.State == ProgressState.Cancel)
                        return;
                    // A cancelled child does not count as succeeded, so it leads to Fail here;
                    // when IsCancel is set, RunCancel below overwrites this with Cancel.
                    _Notice.State = ss ? ProgressState.Success : ProgressState.Fail;
                }
            }
            if (!allDone)
            {
                // While children are still running, a completion still refreshes the combined
                // progress, subject to the same MinInterval throttle.
                Group_ProgressCallback1(group);
                return;
            }

            if (IsCancel)
            {
                // RunCancel replaces the state just set with Cancel, raises the complete event and
                // cancels every follow-up.
                RunCancel(this);
                return;
            }

            CompleteAndRunNext();
        }

        /// <summary>
        /// Raises the complete event for the state already set, then starts or cancels the
        /// follow-up groups.
        /// </summary>
        void CompleteAndRunNext()
        {
            // The follow-ups that are still in state None are started asynchronously when this
            // group succeeded and cancelled otherwise, with this group passed as their parent. The
            // None check stops a follow-up that is already running from being started twice.
            InvokeCompleteEvent(_Notice);

            foreach (var p in nextProgress)
            {
                if (p.State == ProgressState.None)
                {
                    if (ProgressState.Success == State)
                        p.RunAsync(this);
                    else
                        p.RunCancel(this);
                }
            }
        }


        /// <summary>
        /// 设置运行函数
        /// </summary>
        /// <param name="iprogress"></param>
        public void SetStartRunFunction(IProgressEventHandler iprogress)
        {
            // The stored function receives the parent argument that was passed to Run.
            StartRunFunction = iprogress;
        }
        /// <summary>
        /// The two-argument form of 008 Kuaishou Download ((group, parent) => ...), as Progress has.
        /// </summary>
        public void SetStartRunFunction(Action<IProgress, IProgress> run)
        {
            // Adapts a two-argument delegate: the first argument is always this group and the
            // second is the parent given to Run.
            SetStartRunFunction(parent => run(this, parent));
        }
        /// <summary>
        /// The form 028 UploadManager.UploadContent gives ((group, parent) => state); the state is not kept, as the forms above keep none.
        /// </summary>
        public void SetStartRunFunction(Func<IProgress, IProgress, ProgressState> run)
        {
            // The returned state is discarded, so it has no effect on the group's state.
            SetStartRunFunction(parent => { run(this, parent); });
        }
        /// <summary>
        /// The form of 008 Baidu Download ((ProgressGroup p) => text): the group starts its first step,
        /// as the other downloads' start functions do, and the text becomes the group's text.
        /// </summary>
        public void SetStartRunFunction(Func<ProgressGroup, string> run)
        {
            // Runs the first child synchronously, blocking on its Run, before calling run. The
            // string returned by run replaces the group's text. With no children, only run is
            // called.
            SetStartRunFunction(parent => { if (progressList.Count > 0) progressList[0].GetProgress().Run(); _Notice.Text = run(this); });
        }
        /// <summary>The time the group has run (Baidu Download's p.Time).</summary>
        public TimeSpan Time
        {
            // Returns the same value as UseTime.
            get { return UseTime; }
        }
        /// <summary>
        /// 开始监听
        /// </summary>
        public event ProgressNoticeEventHandler StartRunCallback;
        /// <summary>
        /// 更新数据回调
        /// </summary>
        public event ProgressNoticeEventHandler ProgressCallback;
        /// <summary>
        /// 完成运行回调
        /// </summary>
        public event ProgressNoticeEventHandler CompleteCallback;
        /// <summary>
        /// 设置进度内容(该进度同样自动计算与任务总量，用于计算进度总额)
        /// </summary>
        /// <param name="progressArray">进度数组，IProgress类型对象组</param>
        public void SetChild(params IProgress[] progressArray)
        {
            // Only the ordered list is cleared before the new children are added, so only they are
            // summed and scanned for completion.
            progressList.Clear();
            AddChild(progressArray);
        }

        /// <summary>
        /// 添加任务组
        /// </summary>
        /// <param name="progressArray"></param>
        public void AddChild(params IProgress[] progressArray)
        {
            for (int i = 0; i < progressArray.Length; i++)
            {
                // Each child's progress, completion and log-line events are routed into this
                // group's handlers.
                progressArray[i].ProgressCallback += new ProgressNoticeEventHandler(Group_ProgressCallback);
                progressArray[i].CompleteCallback += Group_CompleteCallback;
                progressArray[i].WriteLogCallback += Group_WriterLogCallback;
                var pgroup = new ChildEntry();
                pgroup.SetProgress(progressArray[i]);
                pgroup.SetSucceeded(false);
                pgroup.SetFinished(false);
                // The child's raw Percentum is stored for now and normalised in the loop below.
                pgroup.SetPercentum(progressArray[i].Percentum);
                pgroup.SetWeightedValue(0);
                progressList.Add(pgroup);
                progressDics[progressArray[i].Id] = pgroup;
            }
            // The shares are recomputed over all children in the list, each as its own Percentum
            // divided by the total, so they add up to 1. For example, weights 100, 100 and 200
            // give shares 0.25, 0.25 and 0.5.
            Double s = 0;
            foreach (ChildEntry p in progressList)
            {
                s += p.GetProgress().Percentum;
            }

            foreach (ChildEntry p in progressList)
            {
                p.SetPercentum(p.GetProgress().Percentum / s);
            }
            // The group state returns to None, which is not a final state, so the group can
            // complete again once the newly added children finish.
            _Notice.State = ProgressState.None;
        }

        /// <summary>
        /// 获取 进度数组
        /// </summary>
        public IEnumerable<IProgress> ToArray()
        {
            // Yields the children lazily in list order, reading the list as it is at the time of
            // enumeration.
            foreach (var p in progressList)
            {
                yield return p.GetProgress();
            }
        }

        /// <summary>
        /// 启动日志处理
        /// </summary>
        /// <param name="headers">表头</param>
        public void StartLog(params String[] headers)
        {
            this.IsWriterLog = true;
            _Notice.IsWriteLog = true;
            String path = GetLogPath();
            // Opens the file in append mode with UTF-16 (Encoding.Unicode). Any headers are
            // written tab-separated as one line.
            _WriterLog = new StreamWriter(path, true, Encoding.Unicode);
            if (headers.Length > 0)
            {
                this._WriterLog.WriteLine(String.Join("\t", headers));
            }
        }

        /// <summary>
        /// 获取日志文件路径
        /// </summary>
        /// <returns></returns>
        public String GetLogPath()
        {
            // The Logs folder sits under the application base directory and is created if it is
            // missing. The file is named after the group Id with a .log extension.
            String path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }

            path = System.IO.Path.Combine(path, String.Format("{0}.log", Id));
            return path;
        }

        /// <summary>
        /// 设置日志文件路径(之前的日志文件会被合并，之前的日志文件会被删除)
        /// </summary>
        /// <param name="path"></param>
        public void SetLogPath(String path)
        {
            // A null or empty path, or a file that does not exist, is ignored. File.Copy without
            // overwrite throws if the group's log file already exists. This method opens no
            // writer, so WriteLog writes nothing until StartLog has run.
            if (String.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
                return;
            String newPath = GetLogPath();

            System.IO.File.Copy(path, newPath);
            System.IO.File.Delete(path);
            this.IsWriterLog = true;
            _Notice.IsWriteLog = true;

        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="values">内容</param>
        public String[] WriteLog(params String[] values)
        {
            if (WriteLogCallback != null)
            {
                // When several handlers are attached, the value returned by the last one is used.
                // Because AddChild attaches a parent here, a child's log line first passes up
                // through every enclosing group's WriteLog, and each group then writes the line to
                // its own file if it has one open.
                values = WriteLogCallback(values);
            }
            if (IsWriterLog)
            {
                if (_WriterLog != null)
                {
                    // An empty array produces no line.
                    if (values.Length != 0)
                        _WriterLog.WriteLine(String.Join("\t", values));
                }
            }

            return values;
        }

        /// <summary>
        /// 设置进度下一个进度组
        /// </summary>
        /// <param name="nextProgress"></param>
        public void SetNext(params IProgress[] nextProgress)
        {
            // Replaces any earlier follow-ups and marks each one Waiting. They run only when this
            // group completes through CompleteAndRunNext, and they are cancelled through RunCancel
            // or Cancel.
            this.nextProgress = nextProgress;
            for (int i = 0; i < nextProgress.Length; i++)
            {
                nextProgress[i].RunType = ProgressRun.Waiting;
            }
        }
        /// <summary>
        /// 获取进度下一个进度组
        /// </summary>
        public IProgress[] GetNext()
        {
            return nextProgress;
        }
        /// <summary>
        /// 设置运行级别
        /// </summary>
        /// <param name="level"></param>
        public void SetLevel(ProgressLevel level)
        {
            Level = level;
        }

        Boolean _IsCancel;

        /// <summary>
        /// 下一个进度组
        /// </summary>
        IProgress[] nextProgress;
        /// <summary>
        /// 中断进度
        /// </summary>
        public void Cancel()
        {
            // cancelHandler is called only while the group is running. After that, every child and
            // every follow-up is cancelled as well.
            IsCancel = true;
            if (State == ProgressState.Progress)
                if (this.cancelHandler != null) this.cancelHandler(this);

            foreach (var p in progressList)
                p.GetProgress().Cancel();
            foreach (var p in nextProgress)
                p.Cancel();

        }
        /// <summary>
        /// 进度取消操作(包含嵌套进度,递进操作)
        /// </summary>
        public void RunCancel(IProgress parent)
        {
            // The start time is reset first, so the use time recorded by the complete event is
            // measured from the cancellation. The state becomes Cancel, and every follow-up is
            // cancelled with this group as parent.
            this._StartTime = DateTime.Now;
            _Notice.State = ProgressState.Cancel;
            InvokeCompleteEvent(_Notice);
            foreach (var p in nextProgress)
                p.RunCancel(this);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Dispose only closes the log writer; it does not cancel children or detach events.
            this.StopLog();
        }

        /// <summary>
        /// 异步执行,运行模式主方法内调用RunAsync();时
        /// </summary>
        public void RunAsync()
        {
            RunAsync(null);
        }

        /// <summary>
        /// 异步执行
        /// </summary>
        public void RunAsync(IProgress parent)
        {
            // The state is set to Progress before the work is queued. Callers therefore see the
            // group as running at once, and a predecessor's CompleteAndRunNext, which starts only
            // groups in None, will not start it a second time.
            this._Notice.State = ProgressState.Progress;
            System.Threading.ThreadPool.QueueUserWorkItem(delegate { this.Run(parent); });
        }

        /// <summary>
        /// 阻塞执行
        /// </summary>
        public void Run()
        {
            this.Run(null);
        }
        /// <summary>
        /// 阻塞执行组
        /// </summary>
        public void Run(IProgress progress)
        {
            // The start event runs on the calling thread before the start function. Normally the
            // final state then comes from child completion callbacks.
            this.InovkeStartEvent(this._Notice);
            try
            {
                if (this.StartRunFunction != null) this.StartRunFunction(progress);
                if (this.progressList.Count == 0)
                {
                    // With no children, no child completion will ever arrive to decide the state,
                    // so the group is marked Success here.
                    this._Notice.State = ProgressState.Success;
                }
            }
            catch (Exception exc)
            {
                // A failure is logged, recorded as Fail and the complete event is raised; follow-up
                // groups that have not started yet are cancelled.
                App.Logging.LogHolder.ErrorLog.Error("{Group] Run Error: " + this.Name + "," + exc.Message, exc);
                this._Notice.State = ProgressState.Fail;
                CompleteAndRunNext();
            }
        }




        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="values">内容</param>
        String[] Group_WriterLogCallback(String[] values)
        {
            // Passes a child's log line through this group's WriteLog, so lines from nested groups
            // travel upward.
            return this.WriteLog(values);
        }
        /// <summary>
        /// 写日志事件
        /// </summary>
        public event IProgressWriteLogEventHandler WriteLogCallback;

        void StopLog()
        {
            if (this._WriterLog != null)
            {
                // The field is set to null afterwards, so later WriteLog calls skip writing and
                // StopLog can be called again safely.
                this._WriterLog.Close();
                _WriterLog.Dispose();
                this._WriterLog = null;
            }
        }
        /// <summary>
        /// 调用更新事件
        /// </summary>
        public void InvokeProgressEvent(ProgressNotice group)
        {
            if (this.ProgressCallback != null)
                this.ProgressCallback(group);
        }
        /// <summary>
        /// 调用完成事件
        /// </summary>
        public void InvokeCompleteEvent(ProgressNotice group)
        {
            // ProgressValue is forced up to ProgressTotal whatever the outcome, so failed and
            // cancelled groups also report full progress. The final use time is then stored and
            // the log closed before the handlers run.
            _Notice.ProgressValue = _Notice.ProgressTotal;
            UpdateEndTime();
            StopLog();
            if (CompleteCallback != null)
                CompleteCallback(group);
        }

        //取消事件
        internal IProgressEventHandler cancelHandler;
        //进度启动事件
        public IProgressEventHandler StartRunFunction;

        Object _TaskTag;
        /// <summary>
        /// 任务对象
        /// </summary>
        public Object TaskTag
        {
            get { return _TaskTag; }
            set { _TaskTag = value; }
        }

        public static ProgressGroup Group(params IProgress[] progress)
        {
            // Creates a group with an empty name and a newly generated GUID id.
            return new ProgressGroup(string.Empty, progress);
        }

        /// <summary>
        /// 获取使用时间
        /// </summary>
        public String GetUseTimeText()
        {
            // Formatting of the use time is left to the notice.
            return _Notice.GetUseTimeText();
        }

        /// <summary>
        /// 获取所有统计值
        /// </summary>
        /// <returns></returns>
        public String GetValueText()
        {
            return _Notice.GetValueText();
        }

        /// <summary>
        /// 设置完成状态。
        /// </summary>
        /// <param name="state"></param>
        public void SetComplete(ProgressState state)
        {
            // Sets any state and raises the complete event directly, without starting or
            // cancelling follow-ups. If the state is Success, Fail or Cancel, a later
            // all-children-finished callback stops at the final-state check.
            _Notice.State = state;
            InvokeCompleteEvent(_Notice);
        }

        /// <summary>
        /// Holds per-child bookkeeping: the child itself, its normalised share, its latest weighted
        /// value, and its finished and succeeded flags. The flags are written under _event_Lock in
        /// Group_CompleteCallback.
        /// </summary>
        class ChildEntry
        {
            IProgress prog;
            /// <summary>
            /// 占有量。
            /// </summary>
            Double Percentage;

            /// <summary>
            /// The child's ProgressValue (or its ProgressTotal once finished) times its share; the
            /// group's ProgressValue is the sum of these values over all children.
            /// </summary>
            Double valueOfSour;
            Boolean isComplete;
            Boolean isSuccess;
            /// <summary>
            /// 获取进度。
            /// </summary>
            public IProgress GetProgress()
            {
                return this.prog;
            }
            /// <summary>
            /// 设置进度。
            /// </summary>
            public void SetProgress(IProgress prog)
            {
                this.prog = prog;
            }
            /// <summary>
            /// 获取占有量。
            /// </summary>
            public double GetPercentum()
            {
                return this.Percentage;
            }

            /// <summary>
            /// 设置占有量。
            /// </summary>
            public void SetPercentum(Double v)
            {
                this.Percentage = v;
            }

            /// <summary>
            /// 获取加权进度值。
            /// </summary>
            public double GetWeightedValue()
            {
                return valueOfSour;
            }

            /// <summary>
            /// 设置加权进度值。
            /// </summary>
            public void SetWeightedValue(double value)
            {
                this.valueOfSour = value;
            }

            /// <summary>
            /// 是否已经完成。
            /// </summary>
            public Boolean IsFinished()
            {
                return this.isComplete;
            }

            /// <summary>
            /// 更新完成状态。
            /// </summary>
            public void SetFinished(Boolean finish)
            {
                this.isComplete = finish;
            }

            /// <summary>
            /// 是否成功。
            /// </summary>
            public Boolean IsSucceeded()
            {
                return isSuccess;
            }

            /// <summary>
            ///更新成功状态。
            /// </summary>
            public void SetSucceeded(Boolean isSuccess)
            {
                this.isSuccess = isSuccess;
            }
        }
    }
}

/*
 * Tracks one unit of work: it runs a supplied run function, reports progress, timing and
 * completion through events, can log rows to a CSV file, and then starts or cancels the steps
 * chained after it. All state lives in a single ProgressNotice that is handed to every callback.
 * Run raises the start event, calls StartRunFunction, and completes through SetComplete and
 * InvokeCompleteEvent, which also closes the log. It then either runs the successors (one on the
 * same thread, several on the thread pool) or pushes a derived state down the chain through
 * RunCancel. While work runs, SetValue, SetText and SetTotalValue feed InvokeCallback, which
 * computes the percentage and rate-limits progress events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
 
using System.IO;
using System.Text;
using System.Threading;
using System.Linq;
using App.Logging;

namespace Prilarix.Common
{

    [Serializable]
    [SuppressMessage("Microsoft.MethodDesignRules", "CA1026:DefaultParametersShouldNotBeUsed")]
    public partial class Progress : IProgress, IDisposable
    {
        #region 委托
        /// <summary>
        /// 获取当前进度的状态
        /// </summary>
        readonly ProgressNotice m_notice;
        /// <summary>
        /// 进度更新的最新时间
        /// </summary>
        DateTime m_time;
        /// <summary>
        /// 下一操作
        /// </summary>
        IProgress[] nextProgressArray = new Progress[0];
        /// <summary>
        /// 开始时间
        /// </summary>
        DateTime m_begintime;
        /// <summary>
        /// 日志输出器
        /// </summary>
        System.IO.StreamWriter m_WriterLog;
        #endregion
        #region 事件
        /// <summary>
        /// 进度运行方法
        /// </summary>
        public ProgressRunEventHandler StartRunFunction;
        /// <summary>
        /// 取消任务时的事件
        /// </summary>
        internal IProgressEventHandler CancelRunFunction;
        /// <summary>
        /// 开始进度事件
        /// </summary>
        public event ProgressNoticeEventHandler StartRunCallback;
        /// <summary>
        /// 进度更新事件
        /// </summary>
        public event ProgressNoticeEventHandler ProgressCallback;
        /// <summary>
        /// 完成事件
        /// </summary>

        public event ProgressNoticeEventHandler CompleteCallback;
        /// <summary>
        /// Receives the values passed to WriteLog and returns the array that is actually written
        /// and handed back to the caller, so a handler can rewrite or replace a row.
        /// </summary>
        public event IProgressWriteLogEventHandler WriteLogCallback;
        #endregion

        [SuppressMessage("Microsoft.MethodDesignRules", "CA1026:DefaultParametersShouldNotBeUsed")]
        public Progress(string name, ProgressRunEventHandler runProgress = null) : this(null, name, runProgress)
        {
        }
        /// <summary>
        /// Sets up the notice with TotalValue -1, meaning the total is unknown; InvokeCallback then
        /// estimates the percentage from elapsed time against MaxTimeSpan. ProgressTotal is fixed
        /// at 100, so ProgressValue reads as a percentage.
        /// </summary>
        internal Progress(string id, string name, ProgressRunEventHandler runProgress)
        {
            m_notice = new ProgressNotice();
            m_time = System.DateTime.Now;
            m_begintime = System.DateTime.Now;
            m_time = System.DateTime.Now;
            // A null id gets a new GUID in "N" format: 32 hex digits with no hyphens. It becomes
            // the log file name in GetLogPath.
            this.m_notice = new ProgressNotice()
            {
                Id = id ?? Guid.NewGuid().ToString("N"),
                Value = 0,
                TotalValue = -1,
                ProgressValue = 0,
                ProgressTotal = 100,
                IsWriteLog = false,
                Type = ProgressType.Single,
                State = ProgressState.None,
                ValueType = ProgressValueType.Number,
                Over = ProgressOver.None
            };
            // Logging stays off until StartLog or SetLogPath turns it on; GetLogPath relies on
            // this flag.
            IsWriterLog = false;
            this.RunType = ProgressRun.Auto;
            this.Percentum = 100;
            // Five minutes is the default expected duration. It drives the time-based estimate
            // only while TotalValue is -1.
            this.MaxTimeSpan = new TimeSpan(0, 5, 0);
            this.Name = name;
            this.Level = ProgressLevel.Medium;
            this.StartRunFunction = runProgress;
        }
        #region property
        /// <summary>
        /// When true, SetValue adds its argument to the current Value instead of replacing it, so
        /// callers can report increments.
        /// </summary>
        public bool IsAppend { get; set; }
        /// <summary>
        /// 返回进度状态。
        /// </summary>
        public ProgressNotice Notice { get { return m_notice; } }
        /// <summary>
        /// 返回任务类型(是单任务还是多任务)。
        /// </summary>
        public ProgressType Type { get { return m_notice.Type; } }
        /// <summary>
        /// 返回或设置用于任务结束标志(成功还是失败).
        /// </summary>

        public ProgressOver Over { get { return this.m_notice.Over; } set { this.m_notice.Over = value; } }
        /// <summary>
        /// 返回或设置标志(为任务提供一个标示)。
        /// </summary>
        public string Key { get { return this.m_notice.Key; } set { this.m_notice.Key = value; } }
        /// <summary>
        /// 返回任务ID。
        /// </summary>
        public string Id
        {
            get { return m_notice.Id; }
        }

        /// <summary>
        /// 返回或设置进度的值类型。
        /// </summary>
        public ProgressValueType ValueType { get { return this.m_notice.ValueType; } set { this.m_notice.ValueType = value; } }
        /// <summary>
        /// 返回进度的值。
        /// </summary>
        public double Value { get { return m_notice.Value; } }
        /// <summary>
        /// 在设置Value时，会计算当前进度百分比(在ProgressNotice.ProgressValue中显示)。
        /// </summary>
        public double TotalValue
        {
            get
            {
                return this.m_notice.TotalValue;
            }
            set
            {
                this.m_notice.TotalValue = value;
            }
        }
        /// <summary> The total under the name 027 BKeyword's restore sets it (aProgress.Length = 0): TotalValue. </summary>
        public double Length { get => TotalValue; set => TotalValue = value; }
        /// <summary>
        /// 返回当前进度实际值。其与ProgressValue与ProgressTotal相关(即当前ProgressValue/ProgressTotal)。
        /// </summary>
        public double ProgressValue { get { return m_notice.ProgressValue; } }
        /// <summary>
        /// 返回进度总。
        /// </summary>
        public double ProgressTotal { get { return m_notice.ProgressTotal; } }
        /// <summary>
        /// 返回当前进度的文本。
        /// </summary>

        public string Text { get { return m_notice.Text; } }
        /// <summary>
        /// 用于显示当前进度状态。
        /// </summary>
        public ProgressState State { get { return m_notice.State; } }
        /// <summary>
        /// 返回或设置进度名字。其用于日志记录中。
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 返回或设置进度运行类型
        /// </summary>
        public ProgressRun RunType { get; set; }
        /// <summary>
        /// 返回或设置进度运行的优先等级
        /// </summary>
        public ProgressLevel Level { get; set; }
        /// <summary>
        /// 返回进度是否被取消。
        /// </summary>
        public bool IsCancel { get; set; }
        /// <summary>
        /// The lock that the work reporting into this progress takes (029 BPlan's delete).
        /// </summary>
        public object LockObj { get; } = new object();
        /// <summary>
        /// 返回或设置用于存储当前进度对象信息。
        /// </summary>
        public object Tag
        {
            get { return this.m_notice.Tag; }
            set { this.m_notice.Tag = value; }
        }
        /// <summary>
        /// 返回或设置进度完成的大概百分比。
        /// </summary>
        public double Percentum { get; set; }
        /// <summary>
        /// 返回或设置预计时间。
        /// </summary>
        public TimeSpan MaxTimeSpan { get; set; }
        /// <summary>
        /// 返回或设置是否启用日志记录
        /// </summary>
        public bool IsWriterLog { get; private set; }
        /// <summary>
        /// Default throttle of 256 ms between progress events. It applies only while State is
        /// Progress; other states always get their event.
        /// </summary>
        private int _MinInterval = 256;
        /// <summary>
        /// 返回和设置允许更新的最小时间（单位毫秒）。
        /// 如果小于此时间将不能更新Value。 
        /// </summary>
        public int MinInterval
        {
            get { return _MinInterval; }
            set { _MinInterval = value; }
        }
        private object _TaskTag;
        /// <summary>
        /// 返回和设置当前进度运行时的Task.Factory的结果
        /// </summary>
        public object TaskTag
        {
            get { return _TaskTag; }
            set { _TaskTag = value; }
        }

        #endregion
        #region func

        /// <summary>
        /// Both text helpers delegate to the notice, so they reflect the UseTime last stored by
        /// GetUseTime.
        /// </summary>
        public string GetUseTimeText()
        {
            return m_notice.GetUseTimeText();
        }
        public string GetValueText()
        {
            return m_notice.GetValueText();
        }
        /// <summary>
        /// 设置进度运行方法
        /// </summary>
        /// <param name="iprogress">进度运行方法</param>
        public void SetStartRunFunction(ProgressRunEventHandler iprogress)
        {
            StartRunFunction = iprogress;
        }
        /// <summary>
        /// 返回进度类型
        /// </summary>
        /// <returns></returns>
        public ProgressType GetProgressType()
        {
            // Returns the constant Single and does not read the notice's Type.
            return ProgressType.Single;
        }
        /// <summary>
        /// 设置下一进度
        /// </summary>
        /// <param name="nextProgress">下一进度</param>
        public void SetNext(params IProgress[] nextProgress)
        {
            // Replaces any earlier successor list instead of adding to it; AddNext is the
            // appending form.
            nextProgressArray = nextProgress;
            for (int i = 0; i < nextProgressArray.Length; i++)
            {
                // Marks each successor as waiting. Successors are started by this progress's Run
                // rather than on their own.
                nextProgressArray[i].RunType = ProgressRun.Waiting;
            }
        }
        /// <summary>
        ///  返回下一进度
        /// </summary>
        /// <returns>返回下一进度</returns>
        public IProgress[] GetNext()
        {
            return nextProgressArray;
        }

        /// <summary>
        /// 添加下一进度
        /// </summary>
        /// <param name="AddProgress">继续进度。</param>
        public void AddNext(IProgress AddProgress)
        {
            // A null successor is ignored and leaves the list unchanged.
            if (AddProgress == null) return;
            // Copies the current successors into a list, appends the new one and passes the whole
            // list back through SetNext. That sets RunType to Waiting again on every successor,
            // including ones already there.
            var list = new List<IProgress>();
            for (int i = 0; i < nextProgressArray.Length; i++)
            {
                list.Add(nextProgressArray[i]);
            }
            list.Add(AddProgress);
            SetNext(list.ToArray());
        }
        /// <summary>
        /// Computes ProgressValue from either Value/TotalValue or elapsed time, clamps it to
        /// ProgressTotal and raises ProgressCallback. SetText, SetValue and SetTotalValue all end
        /// here.
        /// </summary>
        private void InvokeCallback()
        {
            if (State == ProgressState.Progress)
            {
                // Drops the update, event included, if the last accepted one was under MinInterval
                // ms ago. Only an accepted update moves m_time forward, so a burst of calls yields
                // roughly one event per interval.
                if ((DateTime.Now - m_time).TotalMilliseconds < MinInterval) return;
                m_time = DateTime.Now;
            }
            // Refreshes UseTime first, because the time-based estimate below reads it. In state
            // None, UseTime is zero.
            GetUseTime();
            if (this.TotalValue == -1)
            {
                switch (State)
                {
                    case ProgressState.Fail:
                        break;
                    // The first update on a progress that never went through Run starts the clock
                    // here and moves it to the Progress state.
                    case ProgressState.None:
                        m_notice.ProgressValue = 0;
                        m_begintime = DateTime.Now;
                        m_notice.State = ProgressState.Progress;
                        m_notice.Value = 0;
                        break;
                    // With an unknown total, success reports the full ProgressTotal.
                    case ProgressState.Success:
                        m_notice.ProgressValue = m_notice.ProgressTotal;
                        break;
                    case ProgressState.Progress:
                        // Past the expected duration, the bar holds at ProgressTotal - 5 (95 with
                        // the default total of 100) rather than reaching 100.
                        if (MaxTimeSpan <= m_notice.UseTime)
                        {
                            m_notice.ProgressValue = ((int)m_notice.ProgressTotal - 5);
                        }
                        else
                        {
                            // Elapsed share of MaxTimeSpan, scaled and truncated to an integer.
                            // For example, 60 s of a 300 s span gives 60/300*100 = 20. The cap
                            // below holds the bar at 90 from 270 s until the span ends, and it
                            // then moves to 95.
                            m_notice.ProgressValue = (int)((m_notice.UseTime.TotalSeconds / MaxTimeSpan.TotalSeconds) * m_notice.ProgressTotal);
                            if (m_notice.ProgressValue > 90)
                            {
                                m_notice.ProgressValue = 90;
                            }
                        }
                        break;
                }
            }
            else
            {
                // With a known total the ratio is used directly and truncated: Value 30 of
                // TotalValue 120 gives (int)(0.25*100) = 25. This applies in every state,
                // including before Run.
                this.m_notice.ProgressValue = (int)((Value / this.TotalValue) * this.m_notice.ProgressTotal);
            }
            // Keeps overshoot in range. Value 150 of 120 would give 125 and is clamped to 100.
            if (m_notice.ProgressValue > m_notice.ProgressTotal)
            {
                m_notice.ProgressValue = m_notice.ProgressTotal;
            }
            InvokeProgressEvent(m_notice);

        }
        /// <summary>
        /// Closes the writer and nulls the field. Later WriteLog calls then skip the file, and a
        /// second call does nothing.
        /// </summary>
        private void DisposeWriteLog()
        {
            if (m_WriterLog != null)
            {
                m_WriterLog.Close();
                m_WriterLog.Dispose();
                m_WriterLog = null;
            }
        }
        /// <summary>
        /// 启动写入日志器
        /// </summary>
        public void StartLog(params string[] headers)
        {
            // Sets the flag before calling GetLogPath, because that method returns an empty string
            // while logging is off.
            IsWriterLog = true;
            m_notice.IsWriteLog = true;
            string path = GetLogPath();
            // Opens the file in append mode with Encoding.Unicode (UTF-16). Restarting the log for
            // the same Id therefore adds to the existing file.
            m_WriterLog = new StreamWriter(path, true, Encoding.Unicode);
            // Headers, if any, become one comma-joined first row. The values are joined as they
            // are, with no quoting.
            if (headers.Length > 0)
                m_WriterLog.WriteLine(string.Join(",", headers));
        }
        /// <summary>
        /// 返回日志文件路径。
        /// </summary>
        /// <returns>日志文件路径</returns>
        public string GetLogPath()
        {
            // Returns an empty path while logging is off. Otherwise it creates the LOG folder
            // under the application base directory on first use.
            if (!IsWriterLog) return string.Empty;
            string filepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"LOG");
            if (!Directory.Exists(filepath))
                Directory.CreateDirectory(filepath);
            // One file per progress, named by Id, for example LOG\<32-hex-id>.csv.
            filepath = Path.Combine(filepath, Id + ".csv");
            return filepath;
        }
        /// <summary>
        /// 设置日志文件路径。
        /// </summary>
        public void SetLogPath(string path)
        {
            // Does nothing when the path is empty or the file is missing. In that case logging
            // stays in its previous state.
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return;
            IsWriterLog = true;
            m_notice.IsWriteLog = true;
            string p = GetLogPath();
            // Moves an existing file to this progress's log path by copying and then deleting it.
            // File.Copy without the overwrite flag throws if the target file already exists. No
            // writer is opened here, so WriteLog writes nothing until StartLog is called.
            File.Copy(path, p);
            File.Delete(path);
        }
        /// <summary>
        /// 进度状态写入日志
        /// </summary>
        public string[] WriteLog(params string[] values)
        {
            // The callback's result replaces the row, so the written and returned values may
            // differ from the arguments.
            if (WriteLogCallback != null) values = WriteLogCallback.Invoke(values);
            // A row is written only while logging is on and the writer is open. After completion
            // has closed the writer, rows are still passed through the callback and returned, but
            // not stored.
            if (IsWriterLog && m_WriterLog != null && values.Length > 0)
                m_WriterLog.WriteLine(string.Join(",", values));
            return values;
        }
        /// <summary>
        /// Returns an empty array, so enumerating this progress yields no items.
        /// </summary>
        public IEnumerable<IProgress> ToArray()
        {
            return new IProgress[0];
        }
        /// <summary>
        /// 设置进度文本、值
        /// </summary>
        /// <param name="text">进度文本</param>
        public void SetText(string text)
        {
            // A text change also goes through InvokeCallback and is subject to the same
            // MinInterval throttle, so a frequent text update may not raise an event.
            m_notice.Text = text;
            InvokeCallback();
        }
        /// <summary>
        /// 设置进度值
        /// </summary>
        /// <param name="value">进度值</param>
        public void SetValue(double value)
        {
            // In append mode, three calls of SetValue(10) leave Value at 30 more than its starting
            // value.
            if (IsAppend)
            {
                m_notice.Value += value;
            }
            else
            {
                m_notice.Value = value;
            }
            InvokeCallback();

        }
        /// <summary>
        /// 设置进度文本、值
        /// </summary>
        /// <param name="value">进度值</param>
        /// <param name="text">进度文本</param>
        public void SetValue(double value, string text)
        {
            // The text is stored before the value, so the event raised by SetValue carries both.
            m_notice.Text = text;
            this.SetValue(value);
        }
        /// <summary>
        /// 设置总值。
        /// </summary>
        /// <param name="value">是总值。</param>
        public void SetTotalValue(double value)
        {
            // Changing the total switches between the time-based estimate (-1) and the ratio path
            // on the next update.
            this.m_notice.TotalValue = value;
            InvokeCallback();
        }
        /// <summary>
        /// 设置进度完成
        /// </summary>
        /// <param name="state">进度结果状态</param>
        public void SetComplete(ProgressState state = ProgressState.Success)
        {
            // Stores the final state before InvokeCompleteEvent, which reads it to decide whether
            // to fill the bar.
            m_notice.State = state;
            InvokeCompleteEvent(m_notice);
        }
        /// <summary>
        /// 触发开始事件
        /// </summary>
        /// <param name="progress">进度运行器</param>
        public void InovkeStartEvent(ProgressNotice progress)
        {
            // Restarts the clock and sets Value to -1 and the state to Progress. After Run has
            // started, InvokeCallback therefore never takes its None branch.
            m_begintime = System.DateTime.Now;
            m_notice.Value = -1;
            m_notice.ProgressValue = 0;
            m_notice.State = ProgressState.Progress;
            // The start handler receives the notice that was passed in. Run passes this progress's
            // own notice.
            StartRunCallback?.Invoke(progress);
        }
        /// <summary>
        /// 触发计算进度事件
        /// </summary>
        /// <param name="progress">进度运行器</param>
        public void InvokeProgressEvent(ProgressNotice progress)
        {
            this.ProgressCallback?.Invoke(progress);
        }
        /// <summary>
        /// 触发完成进度事件
        /// </summary>
        /// <param name="progress">进度运行器</param>
        public void InvokeCompleteEvent(ProgressNotice progress)
        {
            // Freezes UseTime at completion, so later GetUseTimeText calls report the duration up
            // to this point.
            GetUseTime();
            if (progress.State == ProgressState.Success)
            {
                // On success, Value is raised to TotalValue if it is lower and ProgressValue to
                // ProgressTotal, so listeners see a full bar. Failed or cancelled runs keep their
                // last values.
                if (m_notice.Value < m_notice.TotalValue)
                {
                    m_notice.Value = m_notice.TotalValue;
                }
                m_notice.ProgressValue = m_notice.ProgressTotal;
            }
            // The log is closed before CompleteCallback runs, so rows written from a completion
            // handler are not stored.
            DisposeWriteLog();
            CompleteCallback?.Invoke(progress);
        }
        /// <summary>
        /// 使用异步线程的方式来运行
        /// </summary>
        public void RunAsync()
        {
            RunAsync(null);
        }
        /// <summary>
        /// 使用异步线程的方式来运行
        /// </summary>
        /// <param name="parent">父级进度</param>
        public void RunAsync(IProgress parent)
        {
            // Sets Progress before queuing, so the state already differs from None when the call
            // returns, before the worker thread starts.
            m_notice.State = ProgressState.Progress;
            // Runs the whole Run sequence, successors included, on a thread-pool thread.
            // Exceptions from the run function are caught inside Run.
            ThreadPool.QueueUserWorkItem((b) => { Run(parent); });
        }

        private System.TimeSpan GetUseTime()
        {
            // Computes the elapsed time since m_begintime, or zero while the state is None, and
            // stores it in the notice as well as returning it.
            var t = m_notice.UseTime = m_notice.State != ProgressState.None ? System.DateTime.Now - m_begintime : new TimeSpan();
            return t;
        }
        /// <summary>
        /// 开始任务运行
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void Run()
        {
            Run(null);
        }
        /// <summary>
        /// Runs the step here and answers its state: the form 028 UploadManager.UploadContent starts its first step with.
        /// </summary>
        public ProgressState Execute(IProgress parent)
        {
            // Runs synchronously and returns the state left afterwards: the run function's result,
            // Fail after an exception, or Success when there is no function.
            Run(parent);
            return State;
        }

        /// <summary>
        /// 开始任务运行
        /// </summary>
        /// <param name="parent">父级进度。如果此值为空，表示它位于最上层。</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void Run(IProgress parent)
        {
            //进度开始
            InovkeStartEvent(m_notice);

            // With no run function, the state becomes Success directly. No completion event is
            // raised and no successor is started; if IsCancel is set, the successors are cancelled
            // instead.
            if (StartRunFunction == null)
            {
                //无功能进度，表示未做任何事
                if (IsCancel)
                {
                    foreach (IProgress progress in nextProgressArray)
                    {
                        progress.RunCancel(this);
                    }
                }
                m_notice.State = ProgressState.Success;
                return;
            }
            // The state returned by the run function becomes this progress's result and decides
            // what happens to the successors below.
            try
            {
                //当前进度开始运行
                m_notice.State = StartRunFunction(this, parent);
            }
            catch (Exception ex)
            {
                // Any exception is logged with the progress Name and turned into Fail, so the
                // successors are then cancelled instead of run.
                LogHolder.ErrorLog.Error("进度：" + Name + "运行错误：" + ex.Message, ex);
                m_notice.State = ProgressState.Fail;
            }
            // Completion runs before the successors are handled, so CompleteCallback fires for
            // this step before any successor starts.
            SetComplete(State);
            switch (State)
            {
                case ProgressState.Success:
                    {
                        //当前进度已经正常完成
                        if (nextProgressArray.Length == 1)
                        {
                            // A single successor runs on the current thread with this progress as
                            // parent, but only if it has not started yet (state None).
                            if (nextProgressArray[0].State == ProgressState.None)
                            {
                                //运行一个任务
                                nextProgressArray[0].Run(this);
                            }

                        }
                        else if (nextProgressArray.Length > 0)
                        {
                            //异步运行各任务
                            foreach (IProgress progress in nextProgressArray)
                            {
                                // Several successors each go to the thread pool. Ones already
                                // started or finished are skipped, so each successor starts once.
                                if (progress.State == ProgressState.None)
                                    progress.RunAsync(this);
                            }
                        }
                    }
                    break;
                // Every non-success result cancels the whole chain below. Each successor derives
                // its own state from this progress in RunCancel.
                case ProgressState.Cancel:
                    {
                        //进度异常取消，不再运行下一进度者。
                        foreach (IProgress progress in nextProgressArray)
                        {
                            progress.RunCancel(this);
                        }
                    }
                    break;
                case ProgressState.Progress:
                    {
                        //进度未完成，不再运行下一进度者。
                        foreach (IProgress progress in nextProgressArray)
                        {
                            progress.RunCancel(this);
                        }
                    }
                    break;
                case ProgressState.Fail:
                    {
                        //进度运行失败，不再运行下一进度者。
                        foreach (IProgress progress in nextProgressArray)
                        {
                            progress.RunCancel(this);
                        }
                    }
                    break;
                case ProgressState.Delete:
                    {
                        //进度删除完成，不再下一进度者。
                        foreach (IProgress progress in nextProgressArray)
                        {
                            progress.RunCancel(this);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 取消进度。
        /// </summary>
        public void Cancel()
        {
            // IsCancel is set even when the work is not running. Run reads it only in the branch
            // with no run function.
            IsCancel = true;
            // The cancel handler runs only while the state is Progress; a step that is waiting or
            // finished is just flagged.
            if (State == ProgressState.Progress)
                CancelRunFunction?.Invoke(this);
            // Cancellation spreads recursively through every successor's Cancel.
            foreach (var item in nextProgressArray)
            {
                item.Cancel();
            }
        }
        /// <summary>
        /// 取消进度。
        /// </summary>
        /// <param name="parent">父级进度。</param>
        public void RunCancel(IProgress parent)
        {
            // Restarts the clock so the UseTime reported at completion covers only the time since
            // cancellation.
            m_begintime = DateTime.Now;
            // Maps the parent's state onto this step: Fail and Delete are inherited, while None,
            // Success, Progress and Cancel all become Cancel.
            switch (parent.State)
            {
                case ProgressState.None:
                    m_notice.State = ProgressState.Cancel;
                    break;
                case ProgressState.Success:
                    m_notice.State = ProgressState.Cancel;
                    break;
                case ProgressState.Progress:
                    m_notice.State = ProgressState.Cancel;
                    break;
                case ProgressState.Fail:
                    m_notice.State = ProgressState.Fail;
                    break;
                case ProgressState.Delete:
                    m_notice.State = ProgressState.Delete;
                    break;
                case ProgressState.Cancel:
                    m_notice.State = ProgressState.Cancel;
                    break;
            }
            // Raises completion for the skipped step, which also closes its log, so listeners see
            // every step in the chain finish.
            InvokeCompleteEvent(m_notice);
            // Hands this step's derived state down the chain, so a Fail at the top becomes Fail in
            // every step below it.
            foreach (IProgress progress in nextProgressArray)
            {
                progress.RunCancel(this);
            }
        }
        #endregion
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Only closes the log writer. The events and the successor list are left as they are.
            DisposeWriteLog();
        }
    }
}

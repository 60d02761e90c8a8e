/*
 * Contract for a progress task that runs alone or as a group. Run and RunAsync execute it,
 * optionally under a parent, and Cancel stops it; SetNext chains follow-up tasks, which GetNext
 * returns. Listeners follow its course through the start, progress and complete events, each of
 * which carries a ProgressNotice. WriteLogCallback asks for log lines. The Invoke methods raise
 * those three events at once, and SetComplete forces a final state. ProgressValue and
 * ProgressTotal feed the value/total text, and ToArray flattens nested groups down to their leaf
 * tasks.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Common
{
  /// <summary>
  /// Callers can set Key, Name, RunType, Level, Over, Percentum, Tag, TaskTag and MinInterval.
  /// State, Notice, Id, Type, ProgressValue, ProgressTotal, IsCancel and IsWriterLog are getters
  /// only on this interface.
  /// </summary>
  public interface IProgress
  {
    /// <summary>开始执行回调</summary>
    event ProgressNoticeEventHandler StartRunCallback;

    /// <summary>进度变更回调</summary>
    event ProgressNoticeEventHandler ProgressCallback;

    /// <summary>任务完成回调</summary>
    event ProgressNoticeEventHandler CompleteCallback;

    /// <summary>需要写日志回调</summary>
    event IProgressWriteLogEventHandler WriteLogCallback;

    /// <summary>是否已取消</summary>
    bool IsCancel { get; }

    /// <summary>匹配的Key</summary>
    string Key { get; set; }

    /// <summary>唯一Id</summary>
    string Id { get; }

    /// <summary>任务名称</summary>
    string Name { get; set; }

    /// <summary>执行类型</summary>
    ProgressRun RunType { get; set; }

    /// <summary>执行优先等级（值越大等级越高）</summary>
    ProgressLevel Level { get; set; }

    /// <summary>当前状态</summary>
    ProgressState State { get; }

    /// <summary>最后的进度通知</summary>
    ProgressNotice Notice { get; }

    /// <summary>进度类型</summary>
    ProgressType Type { get; }

    /// <summary>完成后处理</summary>
    ProgressOver Over { get; set; }

    /// <summary>进度值</summary>
    double ProgressValue { get; }

    /// <summary>进度总值</summary>
    double ProgressTotal { get; }

    /// <summary>是否需要记录日志</summary>
    bool IsWriterLog { get; }

    /// <summary>自定义的百分比值</summary>
    double Percentum { get; set; }

    /// <summary>附加的用户数据</summary>
    object Tag { get; set; }

    /// <summary>当前任务的标记</summary>
    object TaskTag { get; set; }

    /// <summary>最小通知间隔（单位：毫秒）</summary>
    int MinInterval { get; set; }

    /// <summary>获取已用时间的文字</summary>
    string GetUseTimeText();

    /// <summary>获取文字 value/total</summary>
    string GetValueText();

    /// <summary>获取日志文件路径</summary>
    string GetLogPath();

    /// <summary>设置日志文件路径</summary>
    void SetLogPath(string path);

    /// <summary>运行指定的任务</summary>
    void Run();

    /// <summary>运行指定的任务</summary>
    void Run(IProgress parent);

    /// <summary>运行指定的任务</summary>
    void RunAsync();

    /// <summary>运行指定的任务</summary>
    void RunAsync(IProgress parent);

    /// <summary>取消目前正在运行的任务</summary>
    void Cancel();

    /// <summary>运行所有的任务</summary>
    void RunCancel(IProgress parent);

    /// <summary>添加一个后续任务</summary>
    void SetNext(params IProgress[] nextProgress);

    /// <summary>获取所有的后续任务</summary>
    IProgress[] GetNext();

    /// <summary>立即执行启动完成的回调</summary>
    void InovkeStartEvent(ProgressNotice notice);

    /// <summary>立即执行进度通知的回调</summary>
    void InvokeProgressEvent(ProgressNotice notice);

    /// <summary>立即执行结束通知的回调</summary>
    void InvokeCompleteEvent(ProgressNotice notice);

    /// <summary>转换为数组，如果是任务组，则输出子任务（如果子任务也是任务组，则输出下级子任务，依次类推）</summary>
    IEnumerable<IProgress> ToArray();

    /// <summary>强制将任务状态设置为完成</summary>
    void SetComplete(ProgressState state);
  }
}

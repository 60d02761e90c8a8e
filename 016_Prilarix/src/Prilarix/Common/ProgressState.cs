using System;

namespace Prilarix.Common
{
  /// <summary>进度状态</summary>
  public enum ProgressState
  {
    /// <summary>未知、未开始、正在计算中</summary>
    None,

    /// <summary>成功</summary>
    Success,

    /// <summary>进行中</summary>
    Progress,

    /// <summary>失败</summary>
    Fail,

    /// <summary>进行任务已被安排删除</summary>
    Delete,

    /// <summary>用户操作被取消</summary>
    Cancel,

    /// <summary>用户操作被暂停</summary>
    Pause,

    // Names 063's Ellanix V4 Download/HistoryTask use: success/error (lower case), Init (not started), Active (running).
    success = Success,
    error = Fail,
    Init = None,
    Active = Progress,
    // 033 RestoreManager marks a running restore so.
    Execute = Progress,
    // 013 DownloadWorker lists the entries still running so.
    Executing = Progress,
    // 033 MainManager.AccountIsBusy finds a running download or upload so.
    Tasking = Progress,
    // 033 ComponentHighLightsAddNew answers Ok for a step that succeeded.
    Ok = Success,

    /// <summary>完成（与 Success 同值）</summary>
    Complete = Success,
    // 033 ComponentSearchBigPic's paste answers Over for a step that finished: as Complete.
    Over = Success,

    /// <summary>完成（与 Success 同值）</summary>
    Completed = Success,

    /// <summary>失败（与 Fail 同值）</summary>
    Failed = Fail,

    /// <summary>结束且失败（与 Fail 同值）</summary>
    CompleteFail = Fail,

    /// <summary>出错（与 Fail 同值）: the report file downloads of 008 (Kuaishou, Toutiao, Lanmenia) answer Error when a download fails.</summary>
    Error = Fail,

    /// <summary>警告: a state of its own (JwProgressBar); numbered after the last.</summary>
    Warning = 8,
    // Other names the progress controls (017, 031) use for the states above.
    Normal = Progress,
    Processing = Progress,
    Display = None,
    NoStart = None,
    Complate = Success,
    SUCCESS = Success,
    Paused = Pause,
    Canceled = Cancel,
    // 036 GroupControl: a batch edit run that has ended (its failures show only in the log).
    SuccessOut = Success,
    OK = Success,
    // The name downloads (009 Material, 013) compare a finished download with.
    Done = Success,
    ERROR = Fail,
    // Names 013 CustomProgress uses: WAIT (not started yet), FINISHED (done).
    WAIT = None,
    FINISHED = Success,
    // Names 039's download screens use (DownloadDetailItem, DownloadPlanSelector, DownloadSelector): Terminal reads as cancelled beside Cancel.
    Successed = Success,
    Terminal = Cancel,
    WaitForRun = None,
    Progressing = Progress,
    等待处理 = None,
    运行中 = Progress,
    // Names the clients' download and upload screens use (013 Download_Single/DownloadMulti, 012, 028 DownloadSingle/
    // DownloadMulti/DownloadWorker/DownloadDetailItem/UploadDetailItem/MainManager, 030, 033 DownloadSingle/DownloadMulti/
    // DownloadWorker/DownloadDetail, 036 DownloadSingle, 039 DownloadWorker), each the state its name says:
    // not started yet,
    Wait = None,
    Waiting = None,
    // 013 MaterialStyleHelper compares a finished download with Successful.
    Successful = Success,
    Waitting = None,
    NoState = None,
    PENDING = None,
    Prepare = None,
    UnStart = None,
    // running,
    Running = Progress,
    Run = Progress,
    ING = Progress,
    Doing = Progress,
    DownIng = Progress,
    Download = Progress,
    Process = Progress,
    Busy = Progress,
    普通正在运行 = Progress,
    项目繁忙中 = Progress,
    // finished, stopped, cancelled.
    COMPLETED = Success,
    Completing = Success,
    Finsh = Success,
    Stop = Pause,
    Stopped = Pause,
    取消 = Cancel,
    // 028 DownloadMulti: no state of that meaning, numbered after Warning.
    Ineffective = 9,
    // 065 AccountControl and 027 SogouCsvImport: a task that ran to its end.
    Runed = Success,
    // 008 MyDownload: a report statistics step that has finished (Finished), a node set to wait behind another (Ended).
    Finished = Success,
    Ended = Success,
    // 008 Lanmenia Idea: a creative job that has finished.
    Finish = Success,
    // 028 Controls/Progress/CustomProgress.IsFinished: a job the user has paused (still unfinished).
    Suspend = Pause,
    // 039 TaskDialogHelper: a step that has run to its end (OVER), one not started yet (PERPARE), one running (RUNING).
    OVER = Success,
    PERPARE = None,
    RUNING = Progress,
    // 036 Plan/Idea/AdvProgramIdea grids: a batch run that has finished.
    完成 = Success,
    // The Baidu SEM client (027/028) names these: the same members under its names, the rest
    // numbered after the largest (a choice).
    Failure = Failed,
    UIRefresh = 10,
    UserCancel = Cancel,
    // 065 PlanControl: a batch step that threw (Faulted), one that has run to its end (End).
    Faulted = Fail,
    End = Success,
    // 013 MainControl counts the report downloads still to finish: a running one (executing), one not started (unexecute).
    executing = Progress,
    unexecute = None,
    // 030 UploadManager's pieces name these states so.
    canceled = Cancel,
    CANCEL = Cancel,
    FAIL = Fail,
    Break = Cancel,
    Sucess = Success,
    // 013 GroupControl's batch edits: a batch that has run to its end (its rejections only logged).
    On = Success,
    成功 = Success,
    // 028 UploadManager.Keywords: a keyword upload with errors.
    失败 = Fail,
    // 065 MainControl counts the report downloads still gathering their data (running) beside the waiting ones.
    Gathering = Progress,
    // 033 ComponentGoodsHologramControl's paste: a target step that succeeded.
    State_Success = Success,
  }
}

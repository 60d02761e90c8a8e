namespace Prilarix.Common
{
  public enum ProgressOver
  {
    /// <summary>完成后无操作，此情况下该任务必须由外部手动删除</summary>
    None,

    /// <summary>完成后立即从任务组中删除</summary>
    Delete,

    // The clients' names for "drop the task when done" (013 FeedTasks AutoRemove, 028/033 DownloadMulti Auto,
    // 033/036 DownloadSingle Clear, 036 ClientHelper Remove): the same as Delete.
    AutoRemove = Delete,
    Auto = Delete,
    Clear = Delete,
    Remove = Delete,
    // Their names for "keep it until removed by hand" (028 DownloadSingle Manual, 065 CommonHelper Stay,
    // 039 TaskDialogHelper IGNORE): the same as None.
    Manual = None,
    Stay = None,
    IGNORE = None,
    // 028 AccountControl WaitChild, 033 OperationHelper Children: the group ends with its children (numbered after Delete).
    WaitChild = 2,
    Children = WaitChild,
    // 039 DownloadPlanSelector.
    StopCurrent = 3,
    // 013 Download_Single End, 013 ClientHelpers Over, 030 DownloadMulti Overly.
    End = 4,
    Over = End,
    Overly = End,
  }
}

namespace Prilarix.Common
{
  public enum ProgressLevel
  {
    /// <summary>顶级</summary>
    Top,

    /// <summary>高优先等级</summary>
    High,

    /// <summary>中优先等级</summary>
    Medium,

    /// <summary>低优先等级</summary>
    Low,

    /// <summary>自定义等级 (set by 008 Report for account reports; numbered after Low)</summary>
    custom,

    // 008 MyDownload raises the account report nodes shown in the task list to this level: the top one.
    UI = Top,
    // The Baidu SEM client (027/028) names these: the same members under its names, the rest
    // numbered after the largest (a choice).
    First = 5,
    Warn = 6,
    // 033 UploadManager.UploadContent: the first chained step, run as the root's own work (028 sets First there).
    Self = First,
    Level1 = First,
  }
}

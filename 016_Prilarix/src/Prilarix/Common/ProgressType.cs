using System;

namespace Prilarix.Common
{
  public enum ProgressType
  {
    /// <summary>单个任务</summary>
    Single = 1,

    /// <summary>分组任务</summary>
    Group,

    // The download detail rows' names for a single progress (028 Item, 033 Progress) and for a group
    // (030 DownloadMulti ProgressGroup, 039 DownloadSelector 进度组).
    Item = Single,
    Progress = Single,
    ProgressGroup = Group,
    进度组 = Group,
    // 028 TaskProgress (numbered after Group).
    SaveModelData = 3,
    // 008 Lanmenia Plan.Modify's progresses.
    Auto = 4,
  }
}

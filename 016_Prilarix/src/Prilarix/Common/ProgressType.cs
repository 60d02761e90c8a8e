using System;

namespace Prilarix.Common
{
  public enum ProgressType
  {
    /// <summary>单个任务</summary>
    Single = 1,

    /// <summary>分组任务</summary>
    Group,
  }
}

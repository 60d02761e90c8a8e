/*
 * How a progress task is started; Auto is 0, the default.
 */
namespace Prilarix.Common
{
  /// <summary>进度任务执行类型</summary>
  public enum ProgressRun
  {
    Auto,
    Custom,
    Waiting,
  }
}

namespace Prilarix.Common
{
  public enum ProgressOver
  {
    /// <summary>完成后无操作，此情况下该任务必须由外部手动删除</summary>
    None,

    /// <summary>完成后立即从任务组中删除</summary>
    Delete,
  }
}

using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan.Common
{
  /// <summary>
  /// The values do not follow declaration order: Group (单元) is 2 and Plan is 3. Compare levels by
  /// value, not by position.
  /// </summary>
  public enum EComponentBindLevel
  {
    [AttachBinderData("账户")] Account = 1,
    [AttachBinderData("计划")] Plan = 3,
    [AttachBinderData("单元")] Group = 2,
  }
}

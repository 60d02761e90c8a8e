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
    // 033 component grid items (ComponentHotGuideItem and others): a level that reads as 0, shown as not bound.
    None = 0,
    // 033 component grid items name None so.
    Unknown = None,
    unknown = None,
    unknow = None,
    空 = None,
    // 033 component grid items and Modules/ComponentBindTypes name the account level so.
    AccountLevel = Account,
    account = Account,
    EAdAccount = Account,
    账户 = Account,
    // 033 component grid items and Modules/ComponentBindTypes name the group (单元, unit) level so.
    Unit = Group,
    Adg = Group,
    EAdGroup = Group,
    // 033 Modules/ComponentBindTypes names the plan level so.
    EPlan = Plan,
  }
}

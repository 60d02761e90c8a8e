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
    // 033 component screens, grid items and EditManager name these levels; no values shown: the next numbers.
    Component = 4,
    All = 5,
    Local = 6,
    方案 = 7,
    批次 = 8,
    就停不支持设置 = 9,
    不绑定单元 = 10,
    packagelevel = 11,
    Single = 12,
    Project = 13,
    PartComponent = 14,
    OneAdver = 15,
    MaterialLibBanLink = 16,
    Idea = 17,
    GuangGao = 18,
    Device = 19,
    Depict = 20,
    DataExpansion = 21,
    BookOwner = 22,
    ModuleGroup = 23,
    层级组 = 24,
    // 033 component screens, grid items and EditManager name the account, plan, group, none and component levels so.
    账户级 = Account,
    账户维度 = Account,
    账户_Account = Account,
    按账户 = Account,
    SearchAccount = Account,
    计划 = Plan,
    单计划 = Plan,
    推广单元 = Group,
    单元 = Group,
    单单元 = Group,
    无绑定 = None,
    组件 = Component,
    component = Component,
    componentLevel = Component,
  }
}

/*
 * An off/on switch in which close is 0, so the default value is close.
 */
using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan.Common
{
  public enum EAutoTargeting
  {
    [AttachBinderData("关闭")] close = 0,
    [AttachBinderData("开启")] open = 1,
  }
}

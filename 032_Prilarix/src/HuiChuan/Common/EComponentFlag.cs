/*
 * Unlike similar switches, close is 1 and open is 0 here, so the default value is open.
 */
using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan.Common
{
  public enum EComponentFlag
  {
    [AttachBinderData("关闭")] close = 1,
    [AttachBinderData("开启")] open = 0,
  }
}

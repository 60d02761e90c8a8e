/*
 * The numbers are implicit (close is 0, open is 1), so reordering the members renumbers them.
 */
using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan.Common
{
  public enum EEnableAnxt
  {
    [AttachBinderData("关闭")] close,
    [AttachBinderData("开启")] open,
  }
}

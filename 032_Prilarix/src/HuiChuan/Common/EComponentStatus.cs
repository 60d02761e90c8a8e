using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan.Common
{
  /// <summary>
  /// Numeric codes are not sequential (0, 1, 2, 5). Pause is 0, so it is also the default value of
  /// an unset field.
  /// </summary>
  public enum EComponentStatus
  {
    [AttachBinderData("启用")] Enable = 5,
    [AttachBinderData("不宜推广")] Unextension = 2,
    [AttachBinderData("暂停推广")] Pause = 0,
    [AttachBinderData("审核中")] Auditing = 1,
    // 032 BComponentLongLabelChain.AddNew: the status of a row created locally; no value shown, numbered after the largest.
    CreateStatus = 6,
  }
}

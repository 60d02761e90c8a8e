using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan.Common
{
  /// <summary>
  /// Clipboard mode. None (0) is the default when nothing has been copied or cut.
  /// </summary>
  public enum CopyCutPasteType
  {
    [AttachBinderData("无")] None,
    [AttachBinderData("复制")] Copy,
    [AttachBinderData("剪切")] Cut,
  }
}

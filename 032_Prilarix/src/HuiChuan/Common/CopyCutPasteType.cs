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
    // 033 CopyManager and the component controls name the two actions so.
    [AttachBinderData("复制")] copy = Copy,
    [AttachBinderData("复制")] 复制 = Copy,
    [AttachBinderData("剪切")] cut = Cut,
    [AttachBinderData("剪切")] 剪切 = Cut,
    // 033 SEMSeniorAndroidDetailControl copies under this name, where the sibling screens pass Copy: the same action.
    [AttachBinderData("复制")] ContinueCopyPaste = Copy,
  }
}

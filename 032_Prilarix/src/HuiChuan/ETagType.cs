using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan
{
  /// <summary>
  /// Edit state of a row. Update and CommonUpdate share the label 修改, so they show the same text
  /// and a label lookup cannot tell them apart.
  /// </summary>
  public enum ETagType
  {
    [AttachBinderData("无修改")] Default,
    [AttachBinderData("新增")] Add,
    [AttachBinderData("修改")] Update,
    [AttachBinderData("删除")] Delete,
    [AttachBinderData("修改")] CommonUpdate,
  }
}

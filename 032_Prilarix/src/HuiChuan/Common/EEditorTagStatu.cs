#nullable disable
namespace Prilarix.HuiChuan.Common
{
  /// <summary>
  /// The tag 032 BKeyword.Queries UpdataEditor hands BuildUpdateParameters for an untagged keyword. Its
  /// comment says Success is non-zero, so BuildUpdateParameters adds no EditorTag = 2 column.
  /// </summary>
  public enum EEditorTagStatu
  {
    Success = 1,
  }
}

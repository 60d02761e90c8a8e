#nullable disable
namespace Prilarix.HuiChuan
{
  /// <summary>
  /// Operations that require a permission check. None (0) is the default value of an unset field.
  /// </summary>
  public enum EPermissionOper
  {
    None = 0,
    Copy = 1,
    Editor = 2,
    AddIntelligence = 3,
    // 033 GroupControl's name for the copy permission.
    COPY = Copy,
    // 033 ConvControl's name for the edit permission before it edits a conversion.
    ConvEdit = Editor,
    // 033 ReportAnxinControl's (analysis) and ReportMaterialControl's (report) permissions: no value shown, the next numbers.
    Analysis = 4,
    Report = 5,
  }
}

#nullable disable
namespace Prilarix.HuiChuan.Common
{
  /// <summary>
  /// Upload results that BSEMSeniorAtlas.ResolveParameterValue clears from a staged status (it
  /// compares the status text with these names).
  /// </summary>
  public enum EEditorStatus
  {
    Success,
    Fail,
  }
}

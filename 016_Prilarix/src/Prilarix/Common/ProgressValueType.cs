namespace Prilarix.Common
{
  public enum ProgressValueType
  {
    /// <summary>
    /// None is zero and is the default value type.
    /// </summary>
    None,
    Number,
    Size,
    Time,
    Text,
  }
}

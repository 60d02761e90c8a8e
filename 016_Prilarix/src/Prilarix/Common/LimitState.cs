namespace Prilarix.Common
{
  public enum LimitState
  {
    /// <summary>
    /// Zero means success, so a default LimitState counts as passing.
    /// </summary>
    Succcess = 0,
    NullValue = 1,
    /// <summary>
    /// The value two is not used.
    /// </summary>
    TypeError = 3,
    /// <summary>
    /// Codes are grouped by hundreds: numbers in the 100s, text in the 200s, images in the 300s.
    /// </summary>
    NumberMax = 101, // 0x00000065
    NumberMin = 102, // 0x00000066
    TextMinLength = 201, // 0x000000C9
    TextMaxLength = 202, // 0x000000CA
    TextPattern = 203, // 0x000000CB
    ImageSize = 301, // 0x0000012D
    ImageFormat = 302, // 0x0000012E
    ImageWidth = 303, // 0x0000012F
    ImageHeight = 304, // 0x00000130
  }
}

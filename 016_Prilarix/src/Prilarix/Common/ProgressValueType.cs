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
    // Other names the download and upload jobs (008, 009, 028) use: Count shows a number,
    // ByteAndSpeed and Byte (061 Ellanix report download) a size; Bool follows the last member.
    Count = Number,
    ByteAndSpeed = Size,
    Byte = Size,
    Bool = 5,
    // A share done, 058 Model.Download's report file download: no value shown, the number after Bool.
    Percent = 6,
    // A value shown as a number (008 Velsalix Download's file step): Number.
    Value = Number,
    // A share done, the Baidu feed Download's steps (008): Percent.
    Scale = Percent,
    // A count against a total (008 Toutiao Download's report step): Number.
    Total = Number,
    // A count of child steps (008 QH360 Download's CSV step): Number.
    ChildCount = Number,
    // A share done, 033 UploadManager's upload steps: Percent.
    Percentage = Percent,
    // 030 UploadManager's stages (numbered after the largest value).
    AnimateMode = 7,
    CUSTOM = 8,
    // Text shown as set, 028 UploadManager.Ideas's creative upload ("强制显示文字"): Text.
    Custom = Text,
    // A time shown in seconds, 028 UploadManager.Keywords's keyword upload: Time.
    秒 = Time,
  }
}

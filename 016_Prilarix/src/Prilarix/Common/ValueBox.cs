/*
 * String constants returned by FormatTo in ValueExtensions as display text for boolean and
 * device-type values, together with an empty string constant.
 */
namespace Prilarix.Common
{
    /// <summary>
    /// 常量字符串
    /// </summary>
    public static class ValueBox
    {
        public const string Empty = @"";

        public const string Bool1 = @"True";
        public const string Bool0 = @"False";
        public const string BoolZh1 = @"是";
        public const string BoolZh0 = @"否";

        public const string SemDeviceAll = @"全部设备";
        public const string SemDevicePC = @"PC设备";
        public const string SemDeviceMobile = @"移动设备";
    }
}

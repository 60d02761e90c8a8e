namespace Prilarix.Common
{
    /// <summary>
    /// The conversion the SDK calls on ids held as text or objects (Auth.GetAuth's string account
    /// id and the like), by MyConvert's lenient rules: null, empty or unreadable input gives the
    /// fallback.
    /// </summary>
    public static class ConvertExtensions
    {
        public static long ToLong(this object value, long defaultValue = 0) => MyConvert.ToLong(value, defaultValue);
    }
}

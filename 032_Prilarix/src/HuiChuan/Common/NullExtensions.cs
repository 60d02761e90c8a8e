namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Null tests written as calls on the value (aProgress.IsNotNull()), as the HuiChuan Bll
    /// pieces use them.
    /// </summary>
    public static class NullExtensions
    {
        public static bool IsNull(this object value)
        {
            return value == null;
        }

        public static bool IsNotNull(this object value)
        {
            return value != null;
        }
    }
}

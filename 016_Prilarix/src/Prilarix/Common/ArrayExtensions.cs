namespace Prilarix.Common
{
    /// <summary> 013 BatchAddRuleStrategyGridItem copies its strategy list so: a new array with the same items (null stays null). </summary>
    public static class ArrayExtensions
    {
        public static T[] Copy<T>(this T[] items) => items == null ? null : (T[])items.Clone();
        // 013 BatchAddStrategy's name for the same copy.
        public static T[] ListDeepCopy<T>(this T[] items) => Copy(items);
    }
}

namespace Prilarix.Common
{
    /// <summary> 013 BatchAddRuleStrategyGridItem copies its strategy list so: a new array with the same items (null stays null). </summary>
    public static class ArrayExtensions
    {
        public static T[] Copy<T>(this T[] items) => items == null ? null : (T[])items.Clone();
    }
}

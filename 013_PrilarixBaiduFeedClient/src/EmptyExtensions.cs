namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// Written from its callers (013 CustomProgress, ModuleSitePageItems): the emptiness checks they
    /// call as extension methods. A string is empty when it is null or has no characters; any other
    /// object is empty only when it is null.
    /// </summary>
    internal static class EmptyExtensions
    {
        internal static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        internal static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        internal static bool IsNullOrEmpty(this object value)
        {
            return value == null;
        }

        // 013 ModuleEditProcedural: a list is empty when it is null or has no items.
        internal static bool IsNullOrEmptyC<T>(this System.Collections.Generic.IEnumerable<T> list)
        {
            return Prilarix.Common.EnumerableForms.IsNullOrEmpty(list);
        }
    }
}

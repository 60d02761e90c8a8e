namespace Prilarix.ExControl
{
    public static partial class StringExtensions
    {
        // 013 FastAddDrawer's (and NewColumnConfig's) hidden log texts: the project's hidden-string placeholder.
        public static string UUInfo(this int aId) => "#" + aId;
    }
}

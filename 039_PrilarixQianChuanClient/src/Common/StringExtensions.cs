// The extension form of StringHelper.ReplaceSpecialChar, as PlanIdea calls it (item.ReplaceSpecialChar()).
namespace Prilarix.QianChuan.Client.Common
{
    internal static class StringExtensions
    {
        internal static string ReplaceSpecialChar(this string aText)
        {
            return StringHelper.ReplaceSpecialChar(aText);
        }
    }
}

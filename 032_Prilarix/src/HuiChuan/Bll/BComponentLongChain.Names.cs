// ELanguage.DeleteNoNothing.Language() (BComponentLongChain.ChangeWorker, its restore's log when no row was deleted): a language
// text no part holds; it answers the hidden-string placeholder ("#" and its key), as the project's lookups do.
namespace Prilarix.HuiChuan.Bll
{
    internal enum ELanguage
    {
        DeleteNoNothing,
    }

    internal static class ELanguageExtensions
    {
        internal static string Language(this ELanguage aKey) => "#" + aKey;
    }
}

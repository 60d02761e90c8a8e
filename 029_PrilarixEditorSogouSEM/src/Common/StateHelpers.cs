using QuaveNor.SEM;

namespace Prilarix.Editor.SogouSEM
{
    /// <summary>
    /// The names VelsalixAccountImport gives the tag and price states (written from that caller):
    /// each member stands for the existing value of the same meaning.
    /// </summary>
    internal static class TagHelper
    {
        internal enum ETag
        {
            /// <summary>An untouched row (tag 0).</summary>
            None = ETagType.Default,
            /// <summary>A changed row: 2, as 027's account imports write at the same step.</summary>
            Edited = ETagType.Update,
        }
    }

    internal static class PriceModeHelper
    {
        internal enum EMode : short
        {
            /// <summary>A zero bid: no price of the keyword's own.</summary>
            Advice = EPriceType.Default,
            /// <summary>The keyword's own bid.</summary>
            Basic = EPriceType.Custom,
        }
    }
}

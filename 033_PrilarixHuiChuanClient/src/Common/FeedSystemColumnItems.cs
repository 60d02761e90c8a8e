// Prilarix.SDKV3.Feed.BelnoDex.Utility.mFeedSystemColumnItems: the built-in default columns of the feed
// grid (ColumnConfigEnum.mFeed) that Common/ColumnConfigHelper registers in its defaults; no file holds it.
using System.Collections.Generic;
using Prilarix.ExControl;

namespace Prilarix.SDKV3.Feed.BelnoDex
{
    internal static class Utility
    {
        // No file shows its columns: an empty list, so the feed grid keeps the columns saved for it (a choice).
        internal static readonly List<ExColumnConfigModel> mFeedSystemColumnItems = new List<ExColumnConfigModel>();
    }
}

// Forms the HuiChuan client's creative screens and grid rows (Idea_*Control, Idea_*Item) call and no part
// holds: a cell's display text read straight from the cell (this[column].Long(), .Double(), .DoublePercent()),
// handing on to DisplayHelper as the sibling rows do with a cast ((long?)this[column]); and the hidden-string
// lookup in the form "key".Get(number), which, like the client's other lookups, answers "#" and the number.
using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Client
{
    internal static class IdeaDisplayNames
    {
        internal static string Long(this DataReaderValue aValue) => DisplayHelper.Long((long?)aValue);

        internal static string Double(this DataReaderValue aValue) => DisplayHelper.Double((double?)aValue);

        internal static string DoublePercent(this DataReaderValue aValue) => DisplayHelper.DoublePercent((double?)aValue);

        internal static string Get(this string aKey, int aId) => "#" + aId;
    }
}

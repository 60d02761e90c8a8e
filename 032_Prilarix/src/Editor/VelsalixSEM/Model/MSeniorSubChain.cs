/*
 * Holds one editable record of plain values: a title and description, three numbered groups of
 * header, text and target strings, the TargetUrl and ShowUrl strings, a pause state, plan and
 * group ids, and three relation strings. Copy is its only method. It builds a new instance
 * carrying every property value, so callers can edit the copy without touching the source object.
 * All accessors are auto-implemented, and the NoInlining attributes only stop the JIT from
 * inlining them.
 */
using System.Runtime.CompilerServices;
namespace Prilarix.Editor.VelsalixSEM.Model
{
    public class MSeniorSubChain
    {
        /// <summary>
        /// Every string property starts as null until it is set, and the class supplies no defaults
        /// and checks no content.
        /// </summary>
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string DescText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The suffix 1, 2 or 3 ties a Header, Text and Target together as one group. Copy keeps
        /// each value in its own numbered slot, so Header2 on the source always lands in Header2 on
        /// the copy.
        /// </summary>
        public string Header1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string Text1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string Target1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string Header2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string Text2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string Target2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string Header3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string Text3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string Target3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string TargetUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string ShowUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Pause is an enum value, so Copy stores the value itself, and changing Pause on the copy
        /// leaves the source unchanged.
        /// </summary>
        public Prilarix.HuiChuan.Common.EPause Pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// PlanId and GroupId are 0 on a new instance and are copied as plain long values.
        /// </summary>
        public long PlanId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public long GroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The three relation properties are single strings, and this class neither parses nor
        /// validates them.
        /// </summary>
        public string ImageLibRelations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string AppLibRelations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string PhoneLibRelations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Returns a property-by-property duplicate. Strings are immutable, so sharing the same
        /// string references means assigning a new value on one object cannot change the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MSeniorSubChain Copy()
        {
            // The initializer lists all nineteen properties. A property added to the class must
            // also be added here, or the copy leaves it at its default.
            return new MSeniorSubChain
            {
                Title = (Title),
                DescText = (DescText),
                Header1 = (Header1),
                Text1 = (Text1),
                Target1 = (Target1),
                Header2 = (Header2),
                Text2 = (Text2),
                Target2 = (Target2),
                Header3 = (Header3),
                Text3 = (Text3),
                Target3 = (Target3),
                TargetUrl = (TargetUrl),
                ShowUrl = (ShowUrl),
                ImageLibRelations = (ImageLibRelations),
                AppLibRelations = (AppLibRelations),
                PhoneLibRelations = (PhoneLibRelations),
                Pause = (Pause),
                PlanId = (PlanId),
                GroupId = (GroupId)
            };
        }
    }
}

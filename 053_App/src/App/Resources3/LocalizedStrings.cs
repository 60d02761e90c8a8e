/*
 * Supplies localized text through parameterless static accessors, one for each string. Each
 * accessor passes a fixed integer to ResourceKeys.KeyTable.Lookup to get a resource key. It then
 * hands that key, with the class-level resourceCulture, to Manager.GetString and returns the
 * result unchanged. The accessors keep no state of their own beyond the shared Manager and
 * resourceCulture members, so they can be called in any order. Nothing is cached, so every call
 * repeats both the key lookup and the resource fetch.
 */
using System.Runtime.CompilerServices;

namespace App.Resources3
{
    internal partial class LocalizedStrings
    {
        /// <summary>
        /// NoInlining keeps each accessor a real call in the compiled code, so the JIT never copies
        /// its body into a caller. Every accessor in the class carries this attribute. Removing it
        /// would change how the call is compiled, not which string comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText01()
        {
            // The key is resolved first and the culture is applied second. Lookup(49320) produces
            // the key, and GetString combines it with whatever resourceCulture holds at the moment
            // of the call. Changing resourceCulture between two calls can therefore change the
            // text this same accessor returns.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49320), resourceCulture);
        }

        /// <summary>
        /// Every accessor repeats this shape and differs only in its name and its integer literal.
        /// A change to how keys are looked up or how the culture is passed must be made in each
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText022()
        {
            // The argument 49338 is 18 above the previous accessor's 49320. The literals are not
            // derived from the method names, so the digits in a name say nothing about the value
            // it passes.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49338), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText03()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49356), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText044()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49372), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText054()
        {
            // From the previous accessor's 49372 to this 49552 there is a gap of 180, so the
            // arguments do not form one unbroken series. Each literal must stay exactly as
            // written, because a neighbour's value would select a different key.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49552), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText063()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49570), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText073()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49588), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText083()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49606), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText093()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49624), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText103()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49642), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText112()
        {
            // Here the step widens to 20, from 49642 to 49662, and the following accessors go back
            // to steps of 18. No rule in this code ties a step size to a method.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49662), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText122()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49680), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText132()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49698), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText144()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49716), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText15()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49734), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText16()
        {
            // This step is 16, from 49734 to 49750. That is a third step size, so the next value
            // can never be inferred from the previous one.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49750), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText173()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49768), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText18()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49786), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText19()
        {
            // The argument jumps from 49786 to 78640, into a different numeric range, even though
            // the method name continues the sequence of its neighbours.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78640), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText20()
        {
            // 71792 is lower than the previous accessor's 78640. The order of methods in the class
            // does not follow the order of the values they pass, so reordering or inserting
            // methods cannot rely on sorting by argument.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(71792), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText21()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(71812), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText223()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(71832), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText234()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(71852), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText242()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(71872), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText25()
        {
            // This accessor continues the series in steps of 20 begun at 71792: 71872 plus 20
            // gives 71892.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(71892), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText26()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(71912), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText27()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(71932), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText284()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(71952), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText294()
        {
            // 49800 sits between accessors passing 71952 and 71972. It continues the earlier 49xxx
            // series after LocalizedText18's 49786 (49786 plus 14). The ranges are interleaved
            // through the class rather than grouped.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49800), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText302()
        {
            // The series in steps of 20 resumes here: 71952 from LocalizedText284 plus 20 gives
            // 71972, skipping over the 49800 passed just above.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(71972), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText313()
        {
            // 78658 is 18 above LocalizedText19's 78640, picking up that range again after the
            // 71xxx accessors.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78658), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText32()
        {
            // From here the 78xxx series advances by 20 each time: 78658, 78678, 78698 and onward.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78678), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText332()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78698), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText34()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78718), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText353()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78738), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText364()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78758), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText373()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78778), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText38()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78798), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText392()
        {
            // Another interleaved value: 49818 is 49800 plus 18. It continues the 49xxx range
            // while the surrounding accessors use 78xxx values.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49818), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText40()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78818), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText412()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78838), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText42()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78858), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText432()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78878), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText442()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78898), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText45()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78918), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText462()
        {
            // 49836 follows 49818 by 18. It is again placed among accessors whose arguments run in
            // the 78xxx range.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49836), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText474()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78938), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText48()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78958), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText494()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78978), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText503()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(78998), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText513()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79018), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText522()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79038), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText532()
        {
            // The step grows to 22 here, from 79038 to 79060. The following accessors alternate
            // between steps of 20 and 22, for example 79060 to 79080 and then to 79102.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79060), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText54()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79080), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText553()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79102), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText562()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79122), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText574()
        {
            // 79122 to 79144 is another step of 22. The spacing between literals varies even
            // within one numeric range.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79144), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText584()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79166), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText592()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79186), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText604()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79208), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText614()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79230), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText622()
        {
            // 49854, which is 49836 plus 18, is one more interleaved value from the 49xxx range.
            // It sits between 79230 and 79250.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(49854), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText634()
        {
            // 79250 is 79230 plus 20. The 79xxx series carries on directly past the interleaved
            // accessor above it.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79250), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText64()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79270), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText652()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79290), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText663()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79310), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText673()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79330), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText683()
        {
            // The sequence keeps a step of 20 through this stretch: 79330, 79350, 79370, 79390 and
            // so on, up to the last accessor.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79350), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText692()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79370), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText70()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79390), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText713()
        {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79410), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText72()
        {
            // 79430 is the final literal, 20 above 79410. Like every accessor here, this one
            // returns whatever GetString yields, with no check and no fallback, so a null or
            // missing result reaches the caller as is.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(79430), resourceCulture);
        }
    }
}

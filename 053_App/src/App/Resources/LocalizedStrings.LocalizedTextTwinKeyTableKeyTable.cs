/*
 * Each parameterless static accessor returns one localized string. It passes a fixed integer to
 * ResourceKeyTable.KeyTable.GetKey, hands the returned key to Resources.GetString together with
 * resourceCulture, and returns that text to the caller. Every accessor follows this same path:
 * integer literal, then GetKey, then GetString, then the result. Resources and resourceCulture are
 * shared by every accessor, so whatever they hold when a call runs decides the lookup for all of
 * them. Nothing here keeps a result between calls, so each call repeats both lookups.
 */
using System.CodeDom.Compiler;

namespace App.Resources
{
    internal partial class LocalizedStrings
    {
        /// <summary>
        /// MethodImplOptions.NoInlining stops the JIT from folding this accessor into its callers,
        /// so each call runs as its own method frame. Every accessor in this class carries the same
        /// attribute, so a new accessor added alongside them would need it too to behave alike at
        /// run time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText013() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55670), resourceCulture);
        /// <summary>
        /// LocalizedText02 passes 55688, which is LocalizedText013's 55670 plus 18. That gap of 18
        /// holds between each pair of neighbours down to LocalizedText45 at 56462. Below that the
        /// spacing changes, so each accessor's integer must be copied exactly as written rather
        /// than worked out from the line above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText02() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55688), resourceCulture);
        /// <summary>
        /// The digits at the end of each name carry no meaning in this code. LocalizedText02 and
        /// LocalizedText03 sit between LocalizedText013 and LocalizedText043, and only the integer
        /// literal decides which key is requested. Callers must use each name exactly as declared,
        /// and renaming one does not change the text it returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText03() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55706), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText043() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55724), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText05() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55742), resourceCulture);
        /// <summary>
        /// C# evaluates arguments left to right. GetKey therefore runs first, then resourceCulture
        /// is read, and only then is GetString called. If GetKey throws, GetString is never reached
        /// and the exception goes straight to the caller of LocalizedText06.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText06() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55760), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText07() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55778), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText08() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55796), resourceCulture);
        /// <summary>
        /// These expression-bodied accessors contain no try or catch. Any exception from the key
        /// lookup or the string lookup goes to the caller unchanged, and no default text is
        /// substituted at this level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText092() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55814), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText102() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55832), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText113() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55850), resourceCulture);
        /// <summary>
        /// resourceCulture is read each time the accessor runs, not once when the class is first
        /// used. A culture change made before a call therefore shows up in that call's result, and
        /// earlier returned strings are not updated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText12() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55868), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText132() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55886), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText142() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55904), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText153() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55922), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText162() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55940), resourceCulture);
        /// <summary>
        /// The arguments here rise strictly from top to bottom, and none appears twice. A line
        /// copied to make a new accessor must get its own integer. Otherwise both accessors pass
        /// GetKey the same value and request the same key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText172() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55958), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText183() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55976), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText192() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(55994), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText20() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56012), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText21() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56030), resourceCulture);
        /// <summary>
        /// The accessors themselves write no field and keep no local state beyond the call. Calling
        /// them from several threads adds no shared writes in this code; any shared state lives in
        /// Resources, resourceCulture or KeyTable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText222() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56048), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText23() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56066), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText243() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56084), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText252() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56102), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText262() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56120), resourceCulture);
        /// <summary>
        /// The string from GetString is returned as is, with no trimming, formatting or null check.
        /// Callers that build messages from LocalizedText273 or its neighbours see exactly what the
        /// resource lookup produced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText273() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56138), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText283() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56156), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText29() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56174), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText303() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56192), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText312() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56210), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText32() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56228), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText33() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56246), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText343() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56264), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText352() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56282), resourceCulture);
        /// <summary>
        /// To add an accessor, keep the same four pieces: the NoInlining attribute, internal static
        /// string, a distinct integer passed to ResourceKeyTable.KeyTable.GetKey, and
        /// resourceCulture as the second argument to GetString. Dropping resourceCulture would
        /// change the culture argument for that one accessor alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText36() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56300), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText37() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56318), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText382() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56336), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText393() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56354), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText402() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56372), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText413() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56390), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText422() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56408), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText432() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56426), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText442() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56444), resourceCulture);
        /// <summary>
        /// LocalizedText45 passes 56462, the last value in the run of steps of 18 that started at
        /// 55670. Counting that run: (56462 − 55670) / 18 = 44 steps, covering the 45 accessors
        /// from LocalizedText013 to here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText45() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56462), resourceCulture);
        /// <summary>
        /// LocalizedText463 passes 56476, only 14 above 56462. The next two gaps are also 14
        /// (56490, 56504). The gaps then return to 18 for LocalizedText49 (56522) and
        /// LocalizedText502 (56540).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText463() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56476), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText472() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56490), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText483() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56504), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText49() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56522), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText502() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56540), resourceCulture);
        /// <summary>
        /// LocalizedText513 passes 56554, 14 above LocalizedText502's 56540. From LocalizedText522
        /// onward the gap becomes 20, as in 56574, 56594 and 56614, running through
        /// LocalizedText583 at 56694.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText513() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56554), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText522() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56574), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText532() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56594), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText543() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56614), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText552() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56634), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText563() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56654), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText573() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56674), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText583() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56694), resourceCulture);
        /// <summary>
        /// LocalizedText59 passes 56712, a gap of 18 from 56694 set between runs of 20.
        /// LocalizedText60 then resumes with 56732. A mixed pattern like this is why no formula
        /// here reproduces the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText59() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56712), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText60() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56732), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText612() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56752), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText622() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56772), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText63() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56792), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText642() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56812), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText653() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56832), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText662() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56852), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText67() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56872), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText683() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56892), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText693() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56912), resourceCulture);
        /// <summary>
        /// LocalizedText703 passes 56930, 18 above LocalizedText693's 56912. The last two accessors
        /// go back to gaps of 20, at 56950 and 56970.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText703() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56930), resourceCulture);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText71() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56950), resourceCulture);
        /// <summary>
        /// LocalizedText72 passes 56970, the largest argument in this class. The arguments rise
        /// without a break from 55670 at the top, so sorting the accessors by argument gives the
        /// same order as they appear here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText72() => Resources.GetString(ResourceKeyTable.KeyTable.GetKey(56970), resourceCulture);
    }
}

/*
 * Each method returns one string: it turns a fixed integer into a key with KeyIndex.jQN5T3xqjFP,
 * then passes that key and the shared LocalizedStrings2.midYp5avZ0r to ResourceLookup.GetString.
 * Every accessor in the file has the same one-line shape and differs only in that integer, which
 * always equals the number in the method's name. The methods keep no state of their own. Their
 * only shared input is midYp5avZ0r, so whatever it holds at call time is used by every accessor.
 * Each call repeats the whole lookup rather than reusing an earlier result.
 */
using System.Runtime.CompilerServices;
using ResourceKeys;

namespace Localization2
{
  internal partial class LocalizedStrings2
  {
    /// <summary>
    /// NoInlining stops the JIT from folding this body into its callers, so each use is a real call
    /// through this method's own frame. SpecialName sets the metadata flag that marks the method
    /// name as special to compilers and tools. Every accessor below carries both attributes, so a
    /// new accessor should copy them together with the body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258492() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258492), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// The integer passed to jQN5T3xqjFP is the only thing that sets this accessor apart from its
    /// neighbours. Here it is 258510, matching the name. If a copied accessor had its name changed
    /// but not its argument, it would look up the same entry as the method it was copied from.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258510() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258510), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258528() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258528), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// C# evaluates arguments left to right. So jQN5T3xqjFP(258546) runs and produces its key
    /// before midYp5avZ0r is read, and only then is GetString called with both values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258546() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258546), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258564() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258564), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// Nothing here stores the returned string. Two calls to this accessor each run the key step
    /// and GetString again. A caller that needs the value several times in a tight loop can keep it
    /// in a local.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258582() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258582), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258600() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258600), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258618() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258618), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// No null or empty check is made on what GetString returns. The caller gets that value exactly
    /// as produced, so any handling of a missing entry depends on ResourceLookup, not on this
    /// accessor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258636() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258636), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258654() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258654), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258672() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258672), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258690() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258690), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// There is no try or catch around the call. Any exception thrown by jQN5T3xqjFP, by reading
    /// midYp5avZ0r, or by GetString reaches the caller of this accessor unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258708() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258708), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258726() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258726), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258744() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258744), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258762() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258762), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258780() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258780), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258798() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258798), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258816() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258816), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// These accessors are static and internal. They are called through the class name from
    /// anywhere in the same assembly, with no instance of LocalizedStrings2 needed. midYp5avZ0r is
    /// likewise reached through the class name rather than an instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258834() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258834), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258852() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258852), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258870() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258870), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258888() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258888), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258906() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258906), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258924() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258924), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258942() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258942), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258960() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258960), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// The partial modifier lets this file add members to LocalizedStrings2 while midYp5avZ0r is
    /// declared in another part of the same class. Renaming that member means updating every
    /// accessor here, since each one refers to it by name.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258978() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258978), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText258996() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(258996), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259014() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259014), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259032() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259032), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259050() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259050), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259068() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259068), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259086() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259086), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259104() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259104), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259122() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259122), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259140() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259140), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// From 258492 up to 259140 the arguments rise by 18 from one accessor to the next. Here the
    /// step changes to 14: 259140, 259154, 259168, 259182. The number for a new accessor therefore
    /// has to come from wherever its entry is defined, not be extrapolated from a fixed step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259154() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259154), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259168() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259168), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259182() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259182), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259200() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259200), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259218() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259218), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// After 259200 and 259218 (a step of 18), this argument is 259232, a step of 14. From here on
    /// the step becomes 20, as in 259252 and 259272 below, so the spacing shifts again within the
    /// file.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259232() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259232), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259252() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259252), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259272() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259272), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259292() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259292), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259312() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259312), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259332() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259332), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259352() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259352), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259372() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259372), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// This accessor follows 259372 with 259390, a step of 18 inside a run that otherwise rises by
    /// 20. The next accessor returns to steps of 20, starting at 259410. The spacing is not
    /// uniform, and no rule in this file derives one argument from another.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259390() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259390), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259410() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259410), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259430() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259430), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259450() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259450), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259470() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259470), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// Each argument is used exactly once in the file, and each method name is unique, so an
    /// accessor can be found either by its name or by the integer it passes. Keeping that
    /// one-to-one pairing means a search for a number finds exactly one caller of jQN5T3xqjFP with
    /// it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259490() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259490), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259510() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259510), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259530() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259530), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259550() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259550), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259570() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259570), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259590() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259590), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// 259590 to 259608 is another step of 18 between runs of 20. The following accessors go
    /// 259628, 259648 and so on up to 259808. As elsewhere, the argument here must stay equal to
    /// the number in the name.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259608() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259608), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259628() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259628), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259648() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259648), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259668() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259668), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259688() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259688), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// Like every accessor here, this method takes no parameters. Callers cannot pass in a
    /// different key or a different second argument to GetString. Choosing another string means
    /// calling another accessor, not changing this one's input.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259708() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259708), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259728() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259728), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259748() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259748), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259768() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259768), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259788() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259788), LocalizedStrings2.midYp5avZ0r);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259808() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259808), LocalizedStrings2.midYp5avZ0r);

    /// <summary>
    /// This accessor passes 259826, 18 above 259808, and is the highest argument in the file. An
    /// accessor added after it needs the same two attributes, the same midYp5avZ0r second argument,
    /// and a name whose number equals the integer it passes to jQN5T3xqjFP.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText259826() => ResourceLookup.GetString(KeyIndex.jQN5T3xqjFP(259826), LocalizedStrings2.midYp5avZ0r);
  }
}

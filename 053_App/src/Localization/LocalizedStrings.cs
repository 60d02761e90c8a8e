/*
 * Looks up localized text through a set of parameterless static accessors on LocalizedStrings,
 * each returning one string. Every accessor is an expression body that turns a fixed integer into
 * a resource key with KeyTables.EncodedTable.Decode. It then passes that key and the static
 * resourceCulture member to ResourceManager.GetString. Nothing is cached, so the decoding and the
 * lookup run again on every call, and each call reads resourceCulture afresh. The only state these
 * methods share is those two static members of the class.
 */
using System.Runtime.CompilerServices;

namespace Localization
{
  internal partial class LocalizedStrings
  {
    /// <summary>
    /// LocalizedText01 returns whatever GetString yields for the key that Decode builds from its
    /// literal argument. NoInlining stops the JIT from merging this body into callers, so every
    /// call site still enters this method. SpecialName sets the special-name flag in the method's
    /// metadata. Every accessor below repeats the same two attributes and body shape, differing
    /// only in name and integer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText01() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38534), LocalizedStrings.resourceCulture);

    /// <summary>
    /// The key is computed inside the expression body, not stored in a field.
    /// KeyTables.EncodedTable must therefore be usable whenever an accessor runs. A failure inside
    /// Decode surfaces as an exception from this accessor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText02() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38556), LocalizedStrings.resourceCulture);

    /// <summary>
    /// The integer argument selects the resource, not the numeric suffix in the method name.
    /// Renaming an accessor changes nothing about what it returns, but changing its integer does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText03() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38578), LocalizedStrings.resourceCulture);

    /// <summary>
    /// Because resourceCulture is read at call time, assigning it switches the language of every
    /// later call to this and all sibling accessors. Strings already returned keep their old text.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText04() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38600), LocalizedStrings.resourceCulture);

    /// <summary>
    /// If ResourceManager is a System.Resources.ResourceManager, a null culture argument makes
    /// GetString use the current thread's UI culture. A null resourceCulture would then make every
    /// accessor follow the calling thread.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText054() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38622), LocalizedStrings.resourceCulture);

    /// <summary>
    /// For a System.Resources.ResourceManager, GetString returns null rather than throwing when no
    /// searched resource set has the key. Callers should be ready for a null result from any
    /// accessor here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText063() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38644), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText07() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38666), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText08() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38688), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText09() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38710), LocalizedStrings.resourceCulture);

    /// <summary>
    /// Decode receives only a literal integer and never a culture. The key is therefore the same in
    /// every language, and only the value GetString finds for it varies with resourceCulture.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText104() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38732), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText11() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38754), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText12() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38776), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText132() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38798), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText14() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38820), LocalizedStrings.resourceCulture);

    /// <summary>
    /// Worked example for a System.Resources.ResourceManager: with resourceCulture set to fr-FR,
    /// GetString looks in fr-FR resources first, then fr, then the neutral resources. It returns
    /// the first match for the decoded key.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText156() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38842), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText166() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38864), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText175() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38886), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText185() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38908), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText192() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38930), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText206() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38952), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText212() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38974), LocalizedStrings.resourceCulture);

    /// <summary>
    /// Each accessor passes a different literal, and the literals rise through the file in the
    /// order the methods are written. Two accessors can therefore share a key only if Decode maps
    /// two different integers to the same string.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText225() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(38990), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText234() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39010), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText245() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39030), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText256() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39050), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText262() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39070), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText273() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39090), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText284() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39110), LocalizedStrings.resourceCulture);

    /// <summary>
    /// A new accessor should follow the same pattern, keeping both attributes to match its
    /// siblings. Its integer must be one that Decode accepts. What happens for any other integer
    /// depends entirely on Decode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText296() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39130), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText303() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39150), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText314() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39170), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText325() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39190), LocalizedStrings.resourceCulture);

    /// <summary>
    /// Each call costs one Decode plus one resource lookup. A caller that uses the text repeatedly,
    /// for example inside a loop, can keep the returned string. The result only changes when
    /// resourceCulture or the resources themselves change.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText33() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39208), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText342() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39228), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText352() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39248), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText365() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39270), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText372() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39290), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText385() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39310), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText392() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39330), LocalizedStrings.resourceCulture);

    /// <summary>
    /// These accessors are internal and static, so code in the same assembly calls them without
    /// creating a LocalizedStrings instance. The first call touches ResourceManager and
    /// resourceCulture, which runs whatever static initialization the class defines before the
    /// lookup proceeds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText40() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39350), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText412() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39370), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText425() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39390), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText43() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39410), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText44() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39430), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText453() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39448), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText464() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39468), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText475() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39488), LocalizedStrings.resourceCulture);

    /// <summary>
    /// Exceptions thrown by Decode or by GetString reach the caller unchanged. These bodies have no
    /// try or catch and supply no fallback text.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText48() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39506), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText493() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39526), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText505() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39544), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText51() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39564), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText525() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39582), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText534() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39600), LocalizedStrings.resourceCulture);

    /// <summary>
    /// For a System.Resources.ResourceManager, GetString throws InvalidOperationException when the
    /// key names a resource that is not a string. Such a key would make this accessor fail instead
    /// of returning null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText543() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39616), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText552() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39634), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText563() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39656), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText574() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39678), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText582() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39700), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText592() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39722), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText606() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39744), LocalizedStrings.resourceCulture);

    /// <summary>
    /// Callers cannot choose a culture per call, because every accessor is parameterless. Getting
    /// text in another language means changing resourceCulture, and that change applies to all
    /// accessors at once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText615() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39766), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText624() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39788), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText633() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39810), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText644() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39832), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText65() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39854), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText66() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39872), LocalizedStrings.resourceCulture);

    /// <summary>
    /// NoInlining guarantees that this accessor keeps its own stack frame. A stack trace from a
    /// failure in Decode or GetString therefore names the accessor that made the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText67() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39892), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText686() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39912), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText69() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39930), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText706() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39950), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText71() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39970), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText725() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(39990), LocalizedStrings.resourceCulture);

    /// <summary>
    /// Callers reach each text through its accessor's name rather than by passing a key. Removing
    /// or renaming an accessor breaks every caller that names it at compile time, even though the
    /// resources themselves are unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText73() => LocalizedStrings.ResourceManager.GetString(KeyTables.EncodedTable.Decode(40012), LocalizedStrings.resourceCulture);
  }
}

/*
 * Exposes parameterless static accessors that each return one localized string. Every accessor
 * turns a fixed integer into a resource name through ResourceKeys.KeyDecoder.GetKey. It then asks
 * the class's ResourceManager for the string under that name, passing the shared resourceCulture
 * field as the culture. The only state involved is that ResourceManager and resourceCulture, which
 * every accessor here reads and none writes, so the accessors can be called in any order and any
 * number of times. Nothing is cached at this level: each call repeats the key lookup and the
 * resource read.
 */
using System.Runtime.CompilerServices;

#nullable disable
namespace App.Resources
{
  internal partial class LocalizedStrings
  {
    /// <summary>
    /// The integer 52304 is the lowest argument in the group, and the arguments rise strictly from
    /// here to the last accessor. No two accessors share an argument, so each reads its own
    /// resource name.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText012() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52304), LocalizedStrings.resourceCulture);

    /// <summary>
    /// A null resourceCulture is allowed. ResourceManager.GetString then uses the current thread's
    /// CurrentUICulture, so the text returned can differ between threads whose UI cultures differ.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText02() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52322), LocalizedStrings.resourceCulture);

    /// <summary>
    /// When the chosen culture has no entry for the name, ResourceManager falls back through parent
    /// cultures to the neutral resources. Only if none of them holds the name does this return
    /// null, so callers should be ready for a null result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText032() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52338), LocalizedStrings.resourceCulture);

    /// <summary>
    /// NoInlining keeps this a real call in every caller, so the JIT never copies the GetKey and
    /// GetString sequence into the calling method, and each use appears as its own frame in stack
    /// traces.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText044() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52356), LocalizedStrings.resourceCulture);

    /// <summary>
    /// If the resource stored under the decoded name is not a string, GetString throws
    /// InvalidOperationException rather than returning null. This method does not catch it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText053() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52374), LocalizedStrings.resourceCulture);

    /// <summary>
    /// If no resource set can be located for the culture or any of its fallbacks, GetString throws
    /// MissingManifestResourceException, which reaches the caller unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText066() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52392), LocalizedStrings.resourceCulture);

    /// <summary>
    /// ResourceManager does not accept a null resource name, so a null result from GetKey would
    /// make GetString throw ArgumentNullException here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText075() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52410), LocalizedStrings.resourceCulture);

    /// <summary>
    /// Changing the integer here changes which resource is read while the method name stays the
    /// same, so every caller would receive different text with no compile error to flag it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText085() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52426), LocalizedStrings.resourceCulture);

    /// <summary>
    /// SpecialName only sets a metadata flag that compilers and tools can read. It does not change
    /// what the method returns at run time.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText097() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52444), LocalizedStrings.resourceCulture);

    /// <summary>
    /// The declarations follow the ordinal text order of the method names, which is why
    /// LocalizedText10 sits after LocalizedText097 and not next to shorter numbers. The integer
    /// arguments still rise along this order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText10() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52462), LocalizedStrings.resourceCulture);

    /// <summary>
    /// The result is not stored anywhere in this method, so a change to the static resourceCulture
    /// between two calls is seen by the second call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText113() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52480), LocalizedStrings.resourceCulture);

    /// <summary>
    /// After the first lookup for a culture, ResourceManager normally serves the resource set from
    /// its own cache. Repeated calls therefore do not reread the resource data, though GetKey still
    /// runs every time.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText12() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52498), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText13() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52516), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText143() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52534), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText155() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52552), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText163() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52570), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText175() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52588), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText182() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52606), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText198() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52622), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText202() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52640), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText216() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52658), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText223() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52676), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText235() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52694), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText243() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52710), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText254() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52728), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText262() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52746), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText274() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52764), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText286() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52782), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText293() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52800), LocalizedStrings.resourceCulture);

    /// <summary>
    /// LocalizedText30 passes 52818, which follows the 52800 of LocalizedText293. The name text
    /// orders it after 293 even though 30 is the smaller number.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText30() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52818), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText318() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52836), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText32() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52852), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText338() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52870), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText348() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52888), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText352() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52906), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText363() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52924), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText37() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52940), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText386() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52958), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText396() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52976), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText405() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(52994), LocalizedStrings.resourceCulture);

    /// <summary>
    /// The step between neighbouring arguments is not constant. For example, 52994 to 53012 is 18,
    /// 53012 to 53026 is 14, and 53046 to 53070 is 24, so no accessor's argument can be worked out
    /// from its neighbour's.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText412() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53012), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText424() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53026), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText437() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53046), LocalizedStrings.resourceCulture);

    /// <summary>
    /// This method shares the same body shape as every other accessor in the group. Only the
    /// integer passed to GetKey and the method name distinguish it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText445() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53070), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText45() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53094), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText463() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53118), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText47() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53142), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText484() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53166), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText493() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53190), LocalizedStrings.resourceCulture);

    /// <summary>
    /// The string from GetString is returned as is, with no trimming, formatting or substitution.
    /// Any text the caller needs to insert must be added after this returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText508() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53214), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText515() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53238), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText527() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53262), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText533() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53282), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText542() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53302), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText554() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53324), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText562() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53344), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText573() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53364), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText585() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53382), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText594() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53402), LocalizedStrings.resourceCulture);

    /// <summary>
    /// Both the decoded name and the culture are read at call time, never at type load. Nothing
    /// needs to be initialised in a particular order before the first call, beyond whatever
    /// ResourceManager itself requires.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText603() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53420), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText61() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53440), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText627() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53458), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText636() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53478), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText645() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53496), LocalizedStrings.resourceCulture);

    /// <summary>
    /// This takes no parameters and has no side effects of its own beyond the calls it makes to
    /// GetKey and GetString.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText657() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53512), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText668() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53530), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText674() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53548), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText687() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53562), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText696() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53586), LocalizedStrings.resourceCulture);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText706() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53610), LocalizedStrings.resourceCulture);

    /// <summary>
    /// LocalizedText71 passes 53634, placed after LocalizedText706 by name text rather than by
    /// numeric suffix, and still continuing the rising sequence.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText71() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53634), LocalizedStrings.resourceCulture);

    /// <summary>
    /// The last accessor passes 53658, the highest argument in the group, which closes the rising
    /// sequence that began at 52304.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static string LocalizedText726() => ResourceManager.GetString(ResourceKeys.KeyDecoder.GetKey(53658), LocalizedStrings.resourceCulture);
  }
}

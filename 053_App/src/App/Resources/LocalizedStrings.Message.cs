namespace App.Resources
{
    using System.Resources;
    using System.Runtime.CompilerServices;
    internal partial class LocalizedStrings
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message01()
        {
            // Each accessor passes its own fixed integer to ResourceData.BlobIndex.Decode, and the
            // returned string is used as the resource name. GetString searches resourceCulture's
            // resource set and its fallback chain, and returns null if none of them holds that
            // name. If Decode returns null, GetString throws ArgumentNullException before any
            // lookup.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79784), resourceCulture);
        }
        
        /// <summary>
        /// SpecialName only sets the specialname flag on the method in metadata. It does not change
        /// what the lookup returns. Every accessor in this file carries it together with
        /// NoInlining.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message02()
        {
            // No two accessors here pass the same literal. Even so, two different literals could
            // still decode to the same resource name, because these lines never compare the
            // decoded keys.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79802), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message03()
        {
            // The literals do not follow the method numbering. Message02 passes 79802 and
            // Message03 passes 53832, so an accessor's number cannot be worked out from its
            // position, and each one must be checked or changed on its own.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(53832), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message04()
        {
            // If the resource stored under the decoded name exists but is not a string, GetString
            // throws InvalidOperationException instead of returning it. A non-string resource
            // added under one of these names would therefore break this accessor at run time.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(53850), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message05()
        {
            // When resourceCulture is null, ResourceManager uses the calling thread's
            // CurrentUICulture at the moment of the call. The same accessor can then return
            // different text on threads whose UI cultures differ.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(53868), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message06()
        {
            // Culture fallback example: if resourceCulture is fr-CA and the decoded name exists
            // only in the fr resources, the fr text comes back. If it exists only in the neutral
            // resources, the neutral text comes back. If it exists in none of them, the result is
            // null.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(53886), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message07()
        {
            // GetString throws MissingManifestResourceException when it can find no usable
            // resource set for the culture and no neutral resources either. That exception, like
            // any thrown by Decode, leaves this method unchanged because there is no try or catch
            // here.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(53904), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message08()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(53958), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message09()
        {
            // A null result is passed straight to the caller. A caller that hands it to
            // string.Format as the format string gets ArgumentNullException there, so callers need
            // a null check if a name might be absent.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(53976), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message10()
        {
            // Nothing in this class keeps the decoded key or the returned text, so every call runs
            // Decode again. ResourceManager keeps the resource sets it has already loaded, so
            // repeated calls do not reload the resource files.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(53994), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message11()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54012), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message12()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54030), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message13()
        {
            // Because resourceCulture is read on every call, changing it affects the next call of
            // every accessor in the class at once. Strings that callers fetched earlier stay in
            // the old culture.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54048), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message14()
        {
            // Unless IgnoreCase is set on the ResourceManager, resource names are matched
            // case-sensitively. The string Decode produces must match the stored name exactly, or
            // GetString returns null.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79820), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message15()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79838), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message16()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54066), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message17()
        {
            // A wrong literal still compiles and runs; it simply fetches another resource or null.
            // A change to any of these integers therefore shows up only at run time, in the text
            // the caller receives.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79856), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message18()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79874), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message19()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54180), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message20()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54198), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message21()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54216), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message22()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54234), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message23()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54252), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message24()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54270), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message25()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54288), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message26()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54306), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message27()
        {
            // The text is returned exactly as the resource holds it, with no trimming, formatting
            // or substitution, so any placeholders in it are left for the caller to fill.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79890), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message28()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54360), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message29()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54378), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message30()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54396), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message31()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54414), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message32()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54432), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message33()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54450), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message34()
        {
            // These accessors are static and take no arguments, so a caller needs no instance.
            // Their only inputs are the literal and the static members ResourceManager and
            // resourceCulture.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79906), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message35()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79924), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message36()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79942), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message37()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54468), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message38()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54486), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message39()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54504), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message40()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54522), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message41()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54540), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message42()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54558), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message43()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54576), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message44()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54594), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message45()
        {
            // The internal modifier limits callers to this assembly and to any assemblies it names
            // in InternalsVisibleTo. Renaming an accessor is therefore a change inside the
            // assembly unless such friends call it.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79958), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message46()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54612), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message47()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79974), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message48()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54630), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message49()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54648), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message50()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54666), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message51()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54684), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message52()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54702), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message53()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54720), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message54()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54738), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message55()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54756), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message56()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54774), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message57()
        {
            // A new accessor added after this pattern works only if its literal decodes to a name
            // present in at least one resource set reachable by fallback. Otherwise it returns
            // null when called, and the compiler cannot catch this.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(79990), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message58()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(80008), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message59()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54792), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message60()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54810), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message61()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54828), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message62()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54846), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message63()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54864), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message64()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54882), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message65()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54900), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message66()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54918), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message67()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(54936), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message68()
        {
            // NoInlining keeps each call a real call into this method rather than copying its body
            // into the caller. Stack traces, profilers and breakpoints therefore see every
            // accessor as its own frame.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(80024), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message69()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(80042), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message70()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(55044), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message71()
        {
            // The order of these accessors in the file has no effect on the result. Each one is
            // independent, and calling any of them first, last or repeatedly yields the same
            // lookup as long as resourceCulture and the resources are unchanged.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(55296), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message72()
        {
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(55332), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string Message73()
        {
            // Nothing in this file lists or loops over the accessors, so each message is reached
            // only by calling its method by name. This accessor is the last one in this file.
            return ResourceManager.GetString(ResourceData.BlobIndex.Decode(55350), resourceCulture);
        }
    }
}

/*
 * Provides a run of parameterless static accessors on the partial LocalizedStrings class, and each
 * one returns a single localized string. Each accessor passes its own fixed integer to
 * ResourceIds.KeyLookup.Resolve to get a resource name. It then asks the class's ResourceManager
 * member for the string stored under that name, in the culture held by resourceCulture. The
 * accessors share only those two class members, so they can be called in any order and any number
 * of times. A change to resourceCulture changes the language of all of them together.
 */
namespace App.Resources
{
    using System.Runtime.CompilerServices;

    internal partial class LocalizedStrings
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this accessor into its caller. Each accessor
        /// therefore stays a separate call and shows up as its own frame in stack traces and
        /// profilers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText01()
        {
            // Two steps run in order on every call. Resolve first turns the integer into a
            // resource name, and only then does GetString search the resources for that name.
            // Nothing is cached in this method, so each call repeats both steps.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255662), resourceCulture);
        }

        /// <summary>
        /// SpecialName only sets the specialname metadata flag on the method. It does not change
        /// what the method returns at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText02()
        {
            // The integer argument is the only thing that sets this accessor apart from its
            // neighbours. Editing it makes the method return a different resource, or none, while
            // its name stays the same.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255680), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText03()
        {
            // If no resource with the resolved name exists in the chosen culture or any fallback
            // culture, GetString returns null instead of throwing. Callers of these accessors must
            // be ready for null.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255698), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText04()
        {
            // If resourceCulture is null, GetString uses the current thread's UI culture. The
            // returned language then follows CultureInfo.CurrentUICulture at the moment of the
            // call.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255716), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText05()
        {
            // For a specific culture such as fr-CA, the lookup falls back to fr and then to the
            // neutral resources before it gives up. A partly translated set therefore still yields
            // text.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255734), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText06()
        {
            // If Resolve returns null, GetString throws ArgumentNullException instead of returning
            // null. A failed key lookup therefore surfaces as an exception, not as missing text.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255752), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText07()
        {
            // If the ResourceManager finds no usable resources at all, not even the neutral ones,
            // GetString throws MissingManifestResourceException rather than returning null.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255770), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText08()
        {
            // The resource stored under the resolved name must hold a string. If it holds any
            // other kind of object, GetString throws InvalidOperationException.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255788), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText09()
        {
            // Because the accessors are static and take no arguments, no instance of
            // LocalizedStrings is needed. Every caller sees the same result for the same culture
            // and the same resources.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255806), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText10()
        {
            // Each accessor uses its own integer, and in this run the integers rise with the
            // method's number. Reusing one integer in two accessors would make both return the
            // same text.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255824), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText11()
        {
            // A new accessor should follow the same shape: the two attributes, a parameterless
            // internal static string method, and a single return of GetString with an unused
            // integer passed to Resolve.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255842), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText12()
        {
            // The culture is read fresh on each call. Changing resourceCulture between two calls
            // of the same accessor can therefore give two different strings.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255860), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText13()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255878), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText14()
        {
            // The ResourceManager loads a culture's resource set on first use and keeps it. Only
            // the first call for a culture pays the cost of loading, and later calls reuse the
            // loaded set.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255896), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText15()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255914), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText16()
        {
            // The stored value is returned as is, with no formatting placeholders filled in here.
            // Any placeholders the text contains must be filled by the caller, for example with
            // string.Format.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255932), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText17()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255950), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText18()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255968), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText19()
        {
            // The accessor has no try or catch. An exception thrown by Resolve means GetString is
            // never reached, and the exception passes unchanged to the caller.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255986), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText20()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256004), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText21()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256022), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText22()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256040), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText23()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256058), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText24()
        {
            // GetString matches the name case-sensitively unless the ResourceManager's IgnoreCase
            // property is set. The exact spelling that Resolve returns therefore matters.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256076), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText25()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256094), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText26()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256112), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText27()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256130), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText28()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256148), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText29()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256166), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText30()
        {
            // Each accessor returns a single expression. When comparing two of them, the only
            // per-method differences to check are the attributes and the argument passed to
            // Resolve.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256186), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText31()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256204), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText32()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256222), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText33()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256240), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText34()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256258), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText35()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256276), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText36()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256294), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText37()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256312), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText38()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256330), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText39()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256348), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText40()
        {
            // A null culture and a missing resource give different outcomes. A null culture uses
            // the UI culture and can still find text, while a missing name makes GetString return
            // null.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256366), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText41()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256384), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText42()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256402), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText43()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256420), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText44()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256438), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText45()
        {
            // Because these accessors are internal, code in the same assembly can call them.
            // Assemblies granted access through InternalsVisibleTo can also call them, but other
            // assemblies cannot.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256456), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText46()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256474), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText47()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256492), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText48()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256510), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText49()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256528), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText50()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256546), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText51()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256564), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText52()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256582), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText53()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256600), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText54()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256618), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText55()
        {
            // When resourceCulture is the invariant culture, only the neutral resources are
            // searched. A translation held in a satellite assembly is then not picked up.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256636), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText56()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256654), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText57()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256672), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText58()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256690), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText59()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256708), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText60()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256726), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText61()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256744), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText62()
        {
            // Callers that display this text directly should guard against the null that GetString
            // returns for a missing name, for instance with a ?? fallback to a default string.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256764), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText63()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256782), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText64()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256802), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText65()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256820), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText66()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256840), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText67()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256858), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText68()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256878), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText69()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256896), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText70()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256916), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText71()
        {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256934), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText72()
        {
            // This last accessor in the run follows the same two-step pattern of resolving the key
            // and then looking up the string.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(256952), resourceCulture);
        }
    }
}

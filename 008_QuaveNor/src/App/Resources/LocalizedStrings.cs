/*
 * Supplies application text from a resource manager through one static accessor per entry. Every
 * accessor takes the same two steps: it hands a fixed integer to ResourceIds.KeyLookup.jno7yeiMjPy
 * to get a resource name, then passes that name with LocalizedStrings.resourceCulture to
 * ResourceManager.GetString and returns the result unchanged. The accessors keep no state of their
 * own. Their only shared input is resourceCulture, which is read again on every call, so a change
 * to it takes effect on the next call without any reset. Calls may come in any order, and nothing
 * is cached here, so each call repeats both lookups.
 */
using System.Runtime.CompilerServices;

namespace App.Resources;

internal partial class LocalizedStrings
{
	/// <summary>
	/// The attribute stops the JIT from inlining this accessor into its callers, so each call runs
	/// in this method's own frame. Every accessor in the class carries the same attribute, and a
	/// new accessor would match the pattern by carrying it too.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString012()
	{
		// Worked trace: 248926 goes to jno7yeiMjPy, and the string it returns is the name handed
		// to GetString. GetString answers with the entry stored under that name for
		// resourceCulture, and that value is returned to the caller as it is, with no trimming,
		// formatting or fallback.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(248926), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString02()
	{
		// Only the integer differs from the accessor above: 248946 here, 248926 there. That
		// integer alone decides which entry comes back, so an accessor copied without changing its
		// integer would return the same text as its source.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(248946), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString03()
	{
		// C# evaluates arguments left to right, so jno7yeiMjPy runs before resourceCulture is
		// read. If the key lookup throws, GetString is never reached, and the exception passes
		// straight to the caller because nothing here catches it.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(248968), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString04()
	{
		// resourceCulture is read at call time, not captured, so two calls to this accessor with
		// integer 248988 can return different strings if the culture field changes between them.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(248988), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString052()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249008), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString062()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249028), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString07()
	{
		// Across the class every integer is distinct, and they rise in declaration order; here
		// 249048 follows 249028. A new accessor needs an integer that no other accessor uses, or
		// it would return the same entry as that accessor.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249048), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString08()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249068), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString09()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249088), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString10()
	{
		// The step from the previous integer is 16 here, 249088 to 249104, while many neighbours
		// differ by 20 or 22. Because the gaps vary, an accessor's integer has to be read from its
		// own body and cannot be worked out from its place in the list.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249104), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString112()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249122), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString122()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249138), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString132()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249156), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString14()
	{
		// Callers reach text only by method name. Renaming an accessor breaks its callers at
		// compile time, but changing only its integer compiles cleanly and quietly changes the
		// text those callers receive.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249174), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString152()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249192), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString16()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249210), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString17()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249228), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString18()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249246), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedText19()
	{
		// Despite the LocalizedText prefix, this body has exactly the same shape as the
		// LocalizedString accessors. The prefix changes only the name callers use, not how the
		// value is obtained.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249264), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString20()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249284), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString21()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249306), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString222()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249326), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedText23()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249346), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString24()
	{
		// The resource name is fetched from the key lookup on every call and never stored here. A
		// change in what jno7yeiMjPy returns for 249366 therefore changes this accessor's result
		// without any edit to this class.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249366), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString252()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249386), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString262()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249404), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString272()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249422), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString28()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249438), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedText29()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249458), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString30()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249476), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedText31()
	{
		// Supporting another language needs no change to this accessor, because the culture comes
		// from the shared resourceCulture field. Only the resource data available to
		// ResourceManager for that culture decides the text.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249494), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString322()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249512), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString33()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249530), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString34()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249548), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString352()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249566), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString362()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249586), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString37()
	{
		// Being static, this accessor needs no LocalizedStrings instance. Being internal, it can
		// be called from anywhere in the same assembly but from nothing outside it.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249606), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString382()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249626), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString39()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249648), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString40()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249670), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedText41()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249690), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedText42()
	{
		// Another LocalizedText accessor whose body matches its LocalizedString neighbours
		// exactly. The returned string goes to the caller, and this class keeps no reference to
		// it.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249710), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString432()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249730), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString44()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249750), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString45()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249770), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString462()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249786), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString47()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249808), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString482()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249830), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString49()
	{
		// Integer 249852 follows 249830 with a step of 22, the usual gap in this part of the
		// class. The selection rule does not change: one integer, one key lookup, one GetString
		// call per invocation.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249852), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString502()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249874), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString51()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249896), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString522()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249918), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString53()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249940), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString54()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249962), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString552()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(249984), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString56()
	{
		// The numbering moves past 250000 here, with 250006 following 249984. The argument is
		// still a plain int literal passed to the same lookup, so nothing about the call changes.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250006), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString57()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250028), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString582()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250050), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString592()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250072), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString60()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250094), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString612()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250116), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString622()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250138), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString632()
	{
		// Repeated calls to this accessor repeat both the key lookup and the GetString call. A
		// caller that needs the same text many times under an unchanged culture can keep the
		// returned string itself, since this class holds no copy.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250160), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString64()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250178), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString65()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250196), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString66()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250218), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString672()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250240), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString682()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250262), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString69()
	{
		// Each accessor is independent of all the others, so removing one affects only its own
		// callers. The remaining accessors keep their own integers and go on returning the same
		// entries.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250284), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString70()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250306), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString71()
	{
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250328), LocalizedStrings.resourceCulture);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LocalizedString72()
	{
		// Last accessor in the class, with the highest integer, 250350. An accessor appended after
		// it should keep the same single-return shape, the NoInlining attribute and an integer not
		// used by any other accessor.
		return ResourceManager.GetString(ResourceIds.KeyLookup.jno7yeiMjPy(250350), LocalizedStrings.resourceCulture);
	}
}

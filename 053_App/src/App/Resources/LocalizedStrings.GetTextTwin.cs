/*
 * Gives the partial class LocalizedStrings twenty-eight parameterless accessors, GetText01 to
 * GetText28, and each one fetches one localized string. Each accessor passes a fixed integer to
 * ResourceKeys.KeyTable.Lookup and uses the result as a resource name. It then asks the class's
 * ResourceManager for that name in the culture held in the resourceCulture field. The accessors
 * keep no state of their own. They read resourceCulture at call time, so changing that field
 * changes what every accessor returns on its next call.
 */
using System.Runtime.CompilerServices;

namespace App.Resources
{
	internal partial class LocalizedStrings
	{
		/// <summary>
		/// NoInlining keeps each accessor a real call: the JIT never copies its body into a caller,
		/// so it appears as its own frame in stack traces. SpecialName flags the method to tools as
		/// having a special meaning, the way property accessors are flagged. Every accessor below
		/// carries the same pair of attributes, so keep both when adding one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText01()
		{
			// The lookup and the resource fetch run again on every call, since nothing is cached
			// here. If the name from Lookup matches no resource, ResourceManager.GetString returns
			// null rather than throwing, so callers must allow for null. A null name makes
			// GetString throw ArgumentNullException.
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70508), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText02()
		{
			// The arguments are distinct and rise from 70508 in GetText01 to 70984 in GetText28.
			// The gap between neighbours varies: it is 20 here and 18 in places below. The next
			// value therefore cannot be found by adding a fixed step to the last one.
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70528), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText03()
		{
			// When resourceCulture is null, ResourceManager.GetString uses the current thread's
			// CurrentUICulture. When a specific culture lacks the entry, it falls back through the
			// parent cultures to the neutral resources.
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70548), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText04()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70568), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText05()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70588), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText06()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70606), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText07()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70624), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText08()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70644), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText09()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70664), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText10()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70684), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText11()
		{
			// From GetText10 to here the gap is back to 18, and it stays 18 through GetText17.
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70702), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText12()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70720), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText13()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70738), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText14()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70756), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText15()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70774), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText16()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70792), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText17()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70810), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText18()
		{
			// The gap from GetText17's argument is 14, the only gap of that size in the set. From
			// here on every gap is 16.
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70824), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText19()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70840), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText20()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70856), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText21()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70872), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText22()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70888), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText23()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70904), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText24()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70920), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText25()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70936), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText26()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70952), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText27()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70968), App.Resources.LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetText28()
		{
			// GetText28 ends the set. A new accessor needs a name that does not clash with any
			// above, because all parts of the partial class form one type and a duplicate name
			// fails to compile.
			return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(70984), App.Resources.LocalizedStrings.resourceCulture);
		}
	}
}

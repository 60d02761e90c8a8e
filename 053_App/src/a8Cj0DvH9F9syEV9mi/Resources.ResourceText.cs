using System.Runtime.CompilerServices;

namespace a8Cj0DvH9F9syEV9mi
{
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	internal partial class Resources
	{
		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText01()
		{
			// Every accessor has the same shape, and only the integer literal passed to
			// ResourceKeys.KeyTable.GHPY7u5jVTi differs between them. That literal alone decides
			// which resource name GetString receives, and so which entry the accessor returns.
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52440), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText02()
		{
			// GetString returns null instead of throwing when no entry with this name exists in
			// resourceCulture or in any of its fallback cultures, so callers must be ready for a
			// null result. It throws MissingManifestResourceException when no resource set can be
			// found at all, and InvalidOperationException when the entry exists but does not hold
			// a string.
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52458), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText03()
		{
			// When resourceCulture is null, GetString uses the current thread's CurrentUICulture.
			// The culture is read on every call and nothing is cached in these accessors, so a
			// change of culture applies to the next call.
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52476), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText04()
		{
			// NoInlining stops the JIT compiler from folding this accessor into its callers, so
			// each call stays a separate frame. SpecialName flags the method in metadata as having
			// a name with special meaning to tools and compilers. Every accessor in this class
			// carries both attributes.
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52494), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText05()
		{
			// The arguments rise strictly from ResourceText01 to ResourceText73, starting at 52440
			// and ending at 53756, and no two accessors share an argument. Reusing a value already
			// in this list would make two accessors pass the same input.
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52512), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText06()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52530), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText07()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52548), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText08()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52566), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText09()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52584), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText10()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52602), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText11()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52620), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText12()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52638), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText13()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52656), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText14()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52674), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText15()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52692), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText16()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52710), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText17()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52728), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText18()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52746), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText19()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52764), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText20()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52782), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText21()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52800), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText22()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52818), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText23()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52836), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText24()
		{
			// The arguments do not follow a fixed step. ResourceText01 to ResourceText23 are each
			// 18 apart (52440, 52458, 52476, up to 52836), but this one is 20 above
			// ResourceText23, at 52856. A new accessor's argument cannot be worked out by adding
			// 18 to the last one.
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52856), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText25()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52874), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText26()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52892), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText27()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52910), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText28()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52928), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText29()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52946), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText30()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52964), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText31()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(52982), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText32()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53000), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText33()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53018), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText34()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53036), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText35()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53054), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText36()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53072), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText37()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53090), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText38()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53108), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText39()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53126), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText40()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53144), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText41()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53162), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText42()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53180), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText43()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53198), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText44()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53216), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText45()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53234), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText46()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53252), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText47()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53270), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText48()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53288), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText49()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53306), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText50()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53324), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText51()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53342), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText52()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53360), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText53()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53378), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText54()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53396), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText55()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53414), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText56()
		{
			// From here the step between neighbours switches between 18 and 20 with no regular
			// pattern. ResourceText56, 58, 60, 62, 64, 67, 69, 71 and 73 each sit 20 above the
			// accessor before them, and the rest sit 18 above. For example, 53414 to 53434 is 20,
			// but 53434 to 53452 is 18.
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53434), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText57()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53452), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText58()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53472), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText59()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53490), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText60()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53510), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText61()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53528), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText62()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53548), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText63()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53566), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText64()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53586), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText65()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53604), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText66()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53622), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText67()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53642), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText68()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53660), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText69()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53680), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText70()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53698), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText71()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53718), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText72()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53736), resourceCulture);
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText73()
		{
			// This is the highest argument in the class, 20 above ResourceText72's 53736. Like
			// every other accessor here, it returns whatever GetString yields for the current
			// culture, which includes null when the entry is missing.
			return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(53756), resourceCulture);
		}
	}
}

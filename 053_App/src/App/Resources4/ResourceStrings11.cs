/*
 * Returns strings looked up by key and culture through a set of parameterless static accessors on
 * the partial ResourceStrings class, one string per accessor. Every accessor follows the same two
 * steps: a fixed integer literal is handed to ResourceKeys.KeyTable.GetKey to get a key, and that
 * key is passed with resourceCulture to Manager.GetString, whose result is returned unchanged. The
 * accessors keep no state of their own and never call one another, so any of them can be called in
 * any order and at any time. The only inputs they share are Manager, the key table and
 * resourceCulture, and all three are read anew on each call.
 */
namespace App.Resources4
{
	using System.Runtime.CompilerServices;

	internal partial class ResourceStrings
	{
		/// <summary>
		/// NoInlining stops the JIT from copying this body into callers, so each accessor stays a
		/// separate call frame that shows up in stack traces and profiles. SpecialName sets the
		/// metadata flag telling tools and compilers that the member has a special meaning. Every
		/// accessor below carries the same pair of attributes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString01()
		{
			// C# evaluates arguments left to right, so GetKey runs with 101116 before
			// resourceCulture is read. Nothing is cached between calls, so the key is resolved and
			// the string fetched again on every call. 101116 is the lowest literal here.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101116), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString024()
		{
			// The literal is 101132, exactly 16 above the one before. That spacing holds for all
			// accessors here, so the accessor at position n, counting from 1 in file order, passes
			// 101116 + 16 * (n - 1).
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101132), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString035()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101148), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString043()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101164), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString053()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101180), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString065()
		{
			// Worked check of the spacing rule: this is the 6th accessor, so 101116 + 16 * 5 =
			// 101116 + 80 = 101196, which matches the literal.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101196), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString072()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101212), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString084()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101228), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString094()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101244), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString103()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101260), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString11()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101276), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString12()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101292), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString132()
		{
			// Each literal is a constant written into its own method body, so moving or reordering
			// accessors changes nothing at run time. The position formula only describes the
			// layout, and it would stop matching if an accessor were inserted out of step.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101308), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString145()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101324), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString153()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101340), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString16()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101356), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString17()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101372), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString185()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101388), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString193()
		{
			// The accessors differ only in the literal, so a literal out of step still compiles
			// and runs normally and simply returns another entry's text. Comparing a literal
			// against the position formula is the quick way to check that it points where
			// intended.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101404), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString202()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101420), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString215()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101436), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString222()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101452), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString233()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101468), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString24()
		{
			// No null check, default value or formatting is applied to the lookup result. Callers
			// receive exactly what Manager.GetString returns for this key and culture, so handling
			// a missing entry is left to Manager or to the caller.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101484), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString255()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101500), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString265()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101516), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString275()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101532), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString282()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101548), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString292()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101564), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString303()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101580), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString313()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101596), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString324()
		{
			// 32nd accessor: 101116 + 16 * 31 = 101116 + 496 = 101612, the literal passed here.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101612), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString333()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101628), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString343()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101644), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString354()
		{
			// resourceCulture is read at call time and not captured, so assigning it a different
			// culture changes what later calls return. Strings already returned keep their old
			// text.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101660), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString364()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101676), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString373()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101692), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString382()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101708), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString392()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101724), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString404()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101740), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString412()
		{
			// 41st accessor: 101116 + 16 * 40 = 101116 + 640 = 101756, the literal passed here.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101756), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString423()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101772), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString433()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101788), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString442()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101804), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString452()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101820), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString465()
		{
			// 46th accessor: 101116 + 16 * 45 = 101116 + 720 = 101836, which matches the literal.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101836), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString474()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101852), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString485()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101868), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString493()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101884), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString504()
		{
			// With no parameters, the entry fetched is fixed entirely by the literal. A caller
			// cannot select a different entry through this accessor, so a different string needs a
			// different accessor.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101900), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString513()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101916), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString524()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101932), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString532()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101948), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString545()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101964), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString552()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101980), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString56()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(101996), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString57()
		{
			// The literal goes straight to GetKey with no range or existence check here, so
			// whether 102012 maps to a usable key is decided inside ResourceKeys.KeyTable.GetKey
			// alone.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102012), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString585()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102028), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString594()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102044), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString603()
		{
			// No exception is caught here, so a failure in GetKey or GetString reaches the caller
			// directly. Because GetKey runs first, a failure there means Manager.GetString is
			// never called and resourceCulture is never read.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102060), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString615()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102076), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString62()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102092), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString63()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102108), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString645()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102124), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString65()
		{
			// The accessors are static and internal, so they are called on the type itself without
			// an instance and can be reached only from code in the same assembly.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102140), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString665()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102156), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString672()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102172), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString682()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102188), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString693()
		{
			// 69th accessor: 101116 + 16 * 68 = 101116 + 1088 = 102204.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102204), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString703()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102220), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString714()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102236), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString72()
		{
			// This is the last accessor, the 72nd: 101116 + 16 * 71 = 101116 + 1136 = 102252. The
			// literals here therefore span 71 steps of 16, from 101116 to 102252.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(102252), resourceCulture);
		}
	}
}

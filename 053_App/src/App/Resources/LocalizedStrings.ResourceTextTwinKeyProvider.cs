/*
 * Provides a run of parameterless static accessors on LocalizedStrings, and each one fetches a
 * single localized string in two steps. First a fixed integer goes to
 * Lookup.ResourceKeyProvider.GetKey. Then the name that call returns is read through
 * Resources.GetString for the culture held in resourceCulture. No result is cached, so every call
 * repeats both lookups and uses resourceCulture as it stands at that moment. The accessors share
 * only Resources, resourceCulture and the key provider, keep no state of their own, and can be
 * called in any order; each passes a different integer, rising from ResourceText01 to
 * ResourceText73.
 */
using System.Runtime.CompilerServices;

namespace App.Resources
{
	internal partial class LocalizedStrings
	{
		/// <summary>
		/// NoInlining stops the JIT from merging this body into its callers, so each accessor stays
		/// a call of its own. SpecialName sets the metadata flag that marks the method name as
		/// special. Every accessor in this class body carries the same pair of attributes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText01()
		{
			// Trace for ResourceText01: 44808 goes to GetKey, and the name it returns is then
			// looked up through Resources for resourceCulture. The integer is the only thing that
			// sets this accessor apart from the rest, so changing it makes the method fetch a
			// different entry with no sign at compile time.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(44808), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText02()
		{
			// C# evaluates the receiver Resources first, then the argument expressions, and only
			// then makes the call. So GetString is invoked only after GetKey has returned, and if
			// GetKey throws, GetString is never reached.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(44826), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText03()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(44846), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText04()
		{
			// Being internal and static, the accessor needs no LocalizedStrings instance and can
			// be called from any code in the same assembly.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(44864), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText05()
		{
			// Whatever GetString yields goes straight back to the caller; this method adds no
			// fallback text, trimming or formatting.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(44884), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText06()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(44902), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText07()
		{
			// No try/catch surrounds the lookup, so an exception from GetKey or GetString surfaces
			// directly in the caller of ResourceText07.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(44922), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText08()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(44940), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText09()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(44960), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText10()
		{
			// No locking happens here, so calls from several threads can run GetKey and GetString
			// at the same time. Any thread safety depends on those two members.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(44978), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText11()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(44998), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText12()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45016), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText13()
		{
			// From ResourceText13 (45036) through ResourceText26 (45270), each argument is 18
			// above the one before it. Up to ResourceText13 the gaps alternate between 18 and 20,
			// as in 44808, 44826, 44846.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45036), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText14()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45054), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText15()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45072), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText16()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45090), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText17()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45108), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText18()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45126), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText19()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45144), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText20()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45162), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText21()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45180), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText22()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45198), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText23()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45216), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText24()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45234), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText25()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45252), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText26()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45270), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText27()
		{
			// ResourceText27 breaks the pattern: its 45284 is only 14 above ResourceText26's
			// 45270, and the next step, to 45304, is 20. Arguments therefore cannot be filled in
			// by adding one fixed step to a neighbour.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45284), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText28()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45304), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText29()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45324), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText30()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45344), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText31()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45364), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText32()
		{
			// ResourceText28 through ResourceText32 climb by 20 each, from 45304 to 45384. From
			// ResourceText33's 45402 onward the step is back to 18.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45384), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText33()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45402), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText34()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45420), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText35()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45438), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText36()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45456), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText37()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45474), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText38()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45492), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText39()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45510), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText40()
		{
			// The two-digit suffix and the argument rise together, so sorting the accessors by
			// name also sorts them by the integer they pass; ResourceText40 passes 45528, between
			// ResourceText39's 45510 and ResourceText41's 45546.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45528), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText41()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45546), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText42()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45564), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText43()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45582), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText44()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45600), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText45()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45618), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText46()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45636), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText47()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45654), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText48()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45672), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText49()
		{
			// The method takes no parameters, so a caller cannot choose a culture per call. To get
			// text in another culture, resourceCulture has to hold that culture before this
			// accessor runs.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45690), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText50()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45708), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText51()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45726), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText52()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45744), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText53()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45762), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText54()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45780), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText55()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45798), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText56()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45816), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText57()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45834), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText58()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45852), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText59()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45870), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText60()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45888), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText61()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45906), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText62()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45924), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText63()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45942), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText64()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45960), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText65()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45978), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText66()
		{
			// Renaming this method changes no lookup, because the name plays no part in choosing
			// the entry; only the literal 45996 does, along with what GetKey and Resources make of
			// it.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(45996), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText67()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46014), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText68()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46032), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText69()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46050), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText70()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46068), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText71()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46086), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText72()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46104), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string ResourceText73()
		{
			// ResourceText73 passes 46122, the largest value in the run. It is 41 steps of 18
			// above ResourceText32's 45384 (45384 + 738), one step for each accessor from
			// ResourceText33 to here.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46122), resourceCulture);
		}
	}
}

/*
 * Exposes a set of static, parameterless accessors that each fetch one localized string. Each one
 * first turns a fixed integer into a resource key through KeyTables.EncodedTable.Decode, then asks
 * the class's ResourceManager for that key in resourceCulture. The accessors hold no state of
 * their own and read the same two shared members at call time, so the culture set when a call runs
 * decides the text returned. Nothing is cached, so every call repeats both the decode and the
 * lookup. The integer passed to Decode always equals the number in the method's name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Localization
{
	internal partial class LocalizedStrings
	{
		/// <summary>
		/// NoInlining stops the JIT from folding this body into its callers, so each accessor stays
		/// a separate method call at run time. SpecialName sets the metadata flag that marks the
		/// member's name as special to tools and compilers. The same two attributes sit on every
		/// accessor below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45324()
		{
			// Decode is evaluated before the lookup, so if it throws, GetString is never reached.
			// Its string result becomes the resource name, and resourceCulture selects which
			// localized variant of that name is read.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45324), resourceCulture);
		}

		/// <summary>
		/// The attributes appear here in the reverse order from ResourceString45324. C# gives
		/// attribute order no meaning, so both orders compile to the same method flags, and the mix
		/// seen below can be left as it is.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45344()
		{
			// Worked case: ResourceString45344 evaluates Decode(45344), hands the resulting key
			// and resourceCulture to GetString, and returns that string unchanged. The method adds
			// no trimming, formatting or fallback text of its own.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45344), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45362()
		{
			// The gaps between successive arguments are not uniform: 45344 to 45362 is 18, while
			// 45362 to 45382 is 20. The next accessor's number therefore cannot be worked out from
			// the previous one and has to be read from its name.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45362), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45382()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45382), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45400()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45400), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45418()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45418), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45436()
		{
			// If the key is absent for resourceCulture and for every fallback culture,
			// System.Resources' ResourceManager.GetString returns null. This accessor passes that
			// null straight to its caller, so code that displays the text must handle it.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45436), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45454()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45454), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45472()
		{
			// Calling ResourceString45472, then changing resourceCulture, then calling it again
			// can give two different texts. The key produced by Decode(45472) is the same both
			// times, and only the culture passed with it differs.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45472), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45490()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45490), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45508()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45508), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45526()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45526), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45544()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45544), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45562()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45562), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45580()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45580), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45598()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45598), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45616()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45616), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45630()
		{
			// ResourceString45630 follows 45616 with a gap of 14, smaller than its neighbours. It
			// still passes exactly 45630, matching its name, and that match is the only link
			// between a method and the entry it returns.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45630), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45650()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45650), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45670()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45670), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45690()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45690), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45710()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45710), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45730()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45730), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45748()
		{
			// When renaming or adding an accessor, keep the name suffix and the Decode argument
			// identical. Changing only one of them makes the method return a different entry, or
			// fail the lookup, with no compile-time error to flag it.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45748), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45766()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45766), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45784()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45784), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45802()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45802), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45820()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45820), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45838()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45838), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45856()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45856), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45874()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45874), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45892()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45892), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45910()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45910), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString45928()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45928), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45946()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45946), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45964()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45964), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45982()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(45982), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46000()
		{
			// The accessor takes no arguments, so the key it asks for is fixed when the code is
			// compiled. Only the culture, read from resourceCulture, can vary from one call to the
			// next.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46000), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46018()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46018), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46036()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46036), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46054()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46054), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46072()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46072), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46090()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46090), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46108()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46108), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46126()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46126), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46144()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46144), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46162()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46162), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46180()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46180), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46198()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46198), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46216()
		{
			// These methods are static and keep no fields, so concurrent calls share only
			// ResourceManager and resourceCulture. Any interplay between one thread setting the
			// culture and another reading a string comes from those two members.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46216), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46234()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46234), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46252()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46252), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46270()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46270), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46288()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46288), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46306()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46306), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46324()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46324), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46342()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46342), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46360()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46360), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46378()
		{
			// The internal modifier limits each accessor to code inside the same assembly. Callers
			// in other assemblies cannot reach it directly.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46378), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46396()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46396), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46414()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46414), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46432()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46432), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46450()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46450), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46468()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46468), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46486()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46486), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46504()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46504), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46522()
		{
			// Nothing here catches exceptions, so errors from Decode or GetString reach the caller
			// unchanged. One example is the InvalidOperationException that GetString throws when
			// the resource exists but is not a string.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46522), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46540()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46540), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46558()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46558), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46576()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46576), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46594()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46594), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46612()
		{
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46612), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString46630()
		{
			// This is the last accessor of the run and uses the highest argument, 46630, which
			// sits 18 after 46612. It follows the same decode-then-lookup steps as every method
			// above it.
			return ResourceManager.GetString(KeyTables.EncodedTable.Decode(46630), resourceCulture);
		}
	}
}

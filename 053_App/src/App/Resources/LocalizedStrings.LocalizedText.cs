/*
 * Static accessors that each return one localized string. Each method passes a fixed integer to
 * Lookup.ResourceKeyProvider.GetKey, hands the returned key to Resources.GetString together with
 * resourceCulture, and returns GetString's result unchanged. The only state the methods share is
 * the static members Resources and resourceCulture, so the methods can be called in any order and
 * any number of times. Every method carries the same two attributes, and the integer each one
 * passes equals the digits in its own name.
 */
using System.Runtime.CompilerServices;

namespace App.Resources
{
	internal partial class LocalizedStrings
	{
		/// <summary>
		/// NoInlining stops the JIT from copying this body into callers, so each accessor runs as
		/// its own call frame and appears by name in stack traces. SpecialName sets a metadata flag
		/// on the method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37398()
		{
			// Resources is evaluated first, then GetKey(37398), then resourceCulture.
			// resourceCulture is read at call time, so a culture assigned before this call decides
			// the language of the returned text.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37398), resourceCulture);
		}

		/// <summary>
		/// Going from 37398 to 37420 is a step of 22, but the step varies across the file. A new
		/// accessor's argument cannot be derived from its neighbour and must be written out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37420()
		{
			// There is no try or catch here, so any exception thrown by GetKey or GetString
			// reaches the caller unchanged.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37420), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37442()
		{
			// Nothing is cached in these methods, so every call repeats both the key lookup and
			// the resource lookup. A caller in a tight loop can keep the returned string in a
			// local.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37442), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37462()
		{
			// The step drops from 22 to 20 here: 37442 plus 20 gives 37462, and the next four
			// accessors continue in steps of 20.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37462), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37482()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37482), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37502()
		{
			// The method name and the argument must change together. If the name is changed but
			// not the number, callers by name get a different string than the name suggests.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37502), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37522()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37522), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37542()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37542), resourceCulture);
		}

		/// <summary>
		/// From 37542 the sequence jumps to 37756, a gap of 214. No accessor here takes an integer
		/// inside that range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37756()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37756), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37778()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37778), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37800()
		{
			// The methods are static and the class is internal, so any code in this assembly can
			// call them without creating an instance.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37800), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37822()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37822), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37844()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37844), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37866()
		{
			// The run of steps of 22 continues from 37756 up to 37932. This method's 37866 is
			// 37756 plus five steps of 22.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37866), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37888()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37888), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37910()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37910), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37932()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37932), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37950()
		{
			// 37950 is 37932 plus 18, the first step of 18 in the file.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(37950), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38188()
		{
			// The next gap is 238, from 37950 to 38188.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38188), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38210()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38210), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38276()
		{
			// 38276 follows 38210 after a gap of 66. From here, steps of 22 continue up to 38628.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38276), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38298()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38298), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38320()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38320), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38342()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38342), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38364()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38364), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38386()
		{
			// The result is passed back exactly as GetString returns it. Nothing is trimmed,
			// formatted or substituted on the way out.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38386), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38408()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38408), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38430()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38430), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38452()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38452), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38474()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38474), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38496()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38496), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38518()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38518), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38540()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38540), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38562()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38562), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38584()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38584), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38606()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38606), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38628()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38628), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38644()
		{
			// 38644 is only 16 above 38628. From here the steps settle at 20 up to 38844.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38644), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38664()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38664), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38684()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38684), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38704()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38704), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38724()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38724), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38744()
		{
			// Each accessor holds just one argument of its own. Adding or removing an accessor
			// does not affect the others.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38744), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38764()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38764), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38784()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38784), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38804()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38804), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38824()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38824), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38844()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38844), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38862()
		{
			// 38862 is 38844 plus 18, and the following method adds 20 again to reach 38882.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38862), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38882()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38882), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38924()
		{
			// The next jump is 42, from 38882 to 38924. The steps then return to 20 up to 39084.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38924), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38944()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38944), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38964()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38964), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText38984()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(38984), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39004()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39004), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39024()
		{
			// Because resourceCulture is a shared static, a change to it made between two calls to
			// this accessor can make the two calls return text for different cultures.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39024), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39044()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39044), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39064()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39064), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39084()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39084), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39102()
		{
			// 39102 is 18 above 39084. The next two accessors add 20 each, giving 39122 and 39142.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39102), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39122()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39122), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39142()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39142), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39160()
		{
			// 39160 is 39142 plus 18, and the next method jumps by 38 to 39198.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39160), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39198()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39198), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39218()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39218), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39236()
		{
			// Here the steps shrink and vary: 39218 to 39236 is 18, then 18 again to 39254.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39236), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39254()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39254), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39270()
		{
			// 39270 is 39254 plus 16, and the next step of 18 reaches 39288.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39270), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39288()
		{
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39288), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39310()
		{
			// 39310 is 39288 plus 22. The sequence then jumps by 44 to 39354.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39310), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39354()
		{
			// The methods appear in ascending order of their integer. Placing a new accessor by
			// its number keeps that order.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39354), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText39376()
		{
			// The last accessor passes 39376, which is 39354 plus 22, and is the largest integer
			// used by any method here.
			return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(39376), resourceCulture);
		}
	}
}

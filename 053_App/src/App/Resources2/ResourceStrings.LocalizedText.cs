/*
 * Serves a fixed set of localized strings, each through its own parameterless static method on
 * ResourceStrings. Every method takes the same path. It passes an integer constant to
 * BlobStore.StringLookup.Decode to get the resource key, then passes that key and
 * ResourceStrings.WurAVRwAuec to Manager.GetString and returns the result unchanged. The methods
 * keep no state of their own and store no result, so callers may use them in any order and as
 * often as they like. The 74 methods differ only in that constant, which rises by exactly 16 at
 * each step, from 100788 in the first method to 101956 in the last.
 */
using System.Runtime.CompilerServices;

namespace App.Resources2
{
	internal partial class ResourceStrings
	{
		/// <summary>
		/// NoInlining stops the JIT from folding this body into its callers, so each use stays a
		/// real call to this method. SpecialName sets the same metadata flag the C# compiler puts
		/// on property accessors and operator methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText016()
		{
			// Decode runs first and its result becomes the key for GetString. Nothing here catches
			// exceptions, so a failure in either call reaches the caller unchanged. Whatever
			// GetString returns, null included, goes back with no check and no default text.
			return Manager.GetString(BlobStore.StringLookup.Decode(100788), ResourceStrings.WurAVRwAuec);
		}

		/// <summary>
		/// The two attributes appear here in the opposite order from the method above. C# gives
		/// attribute order no meaning, so both orders produce the same metadata across the file.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText02()
		{
			// The digits in a method name are not its Decode argument: this method passes 100804,
			// which is 100788 + 16. When you match a method to its resource, search for the
			// constant in the body, not for the name.
			return Manager.GetString(BlobStore.StringLookup.Decode(100804), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText035()
		{
			// LocalizedText035 and LocalizedText35 further down are separate methods with separate
			// constants, 100820 and 101332. The leading zero is the only difference between their
			// names, so picking the wrong one silently returns a different string.
			return Manager.GetString(BlobStore.StringLookup.Decode(100820), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText048()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(100836), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText057()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(100852), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText06()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(100868), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText076()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(100884), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText085()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(100900), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText095()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(100916), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText103()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(100932), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText112()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(100948), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText100964()
		{
			// Only this method, LocalizedText101028 and LocalizedText101428 carry their own Decode
			// argument in their names. This one still follows the step of 16, sitting between
			// 100948 and 100980 like its neighbours.
			return Manager.GetString(BlobStore.StringLookup.Decode(100964), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText136()
		{
			// Worked position: 100980 = 100788 + 12 × 16, so this is the thirteenth constant in
			// the sequence. Counting from 100788 in steps of 16 finds a method's place in the file
			// faster than its name does.
			return Manager.GetString(BlobStore.StringLookup.Decode(100980), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText142()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(100996), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText155()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101012), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText101028()
		{
			// As with LocalizedText100964, the name repeats the argument 101028, here the
			// sixteenth constant (100788 + 15 × 16). The lookup itself is identical to every other
			// method in this file.
			return Manager.GetString(BlobStore.StringLookup.Decode(101028), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText17()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101044), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText182()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101060), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText196()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101076), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText206()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101092), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText213()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101108), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText226()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101124), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText233()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101140), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText243()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101156), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText25()
		{
			// ResourceStrings.WurAVRwAuec is read at the moment of each call rather than captured
			// once. Any value it holds at call time is the one passed to GetString.
			return Manager.GetString(BlobStore.StringLookup.Decode(101172), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText26()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101188), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText272()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101204), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText28()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101220), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText292()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101236), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText304()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101252), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText31()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101268), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText323()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101284), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText335()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101300), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText34()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101316), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText35()
		{
			// This is the LocalizedText35 that differs from LocalizedText035 only by the leading
			// zero. It passes 101332, which is 100788 + 34 × 16, where LocalizedText035 passes
			// 100820.
			return Manager.GetString(BlobStore.StringLookup.Decode(101332), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText364()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101348), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText372()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101364), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText385()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101380), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText393()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101396), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText404()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101412), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText101428()
		{
			// The third method whose name equals its argument, 101428 (100788 + 40 × 16). Like the
			// others, it adds no caching or fallback of its own.
			return Manager.GetString(BlobStore.StringLookup.Decode(101428), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText42()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101444), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText433()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101460), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText44()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101476), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText45()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101492), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText46()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101508), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText475()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101524), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText484()
		{
			// Worked example: 101540 = 100788 + 47 × 16, so this is the forty-eighth accessor.
			// Moving methods within the file has no effect, because each depends only on its own
			// constant.
			return Manager.GetString(BlobStore.StringLookup.Decode(101540), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText49()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101556), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText503()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101572), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText515()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101588), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText524()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101604), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText53()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101620), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText543()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101636), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText555()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101652), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText565()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101668), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText575()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101684), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText584()
		{
			// 101700 = 100788 + 57 × 16. Two methods never share a constant anywhere in this file,
			// so each accessor maps to a distinct Decode input.
			return Manager.GetString(BlobStore.StringLookup.Decode(101700), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText595()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101716), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText605()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101732), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText613()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101748), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText622()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101764), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText633()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101780), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText643()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101796), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText65()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101812), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText66()
		{
			// Calling this method twice runs Decode and GetString twice; nothing in this file
			// holds the first result. Callers that need the text repeatedly in a tight loop can
			// keep the returned string themselves.
			return Manager.GetString(BlobStore.StringLookup.Decode(101828), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText672()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101844), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText685()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101860), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText69()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101876), ResourceStrings.WurAVRwAuec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText704()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101892), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText715()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101908), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText724()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101924), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText732()
		{
			return Manager.GetString(BlobStore.StringLookup.Decode(101940), ResourceStrings.WurAVRwAuec);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedText74()
		{
			// Last constant in the sequence: 101956 = 100788 + 73 × 16, giving 74 accessors in
			// all. A new accessor behaves like these only if it passes its key through Decode and
			// hands ResourceStrings.WurAVRwAuec to GetString the same way.
			return Manager.GetString(BlobStore.StringLookup.Decode(101956), ResourceStrings.WurAVRwAuec);
		}
	}
}

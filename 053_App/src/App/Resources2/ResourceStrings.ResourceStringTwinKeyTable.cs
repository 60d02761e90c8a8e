/*
 * Seventy-three static accessors each fetch one string by turning a fixed integer into a key with
 * ResourceKeyProvider.KeyTable.jcA3KCC55vk and passing that key, together with YVS3T07Tinn, to
 * k9WYNS4O93g.GetString. The accessors keep no state and no cache of their own, so every call
 * repeats both steps. Each returns whatever GetString returns, and any exception from either call
 * passes straight to the caller. The integers rise by 16 from 97840 at the top to 98992 at the
 * bottom, so no two accessors here pass the same value.
 */
using System.Runtime.CompilerServices;

namespace App.Resources2
{
	internal partial class ResourceStrings
	{
		/// <summary>
		/// NoInlining makes the JIT keep each accessor as a real method, so it is never folded into
		/// its caller and shows up as its own frame in stack traces. Every accessor below carries
		/// the same attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString013()
		{
			// C# evaluates arguments left to right. jcA3KCC55vk(97840) runs first, then
			// YVS3T07Tinn is read, then GetString is called. If the key lookup throws, GetString
			// is never reached and the exception surfaces from this accessor.
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97840), YVS3T07Tinn);
		}

		/// <summary>
		/// Each accessor passes 16 more than the one above it, so here 97840 + 16 = 97856. In
		/// general the argument is 97840 + 16 × (position − 1), counting accessors from one in file
		/// order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString024()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97856), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString034()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97872), YVS3T07Tinn);
		}

		/// <summary>
		/// ResourceString043 and ResourceString43 are separate methods with separate keys: 97888
		/// here and 98512 further down. A call site that drops or adds the leading zero therefore
		/// gets a different string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString043()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97888), YVS3T07Tinn);
		}

		/// <summary>
		/// The digits in this name are the argument it passes, 97904, which is also the fifth value
		/// in the sequence: 97840 + 16 × 4. Most other names carry different digits, so read the
		/// argument from the body rather than from the name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString97904()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97904), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString06()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97920), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString076()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97936), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString082()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97952), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString095()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97968), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString105()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97984), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString112()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98000), YVS3T07Tinn);
		}

		/// <summary>
		/// As the twelfth accessor this passes 97840 + 16 × 11 = 98016. Each value is written out
		/// literally, so moving or inserting accessors leaves existing arguments unchanged, but a
		/// new accessor needs its own value written in by hand.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString12()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98016), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString133()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98032), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString146()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98048), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString15()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98064), YVS3T07Tinn);
		}

		/// <summary>
		/// The result goes back exactly as GetString produced it, with no trimming, formatting or
		/// null check, so a null or empty result reaches the caller unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString16()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98080), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString172()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98096), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString183()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98112), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString194()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98128), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString206()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98144), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString212()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98160), YVS3T07Tinn);
		}

		/// <summary>
		/// Like ResourceString97904, this name repeats its own argument. As the twenty-second
		/// accessor it passes 97840 + 16 × 21 = 98176.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString98176()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98176), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString235()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98192), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString242()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98208), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString254()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98224), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString265()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98240), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString272()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98256), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString28()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98272), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString295()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98288), YVS3T07Tinn);
		}

		/// <summary>
		/// As the thirtieth accessor this passes 97840 + 16 × 29 = 97840 + 464 = 98304, which
		/// matches the literal in the body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString305()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98304), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString312()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98320), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString32()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98336), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString333()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98352), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString344()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98368), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString355()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98384), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString366()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98400), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString37()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98416), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString38()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98432), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString394()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98448), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString402()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98464), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString414()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98480), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString422()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98496), YVS3T07Tinn);
		}

		/// <summary>
		/// This is the other method of the ResourceString043 pair. As the forty-third accessor it
		/// passes 97840 + 16 × 42 = 98512, far from the 97888 used by ResourceString043.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString43()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98512), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString442()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98528), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString45()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98544), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString465()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98560), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString475()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98576), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString484()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98592), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString49()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98608), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString506()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98624), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString512()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98640), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString526()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98656), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString532()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98672), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString54()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98688), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString555()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98704), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString565()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98720), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString572()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98736), YVS3T07Tinn);
		}

		/// <summary>
		/// As the fifty-eighth accessor this passes 97840 + 16 × 57 = 97840 + 912 = 98752, so the
		/// stride of 16 still holds this far down.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString582()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98752), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString593()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98768), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString603()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98784), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString612()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98800), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString623()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98816), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString633()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98832), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString643()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98848), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString654()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98864), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString66()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98880), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString672()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98896), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString684()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98912), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString693()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98928), YVS3T07Tinn);
		}

		/// <summary>
		/// As the seventieth accessor this passes 97840 + 16 × 69 = 97840 + 1104 = 98944.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString704()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98944), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString715()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98960), YVS3T07Tinn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString722()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98976), YVS3T07Tinn);
		}

		/// <summary>
		/// This last accessor passes the largest value in the file, 97840 + 16 × 72 = 98992, and
		/// like the rest returns GetString's result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString73()
		{
			return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(98992), YVS3T07Tinn);
		}
	}
}

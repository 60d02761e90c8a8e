/*
 * Exposes a fixed set of localized text lookups as parameterless static accessors on the partial
 * LocalizedStrings class. Every accessor has the same two-step body: an integer literal goes to
 * Blobs.KeyResolver.tdTayYMaCsM, and whatever that returns is handed, together with the class's
 * resourceCulture field, to ResourceLoader.GetString, whose result is returned as is. No accessor
 * keeps state of its own. The only shared value is resourceCulture, which each call reads when it
 * runs. Nothing here depends on call order, so the accessors may be called in any sequence and any
 * number of times.
 */
using Localization;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Resources;
#nullable restore
#pragma warning disable CS1591

namespace Localization
{
	internal partial class LocalizedStrings
	{
		/// <summary>
		/// Every accessor in this file carries NoInlining, so the JIT keeps each one as a separate
		/// method instead of copying its body into callers. Each one therefore appears as its own
		/// frame in stack traces. A new accessor added beside these should keep the attribute so
		/// that it is handled the same way as its siblings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString013()
		{
			// The result comes from two nested calls. The literal 285622 is passed to tdTayYMaCsM,
			// and that return value becomes the first argument to ResourceLoader.GetString.
			// Because resourceCulture is read at call time rather than captured, setting that
			// field changes what later calls return. Whatever GetString returns or throws reaches
			// the caller unchanged, since this method neither checks nor catches anything.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285622), LocalizedStrings.resourceCulture);
		}

		/// <summary>
		/// The digits after ResourceString are not the argument and do not track it.
		/// ResourceString024 passes 285642, which is 20 above the 285622 of the accessor before it.
		/// To find which resource a method reads, go by the literal in its body, not by its name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString024()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285642), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString032()
		{
			// Changing this literal points ResourceString032 at a different resource, while every
			// caller still compiles. The edit is therefore invisible at call sites, so check the
			// callers that expect the current text.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285662), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString042()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285682), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString05()
		{
			// Name suffixes also vary in length. ResourceString05 has two digits where its
			// neighbours ResourceString042 and ResourceString063 have three, yet it sits between
			// them with argument 285702. Sorting accessors by name does not line them up with
			// their literals.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285702), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString063()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285722), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString072()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285742), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString083()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285762), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString09()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285782), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString104()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285802), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString114()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285822), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString12()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285842), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString132()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285862), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString142()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285882), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString154()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285902), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString162()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285922), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString172()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285942), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString183()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285962), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString192()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(285982), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString20()
		{
			// Worked through, the literals climb by exactly 20 per accessor from the top of the
			// file: 285622, 285642, 285662 and so on. Here ResourceString20 reaches 286002, the
			// twentieth step.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286002), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString214()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286022), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString224()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286042), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString232()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286062), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString244()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286082), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString25()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286102), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString26()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286122), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString272()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286142), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString282()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286162), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString294()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286182), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString30()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286202), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString31()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286222), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString322()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286242), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString333()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286262), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString342()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286282), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString352()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286302), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString36()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286322), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString372()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286342), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString384()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286362), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString392()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286382), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString402()
		{
			// The 20-step run carries on through 286462 in ResourceString432. A new accessor needs
			// its own literal. A value picked only to fit the spacing carries no guarantee of
			// resolving to anything, because nothing in this file ties a number to a resource
			// except the call itself.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286402), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString413()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286422), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString422()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286442), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString432()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286462), LocalizedStrings.resourceCulture);
		}

		/// <summary>
		/// The next four accessors, ResourceString442 through ResourceString473, break from that
		/// run. They pass 247824, 247838, 247852 and 247866, which are well below the surrounding
		/// values and 14 apart. A method's position in this file says nothing about its argument,
		/// so search for the literal before reusing a value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString442()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(247824), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString453()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(247838), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString463()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(247852), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString473()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(247866), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString484()
		{
			// ResourceString484 passes 286482, which is 20 above 286462 and so resumes the earlier
			// run after the four low values.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286482), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString492()
		{
			// ResourceString492 then passes 286504, which is 22 above 286482, not 20. The literals
			// are not evenly spaced, so one cannot be derived from another.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286504), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString502()
		{
			// ResourceString502 passes 270704, a value outside every run around it. Its place
			// between the accessors using 286504 and 286514 carries no meaning, because lookup
			// depends only on the literal.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(270704), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString512()
		{
			// ResourceString512 passes 286514, only 10 above the 286504 two accessors back. Two
			// accessors given the same literal would read the same resource. The literals in this
			// file are all distinct, so each accessor reads its own.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286514), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString522()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286524), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString534()
		{
			// Starting at ResourceString522's 286524, the literals climb by 20 again, so
			// ResourceString534 here passes 286544. The run continues unbroken to the end of the
			// file.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286544), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString543()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286564), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString554()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286584), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString562()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286604), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString572()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286624), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString58()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286644), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString59()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286664), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString602()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286684), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString614()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286704), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString624()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286724), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString632()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286744), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString643()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286764), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString65()
		{
			// ResourceString65 passes 286784, the thirteenth value in the final run (286524 plus
			// 12 × 20). As elsewhere, the two-digit name has no link to that number.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286784), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString663()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286804), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString673()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286824), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString68()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286844), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString692()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286864), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString70()
		{
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286884), LocalizedStrings.resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceString71()
		{
			// ResourceString71 closes the file with 286904, the twentieth value of the final run
			// (286524 plus 19 × 20). An accessor added after it should follow the same shape:
			// NoInlining, a literal not already used here, and the shared resourceCulture.
			return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286904), LocalizedStrings.resourceCulture);
		}
	}
}

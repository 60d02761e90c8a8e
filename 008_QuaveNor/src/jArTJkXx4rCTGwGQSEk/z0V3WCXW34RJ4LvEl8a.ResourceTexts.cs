/*
 * Provides seventy-one static accessors, ResourceText01 through ResourceText71, each returning the
 * string that GSZbAYkmdg9.GetString gives back for one fixed lookup. Every accessor follows the
 * same two-step path. It first passes an integer literal to
 * j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP. It then hands that call's result, together
 * with kTAb2Ge9uHp, to GSZbAYkmdg9.GetString and returns the outcome unchanged. The accessors hold
 * no state and cache nothing, so each call repeats both steps and uses whatever kTAb2Ge9uHp holds
 * at that moment.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;

namespace jArTJkXx4rCTGwGQSEk
{
	internal partial class z0V3WCXW34RJ4LvEl8a
	{
		/// <summary>
		/// The only thing that differs between the seventy-one accessors is the literal passed to
		/// jQN5T3xqjFP; this one passes 252094, and all of them pass kTAb2Ge9uHp as the second
		/// argument.
		/// </summary>
		internal static string ResourceText01() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252094), kTAb2Ge9uHp);
		}

		/// <summary>
		/// 252132 is 38 above ResourceText01's 252094. That is a wider gap than the 18 that
		/// separates the next few literals (252150, 252168, 252186, 252204).
		/// </summary>
		internal static string ResourceText02() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252132), kTAb2Ge9uHp);
		}

		internal static string ResourceText03() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252150), kTAb2Ge9uHp);
		}

		internal static string ResourceText04() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252168), kTAb2Ge9uHp);
		}

		internal static string ResourceText05() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252186), kTAb2Ge9uHp);
		}

		internal static string ResourceText06() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252204), kTAb2Ge9uHp);
		}

		/// <summary>
		/// ResourceText07 steps by only 16, from 252204 to 252220, so the spacing is not regular
		/// even within one run of neighbours.
		/// </summary>
		internal static string ResourceText07() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252220), kTAb2Ge9uHp);
		}

		/// <summary>
		/// The literal jumps by 180, from 252220 to 252400. Because of gaps like this, no formula
		/// turns a method number into its literal, and each literal has to stay paired with its own
		/// method if accessors are added or reordered.
		/// </summary>
		internal static string ResourceText08() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252400), kTAb2Ge9uHp);
		}

		internal static string ResourceText09() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252418), kTAb2Ge9uHp);
		}

		internal static string ResourceText10() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252436), kTAb2Ge9uHp);
		}

		internal static string ResourceText11() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252454), kTAb2Ge9uHp);
		}

		internal static string ResourceText12() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252472), kTAb2Ge9uHp);
		}

		internal static string ResourceText13() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252490), kTAb2Ge9uHp);
		}

		/// <summary>
		/// ResourceText14 steps by 20 (252490 to 252510), while ResourceText19 further on steps by
		/// 16 (252582 to 252598). These gaps show again that the spacing varies inside the 252
		/// range.
		/// </summary>
		internal static string ResourceText14() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252510), kTAb2Ge9uHp);
		}

		internal static string ResourceText15() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252528), kTAb2Ge9uHp);
		}

		internal static string ResourceText16() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252546), kTAb2Ge9uHp);
		}

		internal static string ResourceText17() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252564), kTAb2Ge9uHp);
		}

		internal static string ResourceText18() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252582), kTAb2Ge9uHp);
		}

		internal static string ResourceText19() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252598), kTAb2Ge9uHp);
		}

		internal static string ResourceText20() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252616), kTAb2Ge9uHp);
		}

		/// <summary>
		/// ResourceText21 leaves the 252 range for 216438, and ResourceText22 switches to 276336.
		/// From here the three ranges interleave, so the order of the literals no longer follows
		/// the order of the methods.
		/// </summary>
		internal static string ResourceText21() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216438), kTAb2Ge9uHp);
		}

		internal static string ResourceText22() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276336), kTAb2Ge9uHp);
		}

		/// <summary>
		/// The 216 range resumes at 216472 and climbs by 20 per accessor through ResourceText31's
		/// 216632. Within each of the three ranges, the literals rise as the method numbers rise.
		/// </summary>
		internal static string ResourceText23() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216472), kTAb2Ge9uHp);
		}

		internal static string ResourceText24() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216492), kTAb2Ge9uHp);
		}

		internal static string ResourceText25() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216512), kTAb2Ge9uHp);
		}

		internal static string ResourceText26() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216532), kTAb2Ge9uHp);
		}

		internal static string ResourceText27() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216552), kTAb2Ge9uHp);
		}

		internal static string ResourceText28() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216572), kTAb2Ge9uHp);
		}

		internal static string ResourceText29() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216592), kTAb2Ge9uHp);
		}

		internal static string ResourceText30() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216612), kTAb2Ge9uHp);
		}

		internal static string ResourceText31() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216632), kTAb2Ge9uHp);
		}

		/// <summary>
		/// ResourceText32 returns to the 252 range with 252634, which is 18 past ResourceText20's
		/// 252616. This keeps that range ascending across members that are spread apart.
		/// </summary>
		internal static string ResourceText32() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252634), kTAb2Ge9uHp);
		}

		/// <summary>
		/// 216652 is 20 past ResourceText31's 216632 and is the last literal in the 216 range.
		/// </summary>
		internal static string ResourceText33() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216652), kTAb2Ge9uHp);
		}

		/// <summary>
		/// ResourceText34 picks up the 276 range at 276354, 18 above ResourceText22's 276336. The
		/// literals then rise by 20 through ResourceText41's 276494.
		/// </summary>
		internal static string ResourceText34() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276354), kTAb2Ge9uHp);
		}

		internal static string ResourceText35() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276374), kTAb2Ge9uHp);
		}

		internal static string ResourceText36() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276394), kTAb2Ge9uHp);
		}

		internal static string ResourceText37() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276414), kTAb2Ge9uHp);
		}

		internal static string ResourceText38() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276434), kTAb2Ge9uHp);
		}

		internal static string ResourceText39() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276454), kTAb2Ge9uHp);
		}

		internal static string ResourceText40() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276474), kTAb2Ge9uHp);
		}

		internal static string ResourceText41() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276494), kTAb2Ge9uHp);
		}

		/// <summary>
		/// 252652 is again 18 past the previous 252 literal, 252634 in ResourceText32. The same
		/// step recurs at ResourceText49 and ResourceText65.
		/// </summary>
		internal static string ResourceText42() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252652), kTAb2Ge9uHp);
		}

		/// <summary>
		/// ResourceText43's 276514 continues 20 past ResourceText41's 276494, across the 252 entry
		/// in between.
		/// </summary>
		internal static string ResourceText43() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276514), kTAb2Ge9uHp);
		}

		internal static string ResourceText44() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276534), kTAb2Ge9uHp);
		}

		internal static string ResourceText45() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276554), kTAb2Ge9uHp);
		}

		internal static string ResourceText46() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276574), kTAb2Ge9uHp);
		}

		internal static string ResourceText47() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276594), kTAb2Ge9uHp);
		}

		internal static string ResourceText48() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276614), kTAb2Ge9uHp);
		}

		/// <summary>
		/// 252670 = 252652 + 18, the next value in the interleaved 252 sequence.
		/// </summary>
		internal static string ResourceText49() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252670), kTAb2Ge9uHp);
		}

		/// <summary>
		/// 276634 is 20 above ResourceText48's 276614, so the 276 range skips over ResourceText49
		/// without a gap.
		/// </summary>
		internal static string ResourceText50() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276634), kTAb2Ge9uHp);
		}

		internal static string ResourceText51() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276654), kTAb2Ge9uHp);
		}

		internal static string ResourceText52() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276674), kTAb2Ge9uHp);
		}

		internal static string ResourceText53() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276694), kTAb2Ge9uHp);
		}

		internal static string ResourceText54() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276714), kTAb2Ge9uHp);
		}

		internal static string ResourceText55() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276734), kTAb2Ge9uHp);
		}

		/// <summary>
		/// Between ResourceText55 and ResourceText56 the step grows from 20 to 22 (276734 to
		/// 276756). Up to ResourceText64's 276926, the gaps vary between 20 and 22.
		/// </summary>
		internal static string ResourceText56() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276756), kTAb2Ge9uHp);
		}

		internal static string ResourceText57() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276776), kTAb2Ge9uHp);
		}

		internal static string ResourceText58() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276798), kTAb2Ge9uHp);
		}

		internal static string ResourceText59() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276818), kTAb2Ge9uHp);
		}

		internal static string ResourceText60() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276840), kTAb2Ge9uHp);
		}

		internal static string ResourceText61() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276862), kTAb2Ge9uHp);
		}

		internal static string ResourceText62() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276882), kTAb2Ge9uHp);
		}

		internal static string ResourceText63() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276904), kTAb2Ge9uHp);
		}

		internal static string ResourceText64() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276926), kTAb2Ge9uHp);
		}

		/// <summary>
		/// 252688 = 252670 + 18 and is the highest literal in the 252 range.
		/// </summary>
		internal static string ResourceText65() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252688), kTAb2Ge9uHp);
		}

		/// <summary>
		/// 276946 is 20 past ResourceText64's 276926, so the 276 range stays ascending across the
		/// 252 entry at ResourceText65.
		/// </summary>
		internal static string ResourceText66() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276946), kTAb2Ge9uHp);
		}

		internal static string ResourceText67() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276966), kTAb2Ge9uHp);
		}

		internal static string ResourceText68() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276986), kTAb2Ge9uHp);
		}

		/// <summary>
		/// 277006 is 20 past ResourceText68's 276986. The step crosses into the next thousand
		/// without breaking the sequence.
		/// </summary>
		internal static string ResourceText69() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(277006), kTAb2Ge9uHp);
		}

		internal static string ResourceText70() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(277026), kTAb2Ge9uHp);
		}

		/// <summary>
		/// At 277046, this is the largest literal here. No two accessors in the class pass the same
		/// literal, so each one asks jQN5T3xqjFP for a different value.
		/// </summary>
		internal static string ResourceText71() {
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(277046), kTAb2Ge9uHp);
		}
	}
}

/*
 * Supplies 71 parameterless static accessors, Text09_01 to Text09_71, each returning one string
 * from a shared lookup. Every accessor passes its own integer literal to jQN5T3xqjFP. It hands
 * that result and Y4wYj7bevlI to dQX9tHtGpw9.GetString, then returns what GetString gives back
 * without change. The literals rise by exactly 16 from one accessor to the next, so the numeric
 * suffix alone fixes each argument. Nothing is cached, so every call repeats the full lookup.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;

namespace QuaveNor.Properties
{
	internal partial class Resources
	{
		/// <summary>
		/// NoInlining keeps each accessor a separate method at run time, so the JIT never copies
		/// the body into a caller and each call keeps its own frame in stack traces. SpecialName
		/// only sets the specialname metadata flag on the method. Neither attribute changes the
		/// returned value.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_01()
		{
			// Arguments are evaluated left to right, so jQN5T3xqjFP(230172) runs before
			// Y4wYj7bevlI is read and before GetString starts. If jQN5T3xqjFP throws, GetString is
			// never reached and the exception goes straight to the caller of Text09_01.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230172 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_02()
		{
			// The argument for accessor n is 230172 + 16 × (n − 1). Here n = 2 gives 230172 + 16 =
			// 230188, which matches the literal.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230188 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_03()
		{
			// Every accessor passes the same Y4wYj7bevlI, so whatever value it holds at call time
			// applies to all 71 alike. If it differs between two calls, the later call passes the
			// newer value.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230204 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_04()
		{
			// Nothing is stored after the call returns. Calling Text09_04 twice runs jQN5T3xqjFP
			// and GetString twice, and the two results can differ if either call depends on
			// changing state.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230220 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_05()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230236 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_06()
		{
			// Whatever GetString returns, null included, reaches the caller unchanged, because
			// this body has no check, default or fallback.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230252 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_07()
		{
			// All 71 literals are distinct, so no two accessors hand the same value to
			// jQN5T3xqjFP. Giving two bodies the same literal would make them perform identical
			// lookups.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230268 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_08()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230284 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_09()
		{
			// Two-digit suffixes keep the alphabetical order of the names equal to their numeric
			// order. Text09_09 therefore sorts before Text09_10, just as 230300 comes before
			// 230316.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230300 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_10()
		{
			// For n = 10 the formula gives 230172 + 16 × 9 = 230172 + 144 = 230316, matching this
			// literal.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230316 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_11()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230332 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_12()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230348 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_13()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230364 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_14()
		{
			// The accessors are static and take no parameters, so callers write
			// Resources.Text09_14() without an instance. The internal modifier limits callers to
			// the same assembly.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230380 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_15()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230396 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_16()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230412 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_17()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230428 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_18()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230444 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_19()
		{
			// Only the integer literal differs between bodies. The target dQX9tHtGpw9.GetString,
			// the helper jQN5T3xqjFP and the second argument are identical in every accessor.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230460 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_20()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230476 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_21()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230492 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_22()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230508 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_23()
		{
			// An exception thrown inside GetString passes through this accessor uncaught, since
			// there is no try block anywhere in the class.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230524 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_24()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230540 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_25()
		{
			// For n = 25 the formula gives 230172 + 16 × 24 = 230172 + 384 = 230556, matching this
			// literal.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230556 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_26()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230572 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_27()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230588 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_28()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230604 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_29()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230620 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_30()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230636 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_31()
		{
			// The literal is tied to the method body, not to its name. Renaming an accessor leaves
			// its lookup as it was, while editing the literal changes what it fetches even though
			// the name stays the same.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230652 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_32()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230668 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_33()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230684 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_34()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230700 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_35()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230716 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_36()
		{
			// Text09_36 is the midpoint of the run: 230172 + 16 × 35 = 230172 + 560 = 230732.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230732 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_37()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230748 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_38()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230764 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_39()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230780 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_40()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230796 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_41()
		{
			// The result depends only on the literal, on Y4wYj7bevlI and on what jQN5T3xqjFP and
			// GetString do with them. No value from the caller enters the lookup.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230812 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_42()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230828 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_43()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230844 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_44()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230860 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_45()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230876 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_46()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230892 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_47()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230908 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_48()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230924 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_49()
		{
			// The step between neighbours holds all the way down. Text09_49 passes 230940, and
			// Text09_48 above it passes 230924, 16 less.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230940 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_50()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230956 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_51()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230972 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_52()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 230988 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_53()
		{
			// For n = 53 the formula gives 230172 + 16 × 52 = 230172 + 832 = 231004, the first
			// literal above 231000.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231004 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_54()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231020 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_55()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231036 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_56()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231052 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_57()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231068 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_58()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231084 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_59()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231100 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_60()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231116 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_61()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231132 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_62()
		{
			// Reordering these methods in the source changes nothing at run time. Each accessor
			// keeps its own literal, so lookups follow the literal and not the position.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231148 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_63()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231164 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_64()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231180 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_65()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231196 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_66()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231212 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_67()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231228 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_68()
		{
			// Text09_68 passes 230172 + 16 × 67 = 230172 + 1072 = 231244. This shows again how the
			// suffix fixes the argument.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231244 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_69()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231260 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_70()
		{
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231276 ), Y4wYj7bevlI );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		[SpecialName]
		internal static string Text09_71()
		{
			// Text09_71 closes the run with 230172 + 16 × 70 = 230172 + 1120 = 231292, the largest
			// argument in the class. The literals form an unbroken sequence from 230172 up to
			// here, with no gaps and no repeats.
			return dQX9tHtGpw9.GetString( j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP( 231292 ), Y4wYj7bevlI );
		}
	}
}

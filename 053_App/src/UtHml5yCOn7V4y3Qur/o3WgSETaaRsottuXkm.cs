/*
 * Provides seventy-two parameterless static accessors that each return a string. Every accessor
 * passes one fixed integer to uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb, then hands that
 * result and the class's static RvdtFkO0GlJ member to nwiud8NcDgN.GetString and returns what it
 * gives back. The accessors keep no state, do not call one another and can be called in any order.
 * RvdtFkO0GlJ is the one input they share, and none of these methods assigns it, so each call uses
 * whatever value it holds at that moment. Seventy-one of the accessors use arguments that rise by
 * 16 from 81666 to 82786 in declaration order; nJ1ucIlUO1m alone takes 59762.
 */
using UtHml5yCOn7V4y3Qur;

namespace UtHml5yCOn7V4y3Qur {

	internal partial class o3WgSETaaRsottuXkm {
		
		/// <summary>
		/// BBCukTw5l6i starts the run at position zero. Every accessor in the run passes 81666 +
		/// 16n, where n is its position, so an argument can be checked from the method's place in
		/// this class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string BBCukTw5l6i() {
			// C# evaluates arguments left to right, so m3rt5wNHPKb runs first and RvdtFkO0GlJ is
			// read only afterwards, just before GetString is entered.
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81666), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// NoInlining stops the JIT from copying this body into its callers, so each use stays a
		/// separate call to VHNukWcTl9S with its own stack frame.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string VHNukWcTl9S() {
			// This is position 1 of the run: 81666 + 16 × 1 gives 81682.
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81682), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// r6pukcHjDVo reads no instance data and takes no arguments, so its result depends only on
		/// the constant 81698 and on the current value of RvdtFkO0GlJ.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string r6pukcHjDVo() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81698), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// Nothing in this class stores the returned string. Calling wrCukfKJc6N twice makes both
		/// inner calls twice, so a caller that needs the value repeatedly can keep the first
		/// result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string wrCukfKJc6N() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81714), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// No exception thrown by m3rt5wNHPKb or by GetString is caught here, so any failure
		/// reaches the caller of d2gukrTRO3g unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string d2gukrTRO3g() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81730), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// vtQukOF7JHc sits at position 5, and 81666 + 80 gives the 81746 it passes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string vtQukOF7JHc() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81746), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// Changing the constant in fCKukndpjQG changes the input m3rt5wNHPKb receives while the
		/// method name stays the same, so every caller would quietly get a different result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string fCKukndpjQG() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81762), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// N9kukR98AkN is position 7 of the run: 81666 + 112 = 81778.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string N9kukR98AkN() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81778), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// The methods are static and take no lock, so concurrent calls to xUbukwaNyhl each read
		/// RvdtFkO0GlJ on their own and can see different values if another thread assigns it
		/// between them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string xUbukwaNyhl() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81794), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// ew7ukCtNE3E passes 81810, which is 16 above the argument of the accessor declared before
		/// it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ew7ukCtNE3E() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81810), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// Like its neighbours, IjcukJLAD8m is internal, so callers anywhere in the same assembly
		/// refer to it by this exact name, and renaming it means updating every call site.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string IjcukJLAD8m() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81826), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// mF9ukSeFe4G is position 11: 81666 + 176 = 81842.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string mF9ukSeFe4G() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81842), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// nLgukyqcnKQ follows the same two-step path. The integer selects what m3rt5wNHPKb
		/// returns, and GetString combines that result with RvdtFkO0GlJ to produce the string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string nLgukyqcnKQ() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81858), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// None of these accessors calls another one, so removing MibukssSBto affects only code
		/// that calls it directly, not the other methods in this class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string MibukssSBto() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81874), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string fCtukPGAx5Z() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81890), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// x86uk6GIV9A is position 15, passing 81906, which is 81666 + 240.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string x86uk6GIV9A() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81906), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// DwfukzLi4bw is position 16: 81666 + 16 × 16 = 81922.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string DwfukzLi4bw() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81922), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string lHMucMjif5O() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81938), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// r59ucuKYYJ8 passes 81954, which is 81666 + 288, so it is position 18 of the run.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string r59ucuKYYJ8() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81954), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// ufnuc7ue3XD holds position 19 with 81970. It is the last accessor before the
		/// out-of-order one that follows.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ufnuc7ue3XD() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81970), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// nJ1ucIlUO1m breaks the ordering. Its 59762 is smaller than every other argument in this
		/// class, and the next accessor resumes at 81986, 16 above ufnuc7ue3XD, so the run passes
		/// over this method.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string nJ1ucIlUO1m() {
			// Apart from the out-of-sequence constant, this body matches every other accessor: the
			// same inner call, the same shared member and the same GetString call.
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(59762), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// From here on, an accessor's position in the run is one less than its declaration index,
		/// because nJ1ucIlUO1m is not counted. vO8uc1NIfwF is position 20: 81666 + 320 = 81986.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string vO8uc1NIfwF() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(81986), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string nQ4uco78HcM() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82002), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// AQpuc8wWeXL is declared twenty-fourth but is position 22 of the run: 81666 + 352 =
		/// 82018.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string AQpuc8wWeXL() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82018), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string sl2uceYUR5u() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82034), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string IOXuclY786q() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82050), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// vu9ucvry3pK passes 82066, which is 81666 + 400, so it is position 25.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string vu9ucvry3pK() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82066), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string dbiuc9Pic3V() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82082), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ydruch1jtJq() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82098), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string c4Vucjpgxyt() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82114), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string UsbucqOotZG() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82130), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// BCjucTWsnNh is position 30: 81666 + 480 = 82146.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string BCjucTWsnNh() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82146), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string hCOucWO7YT3() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82162), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ksUuccpOgEq() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82178), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// xBTucf2qWtY reads RvdtFkO0GlJ through the class name rather than an instance, which is
		/// what allows a static method to reach it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string xBTucf2qWtY() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82194), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string kJeucrO9OJx() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82210), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string SnuucOixAth() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82226), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string db9ucnD16hb() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82242), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string O3nucRYP5Jv() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82258), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// qJyucwL4Cpg is position 38: 81666 + 608 = 82274.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string qJyucwL4Cpg() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82274), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string CojucCDPj2Y() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82290), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string f3VucJLfE0E() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82306), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string iHjucSWMI4R() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82322), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// P4MucyKkHBC, like the rest, declares string as its return type, so callers get exactly
		/// what GetString returns, with no trimming or checking here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string P4MucyKkHBC() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82338), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string rN3ucs92Dr2() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82354), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string nkoucP0CRHC() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82370), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string UX8uc6LfkH5() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82386), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string JcnuczZ5D7C() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82402), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// OF2uDMFYpVf is position 47: 81666 + 752 = 82418.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string OF2uDMFYpVf() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82418), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string RnOuDuUoet0() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82434), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string oC8uD7GLre4() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82450), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string TrFuDIiaZ9Q() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82466), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string QC9uD1IlCJv() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82482), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// RQXuDoVP5L1 passes 82498, which is 81666 + 832, so it is position 52.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string RQXuDoVP5L1() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82498), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string nmWuD8AMtil() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82514), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string zJiuDee30ev() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82530), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string rYAuDlaXiiu() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82546), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string BeIuDvi1kHR() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82562), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string V13uD9roO7O() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82578), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// Vk6uDhNoL86 is position 58: 81666 + 928 = 82594.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Vk6uDhNoL86() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82594), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string tbpuDjNKQ2d() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82610), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string j02uDq1wqfY() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82626), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string DhauDT13d5x() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82642), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// pEwuDWTgA36 passes 82658, which is 81666 + 992, so it is position 62.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string pEwuDWTgA36() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82658), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string oj0uDchOLgI() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82674), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string sDsuDfSdYQS() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82690), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string JofuDrEf513() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82706), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// OxXuDOqquW6 is position 66, passing 82722, which is 81666 + 1056.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string OxXuDOqquW6() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82722), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string SgjuDn3qmR6() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82738), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string eBiuDRGYaq3() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82754), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ioyuDw0YOAc() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82770), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}

		/// <summary>
		/// q5muDCZmYiN closes the run at position 70: 81666 + 1120 = 82786. This is the largest
		/// argument any accessor here passes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string q5muDCZmYiN() {
			return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82786), o3WgSETaaRsottuXkm.RvdtFkO0GlJ);
		}
	}
}

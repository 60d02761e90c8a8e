namespace j45hqiBraranoKibgx8KJgx
{
	internal partial class TJEd6NXDTv9mDKa4oAx
	{
		/// <summary>
		/// NoInlining keeps this accessor a separate call that the JIT never folds into its
		/// callers. The lookup therefore runs on each call, with the culture field's value at that
		/// moment.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string SV5YPOKchnp()
		{
			// The key is not written here. It is produced at run time by jQN5T3xqjFP from the
			// integer argument, so a renamed resource entry needs the matching integer, not a
			// string edit in this file. The second argument is the culture field shared by every
			// accessor in this class, so all of them follow the same culture setting. Nothing is
			// cached here, so each call repeats both the key lookup and GetString.
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(259846), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string NS7YPlRP2Vv()
		{
			// Each accessor passes its own integer, and no two accessors in this class share one.
			// Giving two methods the same integer would make them return the same text.
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(259866), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string wp0YPynw7ZS()
		{
			// The integers rise from one accessor to the next in file order. Reordering methods is
			// harmless, because each method carries its own integer, but changing an integer
			// changes which stored text the method returns.
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(259886), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string jqNYPvXI7Fw()
		{
			// Same lookup shape as the accessors above: one fixed integer, then GetString with the
			// shared culture field.
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(259906), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string fpNYPioOtJg()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(259926), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string hPYYPQIRroy()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(259946), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Rs7YPK7l741()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(259966), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string O4IYPkemXoT()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(259986), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string oIOYPXGDoat()
		{
			// This is the last accessor whose integer is 20 above the previous one. The next
			// accessor's integer is only 18 above this one (260006 to 260044 is 38 across two
			// steps), so the gaps between integers are not uniform.
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260006), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string OfWYPUBbCCN()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260026), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string xTvYPPnhYj3()
		{
			// The gap from the previous accessor is 18, not 20, so a new integer must not be
			// derived by adding a fixed step to a neighbour. Copy the value that belongs to the
			// intended entry.
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260044), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string G2lYPT6BIcx()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260064), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string B7yYPoraWdj()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260084), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string PhtYPemm90y()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260104), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string kcCYPhaLRjT()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260124), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string SSBYPzYwfwm()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260144), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string EGeYZ1eQblQ()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260164), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string UmKYZf6YNvq()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260184), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string C1QYZndsbfY()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260204), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string NetYZY6UYJT()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260224), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GTjYZNDhCwi()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260244), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string jfxYZcJvfNg()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260264), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string QV4YZB0IKYB()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260284), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string XidYZDHY851()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260304), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string HhvYZ8E2OqO()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260324), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string mLEYZgXFHSM()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260344), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GKNYZ7EecCU()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260364), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string FPtYZ3sVVh7()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260384), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string CXeYZ6M3wZt()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260404), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string CRcYZxUQC56()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260424), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string p1NYZrNjcwG()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260444), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string AaeYZOep1mZ()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260464), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string xxdYZldqeOM()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260484), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string xWiYZyNcIW7()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260504), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string RlqYZvZCZFv()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260524), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string O2IYZiZ6DR8()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260544), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string slTYZQXSPTm()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260564), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string PHEYZKDKUXc()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260584), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GvYYZkqgy9Y()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260604), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string bjcYZXLi2Bl()
		{
			// Another 18-wide gap: 260604 to 260622, then 260622 to 260640 on the next accessor.
			// Inserting a new accessor between existing ones cannot assume there is spare room in
			// the integer sequence.
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260622), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string BYUYZUGgfML()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260640), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string WgvYZP3UdR5()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260660), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string QdbYZTT8x1K()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260680), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string XG2YZoK7bNY()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260700), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string HugYZeGO7YX()
		{
			// 260700 to 260718 is again a gap of 18. The integers are fixed per entry, not
			// computed from a method's position.
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260718), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string fWqYZhxNqEy()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260738), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ELjYZz7eapS()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260758), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string osMYT1ijg91()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260778), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string G16YTf3akcN()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260798), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string QxlYTnDWkUu()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260818), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string b0TYTYuYmW7()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260838), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string F6dYTNI0Jod()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260858), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string uD8YTcIyQvF()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260878), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string KuOYTByrvnE()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260898), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string U9hYTD97SnS()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260918), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string iwZYT8LoPUA()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260938), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ulpYTg3TEL1()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260958), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Tq8YT7scRsh()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260978), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string K38YT3IuMQZ()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(260998), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string PmoYT6QsPGA()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261018), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string sshYTxVEEiJ()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261038), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string oymYTruKPCe()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261058), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string TZKYTOoFjbi()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261078), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string PKxYTlNXlqu()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261098), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string xLMYTyEqAjB()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261118), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string bS2YTv3LeXU()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261138), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ls6YTiGw7aG()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261158), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Xv0YTQcMRhb()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261178), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string WQyYTKjsO2p()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261198), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string hx2YTkZdDLM()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261218), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string atiYTXWqQ7h()
		{
			// 261218 to 261236, and then 261254 on the next accessor, are gaps of 18. After 261254
			// the step returns to 20.
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261236), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string DhMYTUkGbty()
		{
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261254), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string nTtYTPUsBJf()
		{
			// Last accessor in this part of the class. The class is partial, so other accessors
			// with further integers may sit in other files of the same class. Check those before
			// reusing an integer.
			return global::j45hqiBraranoKibgx8KJgx.XvjYj3MR5je.GetString(global::j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(261274), TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}
	}
}

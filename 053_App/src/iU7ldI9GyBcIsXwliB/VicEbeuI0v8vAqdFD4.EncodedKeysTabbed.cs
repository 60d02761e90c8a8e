#pragma warning disable
namespace iU7ldI9GyBcIsXwliB
{
    internal partial class VicEbeuI0v8vAqdFD4
    {

		/// <summary>
		/// The NoInlining attribute stops the JIT from folding this method into its callers, so
		/// each accessor here always runs as its own call frame. The attribute type is written with
		/// global:: so that it resolves to the System type even if a nearby name is the same.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Q7iIgEIRqiG()
		{
			// Nothing is cached. Every call runs jVlIDdbTh10 and GetString again and reads
			// TUaIpiGdQfV as it stands at that moment. Two calls therefore return equal strings
			// only when those calls and that value give the same results both times.
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116142), TUaIpiGdQfV);
		}

		/// <summary>
		/// Key 116158 is the first key plus 16. The nth accessor in file order passes 116142 + 16 ×
		/// (n − 1), and each constant is used by exactly one method.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string RRHIgXqfLTJ()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116158), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ofQIg1uR1au()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116174), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string AWpIgUnOfl6()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116190), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string hfBIgReAK1s()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116206), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Qb8IgNDUelI()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116222), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string bJwIgyZtRhH()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116238), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string qFfIgz5985m()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116254), TUaIpiGdQfV);
		}

		/// <summary>
		/// pERIpYhPMpe is the ninth accessor, so by that rule 116142 + 16 × 8 = 116270, which is
		/// the constant it passes below.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string pERIpYhPMpe()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116270), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ct4IpkT39YW()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116286), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string kueIpr43V3A()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116302), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string MI3Ip4wo4wj()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116318), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string pAFIpCy9gNb()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116334), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string yafIp6kDIbs()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116350), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string n41Ip9AiBNa()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116366), TUaIpiGdQfV);
		}

		/// <summary>
		/// y7BIpmwBDrR is the sixteenth accessor: 116142 + 16 × 15 = 116382. A constant that breaks
		/// the 16-step pattern stands out in this kind of check.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string y7BIpmwBDrR()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116382), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string zJwIpuOtKy6()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116398), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string rUZIpWI1olM()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116414), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string sPVIpnvtDX4()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116430), TUaIpiGdQfV);
		}

		/// <summary>
		/// cwCIp09REY6 is the twentieth accessor: 116142 + 16 × 19 = 116446. Changing a constant
		/// here affects only what this one method returns, because no other accessor reads it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string cwCIp09REY6()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116446), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string zsfIp8rjgDU()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116462), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ViPIpddkIpW()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116478), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string AVoIpVruuGA()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116494), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ccFIpJOEs2n()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116510), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string cqbIp7I2hDb()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116526), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string m54Ip57gH2f()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116542), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string IsWIpgXGIHq()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116558), TUaIpiGdQfV);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string a8EIpSYT2qw()
		{
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116574), TUaIpiGdQfV);
		}

		/// <summary>
		/// errIpHOfc8u is the twenty-ninth and last accessor. It passes 116142 + 16 × 28 = 116590,
		/// which is 448 above the first key.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string errIpHOfc8u()
		{
			// This line has the same shape as every accessor above it: the second argument is
			// always TUaIpiGdQfV, and only the integer passed to jVlIDdbTh10 differs from method
			// to method.
			return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(116590), TUaIpiGdQfV);
		}
	}
}
#pragma warning restore

using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace App.Resources
{
	internal partial class LocalizedStrings
	{
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText01()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(47948), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText02()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(47968), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText03()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(47986), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText04()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48006), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText05()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48024), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText06()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48044), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText07()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48062), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText08()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48082), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText09()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48100), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText10()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48120), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText11()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48142), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText12()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48162), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText13()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48182), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText14()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48202), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText15()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48222), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText16()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48240), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText17()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48260), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText18()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48278), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText19()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48294), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText20()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48320), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText21()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48346), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText22()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48372), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText23()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48390), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText24()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48410), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText25()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48430), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText26()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48448), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText27()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48468), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText28()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48488), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText29()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48506), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText30()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48526), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText31()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48544), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText32()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48564), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText33()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48582), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText34()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48602), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText35()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48620), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText36()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48640), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText37()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48660), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText38()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48680), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText39()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48700), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText40()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48720), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText41()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48740), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText42()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48760), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText43()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48780), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText44()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48796), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText45()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48818), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText46()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48840), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText47()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48862), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText48()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48884), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText49()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48906), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText50()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48928), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText51()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48950), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText52()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48972), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText53()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(48994), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText54()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49016), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText55()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49038), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText56()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49060), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText57()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49082), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText58()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49104), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText59()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49126), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText60()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49148), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText61()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49170), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText62()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49188), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText63()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49208), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText64()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49226), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText65()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49246), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText66()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49266), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText67()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49286), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText68()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49308), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText69()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49330), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText70()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49352), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText71()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49374), LocalizedStrings.resourceCulture);
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MessageText72()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(49396), LocalizedStrings.resourceCulture);
		}
	}
}

/*
 * Three accessors each fetch one localized string from ResourceManager, passing a key that
 * ResourceKeys.KeyTable.x9BqrtoIBv2 returns for a fixed number, together with the shared
 * resourceCulture field.
 */
using System.Runtime.CompilerServices;

namespace Resources
{
    internal partial class LocalizedStrings
    {
		/// <summary>
		/// NoInlining keeps each accessor a separate method call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetLocalizedString()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(89854), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetLocalizedString2()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(89872), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetLocalizedString3()
		{
			return ResourceManager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(89890), resourceCulture);
		}
    }
}

/*
 * Exposes four localized text accessors: each gets a resource key from KeyStore by a fixed number,
 * then looks that key up through Manager in resourceCulture, so each result follows the culture
 * set at the time of the call.
 */
using System.Runtime.CompilerServices;

namespace Localization
{
	internal partial class ResourceStrings
	{
		/// <summary>
		/// NoInlining keeps each accessor a distinct method call rather than being folded into its
		/// callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetFirstText()
		{
			// The key lookup and the string lookup both run on every call; nothing here caches the
			// returned text.
			return Manager.GetString(ResourceKeys.KeyStore.GetKey(95612), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetSecondText()
		{
			return Manager.GetString(ResourceKeys.KeyStore.GetKey(95630), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetThirdText()
		{
			return Manager.GetString(ResourceKeys.KeyStore.GetKey(95648), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string GetFourthText()
		{
			return Manager.GetString(ResourceKeys.KeyStore.GetKey(95666), resourceCulture);
		}
	}
}

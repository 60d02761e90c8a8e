/*
 * Holds process-wide connection settings in static fields: two hosts, an access key, a default
 * path, a token, a secret, an init flag and a proxy. The static constructor loads the hosts and
 * path from localized strings and starts the token and secret as empty. Other code fills those in
 * later, and the two wait methods block callers until that happens.
 */
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace QuaveNor.Settings
{
	internal class RuntimeConfig
	{
		internal static string PrimaryHost;

		internal static string FallbackHost;

		internal static string AccessKey;

		internal static string DefaultPath;

		internal static string Token;

		internal static string Secret;

		internal static bool Initialized;

		internal static IWebProxy Proxy;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetDefaultPath()
		{
			DefaultPath = ResourceAccessor.LocalizedStrings.GetString(5116);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCredentials(string accessKey, string path)
		{
			AccessKey = accessKey;
			DefaultPath = path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFallbackHost(string host = "")
		{
			// An empty or omitted host leaves the current fallback in place.
			if (!string.IsNullOrEmpty(host))
			{
				FallbackHost = host;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string WaitForToken()
		{
			if (string.IsNullOrEmpty(Token))
			{
				// Polls every 10 ms with no timeout, so the caller blocks until another thread
				// sets Token. WaitForSecret works the same way.
				while (string.IsNullOrEmpty(Token))
				{
					Thread.Sleep(10);
				}
				return Token;
			}
			return Token;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string WaitForSecret()
		{
			if (string.IsNullOrEmpty(Secret))
			{
				while (string.IsNullOrEmpty(Secret))
				{
					Thread.Sleep(10);
				}
				return Secret;
			}
			return Secret;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeConfig()
		{
			PrimaryHost = ResourceAccessor.LocalizedStrings.GetString(5152);
			FallbackHost = ResourceAccessor.LocalizedStrings.GetString(5208);
			DefaultPath = ResourceAccessor.LocalizedStrings.GetString(5116);
			Token = string.Empty;
			Secret = string.Empty;
			Initialized = false;
			Proxy = null;
		}
	}
}

/*
 * Hands re-login to a replaceable static callback. It returns false when no callback is set.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Ellanix
{
	public class AuthFailManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ReLogin(LoginInfo lInfo)
		{
			// The local copy keeps the null check and the call on the same delegate.
			Func<LoginInfo, bool> showAuthFailList = AuthFailManager.ShowAuthFailList;
			return showAuthFailList != null && showAuthFailList(lInfo);
		}

		public static Func<LoginInfo, bool> ShowAuthFailList;
	}
}

/*
 * Holds the token reply parsed during polling, plus a status the login control sets to 1 for a
 * token and 2 for a failure.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Login.V3.Kuaishou.Model
{
	public class MOauthTokenRsp
	{
		public long advertiser_id { get; set; }

		public string advertiser_name { get; set; }

		public string access_token { get; set; }

		public string refresh_token { get; set; }

		public string company { get; set; }

		public int advertiser_role { get; set; }

		public int status { get; set; }

		public long error { get; set; }

		/// <summary>
		/// Strings start empty instead of null, so the empty check on access_token also holds when
		/// the reply omits it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MOauthTokenRsp()
		{
			advertiser_name = string.Empty;
			access_token = string.Empty;
			refresh_token = string.Empty;
			company = string.Empty;
		}
	}
}

/*
 * Holds the state and credentials of one 360 account and builds from them the AuthHeader that API
 * calls carry; GetAuth reads AccountId and AccessToken at call time and adds the ApiKey from
 * Config.
 */
using System.Web.Script.Serialization;
using Prilarix.Common;

namespace QuaveNor.QH360
{
	public class AuthQH360 : Interface.IAuth
	{
		#region Property
		EAuthStatus state;
        public EAuthStatus State
        {
			 get
            {
				return state;
            }
			 set
            {
				state = value;
            }
        }
		long accountId;
        public long AccountId
        {
			 get
            {
				return accountId;
            }
			 set
            {
				accountId = value;
            }
        }
		string username;
        public string Username
        {
			 get
            {
				return username;
            }
			 set
            {
				username = value;
            }
        }
		string accessToken;
        public string AccessToken
        {
			 get
            {
				return accessToken;
            }
			 set
            {
				accessToken = value;
            }
        }
		#endregion

		#region Function
		/// <summary>
		/// A new header is built on every call, so a change to AccountId or AccessToken affects
		/// only headers built afterwards.
		/// </summary>
		public object GetAuth()
        {
			return new AuthHeader()
			{
				accountId = AccountId,
				apiKey = Config.ApiKey,
				accessToken = AccessToken,
			};
        }

		#endregion

	}

}

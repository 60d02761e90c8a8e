/*
 * Carries the credential and account fields sent at the head of each request. The internal
 * constructor fills them once from an AuthHeader, and after that each field can be read or changed
 * through its property.
 */
using System;

namespace QuaveNor.Sogou
{
	[Serializable]
	internal class PostHeader
	{
		private string _agentPassword;

		private int _adType;

		private string _userName;

		private string _password;

		private string _token;

		private string _agentUserName;

		private string _apiUserType;

		public string agentpassword
		{
			get
			{
				return _agentPassword;
			}
			set
			{
				_agentPassword = value;
			}
		}

		public int adType
		{
			get
			{
				return _adType;
			}
			set
			{
				_adType = value;
			}
		}

		public string username
		{
			get
			{
				return _userName;
			}
			set
			{
				_userName = value;
			}
		}

		public string password
		{
			get
			{
				return _password;
			}
			set
			{
				_password = value;
			}
		}

		public string token
		{
			get
			{
				return _token;
			}
			set
			{
				_token = value;
			}
		}

		public string agentusername
		{
			get
			{
				return _agentUserName;
			}
			set
			{
				_agentUserName = value;
			}
		}

		public string apiusertype
		{
			get
			{
				return _apiUserType;
			}
			set
			{
				_apiUserType = value;
			}
		}

		internal PostHeader(AuthHeader header)
		{
			// Values are copied at construction, so later changes to the AuthHeader do not reach
			// this object. A null header throws NullReferenceException on this first read.
			username = header.UserName;
			password = header.Password;
			agentusername = header.AgentUserName;
			agentpassword = header.AgentPassword;
			apiusertype = header.ApiUserType;
			token = header.Token;
			// adType takes its value from ApiVersion, not from a member of the same name.
			adType = header.ApiVersion;
		}
	}
}

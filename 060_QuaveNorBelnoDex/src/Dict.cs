/*
 * Defines a tree of interest categories and fetches it from the API. Both Post overloads send an
 * empty object as the request body to the same endpoint path, and deserialize the reply into Data,
 * whose array holds the top-level nodes.
 */
using System;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;

	public  class Dict
	{
		/// <summary>
		/// Tree node: children links downward and parentId upward, and both are plain settable
		/// properties.
		/// </summary>
		public class UmInterestType
		{
			private long interestValue;

			private string interestName;

			private UmInterestType[] interestChildren;

			private long interestParentId;

			public long value {
				
				get {
					return interestValue;
				}
				set {
					interestValue = value;
				}
			}

			public string name {
				
				get {
					return interestName;
				}
				set {
					interestName = value;
				}
			}

			public UmInterestType[] children {
				
				get {
					return interestChildren;
				}
				set {
					interestChildren = value;
				}
			}

			public long parentId {
				
				get {
					return interestParentId;
				}
				set {
					interestParentId = value;
				}
			}

			public UmInterestType()
			{
			}
		}

		public class GetUmInterest
		{
			[Serializable]
			public class Data
			{
				private Dict.UmInterestType[] treeTypes;

				public Dict.UmInterestType[] umInterestTreeTypes {
					get {
						return treeTypes;
					}
					set {
						treeTypes = value;
					}
				}

				public Data()
				{
				}
			}

			/// <summary>
			/// Sends the request through the gzip client call that takes an Auth. The overload
			/// below differs only in the header type and the client method it calls.
			/// </summary>
			public static Result<GetUmInterest.Data> Post(Auth auth)
			{
				return App.Api.ApiClient.PostWithAuthGzip<GetUmInterest.Data>(auth, Endpoints.ApiPaths.Get(11232), new object());
			}

			public static Result<GetUmInterest.Data> Post(AuthVelsalix header)
			{
				return App.Api.ApiClient.PostGzipResultAlt<GetUmInterest.Data>(header, Endpoints.ApiPaths.Get(11232), new object());
			}
		}
	}
}

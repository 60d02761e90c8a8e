/*
 * Wraps a request body of type T with a header copied from an AuthHeader and turns both into one
 * JSON string. Build it with either constructor, fill or replace the body, then call Data() to get
 * the text to post.
 */
using System;
using Prilarix.Common;

namespace QuaveNor.Sogou
{
	[Serializable]
	internal class PostData<T> where T : class, new()
	{
		private PostHeader _header;

		private T _body;

		public PostHeader header
		{
			get
			{
				return _header;
			}
			private set
			{
				_header = value;
			}
		}

		public T body
		{
			get
			{
				return _body;
			}
			set
			{
				_body = value;
			}
		}

		public PostData(AuthHeader header)
		{
			this.header = new PostHeader(header);
			// The new() constraint lets this overload supply an empty body for callers to fill in
			// afterwards.
			body = new T();
		}

		public PostData(AuthHeader header, T data)
		{
			this.header = new PostHeader(header);
			body = data;
		}

		public string Data()
		{
			// Null properties are left out of the JSON, so an unset header field or body member
			// adds nothing to the output.
			return MyJson.SerializeObjectIgnoreNull(this, "");
		}
	}
}

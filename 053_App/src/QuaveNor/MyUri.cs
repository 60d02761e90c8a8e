/*
 * Wraps a file or image identifier string and works out its kind each time Type is read: empty is
 * Unknown, a "url" prefix is Url, an existing file path is Local, and anything else is Identity.
 * Implicit conversions let it stand in for a plain string in either direction.
 */
using Prilarix.Common;

namespace QuaveNor
{
	/// <summary>
	/// 文件上传标识
	/// 普通图片：Uri
	/// 原始图片： file://[account_id]/2614112c7b7b4625aca7f2f0fcde72ac.jpg
	/// 合规图片： 媒体返回的图片网络地址
	/// </summary>
	public class MyUri
	{

		/// <summary>
		/// 普通图片：HTML图片jpg URL地址
		/// 原始图片：file://[account_id]/2614112c7b7b4625aca7f2f0fcde72ac.jpg
		/// 合规图片：媒体返回的图片网络地址
		///			部分媒体代返回 合规图片地址
		/// </summary>
		public string Uri { get; set; }
		
		/// <summary>
		/// 附件类型
		/// </summary>
		public EMyUriType Type
		{
			get
			{
				if (string.IsNullOrEmpty(Uri))
				{
					return EMyUriType.Unknown;
				}
				// The prefix is the enum name lowercased, "url", so the comparison is
				// case-sensitive and an address starting "http" does not match.
				if (Uri.StartsWith(nameof(EMyUriType.Url).ToLower()))
				{
					return EMyUriType.Url;
				}
				// This touches the disk on every read, so the result can change as files appear or
				// vanish.
				if (System.IO.File.Exists(Uri))
				{
					return EMyUriType.Local;
				}
				return EMyUriType.Identity;
			}
		}

		public MyUri() { }

		public MyUri(string uri) { this.Uri = uri; }

		public static implicit operator MyUri(string uri)
		{
			return new MyUri(uri);
		}

		/// <summary>
		/// A null MyUri converts to null instead of throwing.
		/// </summary>
		public static implicit operator string(MyUri uri)
		{
			return uri?.Uri;
		}

		public override string ToString()
		{
			return Uri;
		}
	}
}

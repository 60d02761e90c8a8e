/*
 * Pairs a numeric ID with an error message through read/write properties that store whatever value
 * they are given, with no checks.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
	public class ErrorItem
	{
		private long id;

		private string errorInfo;

		public long ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				id = value;
			}
		}

		public string ErrorInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return errorInfo;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				errorInfo = value;
			}
		}

		/// <summary>
		/// A new item starts with ID zero and a null message until the setters are called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ErrorItem()
		{
		}
	}
}

/*
 * Describes a Table subclass for video MD5 records. It has five readonly Column fields: md5, file
 * extension, cover extension, material id and id. Each is returned by a get-only property.
 */
using System.Data.SqlClient;

using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
	public class VideosMd5 : Table
	{
		private readonly Column md5;

		private readonly Column extension;

		private readonly Column coverExtension;

		private readonly Column materialId;

		private readonly Column id;

		/// <summary>
		/// The property is named MD5 in capitals while the field is md5; callers must use the
		/// capitalised name.
		/// </summary>
		public Column MD5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return md5;
			}
		}

		public Column Extension
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return extension;
			}
		}

		public Column CoverExtension
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return coverExtension;
			}
		}

		public Column MaterialId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return materialId;
			}
		}

		public Column Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return id;
			}
		}
	}
}

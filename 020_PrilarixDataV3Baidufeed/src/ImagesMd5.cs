/*
 * Describes an image table with an md5 column, an extension column and an image id column, each
 * exposed through a getter.
 */
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
	public class ImagesMd5 : Table
	{
		private readonly Column md5;

		private readonly Column extension;

		private readonly Column imageId;

		/// <summary>
		/// The property is named MD5 in capitals while its field is md5; callers use the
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

		public Column ImageId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return imageId;
			}
		}
	}
}

/*
 * Names the columns of an image table that links a file's MD5 and extension to a material id and
 * to the key returned after upload. Each column is a non-inlined getter over a readonly field.
 */
using System.Runtime.CompilerServices;
using Prilarix.Data;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// ImagesMd5表对象
	/// </summary>
	public class ImagesMd5 : Table
	{
		private readonly Column _md5;
		private readonly Column _extension;
		private readonly Column _materialId;
		private readonly Column _id;

		/// <summary>
		///素材文件MD5 
		/// </summary>
		public Column MD5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _md5;
			}
		}

		/// <summary>
		///素材文件类型 
		/// </summary>
		public Column Extension
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _extension;
			}
		}

		/// <summary>
		///素材ID 
		/// </summary>
		public Column MaterialId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _materialId;
			}
		}

		/// <summary>
		///上传图片后系统返回的主键 
		/// </summary>
		public Column Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _id;
			}
		}

	}
}

/*
 * Turns an uploaded image id into either a local file path or its online URL. Both lookups query
 * the database chosen for the account id and use only the first matching row. When no row matches,
 * the result is null.
 */
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using Config = QuaveNor.Config;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Bll.Base
{
	public class BImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetImageLocalPathById(long accid, long aId)
		{
			// ImagesMd5 is joined to MaterialUploadImage on Id to get the stored MD5 and file
			// extension of the upload.
			Command command = ImagesMd5.Select(new SqlColumn[]
			{
				ImagesMd5.MD5,
				ImagesMd5.Extension
			});
			command.InnerJoin(MaterialUploadImage, new ColumnPair[]
			{
				new ColumnPair(ImagesMd5.Id, MaterialUploadImage.Id),

			});
			command.WhereBuilder = (MaterialUploadImage.Id == aId);
			DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
			if (dataReader == null || dataReader.Count == 0)
			{
				return null;
			}
			// Only the first row is read, even if the join returns several.
			DataReaderItem dataReaderItem = dataReader.Read().First<DataReaderItem>();
			string text = (string)dataReaderItem[ImagesMd5.MD5];
			string extension = (string)dataReaderItem[ImagesMd5.Extension];
			// The file name is built as MD5 plus "." plus extension. For example, MD5 "a1b2" and
			// extension "png" give "a1b2.png" inside the HuiChuan material folder of type
			// compWenanWork.
			string localPath = Path.Combine(Config.GetUserMaterialPath((QuaveNor.EPlatform)EPlatform.HuiChuan, EForderType.compWenanWork), text + "." + extension);
			// A path is returned only if the file exists at the time of the check; otherwise the
			// result is null, the same as when no row is found.
			if (!File.Exists(localPath))
			{
				return null;
			}
			return localPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetImageOnlinePathById(long accid, long aId)
		{
			// No join is needed here, because the online URL is stored directly on the upload row
			// in HcImageUrl.
			Command command = MaterialUploadImage.Select(new SqlColumn[]
			{
				MaterialUploadImage.HcImageUrl
			});
			command.WhereBuilder = (MaterialUploadImage.Id == aId);
			DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
			if (dataReader == null || dataReader.Count == 0)
			{
				return null;
			}
			DataReaderItem dataReaderItem = dataReader.Read().First<DataReaderItem>();
			string str = (string)dataReaderItem[MaterialUploadImage.HcImageUrl];
			return str;
		}
	}
}

/*
 * Turns image URLs and related values from the HuiChuan CSV import into local file paths,
 * thumbnails and lookup codes. ResolveImageFilePath and CreateThumbnail handle only URLs with the
 * recognised image-host prefix and return any other URL unchanged. Each caches its results in a
 * dictionary keyed by URL: headerAliases for resolved paths and headerLabels for thumbnails.
 * CreateThumbnail depends on DownloadImage, which stores each file under the name of its MD5 hash,
 * so identical images share one stored copy.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using CsvHelper;
using Prilarix.Common;
using EPlatform = QuaveNor.EPlatform;
using Config = QuaveNor.Config;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using log4net;
using MFileItem = Prilarix.LanmeNia.MFileItem;

namespace Prilarix.HuiChuan.ImportExport.Import;

public partial class HuiChuanCsvImport
{
    [MethodImpl(MethodImplOptions.NoInlining)]
	private object MapOptTargetCode(object target)
	{
		// A value of 1 or 2 maps to 0, and any other value, such as 5, maps to 3. A conversion
		// exception is logged and also yields 0.
		try
		{
			int targetType = MyConvert.ToInt(target, 0);
			if (targetType == 1 || targetType == 2)
			{
				return 0;
			}
			return 3;
		}
		catch (Exception exception)
		{
			Diagnostics.AppLogger.Logger.Error("图片请先进行解析处理", exception);
			return 0;
		}
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
	private static ELocalMateriayType GetMaterialTypeByName(string nameKey)
	{
		if (nameKey == null)
		{
			return ELocalMateriayType.NONE;
		}
		// Only the text before the first comma is looked up, so "a,b" uses "a". A name with no
		// match gives NONE, the same as null.
		string nameType = nameKey.Split(',')[0];
		ELocalMateriayType eLocalMateriayType;
		if (!DicNameTypeSource.NameType.TryGetValue(nameType, out eLocalMateriayType))
		{
			return ELocalMateriayType.NONE;
		}
		return eLocalMateriayType;
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
	private static string ResolveImageFilePath(string url)
	{
		if (!url.StartsWith("http://mmbiz.qpic.cn") && !url.StartsWith("https://mmbiz.qpic.cn"))
		{
			return url;
		}
		string value = "";
		// Only successful resolutions are added below, so a URL that failed will be looked up
		// again on its next call.
		if (headerAliases.TryGetValue(url, out value))
		{
			return value;
		}
		// The second-to-last path segment is read as a numeric index. For ".../x/123/0" that is
		// 123; a non-numeric or non-positive index returns the URL unchanged.
		string[] urlSplit = url.Split('/');
		long localIndex = MyConvert.ToLong(urlSplit[urlSplit.Length - 2], 0L);
		if (localIndex <= 0)
		{
			return url;
		}
		MFileItem item = BIdea.GetImageFileItem(localIndex, url);
		if (item == null)
		{
			// Null here means no local item exists, unlike the unchanged URL returned for an
			// unparseable index.
			return null;
		}
		value = item.FileFullFile;
		headerAliases.Add(url, value);
		return value;
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string CreateThumbnail(string url)
    {
	    if (!url.StartsWith("http://mmbiz.qpic.cn") && !url.StartsWith("https://mmbiz.qpic.cn"))
	    {
		    return url;
	    }

	    string tempFilePath = "";
	    if (headerLabels.TryGetValue(url, out tempFilePath))
	    {
		    return tempFilePath;
	    }

	    string md5 = "";
	    // DownloadImage returns null on any download failure; the url is then kept as it is.
	    string srcPath = DownloadImage(url, out md5, StringResources.StringLookup.GetMessage(32390));
	    if (srcPath == null)
	    {
		    return url;
	    }
	    var bitmap = new Bitmap(srcPath);

	    string thumbnailDir = Config.GetUserMaterialPath(EPlatform.HuiChuan, EForderType.Material) + StringResources.StringLookup.GetMessage(32420);
	    if (!Directory.Exists(thumbnailDir))
	    {
		    Directory.CreateDirectory(thumbnailDir);
	    }

	    // The file name comes from the downloaded content's MD5, so the same image always maps to
	    // the same thumbnail path.
	    tempFilePath = Config.GetUserMaterialPath(EPlatform.HuiChuan, EForderType.Material) + "\\QCImgMaterialPath" + md5 + ".jpg";

	    // The image is resized to 120 by 120 before saving. The URL-to-path entry is cached only
	    // after the save succeeds.
	    var resizeBm = MaterialHelper.ResizeImage(bitmap, 120, 120, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
	    resizeBm.Save(tempFilePath);
	    headerLabels.Add(url, tempFilePath);

	    return tempFilePath;

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
	private string GetPhoneLibRelation(string phoneNumber)
	{
		Prilarix.Data.V3.Command command = Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Select(Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation);
		command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone == phoneNumber;
		// Returns null when no row matches, because the null-conditional operator skips ToString
		// on a null scalar.
		return command.ExecuteScalar(dbIndex)?.ToString();
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
	public static string DownloadImage(string Url, out string Md5, string EndDir = "ImageDownload")
	{
		string endFilePath = Config.GetUserMaterialPath(EPlatform.HuiChuan, EForderType.Material) + "\\" + EndDir;
		string downloadPath = Config.GetDownMaterialFilePath("HCSearchMaterial") + "\\" + EndDir;
		try
		{
			int recvBytesSize = 0;
			WebRequest webRequest = WebRequest.Create(Url);
			webRequest.Method = "GET";
			if (Config.TimeOut > 0)
			{
				webRequest.Timeout = Config.TimeOut;
			}
			if (!Config.IsSysProxy)
			{
				webRequest.Proxy = Config.Proxy;
			}
			// A GUID name keeps parallel downloads from colliding in the temporary folder before
			// the content hash is known.
			string fileName = Path.Combine(downloadPath, "" + MyGuid.NewGuid());
			FileInfo finfo = new FileInfo(fileName);
			if (!finfo.Exists && !Directory.Exists(finfo.DirectoryName))
			{
				Directory.CreateDirectory(finfo.DirectoryName);
			}
			using (WebResponse response = webRequest.GetResponse())
			using (Stream stream = response.GetResponseStream())
			using (FileStream fileStream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write))
			{
				// The response is copied to disk in 100 KB chunks until Read returns 0.
				byte[] buf = new byte[102400];
				int readSize;
				while ((readSize = stream.Read(buf, 0, buf.Length)) > 0)
				{
					recvBytesSize += readSize;
					fileStream.Write(buf, 0, readSize);
				}
			}
			QuaveNor.Ellanix.Cloud.MFileInfo fileInfo = QuaveNor.Ellanix.Cloud.GetFileInfo(fileName);
			Md5 = fileInfo.MD5;
			string fileFullName = Path.Combine(endFilePath, fileInfo.MD5 + ".jpg");
			if (!Directory.Exists(endFilePath))
			{
				Directory.CreateDirectory(endFilePath);
			}
			// The copy is skipped if a file with this hash already exists, which deduplicates
			// identical downloads. The temporary file is deleted either way.
			if (!File.Exists(fileFullName))
			{
				File.Copy(fileName, fileFullName);
			}
			FileManager.AsynDeleteFile(fileName);
			return fileFullName;
		}
		catch (Exception)
		{
			Diagnostics.AppLogger.Logger.Error("图片下载-> 转换失败!");
		}
		// Reached only through the catch block, so a failure always gives an empty MD5 and a null
		// path.
		Md5 = "";
		return null;
	}
}

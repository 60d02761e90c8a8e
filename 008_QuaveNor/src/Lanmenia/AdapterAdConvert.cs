/*
 * Converts between API convert and SDK records and model objects in both directions:
 * ToAdConvertType and ToSdkType read API data into info objects, while GetAdConvertType and
 * GetSdkType build API records from edit objects. Each method returns null for null input.
 */
using System;
using System.Linq;

using static QuaveNor.Lanmenia.Api.AdConvertService;
using QuaveNor.Model;
using AdConvertType = QuaveNor.Lanmenia.Api.AdConvertService.AdConvertType;

namespace QuaveNor.Lanmenia
{
	public class AdapterAdConvert
	{
		public static AdConvertInfo[] ToAdConvertType(AdConvertType[] datas)
		{
			return datas?.Select(a => new AdConvertInfo
			{
				Index = a.index,
				Id = a.id,
				Name = a.name,
				Platform = a.platform == null ? null : a.platform == "MOBILE" ? 0 : a.platform == "IOS" ? 1 : 2,
				AppId = a.appId,
				PackageName = a.packageName,
				DownloadUrl = a.downloadUrl,
				ConvertType = a.convertType,
				FeedbackUrl = a.feedbackUrl,
				CallbackUrl = a.callbackUrl,
				TrackMode = (ETrackMode?)a.trackMode,
				DeepConvertType = a.deepConvertType,
			}).ToArray();
		}

		public static SdkInfo ToSdkType(SdkType data)
		{
			if (data == null) return null;
			return new SdkInfo
			{
				Id = data.id,
				AppName = data.appName,
				AppNameCn = data.appNameCn,
				PackageName = data.packageName,
			};
		}

		public static AdConvertType[] GetAdConvertType(AdConvertEdit[] datas)
		{
			return datas?.Select(a => new AdConvertType
			{
				index = a.Index,
				id = a.Id,
				name = a.Name,
				platform = a.Platform == null ? null : a.Platform == 0 ? "MOBILE" : a.Platform == 1 ? "IOS" : "OTHER",
				appId = a.AppId,
				packageName = a.PackageName,
				downloadUrl = a.DownloadUrl,
				convertType = a.ConvertType,
				feedbackUrl = a.FeedbackUrl,
				trackMode = (int?)a.TrackMode,
				deepConvertType = a.DeepConvertType,
			}).ToArray();
		}

		public static SdkType GetSdkType(SdkEdit data)
		{
			if (data == null) return null;
			return new SdkType
			{
				id = data.Id,
				appName = data.AppName,
				appNameCn = data.AppNameCn,
				packageName = data.PackageName,
			};
		}

	}
}

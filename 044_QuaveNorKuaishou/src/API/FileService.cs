/*
 * Wraps the Kuaishou file endpoints for uploading, looking up and listing videos, images and
 * materials, for sharing videos, and for creating, updating and listing app packages. Each public
 * method takes an AuthHeader and a request object and goes one of two ways. Calls that carry a
 * local file have a private Build* helper turn the request into an HttpUpload form, which is sent
 * with KuaishouHttpClient.UploadMultipart. The other calls wrap the request in PostData and send
 * it with KuaishouHttpClient.PostWithRetry. Each endpoint's URL comes from serviceBasic.BuildUrl
 * with four segments, and FileService itself declares no fields, so calls can be made in any
 * order.
 */
namespace QuaveNor.Kuaishou.API
{
	using Prilarix.Common;
	using global::Kuaishou.Http;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Every endpoint method and builder is marked NoInlining. Each endpoint returns the client's
	/// Result&lt;T&gt; as it comes, with no checks or mapping added here.
	/// </summary>
	public class FileService : serviceBasic
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<videoUploadResponse> videoUpload(AuthHeader header, videoUploadRequest req)
		{
			// The whole form is built before the upload starts. If the file path does not exist,
			// the form still goes out, only without its file part.
			return KuaishouHttpClient.UploadMultipart<FileService.videoUploadResponse>(header, base.BuildUrl("upload", "video", "adfile", "v1"), BuildVideoUpload(req));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<List<getViedoResponse>> getVideo(AuthHeader header, getVideoRequest req)
		{
			// getVideo expects a bare list of items as its payload, while videoList expects a
			// total_count plus details wrapper.
			PostData<getVideoRequest> post = new PostData<getVideoRequest>(req);
			// Every JSON call in this class passes the same trailing arguments "POST", 3 and
			// false. Changing them at one call site leaves every other endpoint as it is.
			return KuaishouHttpClient.PostWithRetry<List<FileService.getViedoResponse>, FileService.getVideoRequest>(header, base.BuildUrl("get", "video", "adfile", "v1"), post, "POST", 3, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<videoUploadV2Response> videoUploadV2(AuthHeader header, videoUploadV2Request req)
		{
			// The v2 video form can also carry signature and photo_name, which BuildVideoUploadV2
			// adds.
			return KuaishouHttpClient.UploadMultipart<FileService.videoUploadV2Response>(header, base.BuildUrl("upload", "video", "adfile", "v2"), BuildVideoUploadV2(req));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<videoListResponse> videoList(AuthHeader header, getRequest req)
		{
			PostData<getRequest> post = new PostData<getRequest>(req);
			// videoList and imageList post the same getRequest type to different list endpoints.
			return KuaishouHttpClient.PostWithRetry<FileService.videoListResponse, FileService.getRequest>(header, base.BuildUrl("list", "video", "adfile", "v1"), post, "POST", 3, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<suzaoListResponse> suzaoList(AuthHeader header, suzaoListRequest req)
		{
			PostData<suzaoListRequest> post = new PostData<suzaoListRequest>(req);
			// suzaoList posts to the material list endpoint. Its items carry a material_id besides
			// the photo fields.
			return KuaishouHttpClient.PostWithRetry<FileService.suzaoListResponse, FileService.suzaoListRequest>(header, base.BuildUrl("list", "material", "adfile", "v1"), post, "POST", 3, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<shareResponse> share(AuthHeader header, shareRequest req)
		{
			PostData<shareRequest> post = new PostData<shareRequest>(req);
			// The response pairs each new photo_id with the original_photo_id it came from and the
			// advertiser_id it went to.
			return KuaishouHttpClient.PostWithRetry<FileService.shareResponse, FileService.shareRequest>(header, base.BuildUrl("share", "video", "adfile", "v1"), post, "POST", 3, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<imageUploadResponse> imageUpload(AuthHeader header, imageUploadRequest req)
		{
			// The v1 image form always sends type, unlike the v1 video form.
			return KuaishouHttpClient.UploadMultipart<FileService.imageUploadResponse>(header, base.BuildUrl("upload", "image", "adfile", "v1"), BuildImageUpload(req));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<getImageResponse> getImage(AuthHeader header, getImageRequest req)
		{
			PostData<getImageRequest> post = new PostData<getImageRequest>(req);
			// Looks up a single image by its image_token.
			return KuaishouHttpClient.PostWithRetry<FileService.getImageResponse, FileService.getImageRequest>(header, base.BuildUrl("get", "image", "adfile", "v1"), post, "POST", 3, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<imageUploadResponse> imageUploadV2(AuthHeader header, imageUploadV2Request req)
		{
			// imageUploadV2 deserializes into imageUploadResponse, the same type imageUpload uses.
			return KuaishouHttpClient.UploadMultipart<FileService.imageUploadResponse>(header, base.BuildUrl("upload", "image", "adfile", "v2"), BuildImageUploadV2(req));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<imageListResponse> imageList(AuthHeader header, getRequest req)
		{
			PostData<getRequest> post = new PostData<getRequest>(req);
			return KuaishouHttpClient.PostWithRetry<FileService.imageListResponse, FileService.getRequest>(header, base.BuildUrl("list", "image", "adfile", "v1"), post, "POST", 3, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<appCreateResponse> appCreate(AuthHeader header, appCreateRequest req)
		{
			// App creation goes through the multipart path because the request can carry a package
			// file.
			return KuaishouHttpClient.UploadMultipart<FileService.appCreateResponse>(header, base.BuildUrl("create", "application", "adfile", "v1"), BuildAppCreate(req));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<appUpdateResponse> appUpdate(AuthHeader header, appUpdateRequest req)
		{
			// Update uses the same multipart path as create, with its own builder.
			return KuaishouHttpClient.UploadMultipart<FileService.appUpdateResponse>(header, base.BuildUrl("update", "application", "adfile", "v1"), BuildAppUpdate(req));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<appListResponse> appList(AuthHeader header, appListRequest req)
		{
			PostData<appListRequest> post = new PostData<appListRequest>(req);
			// appList uses the "v2" segment, while appCreate and appUpdate use "v1".
			return KuaishouHttpClient.PostWithRetry<FileService.appListResponse, FileService.appListRequest>(header, base.BuildUrl("list", "application", "adfile", "v2"), post, "POST", 3, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private HttpUpload BuildVideoUpload(videoUploadRequest o)
		{
			// Only advertiser_id is written unconditionally here. The other fields depend on the
			// request's contents.
			HttpUpload upload = new HttpUpload();
			upload.SetFieldValue("advertiser_id", o.advertiser_id.ToString());
			// A null type leaves the field out of the form. For example, type = 1 is sent as "1".
			if (o.type != null)
			{
				upload.SetFieldValue("type", o.type.Value.ToString());
			}
			// File.Exists returns false for a null, empty or unreachable path and does not throw,
			// so a bad path just drops the file part.
			if (System.IO.File.Exists(o.file))
			{
				// The path is passed, not the file contents, with a fixed octet-stream content
				// type whatever the file's extension.
				upload.SetFieldValue("file", o.file, "application/octet-stream");
			}
			return upload;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private HttpUpload BuildVideoUploadV2(videoUploadV2Request o)
		{
			HttpUpload upload = new HttpUpload();
			upload.SetFieldValue("advertiser_id", o.advertiser_id.ToString());
			if (o.type != null)
			{
				upload.SetFieldValue("type", o.type.Value.ToString());
			}
			if (System.IO.File.Exists(o.file))
			{
				upload.SetFieldValue("file", o.file, "application/octet-stream");
				// signature is sent only together with a file. When the path does not exist, a
				// signature set on the request is dropped as well.
				upload.SetFieldValue("signature", o.signature);
			}
			// photo_name is written only when it is neither null nor empty.
			if (!string.IsNullOrEmpty(o.photo_name))
			{
				upload.SetFieldValue("photo_name", o.photo_name);
			}
			return upload;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private HttpUpload BuildImageUpload(imageUploadRequest o)
		{
			HttpUpload upload = new HttpUpload();
			upload.SetFieldValue("advertiser_id", o.advertiser_id.ToString());
			// type is a non-nullable int on this request, so it is always sent, as "0" when left
			// unset.
			upload.SetFieldValue("type", o.type.ToString());
			if (System.IO.File.Exists(o.file))
			{
				upload.SetFieldValue("file", o.file, "application/octet-stream");
			}
			return upload;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private HttpUpload BuildImageUploadV2(imageUploadV2Request o)
		{
			HttpUpload upload = new HttpUpload();
			upload.SetFieldValue("advertiser_id", o.advertiser_id.ToString());
			if (o.type != null)
			{
				upload.SetFieldValue("type", o.type.Value.ToString());
			}
			// upload_type is always sent, and url only when it is non-empty. For example, with a
			// url set and file null, the form holds advertiser_id, upload_type and url, and no
			// file or signature.
			upload.SetFieldValue("upload_type", o.upload_type.ToString());
			if (!string.IsNullOrEmpty(o.url))
			{
				upload.SetFieldValue("url", o.url);
			}
			if (System.IO.File.Exists(o.file))
			{
				// As in the v2 video form, signature travels only with an existing file.
				upload.SetFieldValue("file", o.file, "application/octet-stream");
				upload.SetFieldValue("signature", o.signature);
			}
			return upload;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private HttpUpload BuildAppCreate(appCreateRequest o)
		{
			HttpUpload upload = new HttpUpload();
			// advertiser_id, app_version, app_name and use_sdk are written on every create, even
			// when the strings are null.
			upload.SetFieldValue("advertiser_id", o.advertiser_id.ToString());
			upload.SetFieldValue("app_version", o.app_version);
			upload.SetFieldValue("app_name", o.app_name);
			upload.SetFieldValue("use_sdk", o.use_sdk.ToString());
			// The optional strings that follow are skipped when null or empty, so a blank value is
			// never sent for them.
			if (!string.IsNullOrEmpty(o.image_token))
			{
				upload.SetFieldValue("image_token", o.image_token);
			}
			if (!string.IsNullOrEmpty(o.package_name))
			{
				upload.SetFieldValue("package_name", o.package_name);
			}
			if (!string.IsNullOrEmpty(o.url))
			{
				upload.SetFieldValue("url", o.url);
			}
			if (!string.IsNullOrEmpty(o.app_privacy_url))
			{
				upload.SetFieldValue("app_privacy_url", o.app_privacy_url);
			}
			if (System.IO.File.Exists(o.file))
			{
				upload.SetFieldValue("file", o.file, "application/octet-stream");
			}
			return upload;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private HttpUpload BuildAppUpdate(appUpdateRequest o)
		{
			HttpUpload upload = new HttpUpload();
			// On update, advertiser_id and app_id are always sent. The descriptive strings go out
			// only when non-empty, so an empty string leaves a field out rather than sending it
			// blank.
			upload.SetFieldValue("advertiser_id", o.advertiser_id.ToString());
			upload.SetFieldValue("app_id", o.app_id.ToString());
			if (!string.IsNullOrEmpty(o.app_version))
			{
				upload.SetFieldValue("app_version", o.app_version);
			}
			if (!string.IsNullOrEmpty(o.app_name))
			{
				upload.SetFieldValue("app_name", o.app_name);
			}
			// use_sdk is a plain int and is sent on every update, as "0" when unset.
			upload.SetFieldValue("use_sdk", o.use_sdk.ToString());
			if (!string.IsNullOrEmpty(o.image_token))
			{
				upload.SetFieldValue("image_token", o.image_token);
			}
			if (!string.IsNullOrEmpty(o.package_name))
			{
				upload.SetFieldValue("package_name", o.package_name);
			}
			if (!string.IsNullOrEmpty(o.url))
			{
				upload.SetFieldValue("url", o.url);
			}
			// app_privacy_url is never written here, so a value set on that property of the
			// request is not sent.
			if (System.IO.File.Exists(o.file))
			{
				upload.SetFieldValue("file", o.file, "application/octet-stream");
			}
			return upload;
		}

		[Serializable]
		public class videoUploadRequest
		{
			/// <summary>
			/// The default of 0 is sent as "0" if the caller never sets advertiser_id.
			/// </summary>
			public long advertiser_id { get; set; }  = 0L;

			public string file { get; set; }

			/// <summary>
			/// Left null, type is omitted from the upload form.
			/// </summary>
			public int? type { get; set; }  = null;
		}

		public class videoUploadResponse
		{
			public string photo_id { get; set; }
		}

		[Serializable]
		public class getVideoRequest
		{
			public long advertiser_id { get; set; }  = 0L;

			/// <summary>
			/// Stays null unless the caller supplies the ids to look up.
			/// </summary>
			public string[] photo_ids { get; set; }  = null;
		}

		public class getViedoResponse
		{
			public string photo_id { get; set; }

			public int width { get; set; }  = 0;

			public int height { get; set; }  = 0;

			public string url { get; set; }

			public string cover_url { get; set; }

			public int status { get; set; }  = 0;

			public string signature { get; set; }

			/// <summary>
			/// Nullable, so a missing upload time stays null instead of becoming DateTime.MinValue.
			/// </summary>
			public DateTime? upload_time { get; set; }  = null;

			public string photo_name { get; set; }

			public string[] photo_tag { get; set; }  = null;

			public int new_status { get; set; }  = 0;

			public long duration { get; set; }  = 0L;

			public int source { get; set; }  = 0;
		}

		[Serializable]
		public class videoUploadV2Request
		{
			public long advertiser_id { get; set; }  = 0L;

			public string file { get; set; }

			/// <summary>
			/// Null leaves type out of the v2 form.
			/// </summary>
			public int? type { get; set; }  = null;

			public string signature { get; set; }

			public string photo_name { get; set; }

			public string[] photo_tag { get; set; }  = null;
		}

		public class videoUploadV2Response
		{
			public string photo_id { get; set; }

			public string photoId { get; set; }

			public string signature { get; set; }
		}

		public class videoListResponse
		{
			public int total_count { get; set; }  = 0;

			/// <summary>
			/// Stays null unless the payload fills it, so check it before iterating.
			/// </summary>
			public FileService.videoListDetail[] details { get; set; }  = null;
		}

		public class videoListDetail
		{
			public string photo_id { get; set; }

			public int width { get; set; }  = 0;

			public int height { get; set; }  = 0;

			public string url { get; set; }

			public string cover_url { get; set; }

			public int status { get; set; }  = 0;

			public string signature { get; set; }

			public DateTime? upload_time { get; set; }  = null;

			public string photo_name { get; set; }

			public string[] photo_tag { get; set; }  = null;

			public int new_status { get; set; }  = 0;

			public long duration { get; set; }  = 0L;

			public int source { get; set; }  = 0;
		}

		[Serializable]
		public class suzaoListRequest
		{
			public long advertiser_id { get; set; }  = 0L;

			/// <summary>
			/// page and page_size are nullable and null by default.
			/// </summary>
			public int? page { get; set; }  = null;

			public int? page_size { get; set; }  = null;
		}

		public class suzaoListResponse
		{
			public int total_count { get; set; }  = 0;

			/// <summary>
			/// Null unless the response fills it in.
			/// </summary>
			public FileService.suzaoListDetail[] details { get; set; }  = null;
		}

		public class suzaoListDetail
		{
			public int width { get; set; }  = 0;

			public int height { get; set; }  = 0;

			public string url { get; set; }

			public string photo_id { get; set; }

			public string signature { get; set; }

			public string material_id { get; set; }

			public string cover_url { get; set; }
		}

		[Serializable]
		public class shareRequest
		{
			public long advertiser_id { get; set; }  = 0L;

			public string[] photo_ids { get; set; }  = null;

			/// <summary>
			/// The target advertisers that the listed photo_ids are shared to.
			/// </summary>
			public long[] share_advertiser_ids { get; set; }  = null;
		}

		[Serializable]
		public class shareResponse
		{
			public FileService.shareItem[] details { get; set; }  = null;
		}

		[Serializable]
		public class shareItem
		{
			public long advertiser_id { get; set; }  = 0L;

			public string photo_id { get; set; }

			public string original_photo_id { get; set; }
		}

		[Serializable]
		public class imageUploadRequest
		{
			public long advertiser_id { get; set; }  = 0L;

			public string file { get; set; }

			/// <summary>
			/// Non-nullable and always written to the form, so the default 0 is sent when unset.
			/// </summary>
			public int type { get; set; }  = 0;
		}

		public class imageUploadResponse
		{
			public string url { get; set; }

			public long width { get; set; }  = 0L;

			public long height { get; set; }  = 0L;

			public long size { get; set; }  = 0L;

			public string format { get; set; }

			public string signature { get; set; }

			public string image_token { get; set; }
		}

		[Serializable]
		public class getImageRequest
		{
			public long advertiser_id { get; set; }  = 0L;

			public string image_token { get; set; }
		}

		public class getImageResponse
		{
			public string url { get; set; }

			public long width { get; set; }  = 0L;

			public long height { get; set; }  = 0L;

			public long size { get; set; }  = 0L;

			public string format { get; set; }

			public string signature { get; set; }

			public string image_token { get; set; }
		}

		[Serializable]
		public class imageUploadV2Request
		{
			public long advertiser_id { get; set; }  = 0L;

			public int? type { get; set; }  = null;

			/// <summary>
			/// upload_type is always written to the v2 image form, even when 0.
			/// </summary>
			public int upload_type { get; set; }  = 0;

			public string file { get; set; }

			/// <summary>
			/// Sent only when non-empty, and independently of whether file exists.
			/// </summary>
			public string url { get; set; }

			public string signature { get; set; }
		}

		public class iamgeUploadV2Response
		{
			public string url { get; set; }

			public long width { get; set; }  = 0L;

			public long height { get; set; }  = 0L;

			public long size { get; set; }  = 0L;

			public string format { get; set; }

			public string signature { get; set; }

			public string image_token { get; set; }
		}

		public class imageListResponse
		{
			public int total_count { get; set; }  = 0;

			/// <summary>
			/// Null unless the response has details.
			/// </summary>
			public FileService.imageListDetail[] details { get; set; }  = null;
		}

		public class imageListDetail
		{
			public string url { get; set; }

			public long width { get; set; }  = 0L;

			public long height { get; set; }  = 0L;

			public long size { get; set; }  = 0L;

			public string format { get; set; }

			public string signature { get; set; }

			public string image_token { get; set; }
		}

		[Serializable]
		public class appCreateRequest
		{
			public long advertiser_id { get; set; }  = 0L;

			public string file { get; set; }

			public string app_version { get; set; }

			public string app_name { get; set; }

			public string image_token { get; set; }

			public string package_name { get; set; }

			public int platform { get; set; }  = 0;

			public string url { get; set; }

			public int use_sdk { get; set; }  = 0;

			public string app_privacy_url { get; set; }
		}

		public class appCreateResponse
		{
			public long app_id { get; set; }  = 0L;

			public string url { get; set; }
		}

		[Serializable]
		public class appUpdateRequest
		{
			public long advertiser_id { get; set; }  = 0L;

			public string file { get; set; }

			public long app_id { get; set; }  = 0L;

			public string app_version { get; set; }

			public string app_name { get; set; }

			public string image_token { get; set; }

			public string package_name { get; set; }

			public string url { get; set; }

			public int use_sdk { get; set; }  = 0;

			public string app_privacy_url { get; set; }
		}

		public class appUpdateResponse
		{
			public long app_id { get; set; }  = 0L;

			public string url { get; set; }
		}

		[Serializable]
		public class appListRequest
		{
			public long advertiser_id { get; set; }  = 0L;

			/// <summary>
			/// page and page_size default to null.
			/// </summary>
			public int? page { get; set; }  = null;

			public int? page_size { get; set; }  = null;
		}

		public class appListResponse
		{
			public int total_count { get; set; }  = 0;

			/// <summary>
			/// A List here, where the other list responses use arrays.
			/// </summary>
			public List<FileService.appInfo> details { get; set; }  = null;
		}

		public class appInfo
		{
			public long app_id { get; set; }  = 0L;

			public string url { get; set; }

			public string app_version { get; set; }

			public string app_name { get; set; }

			public string app_icon_url { get; set; }

			public string image_token { get; set; }

			public string package_name { get; set; }

			public int platform { get; set; }  = 0;

			/// <summary>
			/// Held as a long, unlike the nullable DateTime upload_time on the video items.
			/// </summary>
			public long update_time { get; set; }  = 0L;

			public int use_sdk { get; set; }  = 0;

			public string app_privacy_url { get; set; }
		}
	}
}

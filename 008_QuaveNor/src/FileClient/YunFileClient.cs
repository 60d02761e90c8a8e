/*
 * Wraps server calls for file handling in Aliyun OSS. Each upload first asks the server, through
 * the inherited Send, for a bucket, a key prefix and OSS credentials. It then streams the local
 * file into OSS with an append request and sends a second request describing the stored object so
 * the server can record it. UploadFile gets its credentials in one request, while UploadReportFile
 * and UploadSoftData use private token helpers. The other methods are single Send calls, and all
 * use the logon access token except the two task-instance methods, which pass
 * EAMToken.AccessToken.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Aliyun.OSS;
using Prilarix.Common;
using QuaveNor.Api;
using QuaveNor.Ellanix;
using QuaveNor.YunFile;

namespace QuaveNor.FileClient
{
	internal class YunFileClient : ApiClientBase
	{
		/// <summary>
		/// Runs the credential request, the OSS upload and the acknowledgement in that order and
		/// returns nothing. A nonzero status from the first step ends the method quietly, and an
		/// exception at any step is logged rather than thrown. request.FileName may be changed in
		/// place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UploadFile(UploadFileRequest request)
		{
			try
			{
				Result<ResAccess> result = Send<ResAccess>(ResourceAccessor.LocalizedStrings.GetString(5258), new GetAccess
				{
					Proid = request.Proid,
					Type = request.Type
				}, EAMToken.LogonAccessToken, 0, true);
				if (result.status != 0)
				{
					return;
				}
				ResAccess body = result.body;
				string extension = Path.GetExtension(request.FilePath);
				// Makes the key prefix end with a fixed suffix string before the object name is
				// built, and writes that change back into the response body.
				if (!body.Key.EndsWith(ResourceAccessor.LocalizedStrings.GetString(5304)))
				{
					body.Key += ResourceAccessor.LocalizedStrings.GetString(5304);
				}
				string bucketName = body.BucketName;
				// The object name is prefix, then server file id, then local extension; for
				// example, key K, id 42 and path x.pdf give K42.pdf.
				string text = body.Key + body.FileId + extension;
				// A display name without an extension borrows the local file's, so "report" with
				// path a.xlsx becomes "report.xlsx". A name that already has an extension is kept
				// even if it differs.
				if (string.IsNullOrEmpty(Path.GetExtension(request.FileName)))
				{
					request.FileName += extension;
				}
				// This runs after the two uses above, which need the leading dot. The server
				// record gets the bare extension, so ".pdf" becomes "pdf".
				extension = extension.Trim().TrimStart('.');
				AppendObjectRequest appendObjectRequest = new AppendObjectRequest(bucketName, text);
				OssClient ossClient = new OssClient(body.Endpoint, body.AccessKeyId, body.AccessKeySecret, body.SecurityToken);
				AppendObjectResult appendObjectResult = null;
				// The stream is disposed as soon as AppendObject returns, so the whole upload
				// happens inside this block.
				using (Stream content = File.OpenRead(request.FilePath))
				{
					appendObjectRequest.Content = content;
					appendObjectResult = ossClient.AppendObject(appendObjectRequest);
				}
				string eTag = appendObjectResult.ETag;
				// The next append position is the object's length after this append, and it is
				// reported to the server as FileLength.
				long nextAppendPosition = appendObjectResult.NextAppendPosition;
				Result ackResult = Send(ResourceAccessor.LocalizedStrings.GetString(5310), new iUploadFile
				{
					ProId = request.Proid,
					Type = request.Type,
					FileName = request.FileName,
					FileDescribe = request.FileDes,
					FileId = body.FileId,
					FileExt = extension,
					Bucket = bucketName,
					BKey = text,
					ETag = eTag,
					FileLength = nextAppendPosition
				}, EAMToken.LogonAccessToken, 0, true);
				// A rejected acknowledgement is logged with the server's description wrapped in an
				// exception, and that description may be null. No call removes the object already
				// uploaded.
				if (ackResult.status != ResutStatus.Success)
					Logging.LogManager.Log.Error(ResourceAccessor.LocalizedStrings.GetString(5358), new Exception(ackResult.head?.des));
			}
			catch (Exception ex)
			{
				Logging.LogManager.Log.Error(ResourceAccessor.LocalizedStrings.GetString(5358), ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<YunFileDownUrlResponse> UploadReportFile(FileReportRequest request, FileInfo file)
		{
			try
			{
				// Maps the request's platform to a report type for the token request. Any platform
				// not listed falls back to client_report.
				EFRptType bt = EFRptType.client_report;
				if (request.PF == QuaveNor.EPlatform.Baidu)
				{
					bt = EFRptType.baidu_client_report;
				}
				else if (request.PF == QuaveNor.EPlatform.Sogou)
				{
					bt = EFRptType.sogou_client_report;
				}
				else if (request.PF == QuaveNor.EPlatform.Velsalix)
				{
					bt = EFRptType.velsalix_client_report;
				}
				else if (request.PF == QuaveNor.EPlatform.Qh360)
				{
					bt = EFRptType.dianjing_client_report;
				}
				Result<YunFileTokenResponse> result = GetReportToken(new FileReportTokenRequest
				{
					bt = bt
				});
				// A failed token request is passed straight back with its header and status,
				// before the file is opened.
				if (result.status != 0)
				{
					return new Result<YunFileDownUrlResponse>
					{
						head = result.head,
						status = result.status
					};
				}
				YunFileTokenResponse body = result.body;
				string bn = body.bn;
				string bk = body.bk;
				// The object name is a new GUID with one substring stripped, plus the file's
				// extension, so each upload gets a distinct name. The format string below places
				// it under the token's key prefix.
				string text = Guid.NewGuid().ToString().Replace(ResourceAccessor.LocalizedStrings.GetString(5392), "") + file.Extension;
				string text2 = string.Format(ResourceAccessor.LocalizedStrings.GetString(5398), bk, text);
				// The content type is a fixed prefix joined to the file extension, with one
				// substring removed from the extension.
				ObjectMetadata metadata = new ObjectMetadata
				{
					ContentType = ResourceAccessor.LocalizedStrings.GetString(5416) + file.Extension.Replace(ResourceAccessor.LocalizedStrings.GetString(5444), "")
				};
				// Unlike UploadFile, the endpoint here is a fixed string rather than one returned
				// by the server.
				OssClient ossClient = new OssClient(ResourceAccessor.LocalizedStrings.GetString(5450), body.akId, body.sak, body.st);
				AppendObjectRequest appendObjectRequest = new AppendObjectRequest(bn, text2);
				appendObjectRequest.ObjectMetadata = metadata;
				using (Stream content = File.OpenRead(file.FullName))
				{
					appendObjectRequest.Content = content;
					ossClient.AppendObject(appendObjectRequest);
				}
				// Describes the local file by name, extension, length, creation time and an MD5
				// hash, which reads the file a second time. It adds the report fields copied from
				// the request, and the server's reply to this record is returned as is.
				FileReportApiReq data = new FileReportApiReq
				{
					bk = text2,
					bn = bn,
					fcd = file.CreationTime,
					fext = file.Extension,
					fl = file.Length,
					fn = file.Name,
					AccN = request.AccN,
					AId = request.AId,
					Desc = request.Desc,
					md5 = MyMD5.GetFileMD5(file.FullName),
					PF = request.PF,
					RED = request.RED,
					RFT = request.RFT,
					RptN = request.RptN,
					RptP = request.RptP,
					RptT = request.RptT,
					RSD = request.RSD
				};
				return Send<YunFileDownUrlResponse>(ResourceAccessor.LocalizedStrings.GetString(5532), data, EAMToken.LogonAccessToken, 0, true);
			}
			catch (Exception ex)
			{
				Logging.LogManager.Log.Error(ResourceAccessor.LocalizedStrings.GetString(5578), ex);
				// Any exception, from the token call through the hash to the final Send, becomes a
				// Failure result with s set to 2 and a fixed description.
				return new Result<YunFileDownUrlResponse>
				{
					head = new ResultHeader
					{
						s = 2L,
						des = ResourceAccessor.LocalizedStrings.GetString(5620)
					},
					status = ResutStatus.Failure
				};
			}
		}

		/// <summary>
		/// Requests OSS credentials for the given report type; only UploadReportFile calls it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Result<YunFileTokenResponse> GetReportToken(FileReportTokenRequest request)
		{
			return Send<YunFileTokenResponse>(ResourceAccessor.LocalizedStrings.GetString(5660), request, EAMToken.LogonAccessToken, 0, true);
		}

		/// <summary>
		/// This and the other one-line methods below add no validation or exception handling of
		/// their own. Results and exceptions from Send reach the caller unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<iSearchData<FileReportShareItemResponse>> GetReportShareList(FileReportGetListRequest request)
		{
			return Send<iSearchData<FileReportShareItemResponse>>(ResourceAccessor.LocalizedStrings.GetString(5716), request, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result DeleteReport(FileReportDelRequest request)
		{
			return Send(ResourceAccessor.LocalizedStrings.GetString(5762), request, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<YunFileDownUrlResponse> UploadSoftData(FileSoftDataSetRequest request, FileInfo file)
		{
			try
			{
				// Follows the same flow as UploadReportFile, but the token request has no body and
				// no content type is set. The object keeps the file's own name under the key
				// prefix, so another file with the same name targets the same object name.
				Result<YunFileTokenResponse> result = GetSoftDataToken();
				if (result.status != 0)
				{
					return new Result<YunFileDownUrlResponse>
					{
						head = result.head,
						status = result.status
					};
				}
				YunFileTokenResponse body = result.body;
				string bn = body.bn;
				string bk = body.bk;
				string text = string.Format(ResourceAccessor.LocalizedStrings.GetString(5398), bk, file.Name);
				OssClient ossClient = new OssClient(ResourceAccessor.LocalizedStrings.GetString(5450), body.akId, body.sak, body.st);
				AppendObjectRequest appendObjectRequest = new AppendObjectRequest(bn, text);
				using (Stream content = File.OpenRead(file.FullName))
				{
					appendObjectRequest.Content = content;
					ossClient.AppendObject(appendObjectRequest);
				}
				FileSoftDataAPISetRequest data = new FileSoftDataAPISetRequest
				{
					bk = text,
					bn = bn,
					fcd = file.CreationTime,
					fext = file.Extension,
					fl = file.Length,
					fn = file.Name,
					dc = request.dc,
					md5 = MyMD5.GetFileMD5(file.FullName),
					proid = request.proid,
					tid = request.tid,
					accid = request.accid,
					pf = request.pf,
					ft = request.ft,
					fid = request.fid
				};
				return Send<YunFileDownUrlResponse>(ResourceAccessor.LocalizedStrings.GetString(5808), data, EAMToken.LogonAccessToken, 0, true);
			}
			catch (Exception ex)
			{
				Logging.LogManager.Log.Error(ResourceAccessor.LocalizedStrings.GetString(5858), ex);
				return new Result<YunFileDownUrlResponse>
				{
					head = new ResultHeader
					{
						s = 2L,
						des = ResourceAccessor.LocalizedStrings.GetString(5896)
					},
					status = ResutStatus.Failure
				};
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Result<YunFileTokenResponse> GetSoftDataToken()
		{
			// Passes null as the request body; only UploadSoftData calls it.
			return Send<YunFileTokenResponse>(ResourceAccessor.LocalizedStrings.GetString(5932), null, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<iSearchData<FileSoftDataItem>> QuerySoftData(FileSoftDataQuery query)
		{
			return Send<iSearchData<FileSoftDataItem>>(ResourceAccessor.LocalizedStrings.GetString(5992), query, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<FileSoftDataLengthResponse> GetSoftDataLength(FileSoftDataLengthRequest request)
		{
			return Send<FileSoftDataLengthResponse>(ResourceAccessor.LocalizedStrings.GetString(6042), request, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result EditSoftDataDescription(FileSoftDataDescriptEditRequest request)
		{
			return Send(ResourceAccessor.LocalizedStrings.GetString(6104), request, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result DeleteSoftData(FileSoftDataDelRequest request)
		{
			return Send(ResourceAccessor.LocalizedStrings.GetString(6168), request, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<YunFileDownUrlResponse> SetTaskInstance(FileTaskInstSetRequest request)
		{
			try
			{
				// Rejects the request locally, without contacting the server, when any of tfn, tvs
				// or ed is null, empty or whitespace. In that case it returns SoftFailure with s
				// set to 4.
				if (string.IsNullOrWhiteSpace(request.tfn) || string.IsNullOrWhiteSpace(request.tvs) || string.IsNullOrWhiteSpace(request.ed))
				{
					return new Result<YunFileDownUrlResponse>
					{
						head = new ResultHeader
						{
							s = 4L,
							des = ResourceAccessor.LocalizedStrings.GetString(6218)
						},
						status = ResutStatus.SoftFailure
					};
				}
				return Send<YunFileDownUrlResponse>(ResourceAccessor.LocalizedStrings.GetString(6258), request, EAMToken.AccessToken, 0, true);
			}
			catch (Exception ex)
			{
				Logging.LogManager.Log.Error(ResourceAccessor.LocalizedStrings.GetString(6308), ex);
				return new Result<YunFileDownUrlResponse>
				{
					head = new ResultHeader
					{
						s = 2L,
						des = ResourceAccessor.LocalizedStrings.GetString(6346)
					},
					status = ResutStatus.Failure
				};
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<TaskInstanceResponse> GetTaskInstance(FileTaskInstRequest request)
		{
			// Unlike SetTaskInstance, this sends the request unchecked, and nothing here catches
			// an exception thrown by Send.
			return Send<TaskInstanceResponse>(ResourceAccessor.LocalizedStrings.GetString(6382), request, EAMToken.AccessToken, 0, true);
		}
	}
}

/*
 * Moves local files into Alibaba Cloud OSS, registers them with the backend, and wraps the
 * backend's file-report, software-monitoring and task-instance endpoints. Each upload follows the
 * same sequence. It first asks the backend for temporary credentials and a target location. It
 * then appends the file's bytes to an OSS object through an OssClient built from those
 * credentials, and finally posts the object's bucket, key and file facts back so the backend
 * records it. All backend traffic goes through the inherited Request method, with either the logon
 * access token or the plain access token. Methods with a try block catch any exception, log it and
 * return a failure result; UploadFile only logs it.
 */
using Aliyun.OSS;
using Prilarix.Common;
using Secure.Logging;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace QuaveNor.Ellanix
{
    using LogHost = Secure.Logging.LogHost; // the namespace LogHost (046) would hide the class here
    using EPlatform = global::Prilarix.Common.EPlatform; // the type of YunFile's PF (QuaveNor has an enum of the same name)
    /// <summary>
    /// Declares no instance fields; every method builds its requests only from its arguments and
    /// the inherited helpers.
    /// </summary>
    public class FileService : ServiceBase
    {
        public const string AliOssClientHost = "https://oss-cn-zhangjiakou.aliyuncs.com";

        /// <summary>
        /// 上传/续传文件
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UploadFile(YunFile.UploadFileRequest data)
        {
            try
            {
                // The access response supplies the bucket, key prefix, file id, endpoint and
                // temporary STS credentials for this project and file type.
                var res = this.Request<YunFile.ResAccess>(ApiPath.POST_FileUpload, new YunFile.GetAccess
                {
                    Proid = data.Proid,
                    Type = data.Type,

                }, EAMToken.LogonAccessToken);
                // A refused access request ends the upload before any local file is opened, and it
                // writes no log entry.
                if (res.status != ResutStatus.Success) return;
                var token = res.Body;
                var ext = Path.GetExtension(data.FilePath);
                // Normalizes the prefix so the concatenation below always yields a folder-style
                // key.
                if (!token.Key.EndsWith("/")) token.Key = token.Key + "/";
                var bucket = token.BucketName;
                // With Key "reports", FileId "abc" and FilePath "C:\\a\\rec.iso", ext is ".iso"
                // and the key becomes "reports/abc.iso".
                var key = token.Key + token.FileId + ext;
                // Only a display name with no extension inherits the local file's extension, so
                // "rec" becomes "rec.iso"; a name that already has an extension keeps it, even if
                // it differs.
                if (string.IsNullOrEmpty(Path.GetExtension(data.FileName)))
                    data.FileName = data.FileName + ext;
                // The registered extension drops the leading dot and surrounding spaces, so ".iso"
                // becomes "iso", while the object key above keeps the dot.
                ext = ext.Trim().TrimStart('.');
                AppendObjectRequest upRequest = new AppendObjectRequest(bucket, key);
                // This client uses the endpoint returned with the credentials, whereas putReport
                // and putSoftData connect to ServiceBase.AliOssHost.
                OssClient upOSS = new OssClient(token.Endpoint, token.AccessKeyId, token.AccessKeySecret, token.SecurityToken);
                AppendObjectResult appendResult = null;
                // The stream is closed as soon as AppendObject returns, so the whole upload
                // happens inside this block; a missing or locked file throws here and is caught
                // below.
                using (Stream file = File.OpenRead(data.FilePath))
                {
                    upRequest.Content = file;
                    appendResult = upOSS.AppendObject(upRequest);
                }
                var eTag = appendResult.ETag;
                // The append position after the write is sent to the backend as the file length;
                // because the request's position is left at its default of zero, it equals the
                // number of bytes written.
                var fileLen = appendResult.NextAppendPosition;
                // Registration runs only after the object is stored; a rejected registration is
                // logged and leaves an unregistered object behind.
                var ackRes = Request(ApiPath.POST_FileUploadAck, new YunFile.iUploadFile
                {
                    ProId = data.Proid,
                    Type = data.Type,
                    FileName = data.FileName,
                    FileDescribe = data.FileDes,
                    FileId = token.FileId,
                    FileExt = ext,
                    Bucket = bucket,
                    BKey = key,
                    ETag = eTag,
                    FileLength = fileLen,

                }, EAMToken.LogonAccessToken);
                if (ackRes.status != ResutStatus.Success)
                    LogHost.Logger.Error("上传刻录文件", new Exception(ackRes.Head?.Description));
            }
            catch (Exception ex)
            {
                // Covers failures from the access request, file access, the OSS append and the
                // registration call alike.
                LogHost.Logger.Error("上传刻录文件", ex);
            }
        }
        /// <summary>
        /// 员工端客户端报告上传(上传文件到OSS)
        /// </summary>
        /// <param name="fileReport"></param>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<YunFile.YunFileDownUrlResponse> putReport(YunFile.FileReportRequest fileReport, FileInfo fileInfo)
        {
            try
            {
                // Chooses the report type from the platform; any platform not matched below keeps
                // client_report.
                YunFile.EFRptType ft = YunFile.EFRptType.client_report;
                if (fileReport.PF == EPlatform.baidu)
                {
                    ft = YunFile.EFRptType.baidu_client_report;
                }
                else if (fileReport.PF == EPlatform.sogou)
                {
                    ft = YunFile.EFRptType.sogou_client_report;
                }
                else if (fileReport.PF == EPlatform.quark)
                {
                    // The quark platform is filed under the velsalix report type.
                    ft = YunFile.EFRptType.velsalix_client_report;
                }
                else if (fileReport.PF == EPlatform.toutiao)
                {
                    // The toutiao platform is filed under the dianjing report type.
                    ft = YunFile.EFRptType.dianjing_client_report;
                }
                // Uses the overload that posts the chosen report type to the report-token
                // endpoint.
                var upRes = GetYunFileUploadToken(new YunFile.FileReportTokenRequest
                {
                    ReportType = ft
                });
                // A refused credential request is passed back with its own head and status, and
                // nothing is uploaded.
                if (upRes.status != ResutStatus.Success)
                {
                    return new Result<YunFile.YunFileDownUrlResponse>
                    {
                        Head = upRes.Head,
                        status = upRes.status
                    };
                }
                var upResData = upRes.Body;
                var bucket = upResData.bn;    //云文件存储空间名称 
                var upfolder = upResData.bk;  //云文件存储路径
                // The object name is a dashless GUID followed by the local extension, for example
                // 32 hex digits then ".pdf", so repeated uploads of one file get distinct keys.
                var tokenuf = Guid.NewGuid().ToString().Replace("-", "") + fileInfo.Extension;
                // The folder and name are joined directly with no separator inserted, so the
                // folder value from the backend decides the path layout.
                var PathFile = string.Format($"{upfolder}{tokenuf}");
                // 上传 
                var ObjectMetadata = new ObjectMetadata
                {
                    ContentType = "application/octet-stream/" + fileInfo.Extension.Replace(".", "")
                };
                // Builds the client from the temporary key id, secret and security token in the
                // credential response.
                OssClient upOSS = new OssClient(ServiceBase.AliOssHost, upResData.akId, upResData.sak, upResData.st);
                AppendObjectRequest uploadfilereq = new AppendObjectRequest(bucket, PathFile);
                uploadfilereq.ObjectMetadata = ObjectMetadata;
                using (Stream file = File.OpenRead(fileInfo.FullName))
                {
                    uploadfilereq.Content = file;
                    upOSS.AppendObject(uploadfilereq);
                }

                // Registration combines facts read from FileInfo with the caller's report fields;
                // the MD5 is computed by reading the local file a second time, after the upload
                // has finished.
                var FileReportApiReq = new YunFile.FileReportApiReq
                {
                    bk = PathFile,
                    bn = bucket,
                    fcd = fileInfo.CreationTime,
                    fext = fileInfo.Extension,
                    fl = fileInfo.Length,
                    fn = fileInfo.Name,

                    AccN = fileReport.AccN,
                    AId = fileReport.AId,
                    Desc = fileReport.Desc,
                    md5 = MyMD5.GetFileMD5(fileInfo.FullName),
                    PF = fileReport.PF,
                    RED = fileReport.RED,
                    RFT = fileReport.RFT,
                    RptN = fileReport.RptN,
                    RptP = fileReport.RptP,
                    RptT = fileReport.RptT,
                    RSD = fileReport.RSD
                };
                // The backend's reply, including any failure it reports, is returned unchanged.
                return this.Request<YunFile.YunFileDownUrlResponse>(ApiPath.POST_FileReport, FileReportApiReq, EAMToken.LogonAccessToken);
            }
            catch (Exception ex)
            {
                // The returned description carries no exception text; the exception detail goes
                // only to the log.
                LogHost.Logger.Error("FileService.putReport", ex);
                return new Result<YunFile.YunFileDownUrlResponse>()
                {
                    Head = new ResultHeader
                    {
                        Code = (long)CommandFailureReasonET.Exception,
                        Description = "文件服务上传报告失败："
                    },
                    status = ResutStatus.Failure
                };
            }
        }
        // 获取临时访问凭据
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Result<YunFile.YunFileTokenResponse> GetYunFileUploadToken(YunFile.FileReportTokenRequest a)
        {
            // Credential request for the report flow; the parameterless overload below targets the
            // soft-data token endpoint instead.
            return Request<YunFile.YunFileTokenResponse>(ApiPath.POST_FileReportTokenGet, a, EAMToken.LogonAccessToken);
        }
        /// <summary>
        /// 员工端客户端获取服务器上的报告
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<iSearchData<YunFile.FileReportShareItemResponse>> getReport(YunFile.FileReportGetListRequest postData)
        {
            // Thin pass-through; paging and filtering come entirely from postData.
            return Request<iSearchData<YunFile.FileReportShareItemResponse>>(ApiPath.POST_FileReportDirectoryGet, postData, EAMToken.LogonAccessToken);
        }
        /// <summary>
        /// 删除服务器上的报告
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result delReport(YunFile.FileReportDelRequest postData)
        {
            // Deletion is delegated wholly to the backend, and its Result is returned as is.
            return Request(ApiPath.POST_FileReportDel, postData, EAMToken.LogonAccessToken);
        }
        /// <summary>
        /// 上传软件监控数据
        /// </summary>
        /// <param name="softFilereq"></param>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<YunFile.YunFileDownUrlResponse> putSoftData(YunFile.FileSoftDataSetRequest softFilereq, FileInfo fileInfo)
        {
            try
            {
                // Resolves to the parameterless overload, which needs no report type.
                var upRes = GetYunFileUploadToken();

                // As in putReport, a refused credential request returns its head and status
                // without uploading.
                if (upRes.status != ResutStatus.Success)
                {
                    return new Result<YunFile.YunFileDownUrlResponse>
                    {
                        Head = upRes.Head,
                        status = upRes.status
                    };
                }
                var upResData = upRes.Body;
                var bucket = upResData.bn;    //云文件存储空间名称 
                var upfolder = upResData.bk;  //云文件存储路径 
                // Unlike putReport, the key reuses the local file name, for example folder plus
                // "log.db", so two files with the same name under the same folder map to the same
                // key.
                var PathFile = string.Format($"{upfolder}{fileInfo.Name}");
                // 上传 
                OssClient upOSS = new OssClient(ServiceBase.AliOssHost, upResData.akId, upResData.sak, upResData.st);
                AppendObjectRequest uploadfilereq = new AppendObjectRequest(bucket, PathFile);
                // The stream's lifetime covers only the append, as in the other upload methods.
                using (Stream file = File.OpenRead(fileInfo.FullName))
                {
                    uploadfilereq.Content = file;
                    upOSS.AppendObject(uploadfilereq);
                }

                // Follows putReport's registration pattern, but with the soft-data fields and the
                // same second read of the file for its MD5.
                var FileReportApiReq = new YunFile.FileSoftDataAPISetRequest
                {
                    bk = PathFile,
                    bn = bucket,
                    fcd = fileInfo.CreationTime,
                    fext = fileInfo.Extension,
                    fl = fileInfo.Length,
                    fn = fileInfo.Name,
                    dc = softFilereq.dc,
                    md5 = MyMD5.GetFileMD5(fileInfo.FullName),
                    proid = softFilereq.proid,
                    tid = softFilereq.tid,
                    accid = softFilereq.accid,
                    pf = softFilereq.pf,
                    ft = softFilereq.ft,
                    fid = softFilereq.fid
                };
                // Returns the backend's registration reply unchanged.
                return this.Request<YunFile.YunFileDownUrlResponse>(ApiPath.POST_FileSoftDataSet, FileReportApiReq, EAMToken.LogonAccessToken);
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("FileService.putSoftData", ex);
                return new Result<YunFile.YunFileDownUrlResponse>()
                {
                    Head = new ResultHeader
                    {
                        Code = (long)CommandFailureReasonET.Exception,
                        Description = "文件服务上传报告失败："
                    },
                    status = ResutStatus.Failure
                };
            }
        }
        // 获取临时访问凭据
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Result<YunFile.YunFileTokenResponse> GetYunFileUploadToken()
        {
            // Sends a null body, so the credentials depend only on the logon token.
            return Request<YunFile.YunFileTokenResponse>(ApiPath.POST_FileSoftDataTokenGet, null, EAMToken.LogonAccessToken);
        }
        /// <summary>
        /// 获取软件监控服务器上的监控文件
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<iSearchData<YunFile.FileSoftDataItem>> getSoftData(YunFile.FileSoftDataQuery postData)
        {
            // Query parameters pass straight through to the soft-data list endpoint.
            return Request<iSearchData<YunFile.FileSoftDataItem>>(ApiPath.POST_FileSoftDataGet, postData, EAMToken.LogonAccessToken);
        }
        /// <summary>
        /// 获取软件监控服务器上的监控文件的数量
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<YunFile.FileSoftDataLengthResponse> getSoftDataLength(YunFile.FileSoftDataLengthRequest postData)
        {
            // Returns only the count the backend reports for the query.
            return Request<YunFile.FileSoftDataLengthResponse>(ApiPath.POST_FileSoftDataLength, postData, EAMToken.LogonAccessToken);
        }
        /// <summary>
        /// 修改软件监控服务器上的监控文件
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result updateSoftDataDesc(YunFile.FileSoftDataDescriptEditRequest postData)
        {
            // Edits the stored description through the backend; no OSS object is touched here.
            return Request(ApiPath.POST_FileSoftDataDescributSe, postData, EAMToken.LogonAccessToken);
        }
        /// <summary>
        /// 删除软件监控服务器上的监控文件
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result delSoftDataFile(YunFile.FileSoftDataDelRequest postData)
        {
            // Deletion goes through the backend only; this method never contacts OSS directly.
            return Request(ApiPath.POST_FileSoftDataDel, postData, EAMToken.LogonAccessToken);
        }
        /// <summary>
        /// 上传任务实例数据
        /// </summary>
        /// <param name="setTaskInstReq"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<YunFile.YunFileDownUrlResponse> putTaskInst(YunFile.FileTaskInstSetRequest setTaskInstReq)
        {
            try
            {
                // Rejects the request before any network call when tfn, tvs or ed is null, empty
                // or whitespace-only; the ?. operator stops a null value from throwing.
                if (string.IsNullOrEmpty(setTaskInstReq.tfn?.Trim()) || string.IsNullOrEmpty(setTaskInstReq.tvs?.Trim()) || string.IsNullOrEmpty(setTaskInstReq.ed?.Trim()))
                {
                    // Parameter errors come back as SoftFailure with ParamError, which keeps them
                    // apart from the Failure status used for exceptions.
                    return new Result<YunFile.YunFileDownUrlResponse>()
                    {
                        Head = new ResultHeader
                        {
                            Code = (long)CommandFailureReasonET.ParamError,
                            Description = "文件服务上传任务实例失败：参数错误"
                        },
                        status = ResutStatus.SoftFailure
                    };
                }
                // Task-instance calls authenticate with EAMToken.AccessToken rather than the logon
                // token used by the file and report methods.
                return this.Request<YunFile.YunFileDownUrlResponse>(ApiPath.PUT_FileTaskInst, setTaskInstReq, EAMToken.AccessToken);
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("FileService.putTaskInst", ex);
                return new Result<YunFile.YunFileDownUrlResponse>()
                {
                    Head = new ResultHeader
                    {
                        Code = (long)CommandFailureReasonET.Exception,
                        Description = "文件服务上传任务实例失败："
                    },
                    status = ResutStatus.Failure
                };
            }
        }
        //文件任务信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Result<YunFile.YunFileDownUrlResponse> putTaskInst(YunFile.FileTaskInstAPISetRequest request)
        {
            // Posts to the same endpoint with the same token as the public overload, but without
            // its parameter check; C# selects it only for a FileTaskInstAPISetRequest argument.
            return Request<YunFile.YunFileDownUrlResponse>(ApiPath.PUT_FileTaskInst, request, EAMToken.AccessToken);
        }
        /// <summary>
        /// 获取任务实例数据
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<YunFile.TaskInstanceResponse> getTaskInst(YunFile.FileTaskInstRequest postData)
        {
            // Uses the access token like the other task-instance calls, and has no try block, so
            // exceptions from Request reach the caller.
            return Request<YunFile.TaskInstanceResponse>(ApiPath.POST_FileTaskInstList, postData, EAMToken.AccessToken);
        }
    }
}

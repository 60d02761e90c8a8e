/*
 * Uploads local files to object storage and registers them with the backend, and wraps the
 * backend's file-management endpoints. Each upload follows the same sequence: ask the backend for
 * a bucket, a key prefix and temporary credentials, build an OssClient from them, append the whole
 * file stream as one object, then post or put the file's metadata to the backend. That metadata
 * includes the computed key. The remaining methods are single Post or Put calls that forward a
 * request object to a fixed endpoint with a token from SDK.Ellanix.EAMToken. Upload exceptions are
 * logged; except in UploadFile, they are also turned into a Failure result with code 2.
 */
using System;
using System.IO;
using Aliyun.OSS;
using Prilarix.Common;

namespace QuaveNor.Ellanix.YunFile
{
    partial class Ellanix
    {
        /// <summary>
        /// 文件上传
        /// </summary>
        /// <param name="fileReq"></param>
        internal void UploadFile(UploadFileRequest fileReq)
        {
            // Every exception, whether from the access request, file I/O or the storage call, is
            // logged and swallowed, so callers of this void method get no signal of failure.
            try
            {
                // The backend hands out the bucket, key prefix, file id, endpoint and temporary
                // credentials for the given project and type.
                Result<ResAccess> res = Post<ResAccess>(
                    "yunfile/files/uploadaccess",
                    new GetAccess() { Proid = fileReq.Proid, Type = fileReq.Type },
                    SDK.Ellanix.EAMToken.LogonAccessToken);
                // A rejected access request ends the upload silently: nothing is uploaded and
                // nothing is logged.
                if (res.status != ResutStatus.Success)
                    return;
                ResAccess resData = res.body as ResAccess;
                // 获取文件扩展名
                string ext = System.IO.Path.GetExtension(fileReq.FilePath);
                // Ensures a backslash between prefix and file id, e.g. Key "docs", FileId "abc"
                // and ext ".pdf" give the key "docs\abc.pdf"; a Key already ending in a backslash
                // is left unchanged.
                if (!resData.Key.EndsWith("\\")) resData.Key += "\\";
                string bucketName = resData.BucketName;
                // The key is built while ext still has its dot, so the stored object keeps ".pdf"
                // while the backend record later receives the bare "pdf".
                string key = resData.Key + resData.FileId + ext;
                // The display name gets the local extension only when it has none of its own, so
                // "report" becomes "report.pdf" while "report.doc" stays as it is.
                if (string.IsNullOrEmpty(System.IO.Path.GetExtension(fileReq.FileName))) fileReq.FileName += ext;
                // 去掉.
                ext = ext.Trim().TrimStart('.');
                var appendObjectRequest = new AppendObjectRequest(bucketName, key);
                OssClient client = new OssClient(resData.Endpoint, resData.AccessKeyId, resData.AccessKeySecret, resData.SecurityToken);
                AppendObjectResult result = null;
                // The stream stays open only for the single AppendObject call, which sends the
                // whole file; it is disposed as soon as that call returns.
                using (var fileStream = File.OpenRead(fileReq.FilePath))
                {
                    appendObjectRequest.Content = fileStream;
                    result = client.AppendObject(appendObjectRequest);
                }

                // The ETag and the next append position are kept for the backend record, where the
                // position is stored as FileLength.
                string etag = result.ETag;
                long newPostion = result.NextAppendPosition;

                // The backend record is written only after the append succeeded; a rejected Put is
                // logged.
                Result ackRes = Put(
                    "yunfile/files", 
                    new iUploadFile() { ProId = fileReq.Proid,
                        Type = fileReq.Type,
                        FileName = fileReq.FileName,
                        FileDescribe = fileReq.FileDes,
                        FileId = resData.FileId, 
                        FileExt = ext, 
                        Bucket = bucketName, 
                        BKey = key, 
                        ETag = etag, 
                        FileLength = newPostion },
                    SDK.Ellanix.EAMToken.LogonAccessToken);
                // The backend's description is used as the message of the logged exception and may
                // be null.
                if (ackRes.status != ResutStatus.Success)
                    log4.ellanix.Error("UploadFile", new Exception(ackRes.head?.des));
            }
            catch (Exception ex)
            {
                log4.ellanix.Error("UploadFile", ex);
            }
        }

        /// <summary>
        /// 报告文件-文件上传申请接口 
        /// </summary>
        /// <param name="req"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        internal Result<YunFileDownUrlResponse> ReportFileUpload(FileReportRequest req, FileInfo file)
        {
            // Any exception becomes a Failure result with code 2 instead of propagating to the
            // caller.
            try
            {
                // Maps the platform to a report bucket type; any platform not tested below falls
                // back to client_report.
                EFRptType erpType = EFRptType.client_report;
                if (req.PF == EPlatform.Baidu)
                {
                    erpType = EFRptType.baidu_client_report;
                }
                else if (req.PF == EPlatform.Sogou)
                {
                    erpType = EFRptType.sogou_client_report;
                }
                else if (req.PF == EPlatform.Shema)
                {
                    erpType = EFRptType.velsalix_client_report;
                }
                else if (req.PF == EPlatform.Dianjing)
                {
                    erpType = EFRptType.dianjing_client_report;
                }
                Result<YunFileTokenResponse> tokenRes = GetReportFileUploadToken(
                    new FileReportTokenRequest() { bt = erpType });
                if (tokenRes.status != ResutStatus.Success)
                {
                    // A failed token request is passed back with its head and status but no body.
                    return new Result<YunFileDownUrlResponse>() { head = tokenRes.head, status = tokenRes.status };
                }
                YunFileTokenResponse res = tokenRes.body as YunFileTokenResponse;
                string bn = res.bn;
                string bk = res.bk;
                // The object name is a new GUID without dashes plus the local extension, i.e. 32
                // hex characters followed by e.g. ".xlsx", so repeated uploads of one file get
                // distinct keys; bk is prepended with no separator added.
                string fileName = Guid.NewGuid().ToString().Replace("-", "");
                fileName += file.Extension;
                string bkey = string.Format("{0}{1}", bk, fileName);

                ObjectMetadata obj = new ObjectMetadata();
                // Content type is derived from the extension, so ".xlsx" becomes
                // "application/xlsx", and a file without an extension yields just "application/".
                obj.ContentType = "application/" + file.Extension.Replace(".", "");

                // Unlike UploadFile, the endpoint here is fixed instead of taken from the token
                // response; only the credentials come from it.
                OssClient client = new OssClient("oss-cn-beijing.aliyuncs.com",
                    res.akId, res.sak, res.st);

                var appendObjectRequest = new AppendObjectRequest(bn, bkey);
                appendObjectRequest.ObjectMetadata = obj;
                using (var fileStream = File.OpenRead(file.FullName))
                {
                    appendObjectRequest.Content = fileStream;
                    client.AppendObject(appendObjectRequest);
                }

                // The record combines local file facts with the caller's report fields. The local
                // facts are creation time, length, name and an MD5 computed by reading the file a
                // second time. bk carries the full object key.
                FileReportApiReq subFileReqData = new FileReportApiReq()
                {
                    bk = bkey,
                    bn = bn,
                    fcd = file.CreationTime,
                    fext = file.Extension,
                    fl = file.Length,
                    fn = file.Name,
                    AccN = req.AccN,
                    AId = req.AId,
                    Desc = req.Desc,
                    md5 = MyMD5.GetFileMD5(file.FullName),
                    PF = req.PF,
                    RED = req.RED,
                    RFT = req.RFT,
                    RptN = req.RptN,
                    RptP = req.RptP,
                    RptT = req.RptT,
                    RSD = req.RSD
                };

                // The backend's result is returned unchanged, so its status decides success even
                // though the object is already stored by now.
                return Post<YunFileDownUrlResponse>(
                    "report/fileexpuload", 
                    subFileReqData,
                    SDK.Ellanix.EAMToken.LogonAccessToken);
            }
            catch (Exception ex)
            {
                log4.ellanix.Error("下载 新艾报告文件-文件上传申请接口 ReportFileUpload", ex);
                return new Result<YunFileDownUrlResponse>()
                {
                    head = new ResultHeader() { s = 2L, des = "代码错误，请联系管理人员！" },
                    status = ResutStatus.Failure
                };
            }
        }

        /// <summary>
        /// 报告文件-获取临时文件token
        /// </summary>
        /// <param name="apireq"></param>
        /// <returns></returns>
        private Result<YunFileTokenResponse> GetReportFileUploadToken(FileReportTokenRequest apireq)
        {
            // Supplies the bucket name, key prefix and temporary credentials that ReportFileUpload
            // needs, selected by the bucket type in apireq.
            return Post<YunFileTokenResponse>(
                "report/filerptutoken", 
                apireq,
                SDK.Ellanix.EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 文件管理分享报告数据列表
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<iSearchData<FileReportShareItemResponse>> GetShareReportFiles(FileReportGetListRequest req)
        {
            return Post<iSearchData<FileReportShareItemResponse>>(
                "report/sharereportfilelist",
                req,
                SDK.Ellanix.EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 删除文件管理分享数据
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result DelShareReportFiles(FileReportDelRequest req)
        {
            // Deletion of shared report entries is sent as a Put request.
            return Put(
                "report/delsharefilereport",
                req,
                SDK.Ellanix.EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 文件管理-软文件上传
        /// </summary>
        /// <param name="req"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        internal Result<YunFileDownUrlResponse> FileSoftUpload(FileSoftDataSetRequest req, FileInfo file)
        {
            try
            {
                // The token request carries no body, so the bucket and prefix do not depend on
                // req.
                Result<YunFileTokenResponse> res = GetSoftDataFileToken();
                if (res.status != ResutStatus.Success)
                {
                    return new Result<YunFileDownUrlResponse>() { head = res.head, status = res.status };
                }
                YunFileTokenResponse tokenRes = res.body as YunFileTokenResponse;

                string bn = tokenRes.bn;
                string bk = tokenRes.bk;
                // Unlike ReportFileUpload, the key keeps the local file name, e.g. prefix "soft/"
                // and "a.txt" give "soft/a.txt", so uploads with the same name under the same
                // prefix target the same key.
                string fileName = string.Format("{0}{1}", bk, file.Name);
                OssClient client = new OssClient("oss-cn-beijing.aliyuncs.com",
                    tokenRes.akId, tokenRes.sak, tokenRes.st);

                var appendObjectRequest = new AppendObjectRequest(bn, fileName);
                using (var fileStream = File.OpenRead(file.FullName))
                {
                    appendObjectRequest.Content = fileStream;
                    client.AppendObject(appendObjectRequest);
                }

                // bk holds the full key of the object just written, and md5 is computed by reading
                // the file again.
                FileSoftDataAPISetRequest subFileReqData = new FileSoftDataAPISetRequest()
                {
                    bk = fileName,
                    bn = bn,
                    fcd = file.CreationTime,
                    fext = file.Extension,
                    fl = file.Length,
                    fn = file.Name,
                    dc = req.dc,
                    md5 = MyMD5.GetFileMD5(file.FullName),
                    proid = req.proid,
                    tid = req.tid,
                    accid = req.accid,
                    pf = req.pf,
                    ft = req.ft,
                    fid = req.fid,
                };
                return Post<YunFileDownUrlResponse>(
                    "yunfile/softdata", 
                    subFileReqData, 
                    SDK.Ellanix.EAMToken.LogonAccessToken);
            }
            catch (Exception ex)
            {
                log4.ellanix.Error("下载 文件管理-软文件上传 FileSoftUpload", ex);
                return new Result<YunFileDownUrlResponse>()
                {
                    head = new ResultHeader() { s = 2L, des = "代码错误，请联系管理人员！" },
                    status = ResutStatus.Failure
                };
            }
        }

        /// <summary>
        /// 文件管理-软文件上传 - 获取文件上传token
        /// </summary>
        /// <returns></returns>
        private Result<YunFileTokenResponse> GetSoftDataFileToken()
        {
            // Posts with a null body, so the returned bucket and credentials depend only on the
            // logged-on token.
            return Post<YunFileTokenResponse>(
                "yunfile/softfiletoken", 
                null,
                SDK.Ellanix.EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 文件管理-软文件上传-获取列表
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        internal Result<iSearchData<FileSoftDataItem>> GetFileSoftData(FileSoftDataQuery query)
        {
            return Post<iSearchData<FileSoftDataItem>>(
                "yunfile/sharefilelist", 
                query,
                SDK.Ellanix.EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 文件管理-软文件上传-文件数量和空间大小
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<FileSoftDataLengthResponse> GetSoftDataLength(FileSoftDataLengthRequest req)
        {
            return Post<FileSoftDataLengthResponse>(
                "yunfile/softdatalength", 
                req,
                SDK.Ellanix.EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 文件管理-软文件上传-文件修改
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result EditSoftDataDescription(FileSoftDataDescriptEditRequest req)
        {
            // Shares the "yunfile/softdata" path with FileSoftUpload but uses Put with the edit
            // request instead of Post.
            return Put(
                "yunfile/softdata", 
                req,
                SDK.Ellanix.EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 文件管理-软文件上传-文件删除
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result DelSoftData(FileSoftDataDelRequest req)
        {
            // Deletion goes through the "sharefileedit" path as a Put.
            return Put(
                "yunfile/sharefileedit", 
                req,
                SDK.Ellanix.EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 文件管理-任务报告文件上传
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<YunFileDownUrlResponse> FileTaskReportUpload(FileTaskInstSetRequest req)
        {
            try
            {
                // Whitespace-only values count as empty, and the check runs before any network
                // call.
                if (string.IsNullOrWhiteSpace(req.tfn) || string.IsNullOrWhiteSpace(req.tvs)
                    || string.IsNullOrWhiteSpace(req.ed))
                {
                    // Validation failures use code 4 with SoftFailure, distinct from the code 2
                    // Failure used for exceptions.
                    return new Result<YunFileDownUrlResponse> { 
                        head = new ResultHeader { s = 4L, des = "任务报告，创建附属任务、摄影信息和关联文件不能为空！" },
                        status = ResutStatus.SoftFailure
                    };
                }
                // No file is uploaded here; req goes to the backend as is. Unlike most calls in
                // this class, the task endpoints send EAMToken.AccessToken rather than
                // LogonAccessToken.
                return Post<YunFileDownUrlResponse>(
                    "yunfile/taskreport", 
                    req,
                    SDK.Ellanix.EAMToken.AccessToken);
            }
            catch (Exception ex)
            {
                log4.ellanix.Error("下载 文件管理-任务报告文件上传 FileTaskReportUpload", ex);
                return new Result<YunFileDownUrlResponse>()
                {
                    head = new ResultHeader() { s = 2L, des = "代码错误，请联系管理人员！" },
                    status = ResutStatus.Failure
                };
            }
        }

        /// <summary>
        /// 文件管理-任务报告文件上传
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        private Result<YunFileDownUrlResponse> FileTaskReportUploads(FileTaskInstAPISetRequest req)
        {
            // Posts the API-level request type to the same path as FileTaskReportUpload but
            // without its field check.
            return Post<YunFileDownUrlResponse>(
                "yunfile/taskreport", 
                req,
                SDK.Ellanix.EAMToken.AccessToken);
        }

        /// <summary>
        /// 文件管理-获取任务关联实例
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<TaskInstanceResponse> GetFileTaskInstance(FileTaskInstRequest req)
        {
            // Also sends AccessToken rather than LogonAccessToken.
            return Post<TaskInstanceResponse>(
                "yunfile/taskinstance", 
                req,
                SDK.Ellanix.EAMToken.AccessToken);
        }
    }
}

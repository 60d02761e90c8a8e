/*
 * Uploads project files, platform reports and software data to Aliyun OSS and registers each
 * upload with the server. Thin wrappers list, edit and soft-delete those records. Each upload
 * follows the same order: request temporary OSS credentials for that kind of file, append the
 * local file under a newly built object key, then post the file's metadata with the same bucket
 * and key. Report and software-data uploads return a Failure Result with header code 2 on an
 * exception, while UploadFile only logs. Task-instance calls use EAMToken.AccessToken; the others
 * here use LogonAccessToken.
 */
using Prilarix.Common;
using QuaveNor.Ellanix;
using System;
using System.IO;
using Xiaolu = QuaveNor.Ellanix;

namespace QuaveNor.YunFile
{
    /// <summary>
    /// A separate class from the Ellanix file API despite the shared name; Xiaolu is an alias for
    /// the Ellanix namespace, which holds the Result types used here.
    /// </summary>
    class JwApiFile : JwBaseApi
    {

        /// <summary>
        /// 文件上传
        /// </summary>
        /// <param name="request"></param>
        internal void UploadFile(UploadFileRequest request)
        {
            // Returns nothing. A refused credential request ends silently, and an exception or a
            // refused save is only logged under "UploadFile.Error", so callers cannot tell success
            // from failure.
            try
            {
                // The server answers with credentials, bucket, key prefix and a FileId for this
                // project and type; the FileId, not the file name, names the object.
                var resAccessInfo = ApiPost<ResAccess>(__api.YunFile.UploadFileAPI, new GetAccess()
                {
                    Proid = request.Proid,
                    Type = request.Type
                }, EAMToken.LogonAccessToken);

                if (resAccessInfo.status != ResutStatus.Success) return;

                var resAccess = resAccessInfo.body;

                var ext = Path.GetExtension(request.FilePath);
                if (!resAccess.Key.EndsWith("/"))
                {
                    resAccess.Key += "/";
                }
                var bucketName = resAccess.BucketName;
                // The key uses the extension of the local path: Key "p/9", FileId "f1" and path
                // "C:\r\a.pdf" give "p/9/f1.pdf".
                var uri = resAccess.Key + resAccess.FileId + ext;
                // A display name without an extension borrows the local file's, so "report"
                // becomes "report.pdf".
                if (string.IsNullOrEmpty(Path.GetExtension(request.FileName)))
                {
                    request.FileName += ext;
                }
                // The extension is trimmed only after the key is built, so the key keeps the dot
                // while the saved FileExt is "pdf".
                ext = ext.Trim().TrimStart(new char[] { '.' });
                var appendObjectRequest = new Aliyun.OSS.AppendObjectRequest(bucketName, uri);
                var ossClientPublic = new Aliyun.OSS.OssClient(resAccess.Endpoint, resAccess.AccessKeyId, resAccess.AccessKeySecret, resAccess.SecurityToken);
                Aliyun.OSS.AppendObjectResult result = null;
                //转存文件
                using (Stream stream = File.OpenRead(request.FilePath))
                {
                    appendObjectRequest.Content = stream;
                    result = ossClientPublic.AppendObject(appendObjectRequest);
                }
                var ETag = result.ETag;
                // After a single append starting at position zero, the next append position equals
                // the bytes written, so it serves as the stored length; ETag and length both come
                // from OSS rather than from the local file.
                var FileLength = (long)result.NextAppendPosition;

                //保存文件信息
                Result ackResult = Api(__api.YunFile.UploadFileAPIBase, new iUploadFile()
                {
                    ProId = request.Proid,
                    Type = request.Type,
                    FileName = request.FileName,
                    FileDescribe = request.FileDes,
                    FileId = resAccess.FileId,
                    FileExt = ext,
                    Bucket = bucketName,
                    BKey = uri,
                    ETag = ETag,
                    FileLength = FileLength
                }, EAMToken.LogonAccessToken);
                // A save refused by the server is logged with its header description, read with a
                // null-conditional because head may be absent.
                if (ackResult.status != ResutStatus.Success)
                    JwCommon.EasyLog.Logger.Error("UploadFile.Error", new Exception(ackResult.head?.des));
            }
            catch (Exception ex)
            {
                JwCommon.EasyLog.Logger.Error("UploadFile.Error", ex);
            }
        }

        /// <summary>
        /// 报告文件保存
        /// </summary>
        /// <param name="request"></param>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        internal Xiaolu.Result<YunFileDownUrlResponse> FileReportAdd(FileReportRequest request, FileInfo fileInfo)
        {
            // Returns the server's reply to the save call. A refused token request is passed back
            // with its head and status, and an exception becomes a Failure with header code 2 and
            // no body.
            try
            {
                // Baidu, Sogou, Velsalix and Dianjing each get their own report type; every other
                // platform uses client_report. The type chooses which upload token is issued.
                EFRptType _RpType = EFRptType.client_report;
                if (request.PF == Common.EPlatform.Baidu) _RpType = EFRptType.baidu_client_report;
                if (request.PF == Common.EPlatform.Sogou) _RpType = EFRptType.sogou_client_report;
                if (request.PF == Common.EPlatform.Velsalix) _RpType = EFRptType.velsalix_client_report;
                if (request.PF == Common.EPlatform.Dianjing) _RpType = EFRptType.dianjing_client_report;
                //获取报告文件上传AccessToken
                var resAccessInfo = FileReportAccessToken(new FileReportTokenRequest() { bt = _RpType });
                if (resAccessInfo.status != ResutStatus.Success)
                {
                    return new Xiaolu.Result<YunFileDownUrlResponse>()
                    {
                        head = resAccessInfo.head,
                        status = resAccessInfo.status
                    };
                }
                var resAccess = resAccessInfo.body;

                string bn = resAccess.bn;
                string str1 = resAccess.bk;
                // The object name is a GUID without hyphens, 32 hex characters, followed by the
                // local extension, so reports with the same file name get different keys.
                string filename = Guid.NewGuid().ToString().Replace("-", "") + fileInfo.Extension;
                // The key is bk and the generated name joined by a slash, so "r/2" and "ab…c.xlsx"
                // give "r/2/ab…c.xlsx".
                string str2 = string.Format("{0}/{1}", str1, filename);
                // The content type is "application/" plus the extension with its dots removed, so
                // ".pdf" gives "application/pdf" and ".xlsx" gives "application/xlsx".
                var objectMeta = new Aliyun.OSS.ObjectMetadata()
                {
                    ContentType = "application/" + fileInfo.Extension.Replace(".", "")
                };
                // The endpoint is fixed in code; only the key id, secret and security token come
                // from the token reply.
                var ossClientPublic = new Aliyun.OSS.OssClient("https://oss-cn-shanghai.aliyuncs.com", resAccess.akId, resAccess.sak, resAccess.st);

                var appendObjectRequest = new Aliyun.OSS.AppendObjectRequest(bn, str2);
                appendObjectRequest.ObjectMetadata = objectMeta;
                //转存文件
                using (Stream stream = File.OpenRead(fileInfo.FullName))
                {
                    appendObjectRequest.Content = stream;
                    ossClientPublic.AppendObject(appendObjectRequest);
                }


                //保存报告文件信息
                var _req = new FileReportApiReq()
                {
                    bk = str2,
                    bn = bn,
                    fcd = fileInfo.CreationTime,
                    fext = fileInfo.Extension,
                    fl = fileInfo.Length,
                    fn = fileInfo.Name,
                    AccN = request.AccN,
                    AId = request.AId,
                    Desc = request.Desc,
                    md5 = MyMD5.GetFileMD5(fileInfo.FullName),
                    PF = request.PF,
                    RED = request.RED,
                    RFT = request.RFT,
                    RptN = request.RptN,
                    RptP = request.RptP,
                    RptT = request.RptT,
                    RSD = request.RSD
                };
                // The file's MD5 is computed by reading it again after the upload. Creation time,
                // length, name and extension come from the FileInfo passed in, and the rest come
                // from the request.
                return ApiPost<YunFileDownUrlResponse>(__api.YunFile.FileReportAdd, _req, EAMToken.LogonAccessToken);
            }
            catch (Exception ex)
            {
                JwCommon.EasyLog.Logger.Error("报告文件上传出错，已成功调用FileReportAccessToken获取TOKEN", ex);
                // The failure header is built here with code 2 and a fixed description, and the
                // Result carries no body.
                var _System = new ResultHeader();
                _System.s = 2;
                _System.des = "报告文件上传出错，已成功调用FileReportAccessToken获取TOKEN";
                return new Xiaolu.Result<YunFileDownUrlResponse>()
                {
                    head = _System,
                    status = ResutStatus.Failure
                };
            }
        }

        /// <summary>
        /// 报告文件AccessToken
        /// </summary>
        /// <returns></returns>
        private Result<YunFileTokenResponse> FileReportAccessToken(FileReportTokenRequest request)
        {
            // Returns bucket bn, key prefix bk and the temporary akId, sak and st credentials that
            // FileReportAdd reads.
            return ApiPost<YunFileTokenResponse>(__api.YunFile.FileReportAccessToken, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 读取报告文件列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Xiaolu.Result<iSearchData<FileReportShareItemResponse>> FileReportGetList(FileReportGetListRequest request)
        {
            return ApiPost<iSearchData<FileReportShareItemResponse>>(__api.YunFile.FileReportGetList, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 删除报告文件（软删除）
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result FileReportDel(FileReportDelRequest request)
        {
            return Api(__api.YunFile.FileReportDel, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 上传软件数据
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Xiaolu.Result<YunFileDownUrlResponse> FileSoftDataSet(FileSoftDataSetRequest request, FileInfo fileInfo)
        {
            // Follows the same flow as FileReportAdd but uses the software-data token, which is
            // requested without any details from the request.
            try
            {
                var resAccessInfo = FileSoftDataAccessToken();
                if (resAccessInfo.status != ResutStatus.Success)
                {
                    return new Result<YunFileDownUrlResponse>()
                    {
                        head = resAccessInfo.head,
                        status = resAccessInfo.status
                    };
                }
                var resAccess = resAccessInfo.body;

                string bn = resAccess.bn;
                string str1 = resAccess.bk;
                // The key keeps the local file name rather than a generated one, so bk "s/1" and
                // "run.log" give "s/1/run.log", and another file with the same name targets the
                // same key; no content type is set.
                string str2 = string.Format("{0}/{1}", str1, fileInfo.Name);
                var ossClientPublic = new Aliyun.OSS.OssClient("https://oss-cn-shanghai.aliyuncs.com", resAccess.akId, resAccess.sak, resAccess.st);

                var appendObjectRequest = new Aliyun.OSS.AppendObjectRequest(bn, str2);
                //转存文件
                using (Stream stream = File.OpenRead(fileInfo.FullName))
                {
                    appendObjectRequest.Content = stream;
                    ossClientPublic.AppendObject(appendObjectRequest);
                }


                //保存软件数据文件信息
                var _req = new FileSoftDataAPISetRequest()
                {
                    bk = str2,
                    bn = bn,
                    fcd = fileInfo.CreationTime,
                    fext = fileInfo.Extension,
                    fl = fileInfo.Length,
                    fn = fileInfo.Name,
                    dc = request.dc,
                    md5 = MyMD5.GetFileMD5(fileInfo.FullName),
                    proid = request.proid,
                    tid = request.tid,
                    accid = request.accid,
                    pf = request.pf,
                    ft = request.ft,
                    fid = request.fid
                };
                return ApiPost<YunFileDownUrlResponse>(__api.YunFile.FileSoftDataAPISet, _req, EAMToken.LogonAccessToken);
            }
            catch (Exception ex)
            {
                JwCommon.EasyLog.Logger.Error("上传软件数据时出错", ex);
                var _System = new ResultHeader();
                _System.s = 2;
                _System.des = "上传软件数据异常";
                return new Result<YunFileDownUrlResponse>()
                {
                    head = _System,
                    status = ResutStatus.Failure
                };
            }
        }

        /// <summary>
        /// 软件数据AccessToken
        /// </summary>
        /// <returns></returns>
        private Result<YunFileTokenResponse> FileSoftDataAccessToken()
        {
            // Posts a null body, so the credentials returned do not depend on which data is being
            // uploaded.
            return ApiPost<YunFileTokenResponse>(__api.YunFile.FileSoftDataAccessToken, null, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 读取软件数据列表
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        internal Xiaolu.Result<iSearchData<FileSoftDataItem>> FileSoftDataQuery(FileSoftDataQuery query)
        {
            return ApiPost<iSearchData<FileSoftDataItem>>(__api.YunFile.FileSoftDataQuery, query, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 取软件报告数据执行数据长度
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result<FileSoftDataLengthResponse> FileSoftDataLength(FileSoftDataLengthRequest request)
        {
            return ApiPost<FileSoftDataLengthResponse>(__api.YunFile.FileSoftDataLength, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 编辑软件数据备注信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result FileSoftDataDescriptEdit(FileSoftDataDescriptEditRequest request)
        {
            return Api(__api.YunFile.FileSoftDataDescriptEdit, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 删除文件（软删除）
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result FileSoftDataDel(FileSoftDataDelRequest request)
        {
            return Api(__api.YunFile.FileSoftDataDel, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 任务实例结果文件上报
        /// </summary>
        /// <returns></returns>
        internal Xiaolu.Result<YunFileDownUrlResponse> FileTaskInstSet(FileTaskInstSetRequest request)
        {
            try
            {
                // All three of tfn, tvs and ed must be non-blank; otherwise a SoftFailure with
                // header code 4 is returned and nothing is sent.
                if (string.IsNullOrWhiteSpace(request.tfn) ||
                    string.IsNullOrWhiteSpace(request.tvs) ||
                    string.IsNullOrWhiteSpace(request.ed))
                {
                    return new Xiaolu.Result<YunFileDownUrlResponse>()
                    {
                        head = new Xiaolu.ResultHeader()
                        {
                            s = 4,
                            des = "工具必要参数为空(工具名称,工具版本,文件摘要)"
                        },
                        status = Xiaolu.ResutStatus.SoftFailure
                    };
                }
                // No file is transferred here; the request is posted as it is, with
                // EAMToken.AccessToken instead of the logon token.
                return ApiPost<YunFileDownUrlResponse>(__api.YunFile.FileTaskInstSet, request, EAMToken.AccessToken);
            }
            catch (Exception ex)
            {
                JwCommon.EasyLog.Logger.Error("上传试验任务实例结果失败", ex);
                var _System = new ResultHeader();
                _System.s = 2;
                _System.des = "上传试验任务实例结果异常";
                return new Result<YunFileDownUrlResponse>()
                {
                    head = _System,
                    status = ResutStatus.Failure
                };
            }
        }
        /// <summary>
        /// 上报任务实例结果
        /// </summary>
        /// <returns></returns>
        private Result<YunFileDownUrlResponse> FileTaskInstAccessToken(FileTaskInstAPISetRequest r)
        {
            // Posts a FileTaskInstAPISetRequest to the same FileTaskInstSet endpoint, without the
            // blank-field check that FileTaskInstSet applies.
            return ApiPost<YunFileDownUrlResponse>(__api.YunFile.FileTaskInstSet, r, EAMToken.AccessToken);
        }

        /// <summary>
        /// 读取实例结果列表
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        internal Xiaolu.Result<TaskInstanceResponse> FileTaskInstQuery(FileTaskInstRequest query)
        {
            // Uses EAMToken.AccessToken, like the other task-instance calls.
            return ApiPost<TaskInstanceResponse>(__api.YunFile.FileTaskInstQuery, query, EAMToken.AccessToken);
        }
    }
}

/*
 * Wraps a cloud file store: folder and token calls each post one model through the inherited
 * Request with the logon access token and return the server's result. Image upload runs as a
 * chain: read local file details and MD5, ask the server whether that content is already stored,
 * fetch a temporary storage token, push the bytes to the OSS bucket only when needed, record the
 * upload in the server's file log, then return a signed download link. GetUploadKey is shared by
 * upload and listing, so both build the same object key from prefix, MD5 and extension. Listing
 * user files adds signed full-size and thumbnail links to each returned item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using static QuaveNor.Ellanix.Cloud;
using Secure.Logging;

namespace QuaveNor.Ellanix
{
    using LogHost = Secure.Logging.LogHost; // the namespace LogHost (046) would hide the class here
    using Common = Prilarix.Common; // MyMD5 (QuaveNor.Common would hide it here)
    /// <summary>
    /// 云盘
    /// </summary>
    public class CloudService : ServiceBase
    {
        #region 业务
        /// <summary>
        ///  获取文件信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MFileInfo GetFileInfo(string fileName)
        {
            // Any failure, including reading the file for its MD5, reaches callers as a plain
            // Exception whose message is the fixed prefix plus the original message.
            try
            {
                FileInfo fi = new FileInfo(fileName);
                // A missing file gives null rather than an exception; the path-based UploadImage
                // passes that null on to its caller.
                if (fi == null || !fi.Exists)
                {
                    return null;
                }
                // FileDes and FolderId are not set here, so an upload started from a path logs
                // them at their default values. The MD5 later becomes the object's name in the
                // bucket.
                return new MFileInfo()
                {
                    FileName = fi.Name,
                    Extension = fi.Extension,
                    Length = fi.Length,
                    FilePath = fileName,
                    MD5 = Common.MyMD5.GetFileMD5(fi.FullName)
                };
            }
            catch (Exception ex)
            {
                throw new Exception("获取文件信息出错,"+ ex.Message);
            }
        }

        /// <summary>
        ///  获取令牌
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<AccessToken> GetToken()
        {
            // A new token is requested on every call; its body carries the endpoint, key pair,
            // security token and bucket name that the OSS client needs.
            return Request<AccessToken>("/cloud/token", null, EAMToken.LogonAccessToken, 0, true);
        }
        #endregion

        #region 文件夹
        /// <summary>
        /// 增加文件夹
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result FolderAdd(MFolderAdd data)
        {
            // Each folder operation posts the given model to its own path and returns the server's
            // Result unchanged.
            return Request("/cloud/folder/add", data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 编辑文件夹
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result FolderEdit(MFolderEdit data)
        {
            return Request("/cloud/folder/edit", data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 删除文件夹
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result FolderDelete(MFolderDelete data)
        {
            return Request("/cloud/folder/delete", data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 获取
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<MFolderItem>> FolderList(MFolderList data)
        {
            return Request<List<MFolderItem>>("/cloud/folder/list", data, EAMToken.LogonAccessToken, 0, true);
        }

        #endregion

        #region 上传图片
        /// <summary>
        /// 判断文件是否已经上传
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<FileExists> GetFileExists(MFileExists data)
        {
            // Same existence check that UploadImage sends itself, exposed for callers that only
            // need the answer.
            return Request<FileExists>("/cloud/filelog/fileExists", data, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetUploadKey(string key, string name, string ext)
        {
            // Adds a slash only to a non-empty prefix that lacks one. For example, ("img", "abc",
            // ".png") gives "img/abc.png", ("img/", "abc", ".png") gives the same, and a null or
            // empty prefix gives "abc.png".
            if (!(string.IsNullOrEmpty(key) || key.EndsWith("/")))
            {
                key += "/";
            }
            return key + name + ext;
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ResultFileInfo> UploadImage(string fileName)
        {
            var fi = GetFileInfo(fileName);
            if (fi == null)
            {
                // Null here means the file was not found, not a failure Result.
                return null;
            }
            return UploadImage(fi);
        }
        /// <summary>
        /// 上传图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ResultFileInfo> UploadImage(MFileInfo data, CloudType cloudType = CloudType.Personal)
        {
            try
            {
                if (data == null)
                {
                    // Null input returns null instead of a Failure result, so callers must check
                    // for both.
                    return null;
                }
                //检查文件存储
                var existsResult = Request<FileExists>("/cloud/filelog/fileExists", new MFileExists()
                {
                    CloudType = cloudType,
                    FileMD5 = data.MD5,
                    Size = data.Length
                }, EAMToken.LogonAccessToken, 0, true);
                // Server-side failures from here onward become Failure results carrying a
                // description, not exceptions.
                if (existsResult == null || existsResult.Body == null)
                {
                    return new Result<ResultFileInfo>() { status = ResutStatus.Failure, Head = new ResultHeader() { Description = "判断文件存储出错" } };
                }
                FileExists fileExists = existsResult.Body;

                var tokenResult = GetToken();
                if (tokenResult == null || tokenResult.Body == null)
                {
                    return new Result<ResultFileInfo>() { status = ResutStatus.Failure, Head = new ResultHeader() { Description = "获取令牌出错" } };
                }
                AccessToken token = tokenResult.Body;
                string bucketName = token.BucketName;
                // If the server already has this content, its stored extension is used so the key
                // points at the existing object. Otherwise the local extension is used, for
                // example prefix "u/1/" with MD5 "ab12" and ".jpg" gives "u/1/ab12.jpg".
                string uploadKey = GetUploadKey(fileExists.Key, data.MD5, fileExists.Exists ? fileExists.FileExt : data.Extension);
                //上传
                var client = new Aliyun.OSS.OssClient(token.Endpoint, token.AccessKeyId, token.AccessKeySecret, token.SecurityToken);
                // Bytes are sent only when the server does not know the content and the bucket
                // holds no object under that key. Matching MD5s therefore share one stored object.
                if (!fileExists.Exists)
                {
                    if (!client.DoesObjectExist(token.BucketName, uploadKey))
                    {
                        // An upload error goes to the method's catch, which logs it and ends the
                        // method with a failure result.
                        using (var stream = File.OpenRead(data.FilePath))
                        {

                            // The stream is opened from the path the caller gave, and the using
                            // block closes it even if the append throws.
                            client.AppendObject(new Aliyun.OSS.AppendObjectRequest(bucketName, uploadKey) { Content = stream });

                        }


                    }

                }
                //保存到文件日志
                var logResult = Request("/cloud/filelog/uploadimage", new UploadFileInfo()
                {
                    Bucket = bucketName,
                    BucketKeyPrefix = fileExists.Key,
                    CloudType = cloudType,
                    IsExists = fileExists.Exists,
                    FileName = data.FileName,
                    FileDescribe = data.FileDes,
                    FolderId = data.FolderId,
                    FileLength = data.Length,
                    FileExt = data.Extension,
                    FileMD5 = data.MD5
                }, EAMToken.LogonAccessToken, 0, true);
                // Only a missing log result or header stops here; the log call's status is passed
                // on in the returned result.
                if (logResult == null || logResult.Head == null)
                {
                    return new Result<ResultFileInfo>() { status = ResutStatus.Failure, Head = new ResultHeader() { Description = "保存到文件日志出错" } };
                }
                // The link is signed for GET and expires 600 seconds after the local clock time.
                Aliyun.OSS.GeneratePresignedUriRequest generatePresignedUriRequest = new Aliyun.OSS.GeneratePresignedUriRequest(bucketName, uploadKey, Aliyun.OSS.SignHttpMethod.Get) { Expiration = DateTime.Now.AddSeconds(600) };
                // Every "-internal" in the signed URL is removed; if signing yields no URI,
                // FileUrl ends up null.
                var url = client.GeneratePresignedUri(generatePresignedUriRequest)?.AbsoluteUri?.Replace("-internal", "");

                // Status and header come from the file-log call, so the returned status is that
                // call's status.
                return new Result<ResultFileInfo>()
                {
                    status = logResult.status,
                    Head = logResult.Head,
                    Body = new ResultFileInfo()
                    {
                        FileMD5 = data.MD5,
                        FileLength = data.Length,
                        FileUrl = url
                    }
                };
            }
            catch (Exception ex)
            {
                // Errors from the OSS client or file reads are logged with the exception and
                // turned into a Failure result whose description is the exception message.
                LogHost.Logger.Error(ex.Message, ex);
                return new Result<ResultFileInfo>() { status = ResutStatus.Failure, Head = new ResultHeader() { Description = ex.Message } };
            }


        }

        #endregion

        /// <summary>
        ///  资料库
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<UserFileItem>> UserFileList(MUserFileList data)
        {
            // The caller's list request is sent; without one, it filters on the Personal cloud type and FileType.None.
            var result = Request<List<UserFileItem>>("/cloud/usrfile/list", data ?? new MUserFileList()
            {
                CloudType = CloudType.Personal,
                FileType = FileType.None
            }, EAMToken.LogonAccessToken, 0, true);
            // Links are added only on success; any other status returns the server result
            // untouched.
            if (result.status == ResutStatus.Success)
            {
                // One token and one client serve every item in the list.
                AccessToken token = GetToken().Body;
                var client = new Aliyun.OSS.OssClient(token.Endpoint, token.AccessKeyId, token.AccessKeySecret, token.SecurityToken);
                foreach (var item in result.Body)
                {
                    // The MD5 is trimmed so the key matches the one built at upload, for example
                    // prefix "u/1", MD5 "ab12 " and ".png" gives "u/1/ab12.png".
                    var uploadKey = GetUploadKey(item.BucketKeyPrefix, item.FileMD5.Trim(), item.FileExt);
                    Aliyun.OSS.GeneratePresignedUriRequest generatePresignedUriRequest = new Aliyun.OSS.GeneratePresignedUriRequest(item.Bucket, uploadKey, Aliyun.OSS.SignHttpMethod.Get) { Expiration = DateTime.Now.AddSeconds(1800) };
                    // The full-size link is valid for 1800 seconds.
                    item.FilePath = client.GeneratePresignedUri(generatePresignedUriRequest).AbsoluteUri;
                    //缩略图
                    Aliyun.OSS.GeneratePresignedUriRequest generatePresignedUriRequestThumb = new Aliyun.OSS.GeneratePresignedUriRequest(item.Bucket, uploadKey, Aliyun.OSS.SignHttpMethod.Get) { Expiration = DateTime.Now.AddSeconds(600) };
                    // The thumbnail is the same object, signed for 600 seconds, with an OSS
                    // image-processing parameter that resizes it to 50 percent.
                    generatePresignedUriRequestThumb.AddQueryParam("x-oss-process", "image/resize,p_50");
                    item.FilePathThumb = client.GeneratePresignedUri(generatePresignedUriRequestThumb).AbsoluteUri;
                }
            }
            // Items are changed in place, so the returned result is the same object the request
            // produced.
            return result;
        }

    }
}

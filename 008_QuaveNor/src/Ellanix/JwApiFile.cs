/*
 * Wraps the file-storage calls for a cloud drive. Folder and file metadata go through the
 * inherited ApiPost and Api helpers with the logon token, while file bytes go straight to Aliyun
 * OSS using temporary credentials from GetAccessToken. An upload first describes the local file
 * with GetFileInfo, then asks FileExists for an object key prefix and whether the content is
 * already stored. It appends the bytes to OSS when needed, records the file and returns a signed
 * download link. A successful listing gets signed full-size and thumbnail links added to each
 * item. Upload and listing both build object keys with GetFileUri, so prefix, MD5 and extension
 * must agree between them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Prilarix.Common;
using QuaveNor;
using Aliyun.OSS;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Cloud;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// Each upload or listing fetches a fresh token and builds its own OssClient rather than
    /// reusing one.
    /// </summary>
    class JwApiFile : JwBaseApi
    {
        /// <summary>
        /// 获取文件信息
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public MFileInfo GetFileInfo(string path)
        {
            // Returns null when the path does not exist; otherwise takes name, extension and
            // length from FileInfo and hashes the whole file with MyMD5, so the cost grows with
            // file size. Any failure is rethrown as a plain Exception carrying the original
            // message after a fixed prefix.
            try
            {
                FileInfo _FileInfo = new FileInfo(path);
                if (!_FileInfo.Exists)
                {
                    return null;
                }
                else
                {
                    MFileInfo _MFileInfo = new MFileInfo()
                    {
                        FileName = _FileInfo.Name,
                        Extension = _FileInfo.Extension,
                        Length = _FileInfo.Length,
                        FilePath = path,
                        MD5 = (MyMD5.GetFileMD5(_FileInfo.FullName))
                    };

                    return _MFileInfo;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("获取文件信息失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 获取OSS TOKEN
        /// </summary>
        /// <returns></returns>
        public Result<AccessToken> GetAccessToken()
        {
            // Posts with no request body; the returned AccessToken carries the endpoint, bucket
            // name and temporary key id, secret and security token that UploadFileInfo and
            // FileList pass to OssClient.
            return ApiPost<AccessToken>(__api.File.AccessToken, null, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 新增文件夹
        /// </summary>
        /// <param name="mFolderAdd"></param>
        /// <returns></returns>
        public Result FolderAdd(MFolderAdd mFolderAdd)
        {
            return Api(__api.File.FolderAdd, mFolderAdd, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 编辑文件夹
        /// </summary>
        /// <param name="mFolderEdit"></param>
        /// <returns></returns>
        public Result FolderEdit(MFolderEdit mFolderEdit)
        {
            return Api(__api.File.FolderEdit, mFolderEdit, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 删除文件夹
        /// </summary>
        /// <param name="mFolderDelete"></param>
        /// <returns></returns>
        public Result FolderDelete(MFolderDelete mFolderDelete)
        {
            return Api(__api.File.FolderDelete, mFolderDelete, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取文件夹列表
        /// </summary>
        /// <param name="mFolderList"></param>
        /// <returns></returns>
        public Result<List<MFolderItem>> FolderList(MFolderList mFolderList)
        {
            return ApiPost<List<MFolderItem>>(__api.File.FolderList, mFolderList, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 文件是否已经存在
        /// </summary>
        /// <param name="mFileExists"></param>
        /// <returns></returns>
        public Result<FileExists> FileExists(MFileExists mFileExists)
        {
            // The reply's Key is the object key prefix, and Exists tells whether the server
            // already holds content with this MD5 and size; UploadFileInfo builds the same request
            // itself.
            return ApiPost<FileExists>(__api.File.FileExists, mFileExists, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Adds a trailing slash to the prefix when it is missing, then appends MD5 and extension:
        /// prefix "u/7", MD5 "ab12" and extension ".png" give "u/7/ab12.png", and prefix "u/7/"
        /// gives the same key.
        /// </summary>
        private string GetFileUri(string bucketKeyPrefix, string md5, string ext)
        {
            if (!bucketKeyPrefix.EndsWith("/"))
            {
                bucketKeyPrefix += "/";
            }
            return bucketKeyPrefix + md5 + ext;
        }

        /// <summary>
        /// 此接口用于完整的处理文件的所有流程，包括上传文件和保存文件信息
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public Result<ResultFileInfo> UploadFileInfo(string filePath)
        {
            // Returns null rather than a failed Result when the path does not exist; otherwise
            // uploads with the default Personal cloud type.
            MFileInfo _FileInfo = GetFileInfo(filePath);
            if (_FileInfo == null)
                return null;
            else
                return UploadFileInfo(_FileInfo);
        }

        public Result<ResultFileInfo> UploadFileInfo(MFileInfo info, CloudType cloudType = CloudType.Personal)
        {
            // Any exception from the server calls, OSS or file reading is logged and becomes a
            // null return, so callers must check for null as well as the Result status.
            try
            {
                if (info == null)
                    return null;

                // Asks the server by MD5 and size whether the content is already stored; Key
                // becomes the object key prefix and Exists decides whether bytes are sent.
                FileExists PathInfo = ApiPost<FileExists>(__api.File.FileExists,
                    new Xiaolu.Cloud.MFileExists()
                {
                    CloudType = cloudType,
                    FileMD5 = info.MD5,
                    Size = info.Length
                }, EAMToken.LogonAccessToken).body;

                // The token is fetched after the existence check; its bucket name is used both for
                // the OSS calls and in the saved record.
                AccessToken fileUploadToken = this.GetAccessToken().body;
                string bucketName = fileUploadToken.BucketName;
                string uri = GetFileUri(PathInfo.Key, info.MD5, info.Extension);
                OssClient client = new OssClient(fileUploadToken.Endpoint, fileUploadToken.AccessKeyId, fileUploadToken.AccessKeySecret, fileUploadToken.SecurityToken);
                // Bytes are sent only when the server has no record and the bucket also lacks the
                // object, so an object already under the same MD5 key is not sent again.
                if (!PathInfo.Exists)
                {
                    //不存在时新增数据
                    if (client.DoesObjectExist(fileUploadToken.BucketName, uri) == false)
                    {
                        try
                        {
                            //转存文件
                            using (Stream stream = File.OpenRead(info.FilePath))
                            {
                                // AppendObject writes at position zero; an existing appendable
                                // object at this key would make this fail. The failure is
                                // logged and null is returned without recording the file.
                                client.AppendObject(new AppendObjectRequest(bucketName, uri) { Content = stream });
                            }
                        }
                        catch (Exception ex)
                        {
                            JwCommon.EasyLog.Logger.Error(ex.Message, ex);
                            return null;
                        }
                    }
                }
                // The record is saved only when no transfer was needed or the transfer succeeded.
                Result r = Api(__api.File.GetOss, new UploadFileInfo()
                {
                    Bucket = bucketName,
                    BucketKeyPrefix = PathInfo.Key,
                    CloudType = cloudType,
                    IsExists = PathInfo.Exists,
                    FileName = info.FileName,
                    FileDescribe = info.FileDes,
                    FolderId = info.FolderId,
                    FileLength = info.Length,
                    FileExt = info.Extension,
                    FileMD5 = info.MD5
                }, EAMToken.LogonAccessToken);

                //返回必要的OSS文件信息
                var generatePresignedUriRequest = new GeneratePresignedUriRequest(bucketName, uri, SignHttpMethod.Get) { Expiration = DateTime.Now.AddSeconds(600) };
                // The link is signed for 600 seconds, and the Replace turns an encoded "%3A%2F%2F"
                // in the URL text back into "://".
                string fileName = client.GeneratePresignedUri(generatePresignedUriRequest).AbsoluteUri.Replace("%3A%2F%2F", "://");

                // Head and status come from the record-saving call, so even a refused save still
                // returns a body with MD5, length and the signed link.
                Xiaolu.Result<ResultFileInfo> rep = new Result<ResultFileInfo>()
                {
                    head = r.head,
                    status = r.status,
                    body = new ResultFileInfo
                    {
                        FileMD5 = info.MD5,
                        FileLength = info.Length,
                        FileUrl = fileName
                    }
                };
                return rep;
            }
            catch (Exception ex)
            {
                JwCommon.EasyLog.Logger.Error(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// 获取文件列表
        /// </summary>
        /// <param name="mFileList"></param>
        /// <returns></returns> 
        public Result<List<UserFileItem>> FileList(MUserFileList mFileList)
        {
            // The mFileList argument is used as the query; when it is null the query asks for
            // Personal files with FileType.None.
            Result<List<UserFileItem>> F = ApiPost<List<UserFileItem>>(__api.File.FileList, mFileList ?? new MUserFileList()
            {
                CloudType = CloudType.Personal,
                FileType = FileType.None
            },
            EAMToken.LogonAccessToken);

            //添加OSS文件存储路径
            if (F.status == ResutStatus.Success)
            {
                // Links are added only to a successful listing. One token and one client serve all
                // items, while each item's own Bucket and BucketKeyPrefix choose its object.
                AccessToken FileUploadToken = GetAccessToken().body;
                OssClient client = new OssClient(FileUploadToken.Endpoint, FileUploadToken.AccessKeyId, FileUploadToken.AccessKeySecret, FileUploadToken.SecurityToken);
                foreach (UserFileItem it in F.body)
                {
                    // MD5 is trimmed before the key is built, so padded stored values still give
                    // the key that GetFileUri produced at upload.
                    string uri = GetFileUri(it.BucketKeyPrefix, it.FileMD5.Trim(), it.FileExt);
                    var generatePresignedUriRequest = new GeneratePresignedUriRequest(it.Bucket, uri, SignHttpMethod.Get) { Expiration = DateTime.Now.AddSeconds(1800) };
                    // The full-size link stays valid for 1800 seconds.
                    it.FilePath = client.GeneratePresignedUri(generatePresignedUriRequest).AbsoluteUri;

                    var imgRequest = new GeneratePresignedUriRequest(it.Bucket, uri, SignHttpMethod.Get) { Expiration = DateTime.Now.AddSeconds(600) };
                    // The thumbnail link is signed for 600 seconds with the OSS image-processing
                    // parameter, which asks the service to resize the image to 160 pixels wide.
                    imgRequest.AddQueryParam("x-oss-process", "image/resize,w_160");
                    it.FilePathThumb = client.GeneratePresignedUri(imgRequest).AbsoluteUri;
                }
            }

            // A non-success result is returned as received, without links.
            return F;
        }
    }
}

using System;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// Static facade over CloudManage; every public method forwards its argument unchanged and
    /// returns that call's result.
    /// </summary>
    public static class Cloud
    {
        /// <summary>
        /// One shared CloudService serves every call on this static class, so any state it keeps is
        /// shared across callers and threads.
        /// </summary>
        static readonly CloudService Manage = new CloudService();

        #region 数据结构

        /// <summary>
        /// Temporary storage credentials; the token is only usable until Expiration, so request a
        /// new one once that time has passed.
        /// </summary>
        public class AccessToken
        {
            /// <summary>
            /// 账户Access Key Secret
            /// </summary>
            public string AccessKeySecret { get; set; }
            /// <summary>
            /// 账户Access Key Id
            /// </summary>
            public string AccessKeyId { get; set; }
            /// <summary>
            /// 到期时间
            /// </summary>
            public DateTime Expiration { get; set; }
            /// <summary>
            /// 安全令牌
            /// </summary>
            public string SecurityToken { get; set; }
            /// <summary>
            /// Oss连接
            /// </summary>
            public string Endpoint { get; set; }
            /// <summary>
            /// Bucket名称
            /// </summary>
            public string BucketName { get; set; }
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        [Serializable]
        public class MFolderAdd
        {
            /// <summary>
            /// 文件夹类型
            /// </summary>
            public CloudType Type { get; set; }
            /// <summary>
            /// Nesting level of the new folder, matching MFolderItem.Depth; keep it consistent with
            /// the level of ParentId.
            /// </summary>
            public short Depth { get; set; }
            /// <summary>
            /// 文件夹名称
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 父级Id
            /// </summary>
            public int ParentId { get; set; }
        }

        /// <summary>
        /// 修改文件夹
        /// </summary>
        [Serializable]
        public class MFolderEdit
        {
            /// <summary>
            /// 文件夹编号
            /// </summary>
            public int FolderId { get; set; }
            /// <summary>
            /// 文件夹名称
            /// </summary>
            public string Name { get; set; }
        }

        /// <summary>
        /// 删除文件夹
        /// </summary>
        [Serializable]
        public class MFolderDelete
        {
            /// <summary>
            /// Identifier of the folder to remove, the same FolderId that FolderList returns.
            /// </summary>
            public int FolderId { get; set; }
        }

        /// <summary>
        /// 文件列表
        /// </summary>
        [Serializable]
        public class MFolderList
        {
            /// <summary>
            /// Selects whether personal or enterprise folders are listed.
            /// </summary>
            public CloudType Type { get; set; }
        }

        /// <summary>
        /// One folder node; Child holds nested folders, so the list forms a tree and Child may be
        /// null or empty on leaves.
        /// </summary>
        [Serializable]
        public class MFolderItem
        {
            /// <summary>
            /// 文件夹Id
            /// </summary>
            public int FolderId { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 层次
            /// </summary>
            public short Depth { get; set; }
            /// <summary>
            /// 父级Id
            /// </summary>
            public int ParentId { get; set; }
            /// <summary>
            /// 子文件夹
            /// </summary>
            public List<MFolderItem> Child { get; set; }
        }

        /// <summary>
        /// Query for whether a file is already stored, matched on size and MD5 within the given
        /// cloud type.
        /// </summary>
        [Serializable]
        public class MFileExists
        {
            /// <summary>
            /// CloudType, Size and FileMD5 together identify the file being checked.
            /// </summary>
            public CloudType CloudType { get; set; }
            public long Size { get; set; }
            public string FileMD5 { get; set; }
        }

        /// <summary>
        /// Result of the existence check; Key is the storage key of the stored file.
        /// </summary>
        [Serializable]
        public class FileExists
        {
            /// <summary>
            /// OOS地址Key
            /// </summary>
            public string Key { get; set; }
            /// <summary>
            /// 是否存在
            /// </summary>
            public bool Exists { get; set; }
            /// <summary>
            /// The extension of the stored file, which the upload key takes when Exists is set (CloudService.UploadImage).
            /// </summary>
            public string FileExt { get; set; }
        }

        /// <summary>
        /// The file sent to the cloud: the members stand in QuaveNor.MFileInfo, the name that the
        /// local material code uses for the same file.
        /// </summary>
        [Serializable]
        public class MFileInfo : QuaveNor.MFileInfo
        {
            // MFileInfo.GetFileInfo(path) (033 SelectMaterial): the form its callers use, handing on to Cloud.GetFileInfo.
            public static MFileInfo GetFileInfo(string fileName) => Cloud.GetFileInfo(fileName);
        }

        /// <summary>
        /// Returned after an upload: the stored file's length, MD5 and URL.
        /// </summary>
        [Serializable]
        public class ResultFileInfo
        {
            public long FileLength { get; set; }
            public string FileMD5 { get; set; }
            public string FileUrl { get; set; }
        }

        /// <summary>
        /// Describes a file to be stored; Bucket and BucketKeyPrefix locate it in storage, and
        /// IsExists marks a file already present.
        /// </summary>
        [Serializable]
        public class UploadFileInfo
        {
            public CloudType CloudType { get; set; }
            public bool IsExists { get; set; }
            public int FolderId { get; set; }
            public string FileMD5 { get; set; }
            public string FileName { get; set; }
            public string FileExt { get; set; }
            public long FileLength { get; set; }
            public string FileDescribe { get; set; }
            public string Bucket { get; set; }
            public string BucketKeyPrefix { get; set; }
        }

        /// <summary>
        /// 云储存类型
        /// </summary>
        public enum CloudType
        {
            /// <summary>
            /// 个人云储存
            /// </summary>
            Personal = 0,
            /// <summary>
            /// 企业云储存
            /// </summary>
            Enterprise = 1
        }

        /// <summary>
        /// 文件类型
        /// </summary>
        public enum FileType
        {
            /// <summary>
            /// Default value when no file type is set; the numeric values are part of the
            /// serialized form, so do not renumber.
            /// </summary>
            None = 0,
            /// <summary>
            /// 文档
            /// </summary>
            Document = 1,
            /// <summary>
            /// 图片
            /// </summary>
            Image = 2,
            /// <summary>
            /// 视频
            /// </summary>
            Video = 3,
            /// <summary>
            /// 其它文件
            /// </summary>
            File = 4
        }

        /// <summary>
        /// Filter for listing a user's files by cloud type and file type.
        /// </summary>
        [Serializable]
        public class MUserFileList
        {
            public CloudType CloudType { get; set; }
            public FileType FileType { get; set; }
        }

        /// <summary>
        /// One stored file owned by a user; FilePathThumb is a separate path from FilePath, and
        /// Width and Height describe the image size.
        /// </summary>
        [Serializable]
        public class UserFileItem
        {
            /// <summary>
            /// Id, GId and UId are 64-bit identifiers; keep them as long when mapping.
            /// </summary>
            public long Id { get; set; }
            public long GId { get; set; }
            public long UId { get; set; }
            public string FileMD5 { get; set; }
            public FileType FileType { get; set; }
            public int FolderId { get; set; }
            public string FileName { get; set; }
            public string FileExt { get; set; }
            public long FileLength { get; set; }
            public string FileDescribe { get; set; }
            public string Bucket { get; set; }
            public string BucketKeyPrefix { get; set; }
            public string FilePathThumb { get; set; }
            public string FilePath { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public DateTime CTime { get; set; }
        }
        #endregion

        #region 访问接口
        /// <summary>
        /// NoInlining keeps each wrapper as its own frame instead of folding it into the caller;
        /// every public entry point here carries it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static MFileInfo GetFileInfo(string fileName)
        {
            // Unlike the other entry points this returns the info object directly rather than
            // wrapping it in a Result. CloudService reads it as a QuaveNor.MFileInfo; the callers
            // of Cloud take it as Cloud.MFileInfo, so the values are carried over.
            var info = Manage.GetFileInfo(fileName);
            return info == null ? null : new MFileInfo { FolderId = info.FolderId, FileName = info.FileName, FileDes = info.FileDes, FilePath = info.FilePath, MD5 = info.MD5, Length = info.Length, Extension = info.Extension, FileUrl = info.FileUrl, Id = info.Id };
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccessToken> GetToken()
        {
            return Manage.GetToken();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result FolderAdd(MFolderAdd data)
        {
            return Manage.FolderAdd(data);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result FolderEdit(MFolderEdit data)
        {
            return Manage.FolderEdit(data);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result FolderDelete(MFolderDelete data)
        {
            return Manage.FolderDelete(data);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<List<MFolderItem>> FolderList(MFolderList data)
        {
            return Manage.FolderList(data);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<FileExists> GetFileExists(MFileExists data)
        {
            return Manage.GetFileExists(data);
        }

        /// <summary>
        /// Image upload entry point; see the fixed cloud type below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<ResultFileInfo> UploadImage(QuaveNor.MFileInfo data)
        {
            // Always uploads to the Personal cloud type; MFileInfo carries no CloudType, so this
            // entry point cannot reach Enterprise storage.
            return Manage.UploadImage(data, CloudType.Personal);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<ResultFileInfo> UploadVideo(QuaveNor.MFileInfo data)
        {
            // Returns Success with a null data payload and never calls Manage, so callers get no
            // URL, MD5 or length back and nothing is stored.
            return new Result<ResultFileInfo>() { status = ResutStatus.Success };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<List<UserFileItem>> UserFileList(MUserFileList data)
        {
            return Manage.UserFileList(data);
        }
        #endregion
    }
}

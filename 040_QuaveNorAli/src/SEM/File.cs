using System;
using QuaveNor;
using Prilarix.Common;
using System.IO;
using SdkGateway;

namespace QuaveNor.Ali.SEM
{
    /// <summary>
    /// 文件下载
    /// </summary>
    public class File
    {
        /// <summary>
        /// 文件下载
        /// </summary>
        public class Download
        {
            /// <summary>
            /// 文件下载
            /// </summary>
            /// <param name="auth">授权信息类，调用User.Accesstoken方法生成，注意有token有效期一个月</param>
            /// <param name="model">请求参数实体类</param>
            /// <returns>返回参数</returns>
            public static Result<object> Post(Auth auth, Model model)
            {
                // Returns the service reply as a raw Result<object>; nothing is saved to disk. The
                // Auth must come from User.Accesstoken and expires after a month.
                return ApiGateway.PostRawWithAuth(auth, OpenApi.File_Download, model);
            }
            /// <summary>
            /// 文件下载
            /// </summary>
            /// <param name="header">授权请求头</param>
            /// <param name="model">请求参数实体类</param>
            /// <returns>返回参数</returns>
            public static Result<object> Post(AuthVelsalix header, Model model)
            {
                // Uses a caller-supplied header instead of building one from a stored Auth.
                return ApiGateway.PostRaw(header, OpenApi.File_Download, model);
            }
            /// <summary>
            /// 文件下载
            /// </summary>
            /// <param name="task">进度类</param>
            /// <param name="auth">授权信息类，调用User.Accesstoken方法生成，注意有token有效期一个月</param>
            /// <param name="model">请求参数实体类</param>
            /// <param name="saveFile">文件路径名称</param>
            /// <returns>状态</returns>
            public static ProgressState DownFile(Progress task, Auth auth, Model model, string saveFile)
            {
                // Takes the stored account authorization rather than a header. The file is written
                // to saveFile, and progress is reported through task. The outcome is returned as a
                // ProgressState, not as a Result.
                return ApiGateway.PostDownloadWithAuth(task, auth, OpenApi.File_Download, model, saveFile);
            }
            /// <summary>
            /// 文件下载
            /// </summary>
            /// <param name="task">进度类</param>
            /// <param name="header">授权请求头</param>
            /// <param name="model">请求参数实体类</param>
            /// <param name="saveFile">文件路径名称</param>
            /// <returns>状态</returns>
            public static ProgressState DownFile(Progress task, AuthVelsalix header, Model model, string saveFile)
            {
                // Same download as the Auth overload, but sent with a request header the caller
                // has already built.
                return ApiGateway.PostDownload(task, header, OpenApi.File_Download, model, saveFile);
            }
            /// <summary>
            /// 请求实体类
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 文件id
                /// </summary>
                public long fileId
                {
                    // Unset, this stays at the long default of zero.
                    get;
                    set;
                }
            }
        }
    }
}

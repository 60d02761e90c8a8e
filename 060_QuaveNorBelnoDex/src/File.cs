/*
 * Wraps one download endpoint that Post and DownFile all reach through ApiPaths.Get(9670). Post
 * sends a task id and returns the raw response. DownFile writes the response to a file and reports
 * through a Progress task. Each method has two overloads: an Auth goes to the WithAuth client
 * calls, and an AuthVelsalix goes to the plain calls.
 */
using System;
using System.IO;
using Prilarix.Common;
using App.Api;
using Endpoints;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    //文件操作
    public class File
    {
        //文件下载
        public class Download
        {
            /// <summary> 发送请求</summary>
            public static Result<object> Post(Auth auth, Model model)
            {
                // The Auth overload routes through PostRawWithAuth, while the AuthVelsalix
                // overload below uses PostRaw.
                return ApiClient.PostRawWithAuth(auth, ApiPaths.Get(9670), model);
            }
            /// <summary> 发送请求</summary>
            public static Result<object> Post(AuthVelsalix header, Model model)
            {
                return ApiClient.PostRaw(header, ApiPaths.Get(9670), model);
            }
            /// <summary>下载文件</summary>
            public static ProgressState DownFile(Progress task, Auth auth, Model model, string saveFile, bool autoMatic = false)
            {
                // saveFile is the target path, and autoMatic is passed through unchanged,
                // defaulting to false.
                return ApiClient.DownloadFileWithAuth(task, auth, ApiPaths.Get(9670), model, saveFile, autoMatic);
            }
            /// <summary>下载文件</summary>
            public static ProgressState DownFile(Progress task, AuthVelsalix header, Model model, string saveFile, bool autoMatic = false)
            {
                return ApiClient.DownloadFile(task, header, ApiPaths.Get(9670), model, saveFile, autoMatic);
            }
            /// <summary>
            /// The only field is the id of the task whose file is requested.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 任务id
                /// </summary>
                public long taskId { get; set; }
            }

        }
    }
}

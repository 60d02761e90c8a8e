using System;

using v3 = QuaveNor.v3;

using log4net;

using QuaveNor.v3;
using Prilarix.Common;
namespace QuaveNor.Ali.SEM
{
    public class BulkJob
    {
        public class GetAllObjects
        {
            [Serializable]
            public class Model
            {
                /// <summary>
                /// Wraps the request so it is sent as a bulkJobRequestType field rather than as the
                /// top-level object.
                /// </summary>
                public BulkJobRequestType bulkJobRequestType { get; set; }
            }

            /// <summary>
            /// Request body for the bulk export; each property is serialized under its own name, so
            /// renaming one changes the JSON the service receives.
            /// </summary>
            [Serializable]
            public class BulkJobRequestType
            {

                /// <summary>
                /// 计划ID参数，0):加载全量的计划和单元的数据（excel化）和创意的数结构数；1:计划ID格式跟xml的一样，逗号分割，加载指定的计划和单元；不传或传空：不加载数据，兼容2018冬的模板(已废弃)
                /// </summary>
                public long[] campaignIds { get; set; }

                /// <summary>
                /// 批量下载模板的时候使用，参数默认0(不合并所有计划数据到一个excel)，传1代表合并所有计划为一个excel导出，只有1的时候，才有后续的内容
                /// </summary>
                public int singleFile { get; set; }

                /// <summary>
                /// 文件格式，传2：使用bes的2018实际结构；传1：使用开关供导入导出工具的2016下载的excel格式，只支持导出、不提供导入支持；
                /// </summary>
                public int format { get; set; }

                /// <summary>
                /// 扩展列的alias
                /// </summary>
                public string[] variableColumns { get; set; }

                /// <summary>
                /// 文件邦定的控制，默认0，1：邦定的昵称列使用userID数据（rds转换后写回的数据）
                /// </summary>
                public uint fileController { get; set; }

                /// <summary>
                /// 是否下载极速创意模板，默认 不传即不使用
                /// </summary>
                public bool templateCreative { get; set; }
            }

            /// <summary>
            /// Returned data; keep taskId to check status and download the file later, and read
            /// progress from the status check rather than from here.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 异步任务ID， 用来查看任务状态及结果下载
                /// </summary>
                public long taskId { get; set; }
                /// <summary>
                ///  当前任务状态
                /// </summary>
                public string status { get; set; }
                /// <summary>
                /// 当前任务执行通知，不一定准确。以taskStatus返回的progress为准
                /// </summary>
                public double progress { get; set; }
                /// <summary>
                /// 抽象到bulkjob的外层
                /// </summary>
                public bool success { get; set; }
            }
            #region 阿里las系统主账号推广数据迁移
            /// <summary>
            /// Both overloads post the same request wrapped in Model to the same endpoint; this one
            /// signs the call from Auth, the other sends the AuthVelsalix header as given.
            /// </summary>
            public static Result<Data> Post(Auth auth, BulkJobRequestType bulkJobRequestType)
            {
                // The endpoint path comes from the shared string table by index, so this index
                // must stay identical in both overloads.
                return SdkGateway.ApiGateway.PostJsonWithAuth<Data>(auth, Endpoints.StringTable.F60bu0H43s(3266), new Model
                {
                    bulkJobRequestType = bulkJobRequestType,
                });
            }

            public static Result<Data> Post(AuthVelsalix header, BulkJobRequestType bulkJobRequestType)
            {
                return SdkGateway.ApiGateway.PostJson<Data>(header, Endpoints.StringTable.F60bu0H43s(3266), new Model
                {
                    bulkJobRequestType = bulkJobRequestType,
                });
            }

            #endregion
        }
    }
}

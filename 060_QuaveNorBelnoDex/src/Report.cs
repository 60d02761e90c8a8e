using App.Api;
using Prilarix.Common;
using QuaveNor.BelnoDex;
using QuaveNor.v3;
using System;

namespace QuaveNor.BelnoDex
{
    /// <summary>
    /// 报告服务 V3.0
    /// </summary>
    public class Report  
    {
        /// <summary>
        /// 账户报表接口
        /// </summary>
        public class Account
        {
			/// <summary>
			/// 账户报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="model">账户报表接口</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,GetReportModel model)
            {
                // Every report type follows the same pattern: an Auth overload that goes through
                // PostWithAuthGzip and an AuthVelsalix overload that goes through PostGzipResultAlt.
                // Both overloads hit the same endpoint. The returned ReportFileType holds a taskId
                // to poll with GetFile and then download with DownloadFile.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetReport, model);
            }

            /// <summary>
            /// 账户报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="model">账户报表接口</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel model)
            {
                // This is the same request as the Auth overload, sent with the AuthVelsalix header
                // type instead. Keep the Uri in step between the two overloads.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetReport, model);
            }
        }
        
        /// <summary>
        /// 推广组报表接口
        /// </summary>
        public class AdGroup
        {
			/// <summary>
			/// 推广组报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">推广组报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,GetReportModel data)
            {
                // This accepts GetReportModel, so an AdGroup.Model instance can be passed here
                // because it derives from it.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetAdGroupReport, data);
            }

            /// <summary>
            /// 推广组报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">推广组报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetAdGroupReport, data);
            }
            /// <summary>
            /// 推广组报表接口数据
            /// </summary>
            [Serializable]
            public class Model : GetReportModel
            {
				/// <summary>
				/// This Model declares its own adGroupIds, which hides the base property of the
				/// same name. A value assigned through a GetReportModel-typed reference lands on
				/// the base property, not this one.
				/// </summary>
				public AdGroupCondition adGroupCondition { get; set; }
				/// <summary> 指定推广组列表,最多2000个
				public long[] adGroupIds { get; set; }
			}
        }

        /// <summary>
        /// App报表接口
        /// </summary>
        public class App
        {
			/// <summary>
			/// App报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">App报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,Model data)
            {
                // App.Model does not derive from GetReportModel. It therefore carries no
                // performanceData or adGroupIds, and its platform field stays null unless set.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetAppReport, data);
            }

            /// <summary>
            /// App报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">App报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, Model data)
            {
                // This uses the same endpoint and the same App.Model type as the Auth overload.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetAppReport, data);
            }
            /// <summary>
            /// App报表接口数据
            /// </summary>
            [Serializable]
            public class Model
            {
				/// <summary>	开始日期，如“2018-12-17”，可查看最近92天报表数据（截止至昨天）
				public string startDate { get; set; }
				/// <summary>	结束日期，如“2018-12-17”，仅可查看最近92天报表数据（截止至昨天）
				public string endDate { get; set; }
				/// <summary>	报表时间粒度：1-全天数据，2-按小时查看
				public int unitOfTime { get; set; }
				/// <summary>	筛选维度：
				/// <para>null-查看所有平台数据</para>
				/// <para>1-查看网页平台数据</para>
				/// <para>2-查看小程序平台数据（不含百度APP）</para>
				/// <para>3-查看百度APP平台的数据</para>
				/// </summary>
				public int? platform { get; set; }
			}
        }

        /// <summary>
        /// 受众报表接口
        /// </summary>
        public class Audience
        {
			/// <summary>
			/// 受众报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">受众报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,Model data)
            {
                // This takes Audience.Model rather than GetReportModel. Callers holding a base
                // model can convert it with the copying constructor, which leaves performanceData
                // unset.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetAudienceReport, data);
            }

            /// <summary>
            /// 受众报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">受众报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, Model data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetAudienceReport, data);
            }
            /// <summary>
            /// 受众报表接口数据
            /// </summary>
            [Serializable]
            public class Model: GetReportModel
            {
                /// <summary>
                /// 构造
                /// </summary>
                public Model()
                {
                }

                /// <summary>
                /// 构造
                /// </summary>
                /// <param name="bdata"></param>
                public Model(GetReportModel bdata)
                {
                    // Only the date range and time granularity are copied from bdata.
                    // performanceData and adGroupIds on the new Model stay null, so set them
                    // afterwards if this report needs them.
                    base.startDate = bdata.startDate;
                    base.endDate = bdata.endDate;
                    base.unitOfTime = bdata.unitOfTime;
                }
                /// <summary>
                /// 	受众报表维度	1-性别分布
                /// <para>2-年龄分布</para>
                /// <para>3-兴趣分布</para>
                /// </summary>
                public int dimType { get; set; }
                /// <summary>	推广目标	normal-获客 site-建站 精准uv: accurateUv, 精准pv：accuratePv，7日注册量: registration, 7日关注量：follow， 7日下载量：download，7日应用安装量：install，7日激活量：activiation，7日付费金额：valueCost，7日购物车数量: addCart, 7日留资量 : lead, 7日转化总量：conversion, 7日电话量 : tel
                /// </summary>
                public int? optTarget { get; set; }
            }
        }

        /// <summary>
        /// 定位拓词开关报表
        /// </summary>
        public class AutoTargetingOpened
        {
			/// <summary>
			/// 定位拓词开关报表
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">定位拓词开关报表</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,GetReportModel data)
            {
                // There is no dedicated model type for this report. The base GetReportModel is
                // sent as it is.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetAutoTargetingOpenedReport, data);
            }

            /// <summary>
            /// 定位拓词开关报表
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">定位拓词开关报表</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetAutoTargetingOpenedReport, data);
            }
        }

        /// <summary>
        /// 智能拓词报表接口V3.0
        /// </summary>
        public class AutoTargetingSuggestOpen
        {
			/// <summary>
			/// 智能拓词报表接口V3.0
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">智能拓词报表接口V3.0</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,GetReportModel data)
            {
                // This uses the base GetReportModel, with no report-specific fields.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetAutoTargetingSuggestOpenReport, data);
            }
            /// <summary>
            /// 智能拓词报表接口V3.0
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">智能拓词报表接口V3.0</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetAutoTargetingSuggestOpenReport, data);
            }
        }

        /// <summary>
        /// 推广计划报表接口
        /// </summary>
        public class Campaign
        {
			/// <summary>
			/// 推广计划报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">推广计划报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,GetReportModel data)
            {
                // This accepts GetReportModel, so Campaign.Model with its campaignCondition and
                // campaignIds can be passed as well.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetCampaignReport, data);
            }

            /// <summary>
            /// 推广计划报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">推广计划报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetCampaignReport, data);
            }
            /// <summary>
            /// 推广计划报表接口数据
            /// </summary>
            [Serializable]
            public class Model : GetReportModel
            {
				/// <summary> 多个计划字段属性交并集之和
				public CampaignCondition campaignCondition { get; set; }
				/// <summary> 指定推广计划id列表,最多2000个
				public long[]  campaignIds { get; set; }
			}
        }

        /// <summary>
        /// 组件报表接口
        /// </summary>
        public class Component
        {
			/// <summary>
			/// 组件报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">组件报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,Model data)
            {
                // This takes Component.Model directly. A plain GetReportModel does not fit this
                // signature.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetComponentReport, data);
            }

            /// <summary>
            /// 组件报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">组件报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, Model data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetComponentReport, data);
            }
            /// <summary>
            /// 组件报表接口数据
            /// </summary>
            [Serializable]
            public class Model : GetReportModel
            {
				/// <summary> 创意筛选条件
				public CreativeCondition creativeCondition { get; set; }
				/// <summary> 创意ID列表
				public long[] creativeIds { get; set; }
			}
        }

        /// <summary>
        /// 创意报表接口
        /// </summary>
        public class Creative
        {
			/// <summary>
			/// 创意报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">创意报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,GetReportModel data)
            {
                // The signature takes GetReportModel. Creative.Model, which adds creativeCondition
                // and creativeIds, is accepted through inheritance.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetCreativeReport, data);
            }

            /// <summary>
            /// 创意报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">创意报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetCreativeReport, data);
            }
            /// <summary>
            /// 创意报表接口数据
            /// </summary>
            [Serializable]
            public class Model : GetReportModel
            {
				/// <summary> 创意筛选条件
				public CreativeCondition creativeCondition { get; set; }
				/// <summary> 创意ID列表
				public long[] creativeIds { get; set; }
			}
        }

        /// <summary>
        /// 推广组筛选条件
        /// </summary>
        [Serializable]
        public class AdGroupCondition
        {
            /// <summary>
            /// 智能投放目标属性:仅支持权限表示0或1的枚举值
            /// <para>0-不支持该目标属性</para>
            /// <para>1-支持该目标属性</para>
            /// </summary>
            public int objectiveType { get; set; }
        }

        /// <summary>
        /// 推广计划筛选条件
        /// </summary>
        [Serializable]
        public class CampaignCondition
        {
            /// <summary>
            /// 智能投放目标属性:仅支持权限表示0或1的枚举值
            /// <para>0-不支持该目标属性</para>
            /// <para>1-支持该目标属性</para>
            /// </summary>
            public int optTarget { get; set; }
            /// <summary>
            /// 计划投放属性	仅支持权限表示0或1的枚举值
            /// <para>0-不支持该目标属性</para>
            /// <para>1-支持该目标属性</para>
            /// </summary>
            public int delivery { get; set; }
            /// <summary>
            /// 投放方式属性	仅支持权限表示0或1的枚举值
            /// <para>0-不支持该目标属性</para>
            /// <para>1-支持该目标属性</para>
            /// </summary>
            public int chargeType { get; set; }
            /// <summary>
            /// 推广形式属性	仅支持权限表示0或1的枚举值
            /// <para>0-不支持该目标属性</para>
            /// <para>1-支持该目标属性</para>
            /// </summary>
            public int deliveryMode { get; set; }
        }

        /// <summary>
        /// 创意筛选条件
        /// </summary>
        [Serializable]
        public class CreativeCondition
        {
            /// <summary>
            /// 创意样式属性
            /// <para>0-不支持该目标属性</para>
            /// <para>1-支持该目标属性</para>
            /// </summary>
            public int style { get; set; }
            /// <summary>
            /// 推广方式属性
            /// <para>0-不支持该目标属性</para>
            /// <para>1-支持该目标属性</para>
            /// </summary>
            public int deliveryMode { get; set; }
        }

        /// <summary>
        /// 报告
        /// </summary>
        [Serializable]
        public class GetReportModel
        {
            /// <summary>
            /// 开始日期
            /// <para>如“2018-12-17”，可查看最近92天报表数据（截止至昨天）</para>
            /// </summary>
            public string startDate { get; set; }
            /// <summary>
            /// 结束日期	
            /// <para>如“2018-12-17”，可查看最近92天报表数据（截止至昨天）</para>
            /// </summary>
            public string endDate { get; set; }
            /// <summary>
            /// 报表时间粒度
            /// <para>1-全天数据</para>
            /// <para>2-按小时查看</para>
            /// </summary>
            public int unitOfTime { get; set; }
            /// <summary>
            /// 查询列
            /// </summary>
            public string[] performanceData { get; set; }
            /// <summary>
            /// 指定推广组列表,最多2000个
            /// </summary>
            public long[] adGroupIds { get; set; }
        }

        /// <summary>
        /// 返回对象
        /// </summary>
        [Serializable]
        public class ReportFileType
        {
            /// <summary>
            /// 任务ID
            /// </summary>
            public long? taskId { get; set; }

            /// <summary>
            /// 任务是否已经生成完成
            /// </summary>
            public bool? ready { get; set; }
        }

        /// <summary>
        /// 文件请求
        /// </summary>
        [Serializable]
        public class FileRequest
        {
            /// <summary>
            /// 	任务ID
            /// </summary>
            public long taskId { get; set; }
            /// <summary>
            /// 	报表类型	
            /// <para>true-广告报表</para>
            /// <para>false-关键词报表</para>
            /// </summary>
            public bool? adReport { get; set; }
        }

        /// <summary>
        /// 获取报表结果文件
        /// </summary>
        public class DownloadFile
        {
			/// <summary>
			/// 获取报表结果文件
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="request">报表请求对象</param>
			/// <returns></returns>
			public static Result<object> Post( Auth auth,FileRequest request)
            {
                // This returns the raw response as an object rather than a typed result. Use
                // DownFile to write the report to disk with progress tracking.
                return ApiClient.PostRawWithAuth(auth, Uri.RepDownloadFile, request);
            }

            /// <summary>
            /// 获取报表结果文件
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="request">报表请求对象</param>
            /// <returns></returns>
            public static Result<object> Post(AuthVelsalix header, FileRequest request)
            {
                // This uses the same download endpoint as the Auth overload, returned raw.
                return ApiClient.PostRaw(header, Uri.RepDownloadFile, request);
            }

            /// <summary>
            /// 获取报表结果文件
            /// </summary>
            /// <param name="task">当前下载任务</param>
            /// <param name="auth">授权二元组</param>
            /// <param name="model">报表请求对象</param>
            /// <param name="saveFile">报表保存文件</param>
            /// <param name="autoMatic">是否开启自动降速功能（如果系统出现卡顿会自动降速。） </param>
            /// <returns></returns>
            public static ProgressState DownFile(
                Progress task,
                Auth auth,
                FileRequest model,
                string saveFile,
                bool autoMatic= false)
            {
                // The download is written to saveFile and reported through task. autoMatic
                // defaults to false, so slowdown under load is only turned on when a caller asks
                // for it.
                return ApiClient.DownloadFileWithAuth(task, auth, Uri.RepDownloadFile, model, saveFile, autoMatic);
            }

            /// <summary>
            /// 获取报表结果文件
            /// </summary>
            /// <param name="task">当前下载任务</param>
            /// <param name="header">授权二元组</param>
            /// <param name="model">报表请求对象</param>
            /// <param name="saveFile">报表保存文件</param>
            /// <param name="autoMatic">是否开启自动降速功能</param>
            /// <returns></returns>
            public static ProgressState DownFile(
                Progress task,
                AuthVelsalix header,
                FileRequest model,
                string saveFile,
                bool autoMatic= false)
            {
                // This uses the same endpoint and defaults as the Auth DownFile overload.
                return ApiClient.DownloadFile(task, header, Uri.RepDownloadFile, model, saveFile, autoMatic);
            }
        }

        /// <summary>
        /// 查询报表任务状态
        /// </summary>
        public class GetFile
        {
			/// <summary>
			/// 查询报表任务状态接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="request"></param>
			/// <returns></returns>
			public static Result<Data> Post( Auth auth,FileRequest request)
            {
                // The status comes back wrapped in Data.reportFileType. Both taskId and ready are
                // nullable, so check for null before treating a task as finished.
                return ApiClient.PostWithAuthGzip<Data>(auth, Uri.RepGetFile, request);
            } 
            /// <summary>
            /// 查询报表任务状态接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="request"></param>
            /// <returns></returns>
            public static Result<Data> Post(AuthVelsalix header,FileRequest request)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<Data>(header, Uri.RepGetFile, request);
            }

            /// <summary>
            /// 查询报表任务状态返回数据
            /// </summary>
            public class Data
            {
                /// <summary>
                /// 返回对象
                /// </summary>
                public ReportFileType reportFileType { get; set; }
            }
        }

        /// <summary>
        /// 后台统计无效点击报表接口
        /// </summary>
        public class InvalidClick
        {
			/// <summary>
			/// 后台统计无效点击报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">无效点击报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,GetReportModel data)
            {
                // This sends the base GetReportModel, with no extra filter fields.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetInvalidClick, data);
            }

            /// <summary>
            /// 后台统计无效点击报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">无效点击报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetInvalidClick, data);
            }
        }

        /// <summary>
        /// 推广组关键词报表接口
        /// </summary>
        public class Keyword
        {
			/// <summary>
			/// 推广组关键词报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">推广组关键词报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,GetReportModel data)
            {
                // Keyword.Model, with its filterType and filterIds, is accepted here through
                // inheritance from GetReportModel.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetKeywordReport, data);
            }

            /// <summary>
            /// 推广组关键词报表接口
            /// </summary>
            /// <param name="header">授权id</param>
            /// <param name="data">推广组关键词报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetKeywordReport, data);
            }
            /// <summary>
            /// 推广组关键词报表接口数据
            /// </summary>
            [Serializable]
            public class Model : GetReportModel
            {
				/// <summary>	筛选维度
				/// <para>null-关键词报表全部关键词</para>
				/// <para>1-报表按单元筛选</para>
				/// <para>2-报表按计划筛选</para>
				/// </summary>
				public int? filterType { get; set; }
				/// <summary>	指定计划/单元列表,最多2000个	
				public long[] filterIds { get; set; }
			}
        }

        /// <summary>
        /// OCPC付费状态接口
        /// </summary>
        public class OcpcPaid
        {
			/// <summary>
			/// OCPC付费状态接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">OCPC付费状态接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,GetReportModel data)
            {
                // This sends the base GetReportModel to the OCPC paid-status endpoint.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetOcpcPaid, data);
            }

            /// <summary>
            /// OCPC付费状态接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">OCPC付费状态接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetOcpcPaid, data);
            }
        }

        /// <summary>
        /// OCPC付费状态报表接口
        /// </summary>
        public class OcpcPay
        {
			/// <summary>
			/// OCPC付费状态报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">OCPC付费状态报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,GetReportModel data)
            {
                // This uses a distinct endpoint from OcpcPaid, though both take the same base
                // model.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetOcpcPay, data);
            }

            /// <summary>
            /// OCPC付费状态报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">OCPC付费状态报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetOcpcPay, data);
            }
        }

        /// <summary>
        /// OCPC付费状态账户结算数据报表接口
        /// </summary>
        public class OcpcPayAccount
        {
			/// <summary>
			/// OCPC付费状态账户结算数据报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">OCPC付费状态账户结算数据报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,GetReportModel data)
            {
                // This sends the base GetReportModel to the account settlement endpoint.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetOcpcPayAccount, data);
            }

            /// <summary>
            /// OCPC付费状态账户结算数据报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">OCPC付费状态账户结算数据报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetOcpcPayAccount, data);
            }
        }

        /// <summary>
        /// 搜索词报表
        /// </summary>
        public class Query
        {
			/// <summary>
			/// 搜索词报表
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">搜索词报表数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,Model data)
            {
                // This takes Query.Model. A base model can be converted with its constructor,
                // which keeps performanceData.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetQueryReport, data);
            }

            /// <summary>
            /// 搜索词报表
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">搜索词报表数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, Model data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetQueryReport, data);
            }

            /// <summary>
            /// 搜索词报表数据
            /// </summary>
            [Serializable]
            public class Model : GetReportModel
            {
                /// <summary>
                /// 构造
                /// </summary>
                public Model()
                {
                }

                /// <summary>
                /// 构造
                /// </summary>
                /// <param name="bdata"></param>
                public Model(GetReportModel bdata)
                {
                    // Unlike the Audience and Region copies, this one also carries performanceData
                    // across. adGroupIds is still not copied and stays null.
                    base.startDate = bdata.startDate;
                    base.endDate = bdata.endDate;
                    base.unitOfTime = bdata.unitOfTime;
                    // This shares the same array instance with bdata rather than cloning it.
                    // Changing an element through either model affects both.
                    base.performanceData = bdata.performanceData;
                }
                /// <summary>
                /// 搜索词来源	
                /// <para>0-全部</para>
                /// <para>1-通配符</para>
                /// <para>2-Broad网页平台</para>
                /// <para>3-Broad小程序</para>
                /// </summary>
                public int? searchQuerySource { get; set; }
                /// <summary>
                /// 搜索词聚类	"ALL"-显示全部搜索词
                /// <para>“FULL”-搜索词聚类</para>
                /// </summary>
                public string aggType { get; set; }
                /// <summary>
                /// 筛选维度	
                /// <para>null-关键词报表根据全部关键词查询</para>
                /// <para>1-指定推广计划查询</para>
                /// <para>2-单元筛选</para>
                /// <para>3-关键词筛选</para>
                /// </summary>
                public int? filterType { get; set; }
                /// <summary>
                /// 指定计划/单元列表,最多2000个
                /// </summary>
                public long[] filterIds { get; set; }
            }
        }

        /// <summary>
        /// 地域报表接口
        /// </summary>
        public class Region
        {
			/// <summary>
			/// 地域报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">地域报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,Model data)
            {
                // This takes Region.Model. adReportType and regionLevel default to 0 when not set.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetRegionReport, data);
            }

            /// <summary>
            /// 地域报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">地域报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, Model data)
            {
                // This uses the same endpoint as the Auth overload above.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetRegionReport, data);
            }
            /// <summary>
            /// 地域报表接口数据
            /// <para>不能查询搜索词、点击次数、点击率、花费、消费、平均点击价格</para>
            /// </summary>
            [Serializable]
            public class Model : GetReportModel
            {
                /// <summary>
                /// 构造
                /// </summary>
                public Model()
                {
                }

                /// <summary>
                /// 构造
                /// </summary>
                /// <param name="bdata"></param>
                public Model(GetReportModel bdata)
                {
                    // As with Audience, only the dates and unitOfTime are copied. performanceData
                    // and adGroupIds stay null unless they are set afterwards.
                    base.startDate = bdata.startDate;
                    base.endDate = bdata.endDate;
                    base.unitOfTime = bdata.unitOfTime;
                }
                /// <summary>
                /// 报表维度
                /// <para>0-网页搜索</para>
                /// <para>1-定向投放</para>
                /// <para>2-地域投放</para>
                /// </summary>
                public int adReportType { get; set; }
                /// <summary>
                /// 报表粒度
                /// <para>1-省份</para>
                /// <para>2-城市</para>
                /// <para>3-区县</para>
                /// </summary>
                public int regionLevel { get; set; }
            }
        }

        /// <summary>
        /// 视频报表接口
        /// </summary>
        public class Video
        {
			/// <summary>
			/// 视频报表接口
			/// </summary>
			/// <param name="auth">授权二元组</param>
			/// <param name="data">视频报表接口数据</param>
			/// <returns></returns>
			public static Result<ReportFileType> Post( Auth auth,Model data)
            {
                // Video.Model is a standalone type rather than a GetReportModel subclass. Only the
                // fields it declares itself are available, including the nullable platform and
                // style filters and the networkEnv and videoIds arrays.
                return ApiClient.PostWithAuthGzip<ReportFileType>(auth, Uri.RepGetVideoReport, data);
            }

            /// <summary>
            /// 视频报表接口
            /// </summary>
            /// <param name="header">授权二元组</param>
            /// <param name="data">视频报表接口数据</param>
            /// <returns></returns>
            public static Result<ReportFileType> Post(AuthVelsalix header, Model data)
            {
                // This uses the same endpoint and the same Video.Model as the Auth overload.
                return ApiClient.PostGzipResultAlt<ReportFileType>(header, Uri.RepGetVideoReport, data);
            }
            /// <summary>
            /// 视频报表接口数据
            /// </summary>
            [Serializable]
            public class Model
            {                
				/// <summary>
				/// 开始日期，如“2018-12-17”，可查看最近92天报表数据（截止至昨天）
				/// </summary>
				public string startDate { get; set; }
                /// <summary>
                /// 	结束日期，如“2018-12-17”，仅可查看最近92天报表数据（截止至昨天）
                /// </summary>
                public string endDate { get; set; }

                /// <summary>
                /// 	报表时间粒度	
                /// <para>1-全天数据</para>
                /// <para>2-按小时查看</para>
                /// </summary>
                public int unitOfTime { get; set; }
                /// <summary>
                /// 筛选维度
                /// <para>null-查看网页平台+移动站点数据（数据包含小程序+APP数据）</para>
                /// <para>1-查看网页平台数据</para>
                /// <para>2-查看小程序平台数据(不含百度APP）</para>
                /// <para>3-查看移动站点数据（包含小程序+APP数据）</para>
                /// <para>4-查看APP平台</para>
                /// </summary>
                public int? platform { get; set; }
                /// <summary>
                /// 	筛选维度	
                /// <para>null-查看所有样式数据</para>
                /// <para>2-查看样式2的数据</para>
                /// <para>3-查看样式3的数据</para>
                /// </summary>
                public int? style { get; set; }
                /// <summary>
                /// 网络环境筛选条件，多选
                /// <para>null-查看所有网络环境类型</para>
                /// <para>1-WIFI</para>
                /// <para>2-非WIFI</para>
                /// </summary>
                public int[] networkEnv { get; set; }
                /// <summary>
                /// 视频id筛选条件
                /// </summary>
                public long[] videoIds { get; set; } 
            }
        }
    }
}

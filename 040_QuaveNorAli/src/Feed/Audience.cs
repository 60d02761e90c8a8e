using System;
using System.IO;
using Prilarix.Common;
using AliGateway;

namespace QuaveNor.Ali.Feed
{
	#region 人群包模型定义

	/// <summary>
	/// Container for the audience package endpoints and their models. Each endpoint class has one
	/// overload per authentication mode that posts identical bodies.
	/// </summary>
	public class Audience
	{
		/// <summary>
		/// 添加自定义人群包
		/// </summary>
		public class AddPackage
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <param name="audienceAddOrUpdateParameter">传入的参数</param>
			/// <returns>执行结果</returns>
			public static Result<Data> Post(Auth auth, AudienceAddOrUpdateParameter audienceAddOrUpdateParameter)
			{
				// Every request body is wrapped in a named member matching the parameter name, so
				// renaming the Model property changes the JSON the server receives.
				return AliGateway.ApiClient.PostJsonGzip<Data>(auth, API.Feed_AddPackage, new Model()
				{
					audienceAddOrUpdateParameter = audienceAddOrUpdateParameter				});
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <param name="audienceAddOrUpdateParameter">传入的参数</param>
			/// <returns>执行结果</returns>
			public static Result<Data> Post(AuthVelsalix header, AudienceAddOrUpdateParameter audienceAddOrUpdateParameter)
			{
				// The AuthVelsalix overload goes through the Core variant of the client with the
				// same endpoint and body; only the authentication differs.
				return AliGateway.ApiClient.PostJsonGzipCore<Data>(header, API.Feed_AddPackage, new Model()
				{
					audienceAddOrUpdateParameter = audienceAddOrUpdateParameter				});
			}

			[Serializable]
			public class Model
			{
				/// <summary>
				/// 传入的参数
				/// </summary>
				public AudienceAddOrUpdateParameter audienceAddOrUpdateParameter { get; set; }
			}

			[Serializable]
			public class Data
			{
				/// <summary>
				/// 人群包id
				/// </summary>
				public long audiencePackageId { get; set; }
			}
		}

		/// <summary>
		/// Shared by add and update; on update packageId must identify the package, and per its
		/// note a value below zero means no ID is sent for it.
		/// </summary>
		[Serializable]
		public class AudienceAddOrUpdateParameter
		{
			/// <summary>
			/// 编辑时，这里需要人群包ID（小于0时表示不需要ID）。
			/// </summary>
			public long? packageId { get; set; } = null;

			/// <summary>
			/// 人群包创建类型。1:自定义人群包 2:系统人群包
			/// </summary>
			public int? packageType { get; set; } = null;

			/// <summary>
			/// 人群包名称（2-100字符）
			/// </summary>
			public string name { get; set; } = null;

			/// <summary>
			/// 分组名称（1-20字符）
			/// </summary>
			public string groupName { get; set; } = null;

			/// <summary>
			/// 自定义人群包标签（多个用逗号分隔，最多共30字符）
			/// </summary>
			public string tags { get; set; } = null;

			/// <summary>
			/// 通用的内容
			/// </summary>
			public ConfContent ConfContent { private get; set; } = null;

			/// <summary>
			/// The request carries confContent as a JSON string, not a nested object; ConfContent
			/// has a private getter so only this string form is exposed, and null members of
			/// ConfContent are left out of it.
			/// </summary>
			public string confContent { get { return MyJson.SerializeObjectIgnoreNull(this.ConfContent, null); } }
		}

		/// <summary>
		/// 获取人群包列表的返回对象
		/// </summary>
		[Serializable]
		public class AudienceData
		{
			/// <summary>
			///  人群包记录列表
			/// </summary>
			public AudienceVO[] audienceVOList { get; set; }
		}

		/// <summary>
		/// 获取上传token时返回的对象
		/// </summary>
		[Serializable]
		public class UploadFileVO
		{
			/// <summary>
			/// 文件名称
			/// </summary>
			public string fileName { get; set; }
			
			/// <summary>
			/// 上传文件之后返回的token
			/// </summary>
			public string fileToken { get; set; }
		}

		/// <summary>
		/// 人群包记录对象
		/// </summary>
		[Serializable]
		public class AudienceVO
		{
			/// <summary>
			/// 人群ID
			/// </summary>
			public long? id { get; set; }

			/// <summary>
			/// 人群包名称
			/// </summary>
			public string name { get; set; }

			/// <summary>
			/// 人群包创建类型。1:自定义人群包 2:系统人群包
			/// </summary>
			public int? packageType { get; set; }

			/// <summary>
			/// 自定义人群包中包类型(1：上传文件，2：运营支持，3：共享人群包，4：自定义上传精选人群类型，21：乐盟RTA人群包)
			/// </summary>
			public int? packageCustomType { get; set; }

			/// <summary>
			/// 人群包来源(1：自定义人群包，2：系统人群包)
			/// </summary>
			public int? packageSource { get; set; }

			/// <summary>
			/// 分组名称
			/// </summary>
			public string groupName { get; set; }

			/// <summary>
			/// 创建时间  （返回毫秒级时间戳）
			/// </summary>
			public long? createTime { get; set; }

			/// <summary>
			/// 更新时间 （返回毫秒级时间戳）
			/// </summary>
			public long? modifyTime { get; set; }

			/// <summary>
			/// 失效时间 （返回毫秒级时间戳）
			/// </summary>
			public long? expireTime { get; set; }
			
			/// <summary>
			/// 推送时间 （返回毫秒级时间戳）
			/// </summary>
			public long? pushTime { get; set; }

			/// <summary>
			/// 包状态(1：新拿人群(创建中)，2：待确认（计算完成待确认），3：有效，4：计算出错，5：审核中，6：驳回，7：通过)
			/// </summary>
			public int? packageStatus { get; set; }

			/// <summary>
			/// 推送状态(0：未推送，1：推送中，2：已推送，3推送失败)
			/// </summary>
			public int? pushStatus { get; set; }
			
			/// <summary>
			/// 系统人群包上传文件大小
			/// </summary>
			public int? uploadSize { get; set; }

			/// <summary>
			/// 人群包可推送人数
			/// </summary>
			public int? audienceSize { get; set; }

			/// <summary>
			/// 个性化人群包覆盖人数
			/// </summary>
			public int? coverageSize { get; set; }

			/// <summary>
			/// 自定义人群包标签(标签会用逗号分隔)
			/// </summary>
			public string tags { get; set; }

			/// <summary>
			/// 系统人群包是否启用计划定向 (0:不启用  1:启用)
			/// </summary>
			public int? withCampaign { get; set; }

			/// <summary>
			/// 系统人群包对应的Lal人群包
			/// </summary>
			public AudienceVO[] lookAlikeAudienceVOList { get; set; }

			/// <summary>
			/// 组合人群包的时候，则返回此人群包的子人群包列表
			/// </summary>
			public AudienceVO[] combinationAudienceVOList { get; set; }

			/// <summary>
			/// 人群包是否可以推送(true:可以 false:不可以)
			/// </summary>
			public bool? canPush { get; set; }

			/// <summary>
			/// 是否可以做LookAlike(true:可以 false:不可以)
			/// </summary>
			public bool? canLookAlike { get; set; }

			/// <summary>
			/// 是否可以复制(true:可以 false:不可以)
			/// </summary>
			public bool? canCopy { get; set; }

			/// <summary>
			/// 是否可以删除(true:可以 false:不可以)
			/// </summary>
			public bool? canDelete { get; set; }

			/// <summary>
			/// 是否可以组合(true:可以 false:不可以)
			/// </summary>
			public bool? canCombine { get; set; }

			/// <summary>
			/// 是否推送了排期定向的信息
			/// </summary>
			public string withSchedule { get; set; }

			/// <summary>
			/// 人群包的配置信息的JSON串
			/// </summary>
			public string confContent { get; set; }

			/// <summary>
			/// 计划定向对应的人群包
			/// </summary>
			public AudienceVO[] targetingAudienceVOList { get; set; }

			/// <summary>
			/// 共享该人群包的账户ID列表
			/// </summary>
			public long[] shareTargetAccountIdList { get; set; }

			/// <summary>
			/// 是否可以共享(true:可以 false:不可以)
			/// </summary>
			public bool? canShare { get; set; }

			/// <summary>
			/// 是否存在人群包投放效果报告(true:存在 false:不存在)
			/// </summary>
			public bool? hasDataReport { get; set; }

			/// <summary>
			/// 人群在iOS渠道的覆盖人数
			/// </summary>
			public int? iosCoverageSize { get; set; }

			/// <summary>
			/// 人群在Android渠道的覆盖人数
			/// </summary>
			public int? androidCoverageSize { get; set; }

			/// <summary>
			/// 人群包创建者
			/// </summary>
			public string creator { get; set; }

			/// <summary>
			/// 人群包创建者所属角色
			/// </summary>
			public string creatorRole { get; set; }

			/// <summary>
			/// 计算出错的原因
			/// </summary>
			public string computeErrorCause { get; set; }
		}

		/// <summary>
		/// Serialized into AudienceAddOrUpdateParameter.confContent; which members apply depends on
		/// codeType and, for app related packages, on behavior.
		/// </summary>
		[Serializable]
		public class ConfContent
		{
			/// <summary>
			/// 配置的版本号（从1开始）
			/// </summary>
			public int? version { get; set; }
			
			/// <summary>
			/// 人群包生成方式(3:app相关,5:关键词,7:精选人群,10:STAR ONE人群)
			/// </summary>
			public int? codeType { get; set; }

			/// <summary>
			/// 上传文件的文件名
			/// </summary>
			public string fileName { get; set; }

			/// <summary>
			/// 上传文件之后返回的token
			/// </summary>
			public string fileToken { get; set; }

			/// <summary>
			/// 上传人群的大小
			/// </summary>
			public int? uploadSize { get; set; }
			
			/// <summary>
			/// 营销计划的ID数组
			/// </summary>
			public long[] campaignIds { get; set; }

			/// <summary>
			/// app相关人群类型(1:行为人群,2:行业人群)
			/// </summary>
			public int? behavior { get; set; }
			
			/// <summary>
			/// 配置的时间范围(1:近7天,2:近15天,3:近30天，对应behavior等于1的情况)
			/// </summary>
			public int? timeRange { get; set; }

			/// <summary>
			/// 高级活跃度（起始大小范围）(0-100)
			/// </summary>
			public int? start { get; set; }

			/// <summary>
			/// 高级活跃度（末尾大小范围）(0-100)
			/// </summary>
			public int? end { get; set; }
			
			/// <summary>
			/// 运算符(">=" 表示大于等于; "<=" 表示小于等于)，对应behavior等于1时的情况
			/// </summary>
			public string @operator { get; set; }

			/// <summary>
			/// 匹配数量，对应behavior等于1时的情况
			/// </summary>
			public int? value { get; set; }

			/// <summary>
			/// 行业ID列表，对应behavior等于2时的情况
			/// </summary>
			public int[] industryIds { get; set; }

			/// <summary>
			/// 匹配精度(如50表示50%,30表示30%)，对应behavior等于2时的情况
			/// </summary>
			public int? precision { get; set; }

			/// <summary>
			///  包含的人群列表
			/// </summary>
			public int[][] includeList { get; set; }

			/// <summary>
			/// 排除的人群列表
			/// </summary>
			public int[][] excludeList { get; set; }

			/// <summary>
			/// 如果seed_type = 0，则seed_conf是30001；如果seed_type = 1，则seed_conf是逗号分隔的品牌词/产品词
			/// </summary>
			public int? seedId { get; set; }
			
			/// <summary>
			/// 自定义类型：1. 行为类型:0无 1交易 2搜索 3浏览 4互动 5关注
			/// </summary>
			public int? seedType { get; set; }

			/// <summary>
			/// 种子子配置 如：交易,购买行为，则对应库内值为0_2 搜索，关键词，对应库内值为1_3
			/// </summary>
			public string seedConf { get; set; }

			/// <summary>
			/// 目标定向
			/// </summary>
			public TargetConf targetConf { get; set; }
			
			/// <summary>
			/// 人群包覆盖人群数
			/// </summary>
			public int? audienceSize { get; set; }

			/// <summary>
			///  人群包推荐类型（29：优客来拉新，30：付费转化召回，31：会员提升，32：素材成交，33：召回会员通投，34：提升ROI，35：商品更新人群，36：提升UV价值，37: 商品上新，38: 访客拉新）
			/// </summary>
			public int[] recommendedCrowdIds { get; set; }

			/// <summary>
			/// 设置该字段时间：有些种子人群，认为是会员行为，但是有一些人群，认为是一种通用行为。 addType:0会员行为，1通用行为
			/// </summary>
			public int? addType { get; set; }

			/// <summary>
			/// 匹配类型
			/// </summary>
			public string matchType { get; set; }

			/// <summary>
			/// 关键词时间参数  1天内 30天内 90天内 180天内 365天内 永久
			/// </summary>
			public string keywordTimeDelta { get; set; }
		}

		/// <summary>
		/// includeSeed is a non-nullable bool, so it is always serialized and defaults to false
		/// when not set.
		/// </summary>
		[Serializable]
		public class TargetConf
		{
			/// <summary>
			/// 设备类型: PC表示电脑端设备  Mobile 表示移动端设备
			/// </summary>
			public string deviceType { get; set; }

			/// <summary>
			/// 是否将种子计算在内(计算在内就是忽略排除的种子,全量计算;否则版本迭代时忽略既存种子)
			/// </summary>
			public bool includeSeed { get; set; }
		}

		/// <summary>
		/// coverage is counted in units of ten thousand, so a value of 12 means about 120,000
		/// people.
		/// </summary>
		[Serializable]
		public class RecommendedCrowdVO
		{
			/// <summary>
			/// 人群ID
			/// </summary>
			public int id { get; set; }

			/// <summary>
			/// 展示文案
			/// </summary>
			public string showText { get; set; }

			/// <summary>
			/// 覆盖人数,单位为万
			/// </summary>
			public int coverage { get; set; }
		}

		/// <summary>
		/// Has no members, so a non-null sortType serializes as an empty JSON object.
		/// </summary>
		[Serializable]
		public class SortType
		{
		}

		#region 删除人群包

		/// <summary>
		/// Deletes packages by ID; the IDs are wrapped in packageIdArrayParameter as the server
		/// expects.
		/// </summary>
		public class DeletePackage
		{
			/// <summary>
			/// Http接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <param name="packageIds">人群包ID数组</param>
			/// <returns></returns>
			public static Result<Data> Post(Auth auth, long[] packageIds)
			{
				return AliGateway.ApiClient.PostJsonGzip<Data>(auth, API.Feed_DeletePackage, new Model()
				{
					packageIdArrayParameter = new PackageIdArrayParameter() { packageIds = packageIds }
				});
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <param name="packageIds">人群包ID数组</param>
			/// <returns></returns>
			public static Result<Data> Post(AuthVelsalix header, long[] packageIds)
			{
				return AliGateway.ApiClient.PostJsonGzipCore<Data>(header, API.Feed_DeletePackage, new Model()
				{
					packageIdArrayParameter = new PackageIdArrayParameter() { packageIds = packageIds }
				});
			}

			[Serializable]
			public class Model
			{
				/// <summary>
				/// 人群包ID参数
				/// </summary>
				public PackageIdArrayParameter packageIdArrayParameter { get; set; }
			}

			[Serializable]
			public class PackageIdArrayParameter
			{
				/// <summary>
				/// 人群包ID数组
				/// </summary>
				public long[] packageIds { get; set; }
			}

			[Serializable]
			public class Data
			{
				/// <summary>
				/// 记录状态
				/// </summary>
				public bool status { get; set; }
			}
		}

		#endregion

		#region 获取所有人群包

		public class GetAllPackage
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <returns></returns>
			public static Result<AudienceData> Post(Auth auth)
			{
				// This endpoint takes no parameters, so an empty anonymous object is posted as the
				// body.
				return AliGateway.ApiClient.PostJsonGzip<AudienceData>(auth, API.Feed_GetAllPackage, new { });
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <returns></returns>
			public static Result<AudienceData> Post(AuthVelsalix header)
			{
				return AliGateway.ApiClient.PostJsonGzipCore<AudienceData>(header, API.Feed_GetAllPackage, new { });
			}
		}

		#endregion

		#region 获取所有人群包ID

		/// <summary>
		/// Returns only IDs, which can then be passed to GetPackageByPackageId for details.
		/// </summary>
		public class GetAllPackageId
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <returns></returns>
			public static Result<Data> Post(Auth auth)
			{
				return AliGateway.ApiClient.PostJsonGzip<Data>(auth, API.Feed_GetAllPackageId, new { });
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <returns></returns>
			public static Result<Data> Post(AuthVelsalix header)
			{
				return AliGateway.ApiClient.PostJsonGzipCore<Data>(header, API.Feed_GetAllPackageId, new { });
			}

			[Serializable]
			public class Data
			{
				/// <summary>
				/// 人群ID
				/// </summary>
				public long[] audiencePackageIds { get; set; }
			}

		}

		#endregion

		#region 获取专用推荐人群列表

		/// <summary>
		/// The groupId values returned here are the input to GetDedicatedRecommendedCrowdList.
		/// </summary>
		public class GetDedicatedRecommendedCrowdGroupList
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <returns></returns>
			public static Result<Data> Post(Auth auth)
			{
				return AliGateway.ApiClient.PostJsonGzip<Data>(auth, API.Feed_GetDedicatedRecommendedCrowdGroupList, new { });
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <returns></returns>
			public static Result<Data> Post(AuthVelsalix header)
			{
				return AliGateway.ApiClient.PostJsonGzipCore<Data>(header, API.Feed_GetDedicatedRecommendedCrowdGroupList, new { });
			}

			[Serializable]
			public class Data
			{
				/// <summary>
				/// 专用推荐列表
				/// </summary>
				public Item[] dedicatedGroupList { get; set; }
			}

			[Serializable]
			public class Item
			{
				/// <summary>
				/// 专用推荐人群ID
				/// </summary>
				public int groupId { get; set; }

				/// <summary>
				/// 专用推荐人群名称
				/// </summary>
				public string name { get; set; }
			}
		}

		#endregion

		#region 获取专用推荐人群落地列表

		/// <summary>
		/// groupId should come from GetDedicatedRecommendedCrowdGroupList.
		/// </summary>
		public class GetDedicatedRecommendedCrowdList
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <param name="groupId">人群ID</param>
			/// <returns></returns>
			public static Result<Data> Post(Auth auth, long groupId)
			{
				return AliGateway.ApiClient.PostJsonGzip<Data>(auth, API.Feed_GetDedicatedRecommendedCrowdList, new Model() { groupId = groupId });
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <param name="groupId">人群ID</param>
			/// <returns></returns>
			public static Result<Data> Post(AuthVelsalix header, long groupId)
			{
				return AliGateway.ApiClient.PostJsonGzipCore<Data>(header, API.Feed_GetDedicatedRecommendedCrowdList, new Model() { groupId = groupId });
			}

			[Serializable]
			public class Model
			{
				/// <summary>
				/// 人群ID
				/// </summary>
				public long groupId { get; set; }
			}

			[Serializable]
			public class Data
			{
				/// <summary>
				/// crowd列表
				/// </summary>
				public RecommendedCrowdVO[] crowdList { get; set; }
			}
		}

		#endregion

		#region 根据人群包ID查询人群包详情

		/// <summary>
		/// Returns full AudienceVO records for the given IDs in the same shape as GetAllPackage.
		/// </summary>
		public class GetPackageByPackageId
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <param name="packageIds">人群包ID数组</param>
			/// <returns></returns>
			public static Result<AudienceData> Post(Auth auth, long[] packageIds)
			{
				return AliGateway.ApiClient.PostJsonGzip<AudienceData>(auth, API.Feed_GetPackageByPackageId, new Model()
				{
					packageIdArrayParameter = new PackageIdArrayParameter() { packageIds = packageIds }
				});
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <param name="packageIds">人群包ID数组</param>
			/// <returns></returns>
			public static Result<AudienceData> Post(AuthVelsalix header, long[] packageIds)
			{
				return AliGateway.ApiClient.PostJsonGzipCore<AudienceData>(header, API.Feed_GetPackageByPackageId, new Model()
				{
					packageIdArrayParameter = new PackageIdArrayParameter() { packageIds = packageIds }
				});
			}

			[Serializable]
			public class Model
			{
				/// <summary>
				/// 人群包ID参数
				/// </summary>
				public PackageIdArrayParameter packageIdArrayParameter { get; set; }
			}

			[Serializable]
			public class PackageIdArrayParameter
			{
				/// <summary>
				/// 人群包ID数组
				/// </summary>
				public long[] packageIds { get; set; }
			}
		}

		#endregion

		#region 获取精选推荐人群列表

		/// <summary>
		/// Groups come back as a three level menu; only the third level carries the groupId used by
		/// GetSelectionRecommendedCrowdList.
		/// </summary>
		public class GetSelectionRecommendedCrowdGroupList
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <returns></returns>
			public static Result<Data> Post(Auth auth)
			{
				return AliGateway.ApiClient.PostJsonGzip<Data>(auth, API.Feed_GetSelectionRecommendedCrowdGroupList, new { });
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <returns></returns>
			public static Result<Data> Post(AuthVelsalix header)
			{
				return AliGateway.ApiClient.PostJsonGzipCore<Data>(header, API.Feed_GetSelectionRecommendedCrowdGroupList, new { });
			}

			[Serializable]
			public class Data
			{
				/// <summary>
				/// 精选推荐列表
				/// </summary>
				public Item[] selectionGroupList { get; set; }
			}

			[Serializable]
			public class Item
			{
				/// <summary>
				/// 一级菜单名称
				/// </summary>
				public string name1 { get; set; }

				/// <summary>
				/// 二级菜单列表
				/// </summary>
				public ItemLevel2[] groupLevel2List { get; set; }
			}

			[Serializable]
			public class ItemLevel2
			{
				/// <summary>
				/// 二级菜单名称
				/// </summary>
				public string name2 { get; set; }

				/// <summary>
				/// 三级菜单列表
				/// </summary>
				public ItemLevel3[] groupLevel3List { get; set; }
			}

			[Serializable]
			public class ItemLevel3
			{
				/// <summary>
				/// 精选推荐人群ID
				/// </summary>
				public int groupId { get; set; }

				/// <summary>
				/// 精选推荐人群名称
				/// </summary>
				public string name3 { get; set; }
			}
		}

		#endregion

		#region 获取精选推荐人群落地列表

		public class GetSelectionRecommendedCrowdList
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <param name="groupId">人群ID</param>
			/// <returns></returns>
			public static Result<Data> Post(Auth auth, long groupId)
			{
				return AliGateway.ApiClient.PostJsonGzip<Data>(auth, API.Feed_GetSelectionRecommendedCrowdList, new Model() { groupId = groupId });
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <param name="groupId">人群ID</param>
			/// <returns></returns>
			public static Result<Data> Post(AuthVelsalix header, long groupId)
			{
				return AliGateway.ApiClient.PostJsonGzipCore<Data>(header, API.Feed_GetSelectionRecommendedCrowdList, new Model() { groupId = groupId });
			}

			[Serializable]
			public class Model
			{
				/// <summary>
				/// 人群ID
				/// </summary>
				public long groupId { get; set; }
			}

			[Serializable]
			public class Data
			{
				/// <summary>
				/// crowd列表
				/// </summary>
				public RecommendedCrowdVO[] crowdList { get; set; }
			}
		}

		#endregion

		#region 推送人群包

		/// <summary>
		/// Pushes the given packages; each AudienceVO reports through canPush whether a package can
		/// be pushed.
		/// </summary>
		public class PushPackage
		{
			/// <summary>
			/// Http接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <param name="packageIds">人群包ID数组</param>
			/// <returns></returns>
			public static Result<Data> Post(Auth auth, long[] packageIds)
			{
				return AliGateway.ApiClient.PostJsonGzip<Data>(auth, API.Feed_PushPackage, new Model() { 
					packageIdArrayParameter = new PackageIdArrayParameter() { packageIds = packageIds }
				});
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <param name="packageIds">人群包ID数组</param>
			/// <returns></returns>
			public static Result<Data> Post(AuthVelsalix header, long[] packageIds)
			{
				return AliGateway.ApiClient.PostJsonGzipCore<Data>(header, API.Feed_PushPackage, new Model()
				{
					packageIdArrayParameter = new PackageIdArrayParameter() { packageIds = packageIds }
				});
			}

			[Serializable]
			public class Model
			{
				/// <summary>
				/// 人群包ID参数
				/// </summary>
				public PackageIdArrayParameter packageIdArrayParameter { get; set; }
			}

			[Serializable]
			public class PackageIdArrayParameter
			{
				/// <summary>
				/// 人群包ID数组
				/// </summary>
				public long[] packageIds { get; set; }
			}

			[Serializable]
			public class Data
			{
				/// <summary>
				/// 记录状态
				/// </summary>
				public bool status { get; set; }
			}
		}

		#endregion
		
		#region 查询可推送人群包

		/// <summary>
		/// Unlike the other endpoints, the caller builds the whole Model, so
		/// audiencesQueryParameter must be set on it.
		/// </summary>
		public class QueryPackage
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <param name="data">传入的参数</param>
			/// <returns></returns>
			public static Result<AudienceData> Post(Auth auth, Model data)
			{
				return AliGateway.ApiClient.PostJsonGzip<AudienceData>(auth, API.Feed_QueryPackage, data);
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <param name="data">传入的参数</param>
			/// <returns></returns>
			public static Result<AudienceData> Post(AuthVelsalix header, Model data)
			{
				return AliGateway.ApiClient.PostJsonGzipCore<AudienceData>(header, API.Feed_QueryPackage, data);
			}

			[Serializable]
			public class Model
			{
				/// <summary>
				/// 查询参数
				/// </summary>
				public AudiencesQueryParameter audiencesQueryParameter { get; set; }
			}

			[Serializable]
			public class AudiencesQueryParameter
			{
				/// <summary>
				/// 模糊查询：人群包名称 或 ID
				/// </summary>
				public string query { get; set; }

				/// <summary>
				/// 自定义人群包中包类型(1：上传文件，2：运营支持，3：共享人群包，4：自定义上传精选人群类型，21：乐盟RTA人群包)
				/// </summary>
				public int? packageCustomType { get; set; }

				/// <summary>
				/// 精确查询：人群包来源(1：自定义人群包，2：系统人群包)
				/// </summary>
				public int? packageSource { get; set; }

				/// <summary>
				/// 1：查询计划定向(推送人群暂缺)
				/// </summary>
				public int? operationSupport { get; set; }

				/// <summary>
				/// 精确查询：分组名称
				/// </summary>
				public string groupName { get; set; }

				/// <summary>
				/// 创建开始日期(时间戳)
				/// </summary>
				public int? createDateStart { get; set; }

				/// <summary>
				/// 创建结束日期(时间戳)
				/// </summary>
				public int? createDateEnd { get; set; }

				/// <summary>
				/// 失效开始日期(时间戳)
				/// </summary>
				public int? expireDateStart { get; set; }
				
				/// <summary>
				/// 失效结束日期(时间戳)
				/// </summary>
				public int? expireDateEnd { get; set; }

				/// <summary>
				/// 包状态(1:新拿人群(创建中), 2:待确认(计算完成待确认) 3:有效 4: 计算出错)
				/// </summary>
				public int? packageStatus { get; set; }

				/// <summary>
				/// (0:未推送 1:推送中 2:已推送 3:推送失败)
				/// </summary>
				public int? pushStatus { get; set; }

				/// <summary>
				/// 覆盖人数
				/// </summary>
				public int[] coverage { get; set; }

				/// <summary>
				/// 排序字段和排序方式(默认是按创建时间降序,并且只有系统人群包generateType=1才支持,1:icoverageSize(选择精度后覆盖人数升降排序), 2:createTime(创建时间升降排序), 3:expireTime(失效时间升降排序))
				/// </summary>
				public string sortName { get; set; }
				
				/// <summary>
				/// 排序方式
				/// </summary>
				public SortType sortType { get; set; }

				/// <summary>
				/// 页数
				/// </summary>
				public int? pageNo { get; set; }

				/// <summary>
				/// 每页展示的记录数
				/// </summary>
				public int? pageSize { get; set; }
			}
		}

		#endregion
		
		#region 更新人群包

		/// <summary>
		/// Uses the same parameter type as AddPackage; packageId selects the package to change.
		/// </summary>
		public class UpdatePackage
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <param name="audienceAddOrUpdateParameter">传入的参数</param>
			/// <returns></returns>
			public static Result<Data> Post(Auth auth, AudienceAddOrUpdateParameter audienceAddOrUpdateParameter)
			{
				return AliGateway.ApiClient.PostJsonGzip<Data>(auth, API.Feed_UpdatePackage, new Model() {
					audienceAddOrUpdateParameter = audienceAddOrUpdateParameter
				});
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <param name="audienceAddOrUpdateParameter">传入的参数</param>
			/// <returns></returns>
			public static Result<Data> Post(AuthVelsalix header, AudienceAddOrUpdateParameter audienceAddOrUpdateParameter)
			{
				return AliGateway.ApiClient.PostJsonGzipCore<Data>(header, API.Feed_UpdatePackage, new Model()
				{
					audienceAddOrUpdateParameter = audienceAddOrUpdateParameter
				});
			}

			[Serializable]
			public class Model
			{
				/// <summary>
				/// 传入的参数
				/// </summary>
				public AudienceAddOrUpdateParameter audienceAddOrUpdateParameter { get; set; }
			}

			[Serializable]
			public class Data
			{
				/// <summary>
				///  记录状态
				/// </summary>
				public bool status { get; set; }
			}
		}

		#endregion

		#region 上传包含关键词的文件

		/// <summary>
		/// Returns a fileName and fileToken that go into ConfContent to seed a package built from
		/// the file.
		/// </summary>
		public class UploadKeywordsFile
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <param name="file">上传的文件完整路径</param>
			/// <returns></returns>
			public static Result<Data> Post(Auth auth, string file)
			{
				return AliGateway.ApiClient.UploadFileSourceless<Data>(auth, API.Feed_UploadKeywordsFile, CreateUpload(file));
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <param name="file">上传的文件完整路径</param>
			/// <returns></returns>
			public static Result<Data> Post(AuthVelsalix header, string file)
			{
				return AliGateway.ApiClient.UploadFileSourcelessCore<Data>(header, API.Feed_UploadKeywordsFile, CreateUpload(file));
			}

			/// <summary>
			/// Builds the multipart body for the keyword upload; the file path must exist at call
			/// time or no file is attached.
			/// </summary>
			private static HttpUpload CreateUpload(string file)
			{
				HttpUpload upload = new HttpUpload();
				// A missing file is not reported here: the upload is sent without the keywordsFile
				// field and any error comes back from the server.
				if (File.Exists(file))
					upload.SetFieldValue("keywordsFile", file, "text/plain");
				
				return upload;
			}

			[Serializable]
			public class Data
			{
				/// <summary>
				/// 上传文件返回结果
				/// </summary>
				public UploadFileVO uploadFile { get; set; }
			}
		}

		#endregion

		#region 上传包含数字的文件(应用ID、标识符)

		/// <summary>
		/// Like the keyword upload, it returns a token for ConfContent, and the codeType sent here
		/// classifies the numbers in the file.
		/// </summary>
		public class UploadNumberFile
		{
			/// <summary>
			/// HTTP接口
			/// </summary>
			/// <param name="auth">认证类</param>
			/// <param name="codeType">应用ID:3, 标识符:4</param>
			/// <param name="file">上传的文件完整路径</param>
			/// <returns></returns>
			public static Result<Data> Post(Auth auth, int codeType, string file)
			{
				return AliGateway.ApiClient.UploadFileSourceless<Data>(auth, API.Feed_UploadNumberFile, CreateUpload(codeType, file));
			}

			/// <summary>
			/// 神马接口
			/// </summary>
			/// <param name="header">神马认证HEADER</param>
			/// <param name="codeType">应用ID:3, 标识符:4</param>
			/// <param name="file">上传的文件完整路径</param>
			/// <returns></returns>
			public static Result<Data> Post(AuthVelsalix header, int codeType, string file)
			{
				return AliGateway.ApiClient.UploadFileSourcelessCore<Data>(header, API.Feed_UploadNumberFile, CreateUpload(codeType, file));
			}

			/// <summary>
			/// The number upload reuses the field name keywordsFile for its file part, the same
			/// name the keyword upload uses.
			/// </summary>
			private static HttpUpload CreateUpload(int codeType, string file)
			{
				HttpUpload upload = new HttpUpload();
				// codeType is sent as a plain form field before the file; per the parameter note,
				// 3 means application IDs and 4 means identifiers.
				upload.SetFieldValue("codeType", codeType.ToString());
				// As in the keyword upload, a missing file only drops the keywordsFile field;
				// codeType is still sent, so the request goes out with no file part.
				if (File.Exists(file))
					upload.SetFieldValue("keywordsFile", file, "text/plain");

				return upload;
			}

			[Serializable]
			public class Data
			{
				/// <summary>
				/// 上传文件返回结果
				/// </summary>
				public UploadFileVO uploadFile { get; set; }
			}
		}

		#endregion
	}

	#endregion
}

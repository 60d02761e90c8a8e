using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
	public partial class ToolsService : serviceBaisc
	{
		#region 请求结构&响应结构

		/// <summary>
		/// 单个账户单个广告未完成率诊断
		/// </summary>
		public partial class ToolsDiagnosisAdGetReq
		{
			
			/// <summary>
			/// 广告账户 ID
			/// </summary>
			public long  advertiser_id { get; set; }
			
			/// <summary>
			/// 广告 ID
			/// </summary>
			public List<long>  ad_ids { get; set; }
			
		}

		/// <summary>
		/// 单个账户单个广告未完成率诊断
		/// <para>List&lt;DiagnosisAdItem &gt; list</para>
		/// </summary>
		public class ToolsDiagnosisAdGetRsp
		{
			
			/// <summary>
			/// 广告诊断结果列表
			/// </summary>
			public List<DiagnosisAdItem>  list { get; set; }
			
		}
		
		/// <summary>
		/// 广告诊断结果
		/// <para>long id</para>
		/// <para>double severity</para>
		/// <para>string conclusion</para>
		/// <para>string time_range</para>
		/// <para>string target_quality</para>
		/// <para>string future_star_tag</para>
		/// <para>string issue</para>
		/// <para>string reason</para>
		/// <para>string suggest</para>
		/// <para>double cold_start</para>
		/// <para>string scene_tag</para>
		/// <para>string modify_option</para>
		/// <para>double origin_value</para>
		/// <para>double suggest_value</para>
		/// <para>FunnelData funnel_data</para>
		/// </summary>
		public class DiagnosisAdItem
		{
			
			/// <summary>
			/// 广告 ID
			/// </summary>
			public long  id { get; set; }
			
			/// <summary>
			/// 问题严重程度，0-4 为标记建议，5-7 为轻度优化建议，8-10 为重度优化建议
			/// </summary>
			public double  severity { get; set; }
			
			/// <summary>
			/// 结论
			/// </summary>
			public string  conclusion { get; set; }
			
			/// <summary>
			/// 时间范围
			/// </summary>
			public string  time_range { get; set; }
			
			/// <summary>
			/// 定向是否为优质定向，只有时间范围为每日的情况下有该字段，其余情况都为空
			/// </summary>
			public string  target_quality { get; set; }
			
			/// <summary>
			/// 未来之星标识，0-无，1-黄标，2-蓝标，3-红标，（A3 红标-A0 灰标）
			/// </summary>
			public string  future_star_tag { get; set; }
			
			/// <summary>
			/// 是否存在问题
			/// </summary>
			public string  issue { get; set; }
			
			/// <summary>
			/// 原因
			/// </summary>
			public string  reason { get; set; }
			
			/// <summary>
			/// 建议
			/// </summary>
			public string  suggest { get; set; }
			
			/// <summary>
			/// 广告是否为冷启动广告，冷启动广告的优化建议采用 -2 作为标识
			/// </summary>
			public double  cold_start { get; set; }
			
			/// <summary>
			/// 场景标签
			/// </summary>
			public string  scene_tag { get; set; }
			
			/// <summary>
			/// 修改方式，0:使用总预算 1:调整定向
			/// </summary>
			public string  modify_option { get; set; }
			
			/// <summary>
			/// 原始值
			/// </summary>
			public double  origin_value { get; set; }
			
			/// <summary>
			/// 建议值
			/// </summary>
			public double  suggest_value { get; set; }
			
			/// <summary>
			/// 漏斗数据
			/// </summary>
			public FunnelData  funnel_data { get; set; }
			
		}
		
		/// <summary>
		/// 漏斗数据
		/// <para>Target target</para>
		/// <para>Rank rank</para>
		/// <para>List&lt;Attribution&gt; attributions</para>
		/// <para>RitResult rit_result</para>
		/// </summary>
		public class FunnelData
		{
			
			/// <summary>
			/// 广告的核心指标数据对象
			/// </summary>
			public Target  target { get; set; }
			
			/// <summary>
			/// 预估竞争力得分数据对象
			/// </summary>
			public Rank  rank { get; set; }
			
			/// <summary>
			/// 归因数据
			/// </summary>
			public List<Attribution>  attributions { get; set; }
			
			/// <summary>
			/// 推荐信息流诊断结果
			/// </summary>
			public RitResult  rit_result { get; set; }
			
		}
		
		/// <summary>
		/// 广告的核心指标数据对象
		/// <para>double? sort_rank</para>
		/// <para>double? bench</para>
		/// <para>double? aim</para>
		/// </summary>
		public class Target
		{
			
			/// <summary>
			/// 当前预算档位竞争力
			/// </summary>
			public double?  sort_rank { get; set; }
			
			/// <summary>
			/// 当前预算档位竞争力对应的转化率/CPA
			/// </summary>
			public double?  bench { get; set; }
			
			/// <summary>
			/// 推荐增加预算的竞争力档位
			/// </summary>
			public double?  aim { get; set; }
			
		}
		
		/// <summary>
		/// 预估竞争力得分数据对象
		/// <para>double? sort_rank</para>
		/// <para>double? bench</para>
		/// <para>double? aim</para>
		/// </summary>
		public class Rank
		{
			
			/// <summary>
			/// 当前预算档位竞争力
			/// </summary>
			public double?  sort_rank { get; set; }
			
			/// <summary>
			/// 当前预算档位竞争力对应的转化率/CPA
			/// </summary>
			public double?  bench { get; set; }
			
			/// <summary>
			/// 推荐增加预算的竞争力档位
			/// </summary>
			public double?  aim { get; set; }
			
		}
		
		/// <summary>
		/// 归因数据
		/// <para>string name</para>
		/// <para>double? severity</para>
		/// <para>string conclusion</para>
		/// <para>string card_conclusion</para>
		/// <para>string cell_value</para>
		/// <para>string bench_value</para>
		/// <para>string landing_page_info</para>
		/// <para>FutureStarRates future_star_rates</para>
		/// <para>string modify_option</para>
		/// <para>double? origin_value</para>
		/// <para>double? suggest_value</para>
		/// </summary>
		public class Attribution
		{
			
			/// <summary>
			/// 归因维度名称
			/// </summary>
			public string  name { get; set; }
			
			/// <summary>
			/// 各问题严重程度
			/// </summary>
			public double?  severity { get; set; }
			
			/// <summary>
			/// 归因结论
			/// </summary>
			public string  conclusion { get; set; }
			
			/// <summary>
			/// 归因结论（卡片文案）
			/// </summary>
			public string  card_conclusion { get; set; }
			
			/// <summary>
			/// 当前值
			/// </summary>
			public string  cell_value { get; set; }
			
			/// <summary>
			/// 基准值
			/// </summary>
			public string  bench_value { get; set; }
			
			/// <summary>
			/// 落地页基本信息
			/// </summary>
			public string  landing_page_info { get; set; }
			
			/// <summary>
			/// 未来之星人群包的出价、消耗及竞争力数据对象
			/// </summary>
			public FutureStarRates  future_star_rates { get; set; }
			
			/// <summary>
			/// 修改方式 0:使用总预算 1:调整定向
			/// </summary>
			public string  modify_option { get; set; }
			
			/// <summary>
			/// 原始值
			/// </summary>
			public double?  origin_value { get; set; }
			
			/// <summary>
			/// 建议值
			/// </summary>
			public double?  suggest_value { get; set; }
			
		}
		
		/// <summary>
		/// 未来之星人群包的出价、消耗及竞争力数据对象
		/// <para>string rate_list</para>
		/// <para>string bid_list</para>
		/// <para>string cost_list</para>
		/// </summary>
		public class FutureStarRates
		{
			
			/// <summary>
			/// 竞争力列表
			/// </summary>
			public string  rate_list { get; set; }
			
			/// <summary>
			/// 出价列表
			/// </summary>
			public string  bid_list { get; set; }
			
			/// <summary>
			/// 消耗列表
			/// </summary>
			public string  cost_list { get; set; }
			
		}
		
		/// <summary>
		/// 推荐信息流诊断结果
		/// <para>double? severity</para>
		/// <para>string conclusion</para>
		/// <para>string funnel_data</para>
		/// <para>string attributions</para>
		/// </summary>
		public partial class RitResult
		{
			
			/// <summary>
			/// 问题严重程度
			/// </summary>
			public double?  severity { get; set; }
			
			/// <summary>
			/// 结论
			/// </summary>
			public string  conclusion { get; set; }
			
			/// <summary>
			/// 漏斗数据说明，说明转化目标、排序出价对应的目标成本出价和跳出率
			/// </summary>
			public string  funnel_data { get; set; }
			
			/// <summary>
			/// 归因数据说明，rit_transform_rate：视频播放15s率为主要优化方向 rit_play_over_rate：详情页完播率为主要优化方向
			/// </summary>
			public string  attributions { get; set; }
			
		}
		#endregion
	}
}

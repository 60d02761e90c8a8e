using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class AdService : serviceBaisc
    {
        public partial class AdReject
        {
            /// <summary>
            /// 代码位拒绝原因列表 
            /// </summary>
            public List<RejectData> reject_data { get; set; }

            /// <summary>
            /// The parameterless constructor leaves every list null, so callers must null-check
            /// reject_data rather than assume an empty list.
            /// </summary>
            public AdReject()
            {

            }
        }

        /// <summary>
        /// One rejection entry, pairing the rejected item with the platform's reason text. It is
        /// shared by AdReject and CreativeReject.
        /// </summary>
        public class RejectData
        {
            /// <summary>
            /// 代码位拒绝项 
            /// </summary>
            public string reject_item { get; set; }

            /// <summary>
            /// 代码位拒绝原因
            /// </summary>
            public string reject_reason { get; set; }

            /// <summary>
            /// No defaults are set; both strings stay null until filled.
            /// </summary>
            public RejectData()
            {

            }
        }

        /// <summary>
        /// Rejection details for one creative. Reasons on the creative itself go in reject_data,
        /// and reasons tied to its individual materials go in material_reject. Either list can be
        /// null when that part was not returned.
        /// </summary>
        public class CreativeReject
        {
            /// <summary>
            /// 创意ID 
            /// </summary>
            public Int64? creative_id { get; set; }

            /// <summary>
            /// 创意拒绝原因列表 
            /// </summary>
            public List<RejectData> reject_data { get; set; }

            /// <summary>
            /// 创意物料的拒绝原因列表 
            /// </summary>
            public List<MaterialReject> material_reject { get; set; }

            /// <summary>
            /// creative_id is nullable, so an entry may come without an ID.
            /// </summary>
            public CreativeReject()
            {
                
            }
        }

        /// <summary>
        /// One rejected material of a creative. material_type decides which of image_id or video_id
        /// is relevant: 2 and 7 are image materials, 3 is video, per the type list in the property
        /// comment.
        /// </summary>
        public class MaterialReject
        {
            /// <summary>
            /// 物料类型(含义见创意创建API物料类型:2-图片素材 3-视频素材 7-程序化创意图片素材) 
            /// </summary>
            public int? material_type { get; set; }

            /// <summary>
            /// 创意标题 
            /// </summary>
            public string title { get; set; }

            /// <summary>
            /// 创意物料图片组ID列表 
            /// </summary>
            public List<string> image_id { get; set; }

            /// <summary>
            /// 创意物料视频组ID 
            /// </summary>
            public string video_id { get; set; }

            /// <summary>
            /// 创意物料拒绝原因 
            /// </summary>
            public string reject_reason { get; set; }

            /// <summary>
            /// Lists and strings stay null when the response omits them.
            /// </summary>
            public MaterialReject()
            {
                
            }
        }

        /// <summary>
        /// Response body of the ad-group query, holding one page of ad groups in list and the
        /// paging state in page_info. An empty or null list with page_info set can still be a valid
        /// page.
        /// </summary>
        public class AdGetRspNew
        {
            /// <summary>
            /// 广告组 
            /// </summary>
            public List<AdItemNew> list { get; set; }

            /// <summary>
            /// 分页信息
            /// </summary>
            public PageInfo page_info { get; set; }

            /// <summary>
            /// list and page_info start as null until assigned.
            /// </summary>
            public AdGetRspNew()
            {
                
            }
        }

        public partial class AdItemNew
        {
            /// <summary>
            /// 广告组ID 
            /// </summary>
            public Int64? id { get; set; }

            /// <summary>
            /// 广告组名称 
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 广告主账户ID 
            /// </summary>
            public Int64? advertiser_id { get; set; }

            /// <summary>
            /// 广告计划ID 
            /// </summary>
            public Int64? campaign_id { get; set; }

            /// <summary>
            /// 广告组/计划修改时间（该广告组/计划下广告创意修改时间也会联动更新） 
            /// </summary>
            public string modify_time { get; set; }

            /// <summary>
            /// 广告修改时间 
            /// </summary>
            public string ad_modify_time { get; set; }

            /// <summary>
            /// 创建时间 
            /// </summary>
            public string ad_create_time { get; set; }

            /// <summary>
            /// 广告组状态 
            /// </summary>
            public string status { get; set; }

            /// <summary>
            /// 广告组审核状态 
            /// </summary>
            public string opt_status { get; set; }

            /// <summary>
            /// 可见范围 
            /// </summary>
            public string delivery_range { get; set; }

            /// <summary>
            /// 定向版位 
            /// </summary>
            public string inventory_catalog { get; set; }

            /// <summary>
            /// 指定版位详细配置（当定向指定版位时返回） 
            /// </summary>
            public List<string> inventory_type { get; set; }

            /// <summary>
            /// 智能版位（当定向指定版位中包含智能版位时返回） 
            /// </summary>
            public string smart_inventory { get; set; }

            /// <summary>
            /// 场景版位（当定向指定版位中包含场景版位时返回） 
            /// </summary>
            public string scene_inventory { get; set; }

            /// <summary>
            /// 联盟视频类型 
            /// </summary>
            public string union_video_type { get; set; }

            /// <summary>
            /// 三方监控地址列表 
            /// </summary>
            public List<string> track_url { get; set; }

            /// <summary>
            /// Unlike the other tracking-link lists, this property has no documentation comment, so
            /// its meaning rests only on its name; it is still a list of link strings like its
            /// neighbours.
            /// </summary>
            public List<string> action_track_url { get; set; }

            /// <summary>
            /// 有效视频播放次数监测链接 
            /// </summary>
            public List<string> video_play_effective_track_url { get; set; }

            /// <summary>
            /// 视频播放完成监测链接   
            /// </summary>
            public List<string> video_play_done_track_url { get; set; }

            /// <summary>
            /// 视频播放开始监测链接   
            /// </summary>
            public List<string> video_play_track_url { get; set; }

            /// <summary>
            /// 三方监测链接发送方式 
            /// </summary>
            public string track_url_send_type { get; set; }
        }
    }


}

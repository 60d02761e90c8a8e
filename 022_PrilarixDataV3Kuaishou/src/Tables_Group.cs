/*
 * Defines the schema for Kuaishou promotion-group data as column sets over five tables. The full
 * group settings table and its diverse-data and gift-data side tables live in KuaiShou.DataCenter,
 * a name table in KuaiShou.Library links groups to plans, and a report table is built on
 * TableReport. Each class builds its columns once in its constructor, registering each through
 * AddColumn while also storing it in a get-only property so the same Column object is reachable by
 * name. All five tables key rows on group_id, so one group's rows share one key value across them.
 */
using Prilarix.Common;
using System;
using System.Data;
using System.Data.SqlTypes;

namespace Prilarix.Data.V3.Kuaishou
{
    //分组预算组信息（4.0）
    public class Group : Table
    {
        /// <summary>
        /// Targets kwai_group in KuaiShou.DataCenter; columns are registered in the order of the
        /// AddColumn calls, with the timestamp, deleted-flag and remark columns added last.
        /// </summary>
        public Group()
            : base(KuaiShou.DataCenter, "kwai_group")
        {
            // group_id passes the constraint text PRIMARY KEY CLUSTERED as its third argument
            // instead of the trailing arguments the other columns use.
            AddColumn(GroupId = new Column("group_id", DbType.Int64, "PRIMARY KEY CLUSTERED"));                          //真实存在的字段  Kuaishou系列共有字段 将作为检查并设置的默认表格检索的字段
            // Each String column here passes 255 right after its DbType, an argument the Int64,
            // Double and DateTime columns leave out.
            AddColumn(Status = new Column("status", DbType.String, 255, true, null));                                    //获批状态
            AddColumn(Pause = new Column("pause", DbType.Int64, true, null));                                             //投放状态
            AddColumn(CreateChannel = new Column("create_channel", DbType.String, 255, true, null));                      //素材来源标识
            AddColumn(ReviewDetail = new Column("review_detail", DbType.String, 255, true, null));                        //推广组审核未通过原因
            AddColumn(StudyStatus = new Column("study_status", DbType.String, 255, true, null));                          //推广组学习状态
            // CompensateStatus is the only Double column and, with DeepConversionBid, one of the
            // two columns whose last argument is 0 rather than null.
            AddColumn(CompensateStatus = new Column("compensate_status", DbType.Double, true, 0));                        //是否赔付
            AddColumn(BidType = new Column("bid_type", DbType.String, 255, true, null));                                  //出价方式
            // Bid is held as a String column, so its value is kept as text rather than as the
            // Int64 that CpaBid and SmartBid use.
            AddColumn(Bid = new Column("bid", DbType.String, 255, true, null));                                           //出价 （单位：元，brief_mode=”BID_SHOW_EXTERNAL”时，单位：元/ECPM） 
            AddColumn(CpaBid = new Column("cpa_bid", DbType.Int64, true, null));                                          //期望转化成本
            AddColumn(SmartBid = new Column("smart_bid", DbType.Int64, true, null));                                      //智能出价
            AddColumn(OcpxActionType = new Column("ocpx_action_type", DbType.String, 255, true, null));                   //优化目标
            AddColumn(DeepConversionType = new Column("deep_conversion_type", DbType.String, 255, true, null));           //深度转化类型
            // Last argument 0, unlike the null used by the Int64 columns around it.
            AddColumn(DeepConversionBid = new Column("deep_conversion_bid", DbType.Int64, true, 0));                      //期望深度转化出价
            AddColumn(DayBudget = new Column("day_budget", DbType.Int64, true, null));                                    //每日预算
            AddColumn(DayBudgetSchedule = new Column("day_budget_schedule", DbType.String, 255, true, null));             //当日预算平滑度
            AddColumn(RoiRatio = new Column("roi_ratio", DbType.String, 255, true, null));                                //出价加价比例
            AddColumn(Speed = new Column("speed", DbType.String, 255, true, null));                                       //投放速度
            AddColumn(BeginTime = new Column("begin_time", DbType.DateTime, true, null));                                 //开始时间
            // EndTime's last argument is dtMax instead of the null that BeginTime uses.
            AddColumn(EndTime = new Column("end_time", DbType.DateTime, true, dtMax));                                    //结束时间
            AddColumn(ScheduleTime = new Column("schedule_time", DbType.Int64, true, null));                              //投放时间
            AddColumn(SceneId = new Column("scene_id", DbType.String, 255, true, null));                                  //快手场景Id
            AddColumn(ShowMode = new Column("show_mode", DbType.String, 255, true, null));                                //展示方式
            AddColumn(UnitType = new Column("unit_type", DbType.String, 255, true, null));                                //创意形式
            AddColumn(ConvertId = new Column("convert_id", DbType.Int64, true, null));                                    //转化目标ID
            AddColumn(UseAppMarket = new Column("use_app_market", DbType.String, 255, true, null));                       //是否使用应用商城落地页
            AddColumn(AppStore = new Column("app_store", DbType.String, 255, true, null));                                //商城类型
            AddColumn(UrlType = new Column("url_type", DbType.String, 255, true, null));                                  //链接类型
            AddColumn(WebUriType = new Column("web_uri_type", DbType.String, 255, true, null));                           //跳转落地页类型
            AddColumn(Url = new Column("url", DbType.String, 255, true, null));                                           //链接（从URL库选择，URL库可调用【int/photo/productList】获得）    
            AddColumn(SchemaUri = new Column("schema_uri", DbType.String, 255, true, null));                              //唤起URL（多个唤起URL按换行分隔，从URL库选择，URL库可调用【int/photo/productList】获得）     
            AddColumn(AppId = new Column("app_id", DbType.String, 255, true, null));                                      //应用ID
            AddColumn(AppIconUrl = new Column("app_icon_url", DbType.String, 255, true, null));                           //应用icon地址
            AddColumn(TargetMd5 = new Column("target_md5", DbType.String, 255, true, null));                              //应用包md5
            AddColumn(SiteType = new Column("site_type", DbType.String, 255, true, null));                                //投放站点
            // These switches are Int64 columns, while UseAppMarket above is a String column.
            AddColumn(VideoLandingPage = new Column("video_landing_page", DbType.Int64, true, null));                     //视频号落地页
            AddColumn(AutoTarget = new Column("auto_target", DbType.Int64, true, null));                                  //是否开启智能扩量
            AddColumn(SmartCover = new Column("smart_cover", DbType.Int64, true, null));                                  //智能首帧封面 
            AddColumn(AssetMining = new Column("asset_mining", DbType.Int64, true, null));                                //是否开启资产挖掘
            AddColumn(AutoCreatePhoto = new Column("auto_create_photo", DbType.Int64, true, null));                        //是否自动化增加视频
            AddColumn(IntentionTarget = new Column("intention_target", DbType.Int64, true, null));                        //是否興趣入口
            AddColumn(PageGroupDetail = new Column("page_group_detail", DbType.String, 255, true, null));                 //子竞价组详情
  
            // The timestamp and deleted-flag columns are built by AddInsertedTimeStamp,
            // AddUpdatedTimeStamp, AddDeletedTimeStamp and AddDeletedFlag from a name alone, and
            // each result still goes through AddColumn.
            AddColumn(InsertTime = AddInsertedTimeStamp("insert_time"));
            AddColumn(UpdateTime = AddUpdatedTimeStamp("update_time"));                                                   //Kuaishou系列共有字段
            AddColumn(DeleteTime = AddDeletedTimeStamp("delete_time"));                                                   //Kuaishou系列共有字段
            AddColumn(Deleted = AddDeletedFlag("deleted"));                                                               //Kuaishou系列共有字段
            // Remark is a ColumnRemark built with no arguments, unlike every other column in this
            // table.
            AddColumn(Remark = new ColumnRemark());                                                                       //Kuaishou系列共有字段
        }
        /// <summary>
        /// Get-only properties are assigned only in the constructor, so each keeps the Column
        /// instance that was registered through AddColumn.
        /// </summary>
        public Column GroupId { get; }                                    //推广组ID
        public Column Status { get; }                                     //获批状态
        public Column Pause { get; }                                      //投放状态
        public Column CreateChannel { get; }                              //素材来源标识
        public Column ReviewDetail { get; }                               //推广组审核未通过原因
        public Column StudyStatus { get; }                                //推广组学习状态
        public Column CompensateStatus { get; }                           //是否赔付
        public Column BidType { get; }                                    //出价方式
        public Column Bid { get; }                                        //出价 （单位：元，brief_mode=”BID_SHOW_EXTERNAL”时，单位：元/ECPM）   
        public Column CpaBid { get; }                                     //期望转化成本
        public Column SmartBid { get; }                                   //智能出价
        public Column OcpxActionType { get; }                             //优化目标
        public Column DeepConversionType { get; }                         //深度转化类型
        public Column DeepConversionBid { get; }                          //期望深度转化出价
        public Column DayBudget { get; }                                  //每日预算
        public Column DayBudgetSchedule { get; }                          //当日预算平滑度
        public Column RoiRatio { get; }                                   //出价加价比例
        public Column Speed { get; }                                      //投放速度
        public Column BeginTime { get; }                                  //开始时间
        public Column EndTime { get; }                                    //结束时间
        public Column ScheduleTime { get; }                               //投放时间
        public Column SceneId { get; }                                    //快手场景Id
        public Column ShowMode { get; }                                   //展示方式
        public Column UnitType { get; }                                   //创意形式
        public Column ConvertId { get; }                                  //转化目标ID
        public Column UseAppMarket { get; }                               //是否使用应用商城落地页
        public Column AppStore { get; }                                   //商城类型
        public Column UrlType { get; }                                    //链接类型
        public Column WebUriType { get; }                                 //跳转落地页类型
        public Column Url { get; }                                        //链接（从URL库选择，URL库可调用【int/photo/productList】获得）    
        public Column SchemaUri { get; }                                  //唤起URL（多个唤起URL按换行分隔，从URL库选择，URL库可调用【int/photo/productList】获得）     
        public Column AppId { get; }                                      //应用ID
        public Column AppIconUrl { get; }                                 //应用icon地址
        public Column TargetMd5 { get; }                                  //应用包md5
        public Column SiteType { get; }                                   //投放站点
        public Column VideoLandingPage { get; }                           //视频号落地页
        public Column AutoTarget { get; }                                 //是否开启智能扩量
        public Column SmartCover { get; }                                 //智能首帧封面
        public Column AssetMining { get; }                                 //是否开启资产挖掘
        public Column AutoCreatePhoto { get; }                            //是否自动化增加视频：
        public Column IntentionTarget { get; }                            //是否興趣入口
        public Column PageGroupDetail { get; }
        /// <summary>
        /// Among the bookkeeping columns assigned in the constructor, UpdateTime is the one whose
        /// property is declared in this class.
        /// </summary>
        public Column UpdateTime { get; }                                 //Kuaishou系列共有字段
    }
    //快手分组设置文件_基础字段（集客）
    public class GroupList : Table
    {
        /// <summary>
        /// Targets kwai_group_t in KuaiShou.Library rather than DataCenter, holding only each
        /// group's id, plan link and name.
        /// </summary>
        public GroupList()
            : base(KuaiShou.Library, "kwai_group_t")
        {
            #region 设置动态参数
            // InsertMax is set before any column is added; GroupReport, GroupDiverseData and
            // GroupGiftData use the same 200000, while Group leaves it unset.
            InsertMax = 200000;
            #endregion
            AddColumn(GroupId = new Column("group_id", DbType.Int64, "PRIMARY KEY CLUSTERED"));                          //推广组ID
            // plan_id passes the index clause INDEX INDEX_HISTORY_6 followed by null; GroupReport
            // places its plan_id in the same named index and in INDEX_HISTORY_5.
            AddColumn(PlanId = new Column("plan_id", DbType.Int64, "INDEX INDEX_HISTORY_6", null));                       //推广计划ID
            AddColumn(GroupName = new Column("group_name", DbType.String, 255, true, null));                              //推广组名称
        }
        /// <summary>
        /// GroupId is the key shared with Group, GroupReport, GroupDiverseData and GroupGiftData.
        /// </summary>
        public Column GroupId { get; }                                    //推广组ID
        public Column PlanId { get; }                                     //推广计划ID
        public Column GroupName { get; }                                  //推广组名称
    }
    //快手账户分组报表数据表_基础字段
    public class GroupReport : TableReport
    {
        /// <summary>
        /// Unlike the Table subclasses here, it passes a table name and a display title to
        /// TableReport and names no database.
        /// </summary>
        public GroupReport()
            : base("kwai_group_report", "快手账户分组报表数据表")
        {
            #region 设置动态参数
            InsertMax = 200000;
            #endregion
            //主键
            AddColumn(GroupId = new Column("group_id", DbType.Int64, "PRIMARY KEY CLUSTERED INDEX INDEX_HISTORY_4"));     //推广组任务id
            //筛选字段
            AddColumn(PlanId = new Column("plan_id", DbType.Int64, "INDEX INDEX_HISTORY_5 INDEX INDEX_HISTORY_6", null)); //推广计划ID
        }
        /// <summary>
        /// GroupId and PlanId are the two columns this constructor adds.
        /// </summary>
        public Column GroupId { get; }                                    //推广组任务id
        public Column PlanId { get; }                                     //推广计划ID
        public Column GroupName { get; }                                  //推广组名称
        public Column PlanName { get; }                                   //快手推广计划修改后名称
    }
    //快手分组设置文件_多样性数据（集客）
    public class GroupDiverseData : Table
    {
        /// <summary>
        /// Targets kwai_group_diverse_data in KuaiShou.DataCenter, one row per group keyed by
        /// group_id.
        /// </summary>
        public GroupDiverseData()
            : base(KuaiShou.DataCenter, "kwai_group_diverse_data")
        {
            #region 设置动态参数
            InsertMax = 200000;
            #endregion
            AddColumn(GroupId = new Column("group_id", DbType.Int64, "PRIMARY KEY CLUSTERED"));                          //推广组ID
            // AppName is stored in a column named name, not app_name, so SQL against
            // kwai_group_diverse_data must use name.
            AddColumn(AppName = new Column("name", DbType.String, 255, true, null));                                      //应用名称                                       
            AddColumn(AppPackageName = new Column("app_package_name", DbType.String, 255, true, null));                   //应用包名                                         
            // DeviceOsType is kept as a String column like the other app fields.
            AddColumn(DeviceOsType = new Column("device_os_type", DbType.String, 255, true, null));                       //客户端系统                                     
        }
        public Column GroupId { get; }                                    //推广组ID
        /// <summary>
        /// Property AppName maps to column name.
        /// </summary>
        public Column AppName { get; }                                    //应用名称 
        public Column AppPackageName { get; }                             //应用包名
        public Column DeviceOsType { get; }                               //客户端系统
    }
    //快手分组设置文件_赠送数据
    public class GroupGiftData : Table
    {
        /// <summary>
        /// Targets kwai_group_gift_data in KuaiShou.DataCenter, one row per group keyed by
        /// group_id.
        /// </summary>
        public GroupGiftData() : base(KuaiShou.DataCenter, "kwai_group_gift_data")
        {
            #region 设置动态参数
            InsertMax = 200000;
            #endregion
            AddColumn(GroupId = new Column("group_id", DbType.Int64, "PRIMARY KEY CLUSTERED"));                           //推广组ID
            // TargetActionType and Code are both String columns passing 255 after their DbType and
            // null as their last argument.
            AddColumn(TargetActionType = new Column("target_action_type", DbType.String, 255, true, null));               //产品支持的优化目标
            AddColumn(Code = new Column("code", DbType.String, 255, true, null));                                         //赠送码 
        }
        public Column GroupId { get; }                                    //推广组ID
        public Column TargetActionType { get; }                           //产品支持的优化目标
        /// <summary>
        /// Code holds the gift code as a String column of kwai_group_gift_data, keyed per group by
        /// GroupId.
        /// </summary>
        public Column Code { get; }                                       //赠送码
    }
}

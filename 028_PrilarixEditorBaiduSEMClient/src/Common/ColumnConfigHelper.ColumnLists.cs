/*
 * Holds the built-in default column layouts for the editor's data grids, one static list of
 * ExColumnConfigModel per page, and two dictionaries that look those lists up by ColumnConfigEnum.
 * Each entry pairs a ColumnName key with a display Name, a Type number shared by every entry of
 * its list (0 for the account list up to 12 for the landing-page list), Index and OriIndex values
 * that are equal in every entry, a pixel Width, and the IsShow, IsFixed and IsDefaultShow flags.
 * Index is not always the entry's position in its list: the plan list jumps from 10 to 13, the
 * group list starts at 2 and the image list starts at 1. Static initializers in this file run top
 * to bottom, so every list is built before either dictionary reads it. mReportTypes holds 9 and
 * 10, the Type numbers of mBasicColumn and mConvertColumn.
 */
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public partial class ColumnConfigHelper
    {
        /// <summary>
        /// 是否是汇报版
        /// </summary>
        public static bool IsReport = false;

        /// <summary>
        /// Path.Combine appends this relative path to the application's base directory. The result
        /// therefore does not depend on the process's current working directory. It is computed
        /// once, when the class's static fields are first initialized, so a later change to the
        /// base directory is not seen.
        /// </summary>
        private static string mReportJsonFileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Common/colunmsConfigFilePath.bak.json");

        //原始的
        private static List<ExColumnConfigModel> mAccColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "Id", Name="账户ID", Type = 0,Index = 0, OriIndex = 0, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Fcname", Name="账户名称", Type = 0,Index = 1, OriIndex = 1, Width = 170,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Balance", Name="账户余额", Type = 0,Index = 2, OriIndex = 2, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Consume", Name="消费", Type = 0,Index = 3, OriIndex = 3, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Effectiveconsume", Name="有效消费", Type = 0,Index = 4, OriIndex = 4, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Accidentconsume", Name="意外消费", Type = 0,Index = 5, OriIndex = 5, Width = 170,IsShow= false,IsFixed=false,IsDefaultShow=false }
        };

        //计划字段
        private static List<ExColumnConfigModel> mPlanColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "CampaignId", Name="计划ID", Type = 1,Index = 0, OriIndex = 0, Width = 170,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "EquipmentPreference", Name="设备偏好", Type = 1,Index = 1, OriIndex = 1, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Consume", Name="消费", Type = 1,Index = 2, OriIndex = 2, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Devicestate", Name="计划状态", Type = 1,Index = 3, OriIndex = 3, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Budget", Name="预算", Type = 1,Index = 4, OriIndex = 4, Width = 300,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Budgetstatus", Name="预算状态", Type = 1,Index = 5, OriIndex = 5, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Groupid", Name="推广组ID", Type = 1,Index = 6, OriIndex = 6, Width = 70,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Balance", Name="账户余额", Type = 1,Index = 7, OriIndex = 7, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Qualityexpence", Name="优品计划消费", Type = 1,Index = 8, OriIndex = 8, Width = 100,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Guesseffectiveconsume", Name="计划预期有效消费", Type = 1,Index = 9, OriIndex = 9, Width = 100,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Lastupdateday", Name="计划最后更新日期", Type = 1,Index = 10, OriIndex = 10, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Invalidconsume", Name="计划无效消费", Type = 1,Index = 13, OriIndex = 13, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Jobid", Name="任务Id", Type = 1,Index = 14, OriIndex = 14, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Spreadmode", Name="推广方式", Type = 1,Index = 15, OriIndex = 15, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Id", Name="账户ID", Type = 1,Index = 16, OriIndex = 16, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Fcname", Name="账户名称", Type = 1,Index = 17, OriIndex = 17, Width = 170,IsShow= true,IsFixed=false,IsDefaultShow=true }
        };

        //推广组
        private static List<ExColumnConfigModel> mGroupColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "Groupname", Name="推广组名称", Type = 2,Index = 2, OriIndex = 2, Width = 140,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Maxprice", Name="出价", Type = 2,Index = 3, OriIndex = 3, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Groupid", Name="推广组ID", Type = 2,Index = 4, OriIndex = 4, Width = 70,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Balance", Name="账户余额", Type = 2,Index = 5, OriIndex = 5, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Redirectmobile", Name="移动端落地页类型", Type = 2,Index = 6, OriIndex = 6, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Qualityexpence", Name="定向人群", Type = 2,Index = 7, OriIndex = 7, Width = 100,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Guesseffectiveconsume", Name="销售线索发展", Type = 2,Index = 8, OriIndex = 8, Width = 100,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Invalidconsume", Name="计划无效消费", Type = 2,Index = 11, OriIndex = 11, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Jobid", Name="任务Id", Type = 2,Index = 12, OriIndex = 12, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Sitecount", Name="推广域数量", Type = 2,Index = 13, OriIndex = 13, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Searchwordcount", Name="检索词数", Type = 2,Index = 14, OriIndex = 14, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Pccreativecount", Name="创意数量", Type = 2,Index = 15, OriIndex = 15, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Targeting", Name="定向方式", Type = 2,Index = 16, OriIndex = 16, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Groupstatus", Name="推广组状态", Type = 2,Index = 17, OriIndex = 17, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "EquipmentPreference", Name="设备偏好", Type = 2,Index = 18, OriIndex = 18, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "CampaignId", Name="计划ID", Type = 2,Index = 19, OriIndex = 19, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Id", Name="账户ID", Type = 2,Index = 20, OriIndex = 20, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Fcname", Name="账户名称", Type = 2,Index = 21, OriIndex = 21, Width = 170,IsShow= true,IsFixed=false,IsDefaultShow=true }
        };

        //检索词
        private static List<ExColumnConfigModel> mKeywordColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "Keywordid", Name="关键词ID", Type = 3,Index = 0, OriIndex = 0, Width = 140,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Qualitystar", Name="质量度星级", Type = 3,Index = 1, OriIndex = 1, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Bidinformation", Name="关键词出价信息", Type = 3,Index = 2, OriIndex = 2, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Groupid", Name="推广组ID", Type = 3,Index = 3, OriIndex = 3, Width = 70,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Keywordconversiondatadeepchain", Name="关键词深度转化数据", Type = 3,Index = 4, OriIndex = 4, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Restatus", Name="关键词推广状态", Type = 3,Index = 5, OriIndex = 5, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Balance", Name="账户余额", Type = 3,Index = 6, OriIndex = 6, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Firstleveltargetconversionrate", Name="一级目标转化率", Type = 3,Index = 7, OriIndex = 7, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Monitorurl", Name="第三方监测链接", Type = 3,Index = 8, OriIndex = 8, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Matchtype", Name="匹配方式", Type = 3,Index = 9, OriIndex = 9, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Quotedate", Name="出价更新日期", Type = 3,Index = 10, OriIndex = 10, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Firstpagemaxbid", Name="关键词首页出价", Type = 3,Index = 11, OriIndex = 11, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Mobiledestinationurl", Name="移动访问连接", Type = 3,Index = 12, OriIndex = 12, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Keywordscheduleinformation", Name="关键词时段信息", Type = 3,Index = 13, OriIndex = 13, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Relationshipofbidandexpextedeffectiveconsumption", Name="出价与预期有效消耗的关系", Type = 3,Index = 14, OriIndex = 14, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Id", Name="账户ID", Type = 3,Index = 15, OriIndex = 15, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Fcname", Name="账户名称", Type = 3,Index = 16, OriIndex = 16, Width = 170,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "EquipmentPreference", Name="设备偏好", Type = 3,Index = 17, OriIndex = 17, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "CampaignId", Name="计划ID", Type = 3,Index = 18, OriIndex = 18, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Coursedescription", Name="关键词描述", Type = 3,Index = 19, OriIndex = 19, Width = 100,IsShow= false,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Maxprice", Name="出价", Type = 3,Index = 20, OriIndex = 20, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Groupname", Name="推广组名称", Type = 3,Index = 21, OriIndex = 21, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Campaignname", Name="计划名称", Type = 3,Index = 22, OriIndex = 22, Width = 140,IsShow= false,IsFixed=false,IsDefaultShow=true }
        };

        //创意列表
        private static List<ExColumnConfigModel> mIdeaColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "Creativeid", Name="创意ID", Type = 4,Index = 0, OriIndex = 0, Width = 140,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Deletionmark", Name="删除标识", Type = 4,Index = 1, OriIndex = 1, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Cool", Name="创意状态", Type = 4,Index = 2, OriIndex = 2, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Architecture", Name="创意结构", Type = 4,Index = 3, OriIndex = 3, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Keywordconversiondatadeepchain", Name="关键词深度转化数据", Type = 4,Index = 4, OriIndex = 4, Width = 100,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Groupid", Name="推广组ID", Type = 4,Index = 5, OriIndex = 5, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Balance", Name="账户余额", Type = 4,Index = 6, OriIndex = 6, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Deletionmark2", Name="创意删除状态", Type = 4,Index = 7, OriIndex = 7, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Relationshipofbidandexpextedeffectiveconsumption", Name="创意数量", Type = 4,Index = 8, OriIndex = 8, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Keywordscheduleinformation", Name="创意合格度", Type = 4,Index = 9, OriIndex = 9, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Id", Name="账户ID", Type = 4,Index = 10, OriIndex = 10, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Fcname", Name="账户名称", Type = 4,Index = 11, OriIndex = 11, Width = 170,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "EquipmentPreference", Name="设备偏好", Type = 4,Index = 12, OriIndex = 12, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "CampaignId", Name="计划ID", Type = 4,Index = 13, OriIndex = 13, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Coursedescription", Name="关键词描述", Type = 4,Index = 14, OriIndex = 14, Width = 100,IsShow= false,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Maxprice", Name="出价", Type = 4,Index = 15, OriIndex = 15, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Groupname", Name="推广组名称", Type = 4,Index = 16, OriIndex = 16, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Campaignname", Name="计划名称", Type = 4,Index = 17, OriIndex = 17, Width = 140,IsShow= false,IsFixed=false,IsDefaultShow=true }
        };

        //优化目标
        private static List<ExColumnConfigModel> mOcpcColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "Budgetype", Name="目标类型", Type = 5,Index = 0, OriIndex = 0, Width = 140,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Transformeasurementtarget", Name="计量目标", Type = 5,Index = 1, OriIndex = 1, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Status", Name="账户余额", Type = 5,Index = 2, OriIndex = 2, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Bindingdevice", Name="绑定设备", Type = 5,Index = 3, OriIndex = 3, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Oneleveltarget", Name="1级目标", Type = 5,Index = 4, OriIndex = 4, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Twoleveltarget", Name="2级目标", Type = 5,Index = 5, OriIndex = 5, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Hisconversionquantity", Name="历史转化量", Type = 5,Index = 6, OriIndex = 6, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Hisconversionstarttime", Name="历史转化量回溯开始时间", Type = 5,Index = 7, OriIndex = 7, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Smoothbudgetpercentage", Name="平滑预算比例", Type = 5,Index = 8, OriIndex = 8, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "IDMregionoptimizationstatus", Name="IDM区域优化状态", Type = 5,Index = 9, OriIndex = 9, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Smoothbudgeteffecthour", Name="平滑预算生效时间", Type = 5,Index = 10, OriIndex = 10, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Avgprice", Name="预计首次点击成本上限", Type = 5,Index = 11, OriIndex = 11, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Firstreasoncancel", Name="首次取消原因", Type = 5,Index = 12, OriIndex = 12, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Fcname", Name="账户名称", Type = 5,Index = 13, OriIndex = 13, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true }
        };

        //推荐创意
        private static List<ExColumnConfigModel> mIdeaRecommendColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "Deletionmark", Name="删除标识", Type = 6,Index = 0, OriIndex = 0, Width = 120,IsShow= false,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Creativeid", Name="创意ID", Type = 6,Index = 1, OriIndex = 1, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Cool", Name="创意状态", Type = 6,Index = 2, OriIndex = 2, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Architecture", Name="创意结构", Type = 6,Index = 3, OriIndex = 3, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Quotedate", Name="偏好提升指数", Type = 6,Index = 4, OriIndex = 4, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Architecturetype", Name="创意样式*", Type = 6,Index = 5, OriIndex = 5, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Relationshipofbidandexpextedeffectiveconsumption", Name="创意数量", Type = 6,Index = 6, OriIndex = 6, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "New", Name="初始创意标识", Type = 6,Index = 7, OriIndex = 7, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Popularindex", Name="热度指数", Type = 6,Index = 8, OriIndex = 8, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Data_status", Name="最佳热度指数", Type = 6,Index = 9, OriIndex = 9, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Wordtype", Name="最佳偏好提升指数", Type = 6,Index = 10, OriIndex = 10, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Fcname", Name="账户名称", Type = 6,Index = 11, OriIndex = 11, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "CampaignId", Name="计划ID", Type = 6,Index = 12, OriIndex = 12, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Groupname", Name="推广组名称", Type = 6,Index = 13, OriIndex = 13, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true }
        };

        //图片素材
        private static List<ExColumnConfigModel> mImageAssetsColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "Resourceid", Name="素材ID", Type = 7,Index = 1, OriIndex = 1, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Resourcetitile", Name="素材标题", Type = 7,Index = 2, OriIndex = 2, Width = 150,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Zipinformation", Name="压缩包信息", Type = 7,Index = 3, OriIndex = 3, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Fcname", Name="账户名称", Type = 7,Index = 4, OriIndex = 4, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Style", Name="素材尺寸", Type = 7,Index = 5, OriIndex = 5, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Facilitymaterialpic", Name="设备素材图片", Type = 7,Index = 6, OriIndex = 6, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true }
        };

        //搜索词
        private static List<ExColumnConfigModel> mSearchWord = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "Keyword", Name="关键词", Type = 8,Index = 0, OriIndex = 0, Width = 140,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Keywordid", Name="关键词ID", Type = 8,Index = 1, OriIndex = 1, Width = 140,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Id", Name="账户ID", Type = 8,Index = 2, OriIndex = 2, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Fcname", Name="账户名称", Type = 8,Index = 3, OriIndex = 3, Width = 170,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "EquipmentPreference", Name="设备偏好", Type = 8,Index = 4, OriIndex = 4, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "CampaignId", Name="计划ID", Type = 8,Index = 5, OriIndex = 5, Width = 140,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Maxprice", Name="出价", Type = 8,Index = 6, OriIndex = 6, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Groupname", Name="推广组名称", Type = 8,Index = 7, OriIndex = 7, Width = 140,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Bidinformation", Name="关键词出价信息", Type = 8,Index = 8, OriIndex = 8, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Deletionmark", Name="删除标识", Type = 8,Index = 9, OriIndex = 9, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Creativeid", Name="关键词溢价比例", Type = 8,Index = 10, OriIndex = 10, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Cool", Name="平均排名", Type = 8,Index = 11, OriIndex = 11, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Architecture", Name="关键词有效消", Type = 8,Index = 12, OriIndex = 12, Width = 140,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Exposurequeue", Name="关键词展现波", Type = 8,Index = 13, OriIndex = 13, Width = 140,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Originalkeywordid", Name="原始关键词id", Type = 8,Index = 14, OriIndex = 14, Width = 140,IsShow= true,IsFixed=true,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Quotedate", Name="关键词Id,", Type = 8,Index = 15, OriIndex = 15, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Relationshipofbidandexpextedeffectiveconsumption", Name="受限状态描述", Type = 8,Index = 16, OriIndex = 16, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false }
        };

        /// <summary>
        /// Default columns for the page whose entries carry Type 9, one of the two values listed in
        /// mReportTypes. It has five entries with Index running 0 to 4 without gaps. Every entry
        /// has Width 120 and IsShow and IsDefaultShow both true, so the current and default
        /// visibility start out the same. No entry is fixed, unlike most other lists, which pin
        /// their first column.
        /// </summary>
        private static List<ExColumnConfigModel> mBasicColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "Word", Name="搜索词", Type = 9,Index = 0, OriIndex = 0, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "SearpageOwndate", Name="搜索词归属日期", Type = 9,Index = 1, OriIndex = 1, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Data_status", Name="数据状态", Type = 9,Index = 2, OriIndex = 2, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Wordtype", Name="词类型", Type = 9,Index = 3, OriIndex = 3, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Url", Name="搜索词精确匹配域名", Type = 9,Index = 4, OriIndex = 4, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true }
        };

        /// <summary>
        /// Default columns for the page whose entries carry Type 10, the other value in
        /// mReportTypes. It has 26 entries with Index 0 to 25 without gaps, all 120 wide and none
        /// fixed. In every entry IsShow equals IsDefaultShow. Ten columns start visible (Index 0 to
        /// 6 and 12 to 14) and the other sixteen start hidden.
        /// </summary>
        private static List<ExColumnConfigModel> mConvertColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "URL", Name="URL", Type = 10,Index = 0, OriIndex = 0, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "PC_or_Mobile", Name="设备类型", Type = 10,Index = 1, OriIndex = 1, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Type", Name="类型", Type = 10,Index = 2, OriIndex = 2, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Impressions", Name="展现数", Type = 10,Index = 3, OriIndex = 3, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Visits", Name="访问数", Type = 10,Index = 4, OriIndex = 4, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Visitors", Name="访客数", Type = 10,Index = 5, OriIndex = 5, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "AverageVisitDepth", Name="平均访问深度", Type = 10,Index = 6, OriIndex = 6, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "AverageAccessTimeForOneTime", Name="一次全部平均访问时长", Type = 10,Index = 7, OriIndex = 7, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "TenSecondsPercentageRateForOneTime", Name="一次全部10秒内退出百分比", Type = 10,Index = 8, OriIndex = 8, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "NewVisitors", Name="新访客数", Type = 10,Index = 9, OriIndex = 9, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "NewVisitorPercentage", Name="新访客占比", Type = 10,Index = 10, OriIndex = 10, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "AverageRetention", Name="平均停留时间", Type = 10,Index = 11, OriIndex = 11, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "BounceRatePercentage", Name="跳出率", Type = 10,Index = 12, OriIndex = 12, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "PV", Name="PV", Type = 10,Index = 13, OriIndex = 13, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "KeepSideButton", Name="保存其他按钮", Type = 10,Index = 14, OriIndex = 14, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "EffectiveConversion", Name="一次有效转化", Type = 10,Index = 15, OriIndex = 15, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "HighValueConversion", Name="一次高价值转化", Type = 10,Index = 16, OriIndex = 16, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PhoneConversion", Name="一次回拨电话", Type = 10,Index = 17, OriIndex = 17, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Chat", Name="一次咨询", Type = 10,Index = 18, OriIndex = 18, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ListTable", Name="一次表单提交", Type = 10,Index = 19, OriIndex = 19, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "SaveDesktop", Name="一次保存桌面", Type = 10,Index = 20, OriIndex = 20, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "SaveNativePlugIn", Name="一次保存本地插件", Type = 10,Index = 21, OriIndex = 21, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "SaveNativeTopTool", Name="一次保存本地工具条", Type = 10,Index = 22, OriIndex = 22, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "SaveDesktopSmallWindow", Name="一次保存桌面小窗", Type = 10,Index = 23, OriIndex = 23, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "SaveBlogExperimentalPluginDesktop", Name="一次保存博客实验插件桌面",Type = 10,Index = 24, OriIndex = 24, Width = 120,IsShow= false, IsFixed=false, IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "AccessDepth", Name="一次访问深度",Type = 10,Index = 25, OriIndex = 25, Width = 120,IsShow = false,IsFixed=false, IsDefaultShow=false }
        };

        //转化追踪页面字段
        private static List<ExColumnConfigModel> mBaiduConvertColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "URL", Name="URL", Type = 11,Index = 0, OriIndex = 0, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Targetdevice", Name="推广设备", Type = 11,Index = 1, OriIndex = 1, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "CountingType", Name="计数类型", Type = 11,Index = 2, OriIndex = 2, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PresentationtotalPonyethNumber", Name="总的展现数", Type = 11,Index = 3, OriIndex = 3, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Totalclicks", Name="总的点击数", Type = 11,Index = 4, OriIndex = 4, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Consume", Name="消耗", Type = 11,Index = 5, OriIndex = 5, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Clickthroughrate", Name="点击率", Type = 11,Index = 6, OriIndex = 6, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Consumptionaverageprice", Name="消费均价", Type = 11,Index = 7, OriIndex = 7, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Value", Name="数值", Type = 11,Index = 8, OriIndex = 8, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderOrders", Name="下单订单数", Type = 11,Index = 9, OriIndex = 9, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderOrderConversionRate", Name="下单订单转化率", Type = 11,Index = 10, OriIndex = 10, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderOrderConversionCost", Name="下单订单转化成本", Type = 11,Index = 11, OriIndex = 11, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderUsers", Name="下单用户数", Type = 11,Index = 12, OriIndex = 12, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderOrderConversionRate", Name="下单用户转化率", Type = 11,Index = 13, OriIndex = 13, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderOrderConversionCost", Name="下单用户转化成本", Type = 11,Index = 14, OriIndex = 14, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderProductPieceCount", Name="下单产品件数", Type = 11,Index = 15, OriIndex = 15, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderProductPieceConversionRate", Name="下单产品件数转化率", Type = 11,Index = 16, OriIndex = 16, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderProductPieceConversionCost", Name="下单产品件数转化成本", Type = 11,Index = 17, OriIndex = 17, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderConversionAmount", Name="下单转化金额", Type = 11,Index = 18, OriIndex = 18, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderConversionROI", Name="下单转化ROI", Type = 11,Index = 19, OriIndex = 19, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderConversionPrice", Name="下单转化售价", Type = 11,Index = 20, OriIndex = 20, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderTrackingNumber", Name="下单订单运单号", Type = 11,Index = 21, OriIndex = 21, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderOrderConversionRateTrackingNumber", Name="下单订单转化率运单号", Type = 11,Index = 22, OriIndex = 22, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderOrderConversionCostTrackingNumber", Name="下单订单转化成本运单号", Type = 11,Index = 23, OriIndex = 23, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderUsersTrackingNumber", Name="下单用户数运单号", Type = 11,Index = 24, OriIndex = 24, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderOrderConversionRateTrackingNumber", Name="下单用户转化率运单号", Type = 11,Index = 25, OriIndex = 25, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderOrderConversionCostTrackingNumber", Name="下单用户转化成本运单号", Type = 11,Index = 26, OriIndex = 26, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderProductPieceTrackingNumber", Name="下单产品件数运单号", Type = 11,Index = 27, OriIndex = 27, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderProductPieceConversionRateTrackingNumber", Name="下单产品件数转化率运单号", Type = 11,Index = 28, OriIndex = 28, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderProductPieceConversionCostTrackingNumber", Name="下单产品件数转化成本运单号", Type = 11,Index = 29, OriIndex = 29, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderConversionAmountTrackingNumber", Name="下单转化金额运单号", Type = 11,Index = 30, OriIndex = 30, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderConversionROITrackingNumber", Name="下单转化ROI运单号", Type = 11,Index = 31, OriIndex = 31, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PlaceOrderConversionPriceTrackingNumber", Name="下单转化售价运单号", Type = 11,Index = 32, OriIndex = 32, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn33", Name="转化字段33", Type = 11,Index = 33, OriIndex = 33, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn34", Name="转化字段34", Type = 11,Index = 34, OriIndex = 34, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn35", Name="转化字段35", Type = 11,Index = 35, OriIndex = 35, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn36", Name="转化字段36", Type = 11,Index = 36, OriIndex = 36, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn37", Name="转化字段37", Type = 11,Index = 37, OriIndex = 37, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn38", Name="转化字段38", Type = 11,Index = 38, OriIndex = 38, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn39", Name="转化字段39", Type = 11,Index = 39, OriIndex = 39, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn40", Name="转化字段40", Type = 11,Index = 40, OriIndex = 40, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn41", Name="转化字段41", Type = 11,Index = 41, OriIndex = 41, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn42", Name="转化字段42", Type = 11,Index = 42, OriIndex = 42, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn43", Name="转化字段43", Type = 11,Index = 43, OriIndex = 43, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn44", Name="转化字段44", Type = 11,Index = 44, OriIndex = 44, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn45", Name="转化字段45", Type = 11,Index = 45, OriIndex = 45, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn46", Name="转化字段46", Type = 11,Index = 46, OriIndex = 46, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn47", Name="转化字段47", Type = 11,Index = 47, OriIndex = 47, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn48", Name="转化字段48", Type = 11,Index = 48, OriIndex = 48, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn49", Name="转化字段49", Type = 11,Index = 49, OriIndex = 49, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn50", Name="转化字段50", Type = 11,Index = 50, OriIndex = 50, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn51", Name="转化字段51", Type = 11,Index = 51, OriIndex = 51, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn52", Name="转化字段52", Type = 11,Index = 52, OriIndex = 52, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn53", Name="转化字段53", Type = 11,Index = 53, OriIndex = 53, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn54", Name="转化字段54", Type = 11,Index = 54, OriIndex = 54, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn55", Name="转化字段55", Type = 11,Index = 55, OriIndex = 55, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn56", Name="转化字段56", Type = 11,Index = 56, OriIndex = 56, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn57", Name="转化字段57", Type = 11,Index = 57, OriIndex = 57, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ConvertColumn58", Name="转化字段58", Type = 11,Index = 58, OriIndex = 58, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false }
        };

        //落地页转化
        private static List<ExColumnConfigModel> mLandingPageConvertColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() {ColumnName = "URL", Name="URL", Type = 12,Index = 0, OriIndex = 0, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "PC_or_Mobile", Name="设备类型", Type = 12,Index = 1, OriIndex = 1, Width = 120,IsShow= true,IsFixed=false,IsDefaultShow=true },
            new ExColumnConfigModel() {ColumnName = "Type", Name="类型", Type = 12,Index = 2, OriIndex = 2, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Visits", Name="访问数", Type = 12,Index = 3, OriIndex = 3, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Visitors", Name="访客数", Type = 12,Index = 4, OriIndex = 4, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "BounceRatePercentage", Name="跳出率", Type = 12,Index = 5, OriIndex = 5, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PV", Name="PV", Type = 12,Index = 6, OriIndex = 6, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "AverageVisitDepth", Name="访问深度", Type = 12,Index = 7, OriIndex = 7, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "AverageAccessTimeForOneTime", Name="一次全部平均访问时长", Type = 12,Index = 8, OriIndex = 8, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "NewVisitors", Name="新访客数", Type = 12,Index = 9, OriIndex = 9, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "NewVisitorPercentage", Name="新访客占比", Type = 12,Index = 10, OriIndex = 10, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "AverageRetention", Name="平均停留时间", Type = 12,Index = 11, OriIndex = 11, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "TenSecondsPercentageRateForOneTime", Name="一次全部10秒内退出百分比", Type = 12,Index = 12, OriIndex = 12, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "EffectiveConversion", Name="一次有效转化", Type = 12,Index = 13, OriIndex = 13, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "HighValueConversion", Name="一次高价值转化", Type = 12,Index = 14, OriIndex = 14, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "PhoneConversion", Name="一次回拨电话", Type = 12,Index = 15, OriIndex = 15, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "Chat", Name="一次咨询", Type = 12,Index = 16, OriIndex = 16, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "ListTable", Name="一次表单提交", Type = 12,Index = 17, OriIndex = 17, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "SaveDesktop", Name="一次保存桌面", Type = 12,Index = 18, OriIndex = 18, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "SaveNativePlugIn", Name="一次保存本地插件", Type = 12,Index = 19, OriIndex = 19, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "SaveNativeTopTool", Name="一次保存本地工具条", Type = 12,Index = 20, OriIndex = 20, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "SaveDesktopSmallWindow", Name="一次保存桌面小窗", Type = 12,Index = 21, OriIndex = 21, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "SaveBlogExperimentalPluginDesktop", Name="一次保存博客实验插件桌面", Type = 12,Index = 22, OriIndex = 22, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn23", Name="落地页字段23", Type = 12,Index = 23, OriIndex = 23, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn24", Name="落地页字段24", Type = 12,Index = 24, OriIndex = 24, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn25", Name="落地页字段25", Type = 12,Index = 25, OriIndex = 25, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn26", Name="落地页字段26", Type = 12,Index = 26, OriIndex = 26, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn27", Name="落地页字段27", Type = 12,Index = 27, OriIndex = 27, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn28", Name="落地页字段28", Type = 12,Index = 28, OriIndex = 28, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn29", Name="落地页字段29", Type = 12,Index = 29, OriIndex = 29, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn30", Name="落地页字段30", Type = 12,Index = 30, OriIndex = 30, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn31", Name="落地页字段31", Type = 12,Index = 31, OriIndex = 31, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn32", Name="落地页字段32", Type = 12,Index = 32, OriIndex = 32, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn33", Name="落地页字段33", Type = 12,Index = 33, OriIndex = 33, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn34", Name="落地页字段34", Type = 12,Index = 34, OriIndex = 34, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn35", Name="落地页字段35", Type = 12,Index = 35, OriIndex = 35, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn36", Name="落地页字段36", Type = 12,Index = 36, OriIndex = 36, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn37", Name="落地页字段37", Type = 12,Index = 37, OriIndex = 37, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn38", Name="落地页字段38", Type = 12,Index = 38, OriIndex = 38, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false },
            new ExColumnConfigModel() {ColumnName = "LandingPageColumn39", Name="落地页字段39", Type = 12,Index = 39, OriIndex = 39, Width = 120,IsShow= false,IsFixed=false,IsDefaultShow=false }
        };

        /// <summary>
        /// Maps each page key to its default list. The collection initializer stores references to
        /// the lists above, not copies. mConfigValueDicOld below holds the same thirteen list
        /// objects under other enum member names, so any change made to a list or its models
        /// through one dictionary is visible through the other and through the list field itself.
        /// This initializer must stay below the list fields: static initializers run in textual
        /// order, and a field read before its own initializer has run is still null, so moving this
        /// block upward would store null values for those keys.
        /// </summary>
        private static Dictionary<ColumnConfigEnum, List<ExColumnConfigModel>> mColumnDict = new Dictionary<ColumnConfigEnum, List<ExColumnConfigModel>>()
        {
            { ColumnConfigEnum.AccPageColumn, mAccColumn },
            { ColumnConfigEnum.PlanPageColumn, mPlanColumn },
            { ColumnConfigEnum.GroupPageColumn, mGroupColumn },
            { ColumnConfigEnum.KeywordPageColumn, mKeywordColumn },
            { ColumnConfigEnum.IdeaPageColumn, mIdeaColumn },
            { ColumnConfigEnum.OcpcPage, mOcpcColumn },
            { ColumnConfigEnum.IdeaRecommendPage, mIdeaRecommendColumn },
            { ColumnConfigEnum.ImageAssetPage, mImageAssetsColumn },
            { ColumnConfigEnum.SearchWordPage, mSearchWord },
            { ColumnConfigEnum.BasicPage, mBasicColumn },
            { ColumnConfigEnum.ConvertPage, mConvertColumn },
            { ColumnConfigEnum.BaiduConvertPage, mBaiduConvertColumn },
            { ColumnConfigEnum.LandingPageConvertPage, mLandingPageConvertColumn }
        };

        /// <summary>
        /// 所有默认配置
        /// Key值请使用ColumnConfigEnum (below the lists it holds, as mColumnDict)
        /// </summary>
        private static Dictionary<ColumnConfigEnum, List<ExColumnConfigModel>> mConfigValueDicOld = new Dictionary<ColumnConfigEnum, List<ExColumnConfigModel>>()
        {
            {ColumnConfigEnum.Account, mAccColumn},
            {ColumnConfigEnum.Plan, mPlanColumn},
            {ColumnConfigEnum.Group, mGroupColumn},
            {ColumnConfigEnum.KeyWord,mKeywordColumn },
            {ColumnConfigEnum.Idea, mIdeaColumn },
            {ColumnConfigEnum.OCPC, mOcpcColumn },
            {ColumnConfigEnum.IdeaRecommend , mIdeaRecommendColumn},
            {ColumnConfigEnum.ImageAssets ,mImageAssetsColumn },
            {ColumnConfigEnum.SearchWord ,mSearchWord },
            {ColumnConfigEnum.Basic ,mBasicColumn },
            {ColumnConfigEnum.Convert,mConvertColumn },
            {ColumnConfigEnum.LandingPageConvert,mLandingPageConvertColumn },
            {ColumnConfigEnum.BaiduConvert ,mBaiduConvertColumn },
        };

        /// <summary>
        /// 报表类型
        /// </summary>
        public static List<int> mReportTypes = new List<int>() { 9, 10 };
    }
}

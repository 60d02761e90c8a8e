/*
 * Holds built-in grid column templates for the ten ColumnConfigEnum views registered in
 * InitColumn, and moves them between those static lists and the user's stored column settings.
 * InitColumn copies every template into a dictionary keyed by the enum's integer value.
 * SaveColumnConfig writes such a dictionary as JSON through AppConfig.Method under key 156. The
 * list-taking GetColumnConfig reads that JSON back, rebuilding and saving the defaults when it is
 * empty or unreadable, and returns only visible columns with fixed ones first. The parameterless
 * GetColumnConfig merges stored entries over the defaults, and GetModels hands out fresh copies of
 * one template.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

using Prilarix.ExControl;
using Prilarix.Editor.SogouSEM.Model;

using Microsoft.Win32;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    /// <summary>
    /// 表格列配置文件操作
    /// </summary>
    public partial class ColumnConfigHelper
    {
        /// <summary>
        /// A shared list of two integer codes; because it is public, static and mutable, any change
        /// made through it is seen by every caller in the process.
        /// </summary>
        public static List<int> mReportTypes = new List<int>() { 812, 814 };





        /// <summary>
        /// Static flag that starts false; every reader in the process sees the same value, whoever
        /// last set it.
        /// </summary>
        public static bool IsReport = false;

              #region 账户

        /// <summary>
        /// 账户
        /// </summary>
        public static List<ExColumnConfigModel> mAccColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel("状态",40,ColumnType.Image,"",PropertyName.status,0,true,true,""),
            new ExColumnConfigModel("账户ID",85,ColumnType.Number,"",PropertyName.acc_id,1,true,true,""),
            new ExColumnConfigModel("账户名",85,ColumnType.Text,"",PropertyName.acc_name,2,true,true,""),
            new ExColumnConfigModel("推广主体名",180,ColumnType.Text,"",PropertyName.p_name,3,true,true,""),

            new ExColumnConfigModel("总预算",85,ColumnType.Number,"",PropertyName.acc_budget,4,true,true,""),
            new ExColumnConfigModel("已花费",85,ColumnType.Number,"",PropertyName.acc_shows,5,true,true,""),
            new ExColumnConfigModel("剩余预算",85,ColumnType.Number,"",PropertyName.acc_shows,6,true,true,""),
            new ExColumnConfigModel("总预算消耗率(%)",110,ColumnType.Number,"",PropertyName.acc_shows,7,true,true,""),


            new ExColumnConfigModel("创意评分",65,ColumnType.Number,"",PropertyName.acc_shows,8,true,true,""),

            #region 统计数据

            new ExColumnConfigModel("展现量",85,ColumnType.Number,"",PropertyName.acc_shows,9,true,true,""),
            new ExColumnConfigModel("点击量",85,ColumnType.Number,"",PropertyName.acc_clicks,10,true,true,""),
            new ExColumnConfigModel("消费",85,ColumnType.Number,"",PropertyName.acc_cost,11,true,true,""),

            new ExColumnConfigModel("点击率(%)",75,ColumnType.Number,"",PropertyName.acc_click_radio,12,true,true,""),
            new ExColumnConfigModel("平均点击价格",95,ColumnType.Number,"",PropertyName.acc_avg_price,13,true,true,""),

            #endregion

        };
        #endregion

        #region 推广计划
        /// <summary>
        /// 计划
        /// </summary>
        public static List<ExColumnConfigModel> mPlanColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel("状态",40,ColumnType.Image,"",PropertyName.status,0,true,true,""),

            new ExColumnConfigModel("搜索引擎",80,ColumnType.Image,"",PropertyName.rd_type,1,true,true,""),
            new ExColumnConfigModel("账户名", 85, ColumnType.Text, "", PropertyName.acc_name,2, true, true, ""),
            new ExColumnConfigModel("推广计划名称",120,ColumnType.Text,"",PropertyName.plan_name,3,true,true,""),

            new ExColumnConfigModel("总预算",85,ColumnType.Number,"",PropertyName.plan_budget,4,true,true,""),
            new ExColumnConfigModel("已花费",85,ColumnType.Number,"",PropertyName.plan_cost,5,true,true,""),
            new ExColumnConfigModel("剩余预算",85,ColumnType.Number,"",PropertyName.left_budget,6,true,true,""),
            new ExColumnConfigModel("预算消耗率(%)",110,ColumnType.Number,"",PropertyName.plan_budget_cost_rate,7,true,true,""),

            new ExColumnConfigModel("创意评分",65,ColumnType.Number,"",PropertyName.creative_assess_avg_score,8,true,true,""),
            new ExColumnConfigModel("分地域设置",80,ColumnType.Image,"",PropertyName.IsAreaSetting,9,true,true,""),
            new ExColumnConfigModel("分时段设置",80,ColumnType.Image,"",PropertyName.IsAreaSetting,10,true,true,""),

            #region 统计数据            
            new ExColumnConfigModel("展现量",80,ColumnType.Number,"",PropertyName.acc_shows,11,true,true,""),
            new ExColumnConfigModel("点击量",80,ColumnType.Number,"",PropertyName.acc_clicks,12,true,true,""),
            new ExColumnConfigModel("消费",80,ColumnType.Number,"",PropertyName.acc_cost,13,true,true,""),
            new ExColumnConfigModel("点击率(%)",70,ColumnType.Number,"",PropertyName.acc_click_radio,14,true,true,""),
            new ExColumnConfigModel("平均点击价格",95,ColumnType.Number,"",PropertyName.acc_avg_price,15,true,true,"")
            #endregion

        };
        #endregion

        #region 推广组
        /// <summary>
        /// 推广组
        /// </summary>
        public static List<ExColumnConfigModel> mGroupColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel("状态",40,ColumnType.Image,"",PropertyName.status,0,true,true,""),
            new ExColumnConfigModel("搜索引擎",80,ColumnType.Image,"",PropertyName.rd_type,1,true,true,""),
            new ExColumnConfigModel("账户名", 85, ColumnType.Text, "", PropertyName.acc_name,2, true, true, ""),
            new ExColumnConfigModel("推广计划名称",120,ColumnType.Text,"",PropertyName.plan_name,3,true,true,""),
            new ExColumnConfigModel("推广组名称",100,ColumnType.Text,"",PropertyName.group_name,4,true,true,""),


            new ExColumnConfigModel("创意评分",65,ColumnType.Number,"",PropertyName.creative_assess_score,5,true,true,""),
             new ExColumnConfigModel("分地域设置",80,ColumnType.Image,"",PropertyName.IsAreaSetting,6,true,true,""),
              new ExColumnConfigModel("分时段设置",80,ColumnType.Image,"",PropertyName.IsAreaSetting,7,true,true,""),
               new ExColumnConfigModel("出价方式",80,ColumnType.Text,"",PropertyName.price_method_key,8,true,true,""),

            #region 统计数据            
            new ExColumnConfigModel("展现量",80,ColumnType.Number,"",PropertyName.acc_shows,9,true,true,""),
            new ExColumnConfigModel("点击量",80,ColumnType.Number,"",PropertyName.acc_clicks,10,true,true,""),
            new ExColumnConfigModel("消费",80,ColumnType.Number,"",PropertyName.acc_cost,11,true,true,""),
            new ExColumnConfigModel("点击率(%)",70,ColumnType.Number,"",PropertyName.acc_click_radio,12,true,true,""),
            new ExColumnConfigModel("平均点击价格",95,ColumnType.Number,"",PropertyName.acc_avg_price,13,true,true,"")
            #endregion

        };
        #endregion

        #region 关键词
        /// <summary>
        /// 关键词
        /// </summary>
        public static List<ExColumnConfigModel> mKeywordColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel("状态",40,ColumnType.Image,"",PropertyName.status,0,true,true,""),
            new ExColumnConfigModel("推广层级", 85, ColumnType.Image, "", PropertyName.reportLevelName, 1, true, true, ""),
            new ExColumnConfigModel("搜索引擎",80,ColumnType.Image,"",PropertyName.rd_type,2,true,true,""),
            new ExColumnConfigModel("推广计划名称",120,ColumnType.Text,"",PropertyName.plan_name,3,true,true,""),
            new ExColumnConfigModel("推广组名称",100,ColumnType.Text,"",PropertyName.group_name,4,true,true,""),
            new ExColumnConfigModel("关键词",100,ColumnType.Text,"",PropertyName.keyword,5,true,true,""),
            new ExColumnConfigModel("匹配方式",60,ColumnType.Text,"",PropertyName.match_name,6,true,true,""),


            new ExColumnConfigModel("ROI(%)",60,ColumnType.Number,"",PropertyName.keyword_roi,7,true,true,""),

            new ExColumnConfigModel("创意评分",65,ColumnType.Number,"",PropertyName.creative_assess_score,8,true,true,""),


           new ExColumnConfigModel("状态原因",80,ColumnType.Text,"",PropertyName.sb_reason,9,true,true,""),

            #region 统计数据            
            new ExColumnConfigModel("展现量",80,ColumnType.Number,"",PropertyName.acc_shows,10,true,true,""),
            new ExColumnConfigModel("点击量",80,ColumnType.Number,"",PropertyName.acc_clicks,11,true,true,""),
            new ExColumnConfigModel("消费",80,ColumnType.Number,"",PropertyName.acc_cost,12,true,true,""),
            new ExColumnConfigModel("点击率(%)",70,ColumnType.Number,"",PropertyName.acc_click_radio,13,true,true,""),
            new ExColumnConfigModel("平均点击价格",95,ColumnType.Number,"",PropertyName.acc_avg_price,14,true,true,"")
            #endregion

        };
        #endregion

        #region 创意
        /// <summary>
        /// 创意
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel("状态",40,ColumnType.Image,"",PropertyName.status,0,true,true,""),
            new ExColumnConfigModel("搜索引擎",80,ColumnType.Image,"",PropertyName.rd_type,2,true,true,""),
            new ExColumnConfigModel("推广计划名称",120,ColumnType.Text,"",PropertyName.plan_name,3,true,true,""),
            new ExColumnConfigModel("推广组名称",100,ColumnType.Text,"",PropertyName.group_name,4,true,true,""),
            new ExColumnConfigModel("创意评分",70,ColumnType.Number,"",PropertyName.creative_assess_score,5,true,true,""),
            new ExColumnConfigModel("标题（最大30字符）",200,ColumnType.Text,"",PropertyName.title,6,true,true,""),
            new ExColumnConfigModel("描述（60字符）",200,ColumnType.Text,"",PropertyName.describe1,7,true,true,""),
            new ExColumnConfigModel("访问网址",100,ColumnType.Text,"",PropertyName.pc_show_url,8,true,true,""),
          
            new ExColumnConfigModel("移动落地页",100,ColumnType.Text,"",PropertyName.m_visit_url,9,true,true,""),

            new ExColumnConfigModel("出价方式",80,ColumnType.Text,"",PropertyName.price_method_key,10,true,true,""),
            new ExColumnConfigModel("状态原因",80,ColumnType.Text,"",PropertyName.sb_reason,11,true,true,""),

            

            #region 统计数据          
            new ExColumnConfigModel("展现量",80,ColumnType.Number,"",PropertyName.acc_shows,12,true,true,""),
            new ExColumnConfigModel("点击量",80,ColumnType.Number,"",PropertyName.acc_clicks,13,true,true,""),
            new ExColumnConfigModel("消费",80,ColumnType.Number,"",PropertyName.acc_cost,14,true,true,""),
            new ExColumnConfigModel("点击率(%)",70,ColumnType.Number,"",PropertyName.acc_click_radio,15,true,true,""),
            new ExColumnConfigModel("平均点击价格",95,ColumnType.Number,"",PropertyName.acc_avg_price,16,true,true,"")
            #endregion


        };

        #endregion

        #region 基础属性
        /// <summary>
        /// 基础属性
        /// </summary>
        public static List<ExColumnConfigModel> mBasicColumn = new List<ExColumnConfigModel>()
        {
             new ExColumnConfigModel("状态",40,ColumnType.Image,"",PropertyName.status,0,true,true,""),
            new ExColumnConfigModel("账户名称",100,ColumnType.Image,"",PropertyName.acc_name,1,true,true,""),
            new ExColumnConfigModel("推广计划名称",120,ColumnType.Text,"",PropertyName.plan_name,2,true,true,""),
            new ExColumnConfigModel("推广组名称",100,ColumnType.Text,"",PropertyName.group_name,3,true,true,""),
            new ExColumnConfigModel("关键词",100,ColumnType.Text,"",PropertyName.keyword,4,true,true,""),
            new ExColumnConfigModel("匹配方式",60,ColumnType.Text,"",PropertyName.match_name,5,true,true,""),
            new ExColumnConfigModel("创意标题",200,ColumnType.Text,"",PropertyName.title,6,true,true,""),
            new ExColumnConfigModel("创意描述",200,ColumnType.Text,"",PropertyName.describe1,7,true,true,""),
            new ExColumnConfigModel("访问网址",200,ColumnType.Text,"",PropertyName.pc_show_url,8,true,true,""),

            new ExColumnConfigModel("目的URL（打开方式）",200,ColumnType.Text,"",PropertyName.opt_mode_url,9,true,true,""),
            new ExColumnConfigModel("移动访问网址",200,ColumnType.Text,"",PropertyName.m_show_domain,10,true,true,""),
            new ExColumnConfigModel("移动标题",200,ColumnType.Text,"",PropertyName.mTitle,11,true,true,""),
            new ExColumnConfigModel("移动描述",200,ColumnType.Text,"",PropertyName.mDescribe1,12,true,true,""),
            new ExColumnConfigModel("移动目的URL（打开方式）",200,ColumnType.Text,"",PropertyName.m_opt_mode_url,13,true,true,""),
        };

        #endregion

        #region  "转化"
        /// <summary>
        /// 转化
        /// </summary>
        public static List<ExColumnConfigModel> mConvertColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel("日期",100,ColumnType.Date,"",PropertyName.dt,0,true,true,""),
            new ExColumnConfigModel("转化名称",100,ColumnType.Image,"",PropertyName.conver_id,1,true,true,""),
            new ExColumnConfigModel("转化数",100,ColumnType.Number,"",PropertyName.convert_total_count,2,true,true,""),
            new ExColumnConfigModel("转化价值",90,ColumnType.Number,"",PropertyName.convert_total_value,3,true,true,""),
            new ExColumnConfigModel("转化成本",90,ColumnType.Number,"",PropertyName.convert_total_cost,4,true,true,""),
            new ExColumnConfigModel("转化率为",80,ColumnType.Number,"",PropertyName.convert_ratio,5,true,true,""),
   
        };

        #endregion

        #region "皇冠下的个性化推广样式"
        /// <summary>
        /// 皇冠下的个性化推广样式
        /// </summary>
        public static List<ExColumnConfigModel> mCrownStyleColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel("状态",40,ColumnType.Image,"",PropertyName.status,0,true,true,""),
            new ExColumnConfigModel("开始时间",100,ColumnType.Date,"",PropertyName.time_from,1,true,true,""),
            new ExColumnConfigModel("消耗皇冠(个)",100,ColumnType.Text,"",PropertyName.stg_cost,2,true,true,""),
            new ExColumnConfigModel("排名前(名)",100,ColumnType.Text,"",PropertyName.rank,3,true,true,""),
            new ExColumnConfigModel("出价方式",100,ColumnType.Text,"",PropertyName.price,4,true,true,""),
            new ExColumnConfigModel("出价",70,ColumnType.Text,"",PropertyName.price,5,true,true,""),
            new ExColumnConfigModel("稿件内容标题",200,ColumnType.Text,"",PropertyName.title,6,true,true,""),
            new ExColumnConfigModel("稿件内容描述",200,ColumnType.Text,"",PropertyName.info,7,true,true,""),
            new ExColumnConfigModel("稿件内容图片",200,ColumnType.Text,"",PropertyName.pic_url,8,true,true,""),
            new ExColumnConfigModel("转化链接",200,ColumnType.Text,"",PropertyName.url,9,true,true,"")

        };
        #endregion

        #region "皇冠下的榜单"
        /// <summary>
        /// 皇冠下的榜单
        /// </summary>
        public static List<ExColumnConfigModel> mCrownListColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel("日期",100,ColumnType.Date,"",PropertyName.dt,0,true,true,""),
            new ExColumnConfigModel("关键词ID",100,ColumnType.Number,"",PropertyName.keyword_id,1,true,true,""),
             new ExColumnConfigModel("榜单ID",100,ColumnType.Number,"",PropertyName.rank_id,2,true,true,""),
            new ExColumnConfigModel("关键词",100,ColumnType.Text,"",PropertyName.keyword,3,true,true,""),
            new ExColumnConfigModel("榜单1前一名",100,ColumnType.Text,"",PropertyName.rank_1_price,4,true,true,""),
            new ExColumnConfigModel("榜单3前一名",100,ColumnType.Text,"",PropertyName.rank_3_price,5,true,true,""),
            new ExColumnConfigModel("榜单5前一名",100,ColumnType.Text,"",PropertyName.rank_5_price,6,true,true,""),
            new ExColumnConfigModel("榜单10前一名",100,ColumnType.Text,"",PropertyName.rank_10_price,7,true,true,"")

        };
        #endregion

        #region "皇冠下的通用关键词推广"
        /// <summary>
        /// 皇冠下的通用关键词推广
        /// </summary>
        public static List<ExColumnConfigModel> mCrownCommonKeyColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel("状态",40,ColumnType.Image,"",PropertyName.status,0,true,true,""),
            new ExColumnConfigModel("榜单ID",100,ColumnType.Number,"",PropertyName.rank_id,1,true,true,""),
            new ExColumnConfigModel("关键词ID",100,ColumnType.Number,"",PropertyName.keyword_id,2,true,true,""),
            new ExColumnConfigModel("关键词",200,ColumnType.Text,"",PropertyName.keyword,3,true,true,""),
            new ExColumnConfigModel("开始时间",100,ColumnType.Date,"",PropertyName.time_from,4,true,true,""),
            new ExColumnConfigModel("截止时间",100,ColumnType.Date,"",PropertyName.time_to,5,true,true,""),
            new ExColumnConfigModel("出价方式",100,ColumnType.Text,"",PropertyName.price_method_key,6,true,true,""),
            new ExColumnConfigModel("出价",70,ColumnType.Text,"",PropertyName.price,7,true,true,""),
            new ExColumnConfigModel("标题",200,ColumnType.Text,"",PropertyName.title,8,true,true,""),
            new ExColumnConfigModel("描述",200,ColumnType.Text,"",PropertyName.summary,9,true,true,""),
            new ExColumnConfigModel("网页链接",100,ColumnType.Text,"",PropertyName.url,10,true,true,""),
            new ExColumnConfigModel("网页访问链接",100,ColumnType.Text,"",PropertyName.pc_dest_url,11,true,true,"")
        };
        #endregion


        /// <summary>
        /// 缓存，更少程序访问磁盘IO，关闭主程序时清除
        /// </summary>
       private static Dictionary<int, List<ExColumnConfigModel>> mCache = null;
        /// <summary>
        /// 普通保存表头信息
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveColumnConfig(Dictionary<int, List<ExColumnConfigModel>> aValue)
        {
            // Serialises the whole dictionary, with every view it contains, as one value under key
            // 156, the same key both GetColumnConfig overloads read back, so the three methods
            // must keep using the same key.
            try
            {
                // Properties whose value is null are left out of the JSON text.
                string tValue = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(aValue);

                // The result is whatever SetColumnConfig reports; a false from it is passed
                // straight to the caller without being logged.
                return AppConfig.Method.SetColumnConfig(156, tValue);
            }
            catch (System.Exception e)
            {
                // Any exception from serialising or storing is logged and turned into false, so
                // callers that ignore the return value, as both readers here do, simply continue
                // with their in-memory dictionary.
                Prilarix.Editor.SogouSEM.LogHelper.Log.Error("博思配置配置列配置文件时，程序异常Jw.Editor.SEM.Client.ColumnConfigHelper.SaveColumnConfig",e);
                return false;
            }
        }
        /// <summary>
        /// 普通读取表头信息
        /// </summary>
        /// <param name="types"></param>
        /// <param name="fixcount"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ExColumnConfigModel> GetColumnConfig(List<ColumnConfigEnum> types, out int fixcount)
        {
            // Set before the try so the out parameter is 0 on the early empty-list return and on
            // any exception; it only gets a real count once the whole pass succeeds.
            fixcount = 0;
            try
            {
                Dictionary<int, List<ExColumnConfigModel>> tCache = null;
                // Reads the raw JSON stored under the same key SaveColumnConfig writes to.
                string value = AppConfig.Method.GetColumnConfig(156);
                // Nothing stored yet: every view is rebuilt from the templates and persisted so
                // later calls find a value; the save result is ignored, and this call goes on with
                // the rebuilt defaults either way.
                if (string.IsNullOrEmpty(value))
                {
                    tCache = InitColumn();
                    SaveColumnConfig(tCache);
                }
                else
                {
                    // Text that deserialises to null is treated like a missing value: defaults are
                    // rebuilt and saved over it.
                    tCache = Prilarix.Common.MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(value);
                    if (tCache == null)
                    {
                        tCache = InitColumn();
                        SaveColumnConfig(tCache);
                    }
                }
                // Gives an empty list with fixcount left at 0.
                if (tCache == null)
                {
                    return new List<ExColumnConfigModel>();
                }
                // Visible columns are split into two buckets so fixed ones can be placed ahead of
                // draggable ones in the result.
                List<ExColumnConfigModel> tFixedCloumn = new List<ExColumnConfigModel>();
                List<ExColumnConfigModel> tDragCloumn = new List<ExColumnConfigModel>();
                int index = 0;

                // Types are visited in the order given, so within each bucket the first type's
                // columns come first; a type with no stored entry, a null list or an empty list
                // adds nothing and raises no error.
                foreach (ColumnConfigEnum itemEnum in types)
                {
                    if (tCache.TryGetValue((int)itemEnum, out List<ExColumnConfigModel> tCurrentColums)
                        && tCurrentColums != null && tCurrentColums.Count > 0)
                    {
                        foreach (ExColumnConfigModel item in tCurrentColums)
                        {
                            // Hidden columns are left out entirely and are not counted in
                            // fixcount.
                            if (item.IsShow)
                            {
                                // The stored entry is copied and then the copy's Index is
                                // overwritten with the local index value, so the stored Index is
                                // not what orders the result below.
                                ExColumnConfigModel temp = new ExColumnConfigModel();
                                temp.Copy(item);
                                temp.Index = index;
                                if (item.IsFixed)
                                {
                                    tFixedCloumn.Add(temp);
                                }
                                else
                                {
                                    tDragCloumn.Add(temp);
                                }
                            }
                        }
                    }
                }

              
                // OrderBy is a stable sort, so columns with equal Index keep the order they were
                // collected in: requested types first to last, each in its stored order.
                var fixordered = tFixedCloumn.OrderBy(x => x.Index);
          
                var dragOrdered = tDragCloumn.OrderBy(x => x.Index);
                List<ExColumnConfigModel> result = new List<ExColumnConfigModel>();
                // Fixed columns go first, then draggable ones. Example: stored visible columns A
                // (draggable), B (fixed), C (draggable) come out as B, A, C with fixcount 1.
                foreach (ExColumnConfigModel item in fixordered)
                {
                    result.Add(item);
                }
                foreach (ExColumnConfigModel item in dragOrdered)
                {
                    result.Add(item);
                }
                // fixcount tells the caller how many leading entries of the result are fixed
                // columns; an empty types list gives an empty result and 0.
                fixcount = tFixedCloumn.Count;

                return result;
            }
            catch (System.Exception e)
            {
                // On any exception an empty list is returned and fixcount stays 0.
                Prilarix.Editor.SogouSEM.LogHelper.Log.Error("博思配置配置列配置文件时，程序异常Jw.Editor.SEM.Client.ColumnConfigHelper.GetColumnConfig",e);
                return new List<ExColumnConfigModel>();
            }
        }

        /// <summary>
        /// Returns the column setup for every view, with stored user entries merged over the
        /// built-in templates. mCache holds the defaults from InitColumn; for each default key and
        /// each default column, a matching stored entry is used if one exists, otherwise the
        /// default. Example: template X, Y, Z and stored Y', W give X, Y', Z, because W matches no
        /// default. Order always follows the template, and stored views without a default key are
        /// dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>> GetColumnConfig()
        {
            try
            {
                // The defaults are built on the first call and reused on every later call; nothing
                // in this method rebuilds them.
                if (mCache == null)
                {
                    mCache = InitColumn();
                }
                // Reading and deserialising happen in one step; unlike the other overload there is
                // no separate empty-string check, so what an empty stored value yields depends on
                // MyJson.Deserialize.
                Dictionary<int, List<ExColumnConfigModel>> initConfig = Prilarix.Common.MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(AppConfig.Method.GetColumnConfig(156));
                if (initConfig == null)
                {
                    // With no usable stored config the defaults are saved and the shared mCache
                    // dictionary itself is returned, so a caller that edits it also changes the
                    // defaults every later call starts from.
                    SaveColumnConfig(mCache);
                    return mCache;
                }
                // A new dictionary is filled so the merge never adds to or reorders mCache's own
                // lists.
                Dictionary<int, List<ExColumnConfigModel>> rValue = new Dictionary<int, List<ExColumnConfigModel>>();
                // Only keys present in the defaults are walked, so a stored view with no template
                // key never appears in the result.
                foreach (var key in mCache.Keys)
                {
                    rValue[key] = new List<ExColumnConfigModel>();
                    List<ExColumnConfigModel> orgList = mCache[key];
                    if (!initConfig.ContainsKey(key))
                    {
                        // A view missing from storage gets the default entries themselves, the
                        // same instances held in mCache, not copies.
                        rValue[key].AddRange(orgList);
                    }
                    else
                    {
                        List<ExColumnConfigModel> userConfig = initConfig[key];
                        foreach (var oriItem in orgList)
                        {
                            // A stored entry replaces a default when Column matches and, if the
                            // default has a PropertyName, that matches too; a default with an
                            // empty PropertyName matches on Column alone. Find takes the first
                            // match, so any later duplicate in the stored list is ignored. A
                            // stored key holding a null list makes Find throw, which ends in the
                            // catch.
                            ExColumnConfigModel useritem = userConfig.Find(x => x.Column == oriItem.Column &&
                                       (string.IsNullOrEmpty(oriItem.PropertyName) || x.PropertyName == oriItem.PropertyName));
                            if (useritem != null)
                            {
                                rValue[key].Add(useritem);
                            }
                            else
                            {
                                // A template column absent from the stored JSON still appears with
                                // its default settings, while stored entries that match no default
                                // are left out.
                                rValue[key].Add(oriItem);
                            }
                        }
                    }
                }



                return rValue;
            }
            catch (System.Exception ex)
            {
                Prilarix.Editor.SogouSEM.LogHelper.Log.Error("博思配置配置列配置文件时，程序异常Jw.Editor.SEM.Client.ColumnConfigHelper.GetColumnConfig", ex);
                // On failure this overload returns null rather than an empty dictionary, so
                // callers must check for null.
                return null;
            }
        }
        /// <summary>
        /// 初始化表格列，先拖动列后固定列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>> InitColumn()
        {
            // Builds a new dictionary on each call, one entry per view keyed by
            // (int)ColumnConfigEnum, each holding copies of that view's template entries, so
            // editing the result never touches the static lists.
            Dictionary<int, List<ExColumnConfigModel>> tCache = new Dictionary<int, List<ExColumnConfigModel>>();
            // AddColumn skips an entry matching one already added under the same key, so a
            // template that repeats a Column and PropertyName pair contributes it only once.
            AddColumn(ColumnConfigEnum.账户, mAccColumn, tCache);
            AddColumn(ColumnConfigEnum.推广计划, mPlanColumn, tCache);
            AddColumn(ColumnConfigEnum.推广组, mGroupColumn, tCache);
            AddColumn(ColumnConfigEnum.关键词, mKeywordColumn, tCache);
            AddColumn(ColumnConfigEnum.创意, mIdeaColumn, tCache);

            AddColumn(ColumnConfigEnum.基础列, mBasicColumn, tCache);
            AddColumn(ColumnConfigEnum.转化, mConvertColumn, tCache);
            AddColumn(ColumnConfigEnum.皇冠下的个性化推广样式, mCrownStyleColumn, tCache);
            AddColumn(ColumnConfigEnum.皇冠下的榜单, mCrownListColumn, tCache);
            AddColumn(ColumnConfigEnum.皇冠下的通用关键词推广, mCrownCommonKeyColumn, tCache);
            return tCache;
        }
        /// <summary>
        /// 添加模型
        /// </summary>
        /// <param name="columnConfigEnum"></param>
        /// <param name="models"></param>
        /// <param name="katuci"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddColumn( ColumnConfigEnum columnConfigEnum, List<ExColumnConfigModel> models , Dictionary<int, List<ExColumnConfigModel>> katuci )
        {
            // Keys are the enum's integer value, matching how both GetColumnConfig overloads look
            // views up.
            int key = (int)columnConfigEnum;
            // An existing list for the key is extended rather than replaced, so calling again with
            // the same key only adds entries not already present.
            if (!katuci.ContainsKey(key))
            {
                katuci[key] = new List<ExColumnConfigModel>();
            }
            foreach (var item in models)
            {
                // Same match rule the merge in GetColumnConfig uses: equal Column and, when the
                // incoming model has a PropertyName, equal PropertyName. Example: two template
                // entries with equal Column and equal PropertyName give one column; equal Column
                // but different PropertyName give two.
                if (katuci[key].Find(r => r.Column == item.Column && (string.IsNullOrEmpty(item.PropertyName) || r.PropertyName == item.PropertyName)) == null)
                {
                    // A copy is stored so later edits to the dictionary leave the static template
                    // unchanged.
                    ExColumnConfigModel temp = new ExColumnConfigModel();
                    temp.Copy(item);
                    katuci[key].Add(temp);
                }
            }
        }
        /// <summary>
        /// Returns a fresh copy of one view's built-in template, ignoring any stored user settings,
        /// so it always reflects the defaults regardless of what GetColumnConfig would merge in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ExColumnConfigModel> GetModels(ColumnConfigEnum aEnum) 
        {
            try
            {
                switch (aEnum)
                {
                    case ColumnConfigEnum.账户:
                        return CopyColumnConfig(mAccColumn);
                    case ColumnConfigEnum.推广计划:
                        return CopyColumnConfig(mPlanColumn);
                    case ColumnConfigEnum.推广组:
                        return CopyColumnConfig(mGroupColumn);
                    case ColumnConfigEnum.关键词:
                        return CopyColumnConfig(mKeywordColumn);
                    case ColumnConfigEnum.创意:
                        return CopyColumnConfig(mIdeaColumn);

                    case ColumnConfigEnum.基础列:
                        return CopyColumnConfig(mBasicColumn);
                    case ColumnConfigEnum.转化:
                        return CopyColumnConfig(mConvertColumn);
                    case ColumnConfigEnum.皇冠下的个性化推广样式:
                        return CopyColumnConfig(mCrownStyleColumn);
                    case ColumnConfigEnum.皇冠下的榜单:
                        return CopyColumnConfig(mCrownListColumn);
                    case ColumnConfigEnum.皇冠下的通用关键词推广:
                        return CopyColumnConfig(mCrownCommonKeyColumn);
                   


                    // Any ColumnConfigEnum value without a case above returns null, so callers
                    // need a null check.
                    default:
                        return null;
                }
            }
            catch(Exception ex)
            {
                // Errors while copying are logged and also give null.
                Prilarix.Editor.SogouSEM.LogHelper.Log.Error("博思配置配置列配置文件时，程序异常Jw.Editor.SEM.Client.ColumnConfigHelper.GetModels", ex);
                return null;
            }
        }
        /// <summary>
        /// 复制一份出来使用，
        /// </summary>
        /// <param name="orgItems"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<ExColumnConfigModel> CopyColumnConfig(List<ExColumnConfigModel> orgItems)
        {
            // Each item is copied into a new model with Copy, so the caller can change the
            // returned columns without changing the static template; a null list throws inside the
            // loop, which GetModels catches.
            List<ExColumnConfigModel> rValue = new List<ExColumnConfigModel>();
            foreach (ExColumnConfigModel item in orgItems)
            {
                ExColumnConfigModel temp = new ExColumnConfigModel();
                temp.Copy(item);
                rValue.Add(temp);
            }
            // The result keeps the template's order and count, including any entries that repeat a
            // Column, since no match rule is applied here.
            return rValue;
        }
    }
}

/*
 * Holds the built-in column layouts for six grid types and turns them, together with a copy stored
 * under key 308, into the column lists the grids display. InitColumn copies the six static lists
 * into a dictionary keyed by the enum's int value, dropping repeated ColumnName entries, and
 * SaveColumnConfig serializes such a dictionary to one JSON string and stores it.
 * GetColumnConfig(types, out fixcount) loads the stored dictionary, seeding and saving the
 * defaults when nothing usable is stored, then returns copies of the shown columns with the fixed
 * ones first. The parameterless GetColumnConfig instead lays the stored columns over a cached
 * default set by column name and returns the whole dictionary.
 */
using Prilarix.ExControl;
using Prilarix.QianChuan.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Prilarix.QianChuan.Client.Common
{
    /// <summary>
    /// All members are static, so the default lists and the cache in mDefaultColumns are shared by
    /// every caller in the process; the default lists are public and mutable, and InitColumn and
    /// GetModels copy whatever they hold at the moment of the call.
    /// </summary>
    public class ColumnConfigHelper
    {
        public static List<int> mReportTypes = new List<int>() { 7 };
        public static bool IsReport = false;

        /// <summary>
        /// Full path of config.ini in the application's base directory, computed once when the
        /// class is first used.
        /// </summary>
        private static string iniName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
        /// <summary>
        /// Defaults for ColumnConfigEnum.账户列表. In every list here Index equals OriIndex, IsShow
        /// decides whether GetColumnConfig(types, out fixcount) returns the column, and IsFixed
        /// puts it in the leading fixed group.
        /// </summary>
        public static List<ExColumnConfigModel> mAccColumn = new List<ExColumnConfigModel>() {
        new ExColumnConfigModel()
        {
            // IsShow is false, so with the defaults this column is left out of the lists
            // GetColumnConfig(types, out fixcount) builds; the two fixed columns below give
            // fixcount = 2 when this type is requested alone.
            ColumnName="State",
            Name="账户状态",
            Type=(int)ColumnConfigEnum.账户列表,
            Index=0,
            OriIndex=0,
            Width=120,
            IsShow=false,
            IsFixed=false,
            IsDefaultShow=false,
        },
         new ExColumnConfigModel()
        {
            ColumnName="CreationTime",
            Name="创建时间",
            Type=(int)ColumnConfigEnum.账户列表,
            Index=1,
            OriIndex=1,
            Width=170,
            IsShow=true,
            IsFixed=true,
            IsDefaultShow=true,
        },
          new ExColumnConfigModel()
        {
            ColumnName="Balance.RealTimeBalance",
            Name="账户余额",
            Type=(int)ColumnConfigEnum.账户列表,
            Index=2,
            OriIndex=2,
            Width=120,
            IsShow=true,
            IsFixed=true,
            IsDefaultShow=true,
        },
        };
        /// <summary>
        /// Defaults for ColumnConfigEnum.单元列表. Two entries share the ColumnName StateText;
        /// addColumn keeps only the first, so InitColumn stores 7 of these 8 columns while
        /// GetModels returns all 8.
        /// </summary>
        public static List<ExColumnConfigModel> mGroupColumn = new List<ExColumnConfigModel>() {
         new ExColumnConfigModel()
        {
            // Hidden by default through IsShow=false; Name below is the only fixed column of this
            // type.
            ColumnName="SeedAudienceNames",
            Name="种子人群",
            Type=(int)ColumnConfigEnum.单元列表,
            Index=0,
            OriIndex=0,
            Width=120,
            IsShow=false,
            IsFixed=false,
            IsDefaultShow=false,
        },
          new ExColumnConfigModel()
        {
            ColumnName="Name",
            Name="广告名称",
            Type=(int)ColumnConfigEnum.单元列表,
            Index=1,
            OriIndex=1,
            Width=300,
            IsShow=true,
            IsFixed=true,
            IsDefaultShow=true,
        },
            new ExColumnConfigModel()
        {
            ColumnName="CreationTime",
            Name="创建时间",
            Type=(int)ColumnConfigEnum.单元列表,
             Index=2,
            OriIndex=2,
            Width=170,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
             new ExColumnConfigModel()
        {
            ColumnName="DaMi",
            Name="大秘推广",
            Type=(int)ColumnConfigEnum.单元列表,
             Index=3,
             OriIndex=3,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
              new ExColumnConfigModel()
        {
            ColumnName="StateText",
            Name="成交状态",
            Type=(int)ColumnConfigEnum.单元列表,
             Index=4,
             OriIndex=4,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
              new ExColumnConfigModel()
        {
            ColumnName="StateText",
            Name="审核状态",
            Type=(int)ColumnConfigEnum.单元列表,
            Index=5,
            OriIndex=5,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
              new ExColumnConfigModel()
        {
            ColumnName="Platform_Num",
            Name="投放平台",
            Type=(int)ColumnConfigEnum.单元列表,
            Index=6,
            OriIndex=6,
            Width=100,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
          new ExColumnConfigModel()
        {
            ColumnName="Schedule_Num",
            Name="投放时间",
            Type=(int)ColumnConfigEnum.单元列表,
            Index=7,
            OriIndex=7,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
        };
        /// <summary>
        /// Defaults for ColumnConfigEnum.广告列表. Index values skip 4 and 11 to 19, but
        /// GetColumnConfig(types, out fixcount) overwrites Index on every copy it returns, so list
        /// position alone sets the order there.
        /// </summary>
        public static List<ExColumnConfigModel> mPlanColumn = new List<ExColumnConfigModel>() {
        new ExColumnConfigModel()
        {
            // Traced with the defaults and types = [广告列表]: this hidden column is skipped, Name is
            // the one fixed column, and the remaining 10 shown columns follow it, so 11 columns
            // come back with fixcount = 1.
            ColumnName="State",
            Name="推广状态",
            Type=(int)ColumnConfigEnum.广告列表,
            Index=0,
            OriIndex=0,
            Width=120,
            IsShow=false,
            IsFixed=false,
            IsDefaultShow=false,
        },
          new ExColumnConfigModel()
        {
            ColumnName="Name",
            Name="推广名称",
            Type=(int)ColumnConfigEnum.广告列表,
            Index=1,
            OriIndex=1,
            Width=270,
            IsShow=true,
            IsFixed=true,
            IsDefaultShow=true,
        },
           new ExColumnConfigModel()
        {
            ColumnName="Id",
            Name="推广ID",
            Type=(int)ColumnConfigEnum.广告列表,
             Index=2,
            OriIndex=2,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
            new ExColumnConfigModel()
        {
            ColumnName="CreationTime",
            Name="创建时间",
            Type=(int)ColumnConfigEnum.广告列表,
             Index=3,
            OriIndex=3,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
          new ExColumnConfigModel()
        {
            ColumnName="Schedule_CSV",
            Name="投放时间",
            Type=(int)ColumnConfigEnum.广告列表,
             Index=5,
            OriIndex=5,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },

          new ExColumnConfigModel()
        {
            ColumnName="Platform_CSV",
            Name="投放平台",
            Type=(int)ColumnConfigEnum.广告列表,
             Index=6,
               OriIndex=6,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
           new ExColumnConfigModel()
        {
            ColumnName="AdOwner",
            Name="推广创建者",
            Type=(int)ColumnConfigEnum.广告列表,
             Index=7,
              OriIndex=7,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
            new ExColumnConfigModel()
        {
            ColumnName="QLB_RuleUnion",
            Name="质量保障",
            Type=(int)ColumnConfigEnum.广告列表,
             Index=8,
               OriIndex=8,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
              new ExColumnConfigModel()
        {
            ColumnName="StateText",
            Name="成交状态",
            Type=(int)ColumnConfigEnum.广告列表,
             Index=9,
               OriIndex=9,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
           new ExColumnConfigModel()
        {
            ColumnName="AuditStatus",
            Name="审核状态",
            Type=(int)ColumnConfigEnum.广告列表,
             Index=10,
               OriIndex=10,
           Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
           new ExColumnConfigModel()
        {
            ColumnName="float_Budget",
            Name="推广预算",
            Type=(int)ColumnConfigEnum.广告列表,
            Index=20,
            OriIndex=20,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
              new ExColumnConfigModel()
        {
            ColumnName="double_ppc",
            Name="平均点击单价",
            Type=(int)ColumnConfigEnum.广告列表,
            Index=21,
           OriIndex=21,
           Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },

        };

        /// <summary>
        /// Defaults for ColumnConfigEnum.素材列表. Id appears twice (推广ID and 素材ID), so addColumn keeps
        /// only the first and InitColumn stores 7 of the 8 entries, while GetModels returns both.
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaColumn = new List<ExColumnConfigModel>() {
        new ExColumnConfigModel()
        {
            // Unlike the first entry of the other lists, this one is shown (IsShow=true) while
            // IsDefaultShow is false; Title below is the only fixed column of this type.
            ColumnName="IsTimes",
            Name="是否稳量计划",
            Type=(int)ColumnConfigEnum.素材列表,
            Index=0,
            OriIndex=0,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=false,
        },
        new ExColumnConfigModel()
        {
            ColumnName="Title",
            Name="标题文案",
            Type=(int)ColumnConfigEnum.素材列表,
            Index=1,
            OriIndex=1,
            Width=150,
            IsShow=true,
            IsFixed=true,
            IsDefaultShow=true,
        },
         new ExColumnConfigModel()
        {
            ColumnName="AdDistributeState",
            Name="投放状态",
            Type=(int)ColumnConfigEnum.素材列表,
            Index=2,
            OriIndex=2,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
          new ExColumnConfigModel()
        {
            ColumnName="Id",
            Name="推广ID",
            Type=(int)ColumnConfigEnum.素材列表,
            Index=3,
             OriIndex=3,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
           new ExColumnConfigModel()
        {
            ColumnName="Name",
            Name="推广名称",
            Type=(int)ColumnConfigEnum.素材列表,
            Index=4,
             OriIndex=4,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
          new ExColumnConfigModel()
        {
            ColumnName="CreationTime",
            Name="创建时间",
            Type=(int)ColumnConfigEnum.素材列表,
            Index=5,
             OriIndex=5,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
             new ExColumnConfigModel()
        {
            ColumnName="Id",
            Name="素材ID",
            Type=(int)ColumnConfigEnum.素材列表,
            Index=6,
             OriIndex=6,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
              new ExColumnConfigModel()
        {
            ColumnName="StateText",
            Name="成交状态",
            Type=(int)ColumnConfigEnum.素材列表,
            Index=7,
             OriIndex=7,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
        };


        /// <summary>
        /// Defaults for ColumnConfigEnum.关键词列表. The Name and Id entries carry Type 素材列表, but
        /// InitColumn and GetModels file every entry under the key they are called with and the
        /// methods here never read Type, so all 7 land under 关键词列表.
        /// </summary>
        public static List<ExColumnConfigModel> KeywordColumn = new List<ExColumnConfigModel>() {
        new ExColumnConfigModel()
        {
            // Hidden by default; KeyWord below is the only fixed column of this type.
            ColumnName="State",
            Name="关键词状态",
            Type=(int)ColumnConfigEnum.关键词列表,
            Index=0,
            OriIndex=0,
            Width=120,
            IsShow=false,
            IsFixed=false,
            IsDefaultShow=false,
        },
        new ExColumnConfigModel()
        {
            ColumnName="KeyWord",
            Name="关键词",
            Type=(int)ColumnConfigEnum.关键词列表,
            Index=1,
             OriIndex=1,
            Width=120,
            IsShow=true,
            IsFixed=true,
            IsDefaultShow=true,
        },
         new ExColumnConfigModel()
        {
            ColumnName="Name",
            Name="推广名称",
            Type=(int)ColumnConfigEnum.素材列表,
            Index=2,
           OriIndex=2,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
          new ExColumnConfigModel()
        {
            ColumnName="Id",
            Name="推广ID",
            Type=(int)ColumnConfigEnum.素材列表,
            Index=3,
             OriIndex=3,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
      
          new ExColumnConfigModel()
        {
            ColumnName="CreationTime",
            Name="创建时间",
            Type=(int)ColumnConfigEnum.关键词列表,
            Index=4,
           OriIndex=4,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
             new ExColumnConfigModel()
        {
            ColumnName="StateText",
            Name="成交状态",
            Type=(int)ColumnConfigEnum.关键词列表,
            Index=5,
            OriIndex=5,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },
               new ExColumnConfigModel()
        {
            ColumnName="RecentBid",
            Name="推荐出价",
            Type=(int)ColumnConfigEnum.关键词列表,
           Index=6,
           OriIndex=6,
            Width=120,
            IsShow=true,
            IsFixed=false,
            IsDefaultShow=true,
        },


        };

        /// <summary>
        /// Defaults for ColumnConfigEnum.更多报表, 38 entries with Index 0 to 37 and none fixed.
        /// StateText appears twice, so InitColumn stores 37 of them, and a grid built from types =
        /// [更多报表] with those defaults gets 37 columns and fixcount = 0.
        /// </summary>
        public static List<ExColumnConfigModel> mShowColumn= new List<ExColumnConfigModel>() {
                     new ExColumnConfigModel()
            {
                // Some ColumnName values, such as this one, contain a dot; the matching in this
                // class compares the whole string, so a stored entry must carry exactly the same
                // text, case aside in the merging GetColumnConfig.
                ColumnName="EncryptStat.Time",
                Name="日期",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=0,
                OriIndex=0,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
            new ExColumnConfigModel()
            {
                ColumnName="Name",
                Name="账户",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=1,
                OriIndex=1,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
            new ExColumnConfigModel()
            {
                ColumnName="Id",
                Name="推广ID",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=2,
                OriIndex=2,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                        new ExColumnConfigModel()
            {
                ColumnName="CreationTime",
                Name="创建时间",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=3,
                OriIndex=3,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                        new ExColumnConfigModel()
            {
                ColumnName="Platform_Num",
                Name="投放平台",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=4,
                OriIndex=4,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                        new ExColumnConfigModel()
            {
                ColumnName="Schedule_Num",
                Name="投放时间",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=5,
                OriIndex=5,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                   new ExColumnConfigModel()
            {
                ColumnName="StateText",
                Name="成交状态",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=6,
                OriIndex=6,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="StateText",
                Name="审核状态",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=7,
                OriIndex=7,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="AdOwner",
                Name="推广创建者",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=8,
                OriIndex=8,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="ShowTime",
                Name="获取结果时间",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=9,
                OriIndex=9,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="ConversionCost",
                Name="粉丝成本",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=10,
                OriIndex=10,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="CommentCost",
                Name="评论成本",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=11,
                OriIndex=11,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="LikeCost",
                Name="点赞成本",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=12,
                OriIndex=12,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="ForwardCost",
                Name="转发成本",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=13,
                OriIndex=13,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="String1",
                Name="首日ROI",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=14,
                OriIndex=14,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="3DayCVR",
                Name="3日转化率",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=15,
                OriIndex=15,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="String19",
                Name="3日ROI",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=16,
                OriIndex=16,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="String22",
                Name="3日化粉率",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=17,
                OriIndex=17,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="7DayCVR",
                Name="7日转化率",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=18,
                OriIndex=18,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="String23",
                Name="7日ROI",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=19,
                OriIndex=19,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="Likes",
                Name="点赞",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=20,
                OriIndex=20,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="Comments",
                Name="评论",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=21,
                OriIndex=21,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="Forwards",
                Name="转发",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=22,
                OriIndex=22,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="PlayOver3SCount",
                Name="有效播放",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=23,
                OriIndex=23,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="String45",
                Name="商品点击量",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=24,
                OriIndex=24,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="OrderCountII",
                Name="总订单数",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=25,
                OriIndex=25,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="CostROI",
                Name="ROI实时",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=26,
                OriIndex=26,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="TotalActionCount",
                Name="总转化",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=27,
                OriIndex=27,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
            new ExColumnConfigModel()
            {
                ColumnName="GuessOrderAmount",
                Name="总成交金额",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=28,
                OriIndex=28,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="Vv",
                Name="首次转化量",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=29,
                OriIndex=29,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="Percent270_II",
                Name="完播率",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=30,
                OriIndex=30,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="CreativeCvr",
                Name="转化率",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=31,
                OriIndex=31,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="CpaAvg",
                Name="平均转化成本",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=32,
                OriIndex=32,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                   new ExColumnConfigModel()
            {
                ColumnName="Statcost",
                Name="消费",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=33,
                OriIndex=33,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="AdShows",
                Name="展示量",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=34,
                OriIndex=34,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="AdClicks",
                Name="点击量",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=35,
                OriIndex=35,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="CtrDisplay",
                Name="点击率",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=36,
                OriIndex=36,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                                               new ExColumnConfigModel()
            {
                ColumnName="Cpc",
                Name="平均点击成本",
                Type=(int)ColumnConfigEnum.更多报表,
                Index=37,
                OriIndex=37,
                Width=120,
                IsShow=true,
                IsFixed=false,
                IsDefaultShow=true,
            },
                 
        };
        /// <summary>
        /// Cache of InitColumn's result, filled on the first call of the parameterless
        /// GetColumnConfig and reused after that; the other methods build fresh dictionaries and do
        /// not touch it. That method hands out its lists directly, so a caller that edits them
        /// edits the cache.
        /// </summary>
        private static Dictionary<int, List<ExColumnConfigModel>> mDefaultColumns=null;

        /// <summary>
        /// Stores the whole dictionary, keyed by the enum's int value, as one JSON string under key
        /// 308; returns the store call's result, or false after logging if serializing or storing
        /// throws.
        /// </summary>
        public static bool SaveColumnConfig(Dictionary<int, List<ExColumnConfigModel>> aValue)
        {
            try
            {

                // Every type present in aValue is written together into this one string; nothing
                // is saved per type.
                string config = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(aValue, "");
                return Data.V3.Ellanix.DataManager.Methods.SetColumnConfig(308, config);

            }
            catch (Exception ex)
            {
                // Logs under the method's own name obtained by reflection and reports failure
                // through the return value instead of rethrowing.
                LogHelper.Log.Error(MethodInfo.GetCurrentMethod().Name, ex);
                return false;
            }
        }
        /// <summary>
        /// Builds the column list for a grid that shows one or more types side by side: copies of
        /// each type's shown columns, fixed ones first, with fixcount set to how many lead the
        /// list. With the defaults and types = [账户列表, 单元列表], 账户列表 gives fixed CreationTime and
        /// Balance.RealTimeBalance and 单元列表 gives fixed Name, so fixcount = 3; when the stored copy
        /// came from InitColumn, five non-fixed 单元列表 columns follow those three.
        /// </summary>
        public static List<ExColumnConfigModel> GetColumnConfig(List<ColumnConfigEnum> types, out int fixcount)
        {
            // Set before the try so that an early return or a caught exception leaves it at 0.
            fixcount = 0;
            try
            {
                Dictionary<int, List<ExColumnConfigModel>> res = null;
                // This reads the stored config through AppConfig.Method, while SaveColumnConfig
                // and the merging overload use Data.V3.Ellanix.DataManager.Methods, both with key
                // 308.
                string config = AppConfig.Method.GetColumnConfig(308);
                // An empty or null string means nothing has been stored yet, so the defaults are
                // built and written back; the save's result is not checked, so the defaults are
                // still used for this call if saving fails.
                if (string.IsNullOrEmpty(config))
                {
                    res = InitColumn();
                    SaveColumnConfig(res);
                }
                else
                {
                    // A string that deserializes to null is treated like no config at all, and the
                    // defaults are saved over it.
                    res = Prilarix.Common.MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(config);
                    if (res == null)
                    {
                        res = InitColumn();
                        SaveColumnConfig(res);
                    }
                }
                if (res == null)
                {
                    return new List<ExColumnConfigModel>();
                }
                // Fixed and non-fixed columns are collected apart so that all fixed columns
                // precede the others across every requested type, not only within one type.
                List<ExColumnConfigModel> fixedColumn = new List<ExColumnConfigModel>();
                var nofixColumn = new List<ExColumnConfigModel>();
                int index = 0;
                // Types are processed in the order given, which is also the order their columns
                // keep within the fixed group and within the non-fixed group.
                foreach (var cType in types)
                {
                    // If the stored config lacks this type, for example one saved before the type
                    // was added, the built-in defaults for that type are used instead.
                    var models = res.ContainsKey((int)cType) ? res[(int)cType] : GetModels(cType);
                    // GetModels returns null for enum values it has no list for, and a stored list
                    // may be empty; either way the type adds no columns and the loop moves on.
                    if (models == null || models.Count == 0)
                    {
                        continue;
                    }
                    foreach (var item in models)
                    {
                        // Only IsShow decides inclusion; hidden columns are dropped here rather
                        // than passed on with a flag.
                        if (item.IsShow)
                        {
                            // The returned items are new objects filled by Copy, not the model
                            // objects held in res.
                            var nItem = new ExColumnConfigModel();
                            nItem.Copy(item);
                            // index starts at 0 and the loop never changes it, so every copy gets
                            // Index 0; the stable OrderBy calls below then keep the order of
                            // addition, that is the order of types and, inside each, the stored
                            // list order.
                            nItem.Index = index;
                            if (item.IsFixed)
                            {
                                fixedColumn.Add(nItem);
                            }
                            else
                            {
                                nofixColumn.Add(nItem);
                            }
                        }
                    }
                }
               // OrderBy is a stable sort, so columns with equal Index keep their relative order.
               var tFixed= fixedColumn.OrderBy(p => p.Index).ToList();
                var tnoFixed = nofixColumn.OrderBy(p => p.Index).ToList();

                // Fixed columns are appended first, then the rest, so the first fixcount entries
                // are exactly the fixed ones.
                List<ExColumnConfigModel> allColumns = new List<ExColumnConfigModel>();
                foreach (var item in tFixed) {

                    allColumns.Add(item);
                }
                foreach (var item in tnoFixed)
                {

                    allColumns.Add(item);
                }
                // Counts the fixed columns across all requested types, equal to the number that
                // lead allColumns.
                fixcount = fixedColumn.Count;
                return allColumns;

            }
            catch (Exception ex)
            {
                // On any exception the caller gets an empty list, and fixcount stays 0 because it
                // is only assigned just before the normal return.
                LogHelper.Log.Error(MethodInfo.GetCurrentMethod().Name, ex);
                return new List<ExColumnConfigModel>();
            }
        }
        /// <summary>
        /// Returns every default type's full column list with stored settings laid over the
        /// defaults by column name, for work on the whole configuration. The result follows the
        /// defaults: types and columns present only in the stored copy are dropped, and the order
        /// is the default order, not the stored one. The merged result is not saved here. Returns
        /// null after logging if anything throws, for example a stored column whose ColumnName is
        /// null, since ToLower is called on it.
        /// </summary>
        public static Dictionary<int, List<ExColumnConfigModel>> GetColumnConfig()

        {
            try
            {
                // Built on first use and then kept, so changes made to the static default lists
                // after that first call are not seen by this method.
                if (mDefaultColumns == null)
                {
                    mDefaultColumns=  InitColumn();
                }
                // Reads through Data.V3.Ellanix.DataManager.Methods with key 308, the same store
                // SaveColumnConfig writes to.
                var objConfigs = Prilarix.Common.MyJson.Deserialize<Dictionary<int, List<Prilarix.ExControl.ExColumnConfigModel>>>(Data.V3.Ellanix.DataManager.Methods.GetColumnConfig(308));
                // With nothing usable stored, the defaults are saved and the cached dictionary
                // itself is returned, not a copy.
                if (objConfigs == null)
                {
                    SaveColumnConfig(mDefaultColumns);
                    return mDefaultColumns;
                }
                // A new dictionary is filled, but its lists hold the same model objects as the
                // cache or the deserialized config, not copies.
                Dictionary<int, List<ExColumnConfigModel>> NewConfigs = new Dictionary<int, List<ExColumnConfigModel>>();
                foreach (int aType in mDefaultColumns.Keys)
                {
                    NewConfigs[aType] = new List<ExColumnConfigModel>();
                    var sourecConfig = mDefaultColumns[aType];
                    // A type missing from the stored copy takes all its default columns, as shared
                    // references into mDefaultColumns.
                    if (!objConfigs.ContainsKey(aType))
                    {
                        NewConfigs[aType].AddRange(sourecConfig);
                    }
                    else
                    {
                        var objConfig = objConfigs[aType];
                        foreach (var oriItem in sourecConfig)
                        {
                            // Names are compared after ToLower, so a stored State matches a
                            // default state; Find returns the first match, so if the stored list
                            // repeats a name only its first entry counts. Example: stored 广告列表 =
                            // [Name with Width 300, OldCol] yields State (default), Name (stored,
                            // Width 300), then the other defaults, and OldCol is gone.
                            var existItem = objConfig.Find(a => a.ColumnName.ToLower().Equals(oriItem.ColumnName.ToLower()));
                            if (existItem != null)
                            {
                                // The stored item is taken whole, so its Width, IsShow, IsFixed
                                // and Index replace the default values for this column.
                                NewConfigs[aType].Add(existItem);

                            }
                            else
                            {
                                // A default column absent from the stored copy, such as one added
                                // to the static lists after the config was saved, enters with its
                                // default settings.
                                NewConfigs[aType].Add(oriItem);
                            }
                        }
                    }
                }
                return NewConfigs;
            }
            catch (Exception ex)
            {
                // Callers get null on failure here, unlike the other overload, which returns an
                // empty list.
                LogHelper.Log.Error(MethodInfo.GetCurrentMethod().Name, ex);
                return null;
            }
        }
        /// <summary>
        /// Builds a fresh dictionary of copies of all six default lists, keyed by the enum's int
        /// value, in the order shown; the result holds new model objects, not the ones in the
        /// static lists.
        /// </summary>
        public static   Dictionary<int, List<ExColumnConfigModel>> InitColumn()
        {
            Dictionary<int, List<ExColumnConfigModel>> res = new Dictionary<int, List<ExColumnConfigModel>>();
            // addColumn is called once per type, so each key ends up with its default list minus
            // repeated names.
            addColumn(ColumnConfigEnum.账户列表, mAccColumn, res);

            addColumn(ColumnConfigEnum.单元列表, mGroupColumn, res);
            addColumn(ColumnConfigEnum.广告列表, mPlanColumn, res);
            addColumn(ColumnConfigEnum.素材列表, mIdeaColumn, res);
            addColumn(ColumnConfigEnum.关键词列表, KeywordColumn, res);
            addColumn(ColumnConfigEnum.更多报表, mShowColumn, res);
 
            return res;
        }
        /// <summary>
        /// Adds copies of aSource's columns to aObj under aEnum's int key, creating the list if
        /// needed and skipping any ColumnName already present; called again for the same key, it
        /// adds only the new names. Example: mGroupColumn's 8 entries give 7, because the second
        /// StateText is skipped.
        /// </summary>
        private static void addColumn(ColumnConfigEnum aEnum,List<ExColumnConfigModel> aSource, Dictionary<int, List<ExColumnConfigModel>> aObj) {
            int tenum = (int)aEnum;
            if (!aObj.ContainsKey(tenum))
            {
                aObj[tenum] = new List<ExColumnConfigModel>();
            }

            foreach (var item in aSource)
            {
                // The check uses string.Equals, which is case-sensitive, unlike the ToLower match
                // in the parameterless GetColumnConfig; it searches the list as it grows, so
                // repeats inside aSource are skipped as well as names stored earlier.
                if (aObj[tenum].Find(a => a.ColumnName.Equals(item.ColumnName)) == null)
                {
                    ExColumnConfigModel model = new ExColumnConfigModel();
                    model.Copy(item);
                    aObj[tenum].Add(model);
                }

            }
        }
        /// <summary>
        /// Returns a fresh copy of one type's default list with every entry, repeated names
        /// included, or null for any other enum value; GetColumnConfig(types, out fixcount) uses it
        /// when the stored config lacks a type.
        /// </summary>
        public static List<ExColumnConfigModel> GetModels(ColumnConfigEnum aEnum) {
            try
            {
                switch (aEnum)
                {
                    case ColumnConfigEnum.账户列表:
                        return (CloneList(mAccColumn));
                    case ColumnConfigEnum.单元列表:
                        return (CloneList(mGroupColumn));
                    case ColumnConfigEnum.广告列表:
                        return (CloneList(mPlanColumn));
                    case ColumnConfigEnum.素材列表:
                        return (CloneList(mIdeaColumn));
                    case ColumnConfigEnum.关键词列表:
                        return (CloneList(KeywordColumn));
                    case ColumnConfigEnum.更多报表:
                        return (CloneList(mShowColumn));
                    // Unknown enum values yield null rather than an empty list, so callers must
                    // check for null before counting.
                    default:
                        return null;

                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(MethodInfo.GetCurrentMethod().Name, ex);
                return null;
            }
        }
        /// <summary>
        /// Makes one new model per source item, filled by Copy, in the same order; how deep each
        /// copy goes depends on Copy.
        /// </summary>
        private static List<ExColumnConfigModel> CloneList(List<ExColumnConfigModel> aSource) {
            List<ExColumnConfigModel> res = new List<ExColumnConfigModel>();
            foreach (var item in aSource)
            {
                ExColumnConfigModel model = new ExColumnConfigModel();
                model.Copy(item);
                res.Add(model);
            }
            return res;
        }
    }
}

/*
 * Holds one saved draft: the distribution method, the chosen account ids, a date, the subject,
 * campaign and optimisation types, a draft name, an id-to-name account map, and a SmartCreateTemps
 * payload. SmartCreateTemps groups the per-step data in separate dictionaries. Every member is a
 * plain field or pass-through property, so nothing is validated and no member depends on another.
 * Reference members without an initializer start null, while the dictionaries start empty.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum;
using QuaveNor.Feed.Baidu;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class MSmartCreateDraft
    {
        private DistributionMethod _Method;
        /// <summary>
        /// 推广方式
        /// </summary>
        public DistributionMethod Method
        {
            get { return _Method; }
            set { _Method = value; }
        }

        /// <summary>
        /// _Accids has no initializer, so Accids is null until assigned and must be set before it
        /// is iterated.
        /// </summary>
        private List<long> _Accids;
        /// <summary>
        /// 选择的账户
        /// </summary>
        public List<long> Accids
        {
            get { return _Accids; }
            set { _Accids = value; }
        }
        
        /// <summary>
        /// Time is a DateTime value, so until it is set it holds default(DateTime), which is
        /// DateTime.MinValue, not null.
        /// </summary>
        private DateTime _Time;
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        /// <summary>
        /// Data is null until assigned, unlike DicAccounts below, which is created empty with the
        /// draft.
        /// </summary>
        private SmartCreateTemps _Data;
        /// <summary>
        /// 保存的数据
        /// </summary>
        public SmartCreateTemps Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// 账户id和账户名
        /// </summary>
        public Dictionary<long, string> DicAccounts = new Dictionary<long, string>();

        private string _draftName;
        /// <summary>
        /// 方案名称
        /// </summary>
        public string draftName
        {
            get { return _draftName; }
            set { _draftName = value; }
        }

        /// <summary>
        /// SubjectType and CampaignType use the fully qualified nested enums under EType, so they
        /// are separate types from any same-named enums brought in by the using directives.
        /// </summary>
        private Controls.SmartCreate.Enum.EType.ESubjectType _SubjectType;
        /// <summary>
        /// 推广形式
        /// </summary>
        public Controls.SmartCreate.Enum.EType.ESubjectType SubjectType
        {
            get { return _SubjectType; }
            set { _SubjectType = value; }
        }

        private  Controls.SmartCreate.Enum.EType.ECampaignType _CampaignType;
        /// <summary>
        /// 方案类别
        /// </summary>
        public  Controls.SmartCreate.Enum.EType.ECampaignType CampaignType
        {
            get { return _CampaignType; }
            set { _CampaignType = value; }
        }

        /// <summary>
        /// 投放目标
        /// </summary>
        private EOptTarget _OptType;
        /// <summary>
        /// The summary above documents the private _OptType field; this property only reads and
        /// writes that field.
        /// </summary>
        public EOptTarget OptType
        {
            get { return _OptType; }
            set { _OptType = value; }
        }
    }

    /// <summary>
    /// Each dictionary is created empty with the instance, so a new SmartCreateTemps can be filled
    /// without null checks. PlanData, IdeaData and PubData are keyed by string, while
    /// GroupStrategyData and TargetingData are keyed by long and map each key to a list.
    /// </summary>
    public class SmartCreateTemps
    {
        /// <summary>
        /// 计划数据
        /// </summary>
        public Dictionary<string, SmartCreatePlanModel> PlanData = new Dictionary<string, SmartCreatePlanModel>();

        /// <summary>
        /// 策略数据
        /// </summary>
        public Dictionary<long, List<StrategyDistri>> GroupStrategyData = new Dictionary<long, List<StrategyDistri>>();

        /// <summary>
        /// 目标群数据
        /// </summary>
        public Dictionary<long, List<SmartCreateTargetingModel>> TargetingData = new Dictionary<long, List<SmartCreateTargetingModel>>();

        /// <summary>
        /// 创意数据
        /// </summary>
        public Dictionary<string, SmartCreateIdeaModel> IdeaData = new Dictionary<string, SmartCreateIdeaModel>();

        /// <summary>
        /// 发布数据
        /// </summary>
        public Dictionary<string, SmartCreatePublicModel> PubData = new Dictionary<string, SmartCreatePublicModel>();
    }
}

/*
 * Holds the static column sets that the long-chain component code picks from, for querying,
 * reporting, caching, copying and exporting. The lists name columns mostly through the
 * ComponentLongChainEditor constants, with a few built directly from a raw name. The two
 * dictionaries map lookup keys to columns, which are given as plain strings; this compiles only
 * because string converts implicitly to SqlColumn. Every member is static, so each instance and
 * caller shares the same collections, and a change made through one reference is seen by every
 * later reader. All of them are built once when the type is first used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentLongChain
    {
        #region Fields

        /// <summary>
        /// Columns added to a query: six date columns, then pause and effect-state columns, then
        /// two columns built from raw names instead of editor constants. Their order is the order
        /// in which the list yields them to whatever enumerates it.
        /// </summary>
        private static List<SqlColumn> SelectColumns = new List<SqlColumn>()
        {
            HuiChuan.ComponentLongChainEditor.FlagDate,
            HuiChuan.ComponentLongChainEditor.AuditDate,
            HuiChuan.ComponentLongChainEditor.AlwaysShowDate,
            HuiChuan.ComponentLongChainEditor.ExtendShowDate,
            HuiChuan.ComponentLongChainEditor.AreaEffectDate,
            HuiChuan.ComponentLongChainEditor.ExceptEffectDate,

            HuiChuan.ComponentLongChainEditor.PauseStrategy,
            HuiChuan.ComponentLongChainEditor.PauseCause,
            HuiChuan.ComponentLongChainEditor.PauseShowDate,
            HuiChuan.ComponentLongChainEditor.EffReady,
            HuiChuan.ComponentLongChainEditor.IsRelationFlood,
            new SqlColumn("montrackexists"),
            new SqlColumn("montrackexistsre"),
        };

        /// <summary>
        /// Report column set. It matches DefaultColumns except that it starts with Creative instead
        /// of Creator and adds CampaignId at the end. A change to one list does not carry over to
        /// the other.
        /// </summary>
        private static List<SqlColumn> ReportColumns = new List<SqlColumn>()
        {
            HuiChuan.ComponentLongChainEditor.Creative,
            HuiChuan.ComponentLongChainEditor.Website,
            HuiChuan.ComponentLongChainEditor.AreaEffect,
            HuiChuan.ComponentLongChainEditor.Owner,
            HuiChuan.ComponentLongChainEditor.Approver,
            HuiChuan.ComponentLongChainEditor.CampaignId,

        };

        /// <summary>
        /// The eight columns held in the cache. They are the same set as mCopyColumn, except that
        /// this list has Creative where mCopyColumn has the raw AreaFlag column, and the order
        /// differs after Website. Code that relies on the cache holding every copied column must
        /// keep both lists in step.
        /// </summary>
        private static List<SqlColumn> ColumnCache = new List<SqlColumn>()
        {
            HuiChuan.ComponentLongChainEditor.Creative,
            HuiChuan.ComponentLongChainEditor.Creator,
            HuiChuan.ComponentLongChainEditor.Website,
            HuiChuan.ComponentLongChainEditor.PCDestUrl,
            HuiChuan.ComponentLongChainEditor.PCShowUrl,
            HuiChuan.ComponentLongChainEditor.M1DestUrl,
            HuiChuan.ComponentLongChainEditor.M1ShowUrl,
            HuiChuan.ComponentLongChainEditor.AreaEffect,
        };

        /// <summary>
        /// 拷贝列内容
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            HuiChuan.ComponentLongChainEditor.Creator,
            HuiChuan.ComponentLongChainEditor.Website,
            new SqlColumn("AreaFlag"),
            HuiChuan.ComponentLongChainEditor.PCDestUrl,
            HuiChuan.ComponentLongChainEditor.M1DestUrl,
            HuiChuan.ComponentLongChainEditor.PCShowUrl,
            HuiChuan.ComponentLongChainEditor.M1ShowUrl,
            HuiChuan.ComponentLongChainEditor.AreaEffect
        };

        /// <summary>
        /// Five columns: Creator, Website, AreaEffect, Owner and Approver, in that order. Since it
        /// is private and static, each caller reads the same list.
        /// </summary>
        private static List<SqlColumn> DefaultColumns = new List<SqlColumn>()
        {
            HuiChuan.ComponentLongChainEditor.Creator,
            HuiChuan.ComponentLongChainEditor.Website,
            HuiChuan.ComponentLongChainEditor.AreaEffect,
            HuiChuan.ComponentLongChainEditor.Owner,
            HuiChuan.ComponentLongChainEditor.Approver,
        };


        /// <summary>
        /// 详情显示的数据
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            {"Account.ID","账户ID"},
            {"Account.Name","账户名称"},
            {"User.Name","所属人"},
            {"Parent.NickName","系列名称"},
            {"Parent.UID","组元素ID"},

            {"ComponentLongChain.Creative"," 创意名称"},
            {"ComponentLongChain.Website","网站名称"},
            {"ComponentLongChain.AreaEffect","关于地域"},
            {"ComponentLongChain.LocalStatus","本地状态"},
            {"ComponentLongChain.Auditdate","审核日期"},
            {"ComponentLongChain.Audittime","审核时间"},
            {"ComponentLongChain.AlwaysShowDate","始终上线日期"},
            {"ComponentLongChain.ExtendShowDate","扩展上线日期"},
            {"ComponentLongChain.AreaEffectDate","对区域生效日期"},
            {"ComponentLongChain.ExceptEffectDate","对正常时段生效日期"},
            {"ComponentLongChain.PauseStrategy","暂停策略"},
            {"ComponentLongChain.PauseDesc","暂停原因"},
            {"ComponentLongChain.PauseCause","暂停描述"},
            {"ComponentLongChain.PauseShowDate","暂停上线日期"},
            {"ComponentLongChain.EffReady","生效状态"},
            {"ComponentLongChain.IsRelationFlood","触及洪水"},
            {"ComponentLongChain.PCDestUrl","推广网址"},
            {"ComponentLongChain.PCShowUrl","显示网址"},
            {"ComponentLongChain.M1DestUrl","移动推广网址"},
            {"ComponentLongChain.M1ShowUrl","移动显示网址"},
            {"ComponentLongChain.M2DestUrl","商桥落地页"},
            {"ComponentLongChain.Owner","所有者"},
            {"ComponentLongChain.Approver","计划主管"},
            {"ComponentLongChain.CampaignId","关联计划Id"},
            {"ComponentLongChain.Creator","创建者"},
            {"ComponentLongChain.Editor","编辑者"},
            {"ComponentLongChain.CreateDate","创建日期"},
            {"ComponentLongChain.EditDate","编辑日期"},
            {"ComponentLongChain.TargetURL","报告地址"},
            {"ComponentLongChain.FinanceState","账面状态"},

            {"campaign.LongChainName","关联推广计划名称"},
            {"campaign.ChainPauseStrategy","关联暂停策略"},
            {"campaign.ChainPauseDesc","关联暂停描述"},
            {"campaign.ChainPauseCause","关联暂停原因"},
            {"campaign.ChainPauseShowDate","关联暂停上线日期"},
            {"campaign.AreaEffect","关联对区域设定分时折扣生效"},
            {"campaign.ExceptEffectDate","关联对正常时段生效日期"},
            {"campaign.ExceptEffectYesterday","关联对昨日生效"},
            {"campaign.FloodThreshold","关联触发洪水阈值"},
            {"Group.NickName","推广组名称"},
            {"Component_Key.Keyword","关联关键词"},
            {"ComponentFilter.FeedBackFlag","产品筛选标记"},
            {"ComponentFilter.Invalid","变侧值"},
            {"ComponentFilter.MaterialLastModified","物料最后更新时间"},
            {"targeturl.TargetURL","TargetURL"},
            {"campaign.Status","计划状态"},
        };

        /// <summary>
        /// 报告中显示的列
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
        {
          HuiChuan.ComponentLongChainEditor.Creative,
          HuiChuan.ComponentLongChainEditor.Creator,
          HuiChuan.ComponentLongChainEditor.AreaEffect,
          HuiChuan.ComponentLongChainEditor.EditDate,
          HuiChuan.ComponentLongChainEditor.Editor,
          HuiChuan.ComponentLongChainEditor.Ex2,
          HuiChuan.ComponentLongChainEditor.Remark
        };

        /// <summary>
        /// Export mapping keyed by bare column names, unlike DisplayColumn, whose keys carry a
        /// table prefix such as "ComponentLongChain.". The collection initializer calls Add for
        /// each pair, so a repeated key would throw while the type is being initialized, and every
        /// use of the class would then fail with a TypeInitializationException. The default
        /// comparer is case-sensitive, so a lookup must spell "Auditdate" and "Audittime" exactly
        /// as written here; "AuditDate" would not match. The readonly modifier only stops the field
        /// from being reassigned, and entries can still be added or removed at run time.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
        {
            {"Creator","创意名称"},
            {"Website","网站名称"},
            {"AreaFlag","账面状态"},
            {"PCDestUrl","推广网址"},
            {"PCShowUrl","显示网址"},
            {"M1DestUrl","移动推广网址"},
            {"M1ShowUrl", "移动显示网址"},
            {"AreaEffect","关于地域"},
            {"FinanceState","账面状态"},
            {"Auditdate","审核日期"},
            {"Audittime","审核时间"},
            {"AlwaysShowDate", "始终上线日期"},
            {"ExtendShowDate","扩展上线日期" },
            {"AreaEffectDate","对区域生效日期" },
            {"ExceptEffectDate","对正常时段生效日期" },
            {"PauseStrategy","暂停策略" },
            {"PauseDesc","暂停原因" },
            { "PauseCause", "暂停描述" },
            {"PauseShowDate","暂停上线日期" },
            {"EffReady","生效状态" },
            {"IsRelationFlood","触及洪水" },
            {"Owner","所有者" },
            {"Approver","计划主管" },
            {"CampaignId","关联计划Id" },
            {"LongChainId","长链Id" }
        };

        #endregion

    }
}

using System;
using System.Collections.Generic;
using Prilarix.Control;
using QuaveNor.Feed.Lanmenia;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using static Prilarix.Data.V3.HuiChuan;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Client.Common;
using Result = QuaveNor.Ellanix.Result;
using log4net;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleCopyPlan : UserControlPopup, IResultFilter<QuaveNor.Feed.Lanmenia.Model.PlanEdit>
    {
        #region PROPERTIES

        /// <summary>
        /// Supplies the sibling plan controls. A conversion edit is pushed to the checked ones
        /// among them when the "apply to others" box was ticked. The invoke is null-conditional, so
        /// with no subscriber the list comes back null.
        /// </summary>
        public event Func<List<ModuleCopyPlan>> GetSelectCopyPlan;
        /// <summary>
        /// Raised once every creative, search creative and keyword under this plan has reported
        /// completion. It is also raised directly when the source plan has no children at all.
        /// </summary>
        public event Action CompleteEvent;

        /// <summary>
        /// 转化目标的修改是否同时应用到其他选中的计划
        /// </summary>
        public bool ischecked = false;

        /// <summary>
        /// 由下级勾选引起计划勾选时，不再向下级同步
        /// </summary>
        private bool isSyncingCheck = false;

        /// <summary>
        /// 来源账户
        /// </summary>
        public Int64 SourceAccountId { get; set; }

        /// <summary>
        /// 来源组ID
        /// </summary>
        public Int64 SourceGroupId { get; set; }

        /// <summary>
        /// 来源组名称
        /// </summary>
        public String SourceGroupName { get; set; }

        /// <summary>
        /// 推广类型
        /// </summary>
        public Int32 SourceObjectiveType { get; set; }

        /// <summary>
        /// 来源计划ID
        /// </summary>
        public Int64 SourcePlanId { get; set; }

        /// <summary>
        /// 来源计划名称
        /// </summary>
        public String SourcePlanName { get; set; }

        /// <summary>
        /// 来源app.Id
        /// </summary>
        public Int64 SourceAppId { get; set; }

        /// <summary>
        /// 来源定向包名称
        /// </summary>
        private String SourcePackageName { get; set; }

        /// <summary>
        /// 来源定向
        /// </summary>
        private List<string> SourceAudiences { get; set; }

        /// <summary>
        /// 来源排除定向
        /// </summary>
        private List<string> SourceAudiencesExcept { get; set; }

        /// <summary>
        /// 来源落地页
        /// </summary>
        private String SourcePageSiteName { get; set; }

        /// <summary>
        /// 来源转化类型
        /// </summary>
        private Int32 SourceConvertType { get; set; }

        /// <summary>
        /// 来源转化目标ID
        /// </summary>
        private Int64 SourceAdConvertId { get; set; }

        /// <summary>
        /// 来源转化目标名称
        /// </summary>
        private String SourceConvertName { get; set; }

        /// <summary>
        /// 来源深度转化目标
        /// </summary>
        private Int32? SourceDeepConvertType { get; set; }

        /// <summary>
        /// 来源投放策略
        /// </summary>
        private Int32? SourceDeepConvertStrategy { get; set; }

        /// <summary>
        /// 来源深度出价
        /// </summary>
        private Double? SourceDeepBid { get; set; }

        /// <summary>
        /// 来源创意LOGO名称
        /// </summary>
        private String SourceIdeaLogoName { get; set; }

        /// <summary>
        /// 来源创意LOGO图片
        /// </summary>
        private BitmapImage SourceIdeaLogoImage { get; set; }

        /// <summary>
        /// 来源创意LOGO的Md5
        /// </summary>
        private String SourceIdeaLogoMd5 { get; set; }

        /// <summary>
        /// 目标账户
        /// </summary>
        public Int64 TarAccountId { get; set; }

        /// <summary>
        /// 目标组ID
        /// </summary>
        public Int64 TarGroupId { get; set; }

        /// <summary>
        /// 目标计划ID
        /// </summary>
        public Int64 TarPlanId { get; set; }

        /// <summary>
        /// 转化目标转化类型
        /// </summary>
        private Int32 TarObjectiveConvertType { get; set; }

        /// <summary>
        /// 转化目标ID
        /// </summary>
        private Int64 TarConvertId { get; set; }

        /// <summary>
        /// 深度转化目标
        /// </summary>
        private Int32? TarDeepConvertType { get; set; }

        /// <summary>
        /// 出价类型
        /// </summary>
        private Int32? TarBidType { get; set; }

        /// <summary>
        /// 深度出价
        /// </summary>
        private Double? TarDeepBid { get; set; }

        /// <summary>
        /// 目标定向包名称
        /// </summary>
        private String TarPackageName { get; set; }

        /// <summary>
        /// 目标定向包ID
        /// </summary>
        private Int64? TarPackageId { get; set; }

        /// <summary>
        /// logoId
        /// </summary>
        public Int64 TarIdeaLogoId { get; set; }

        /// <summary>
        /// Holds the creative label chosen for the target. GetValue overwrites it from the label
        /// text block's Tag, so that Tag is what finally counts and this property only mirrors it.
        /// </summary>
        public IdeaTagItem TarIdeaLable { get; set; }

        /// <summary>
        /// 用于判断app是否选择过
        /// </summary>
        public Boolean IsSelectApp = false;

        /// <summary>
        /// 是否已发布
        /// </summary>
        public Boolean IsPublish { get; set; }

        /// <summary>
        /// 设置改值 选择状态
        /// </summary>
        public Boolean IsPublishChecked { get; set; }

        /// <summary>
        /// 来源计划数据
        /// </summary>
        private PlanEdit planResult;

        /// <summary>
        /// 下级创意、关键词总数
        /// </summary>
        private int childTotal;

        /// <summary>
        /// 已完成的下级数量
        /// </summary>
        private int childCount;

        #endregion
    }
}

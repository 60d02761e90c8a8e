/*
 * Holds one idea's title, descriptions, URLs and pause state, plus the plan, group and account ids
 * it belongs to. Each value is a property over its own private field with no checks.
 * mobileDisplayUrl and miniProgramUrl are the only lowercase-named properties. MobileVisitUrl and
 * MobileShowUrl use expression-bodied accessors but behave like the rest. Copy returns a new
 * instance holding most, but not all, of these values.
 */
namespace Prilarix.Editor.BaiduSEM.Model
{
    using global::Prilarix.Editor.BaiduSEM.Common;

    /// <summary>
    /// 创意模型
    /// </summary>
    public class MIdea
    {
        #region Data

        private string _ideaTitle;
        private string _desc1;
        private string _desc2;
        private string _visitUrl;
        private string _showUrl;
        private EPause _pause;
        /// <summary>
        /// PlanId, GroupId and AccId are plain numbers, so nothing here checks that the idea's
        /// group actually belongs to its plan or account.
        /// </summary>
        private long _planId;
        private long _groupId;
        /// <summary>
        /// The mobile URLs come in two separate sets of fields: this one and _mobileVisitUrl, and
        /// _mobileDisplayUrl and _mobileShowUrl. Writing one never changes the other, so code must
        /// read the same property it wrote.
        /// </summary>
        private string _mobileDestinationUrl;
        private string _mobileDisplayUrl;
        private string _miniProgramUrl;
        private long _accId;
        private string _localStatus;
        private string _mobileShowUrl;
        private string _mobileVisitUrl;
        #endregion

        /// <summary>
        /// 获取或设置创意标题
        /// </summary>
        public string IdeaTitle
        {
            get { return this._ideaTitle; }
            set { this._ideaTitle = value; }
        }

        /// <summary>
        /// 获取或设置创意描述1
        /// </summary>
        public string Desc1
        {
            get { return this._desc1; }
            set { this._desc1 = value; }
        }

        /// <summary>
        /// 获取或设置创意描述2
        /// </summary>
        public string Desc2
        {
            get { return this._desc2; }
            set { this._desc2 = value; }
        }

        /// <summary>
        /// 获取或设置访问Url
        /// </summary>
        public string VisitUrl
        {
            get { return this._visitUrl; }
            set { this._visitUrl = value; }
        }

        /// <summary>
        /// 获取或设置显示Url
        /// </summary>
        public string ShowUrl
        {
            get { return this._showUrl; }
            set { this._showUrl = value; }
        }

        /// <summary>
        /// 获取或设置是否断开
        /// </summary>
        public EPause Pause
        {
            get { return this._pause; }
            set { this._pause = value; }
        }

        /// <summary>
        /// 获取或设置推广计划Id
        /// </summary>
        public long PlanId
        {
            get { return this._planId; }
            set { this._planId = value; }
        }

        /// <summary>
        /// 获取或设置单元Id
        /// </summary>
        public long GroupId
        {
            get { return this._groupId; }
            set { this._groupId = value; }
        }

        /// <summary>
        /// 获取或设置移动端访问Url
        /// </summary>
        public string MobileDestinationUrl
        {
            get { return this._mobileDestinationUrl; }
            set { this._mobileDestinationUrl = value; }
        }

        /// <summary>
        /// 获取或设置移动端显示Url
        /// </summary>
        public string mobileDisplayUrl
        {
            get { return this._mobileDisplayUrl; }
            set { this._mobileDisplayUrl = value; }
        }

        /// <summary>
        /// 获取或设置小程序Url
        /// </summary>
        public string miniProgramUrl
        {
            get { return this._miniProgramUrl; }
            set { this._miniProgramUrl = value; }
        }

        /// <summary>
        /// 获取或设置账户Id
        /// </summary>
        public long AccId
        {
            get { return this._accId; }
            set { this._accId = value; }
        }

        /// <summary>
        /// 获取或设置本地状态；正常，作废
        /// </summary>
        public string LocalStatus
        {
            get { return this._localStatus; }
            set { this._localStatus = value; }
        }
        /// <summary>
        /// These two properties are not included in Copy, so on a copied idea both start as null.
        /// </summary>
        public string MobileVisitUrl { get => _mobileVisitUrl; set => _mobileVisitUrl = value; }
        public string MobileShowUrl { get => _mobileShowUrl; set => _mobileShowUrl = value; }

        /// <summary>
        /// 浅拷贝一个创意对象，不包括其他属性
        /// </summary>
        public MIdea Copy()
        {
            // Copies title, descriptions, URLs, pause state and the plan, group and account ids,
            // including GroupId, which MGroup.Copy drops. LocalStatus, MobileVisitUrl and
            // MobileShowUrl are not copied and stay null. For example, an idea with LocalStatus
            // and MobileVisitUrl set yields a copy with both null, while its mobileDisplayUrl
            // carries over.
            return new MIdea
            {
                IdeaTitle = IdeaTitle,
                Desc1 = Desc1,
                Desc2 = Desc2,
                VisitUrl = VisitUrl,
                ShowUrl = ShowUrl,
                Pause = Pause,
                PlanId = PlanId,
                GroupId = GroupId,
                MobileDestinationUrl = MobileDestinationUrl,
                mobileDisplayUrl = mobileDisplayUrl,
                miniProgramUrl = miniProgramUrl,
                AccId = AccId
            };
        }
    }
}

/*
 * Defines the column set of a video material report as a TableReport subclass, built the same way
 * as the image report: eight readonly Column fields, each created with its property name via
 * nameof, a Chinese label and a null third argument, and exposed by a get-only property. The
 * column names match the image report's, but the labels for AccountId and FileName differ, and
 * PlanCount is declared before FileName. There is no other state and no required call order.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialReportVideo : TableReport
    {
        private readonly Column accountId = new Column(nameof(AccountId), "账户ID", null);

        private readonly Column md5 = new Column(nameof(MD5), "创意Id", null);

        private readonly Column ideaCount = new Column(nameof(IdeaCount), "创意数", null);

        /// <summary>
        /// Field initializers run in declaration order, so planCount is built before fileName here,
        /// the reverse of the image report; nothing in this class depends on that order.
        /// </summary>
        private readonly Column planCount = new Column(nameof(PlanCount), "计划数", null);

        /// <summary>
        /// The label names a video material, while the key "FileName" from nameof is the same
        /// string the image report uses.
        /// </summary>
        private readonly Column fileName = new Column(nameof(FileName), "视频素材名", null);

        private readonly Column bindingTrackType = new Column(nameof(BindingTrackType), "是否与其他创意捆绑", null);

        private readonly Column deepBindingTrackType = new Column(nameof(DeepBindingTrackType), "是否与其他创意深度绑定", null);

        private readonly Column paidReason = new Column(nameof(PaidReason), "未付款原因", null);

        public Column AccountId
        {
            get
            {
                return accountId;
            }
        }

        public Column MD5
        {
            get
            {
                return md5;
            }
        }

        public Column IdeaCount
        {
            get
            {
                return ideaCount;
            }
        }

        public Column PlanCount
        {
            get
            {
                return planCount;
            }
        }

        public Column FileName
        {
            get
            {
                return fileName;
            }
        }

        public Column BindingTrackType
        {
            get
            {
                return bindingTrackType;
            }
        }

        public Column DeepBindingTrackType
        {
            get
            {
                return deepBindingTrackType;
            }
        }

        public Column PaidReason
        {
            get
            {
                return paidReason;
            }
        }
    }
}

/*
 * Defines the column set of an image material report as a TableReport subclass, with eight Column
 * objects built once per instance by readonly field initializers and handed out unchanged by
 * get-only properties. Each Column receives its property's name through nameof, a Chinese display
 * label and a null third argument. The class keeps no other state and needs no call order, so
 * callers simply read whichever column properties they need.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialReportImage : TableReport
    {
        /// <summary>
        /// nameof(AccountId) gives the string "AccountId" at compile time without calling the
        /// getter, so the initializer never reads a field that is still null, and renaming the
        /// property also renames the key passed to Column.
        /// </summary>
        private readonly Column accountId = new Column(nameof(AccountId), "账户Id", null);

        private readonly Column md5 = new Column(nameof(MD5), "创意Id", null);

        private readonly Column ideaCount = new Column(nameof(IdeaCount), "创意数", null);

        private readonly Column fileName = new Column(nameof(FileName), "图片素材名", null);

        private readonly Column planCount = new Column(nameof(PlanCount), "计划数", null);

        private readonly Column bindingTrackType = new Column(nameof(BindingTrackType), "是否与其他创意捆绑", null);

        private readonly Column deepBindingTrackType = new Column(nameof(DeepBindingTrackType), "是否与其他创意深度绑定", null);

        private readonly Column paidReason = new Column(nameof(PaidReason), "未付款原因", null);

        /// <summary>
        /// Returns the same Column instance on every call for a given report object, because the
        /// backing field is readonly and set only by its initializer.
        /// </summary>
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

        public Column FileName
        {
            get
            {
                return fileName;
            }
        }

        public Column PlanCount
        {
            get
            {
                return planCount;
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

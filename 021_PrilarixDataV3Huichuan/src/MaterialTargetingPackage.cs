/*
 * Describes a targeting-package table as a Table subclass with seven readonly Column fields, each
 * built from its property name via nameof, a Chinese label and a null third argument, and exposed
 * unchanged by a get-only property. Instances hold no other state.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialTargetingPackage : Table
    {
        private readonly Column packageId = new Column(nameof(PackageId), "定向包ID", null);

        private readonly Column name = new Column(nameof(Name), "定向包名称", null);

        private readonly Column targetingGroupName = new Column(nameof(TargetingGroupName), "定向设置名称", null);

        /// <summary>
        /// nameof gives the key "TargetMd5", the same string as the TargetMd5 column of
        /// MaterialTargeting, although this label writes Md5 where that one writes MD5.
        /// </summary>
        private readonly Column targetMd5 = new Column(nameof(TargetMd5), "定向Md5", null);

        private readonly Column content = new Column(nameof(Content), "定向设置内容", null);

        /// <summary>
        /// CoverageSize and CampaignNum are count-like labels, but they are built the same way as
        /// the text columns, so nothing in this class fixes a numeric type.
        /// </summary>
        private readonly Column coverageSize = new Column(nameof(CoverageSize), "覆盖人群数", null);

        private readonly Column campaignNum = new Column(nameof(CampaignNum), "应用的计划数", null);

        public Column PackageId
        {
            get
            {
                return packageId;
            }
        }

        public Column Name
        {
            get
            {
                return name;
            }
        }

        public Column TargetingGroupName
        {
            get
            {
                return targetingGroupName;
            }
        }

        public Column TargetMd5
        {
            get
            {
                return targetMd5;
            }
        }

        public Column Content
        {
            get
            {
                return content;
            }
        }

        public Column CoverageSize
        {
            get
            {
                return coverageSize;
            }
        }

        public Column CampaignNum
        {
            get
            {
                return campaignNum;
            }
        }
    }
}

/*
 * Describes a landing-page table as a Table subclass with five columns, each a readonly Column
 * created with its property name through nameof, a Chinese label and a null third argument, and
 * returned as is by a get-only property. Instances hold no further state.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialSitePage : Table
    {
        private readonly Column id = new Column(nameof(Id), "落地页id", null);

        private readonly Column name = new Column(nameof(Name), "落地页标题", null);

        private readonly Column publicLink = new Column(nameof(PublicLink), "落地页URL", null);

        /// <summary>
        /// The getter below returns this one instance on every call, so any change made to the
        /// Column object through Snapshot is seen by every caller that holds the same table.
        /// </summary>
        private readonly Column snapshot = new Column(nameof(Snapshot), "快照", null);

        private readonly Column industryDesc = new Column(nameof(IndustryDesc), "落地页行业", null);

        public Column Id
        {
            get
            {
                return id;
            }
        }

        public Column Name
        {
            get
            {
                return name;
            }
        }

        public Column PublicLink
        {
            get
            {
                return publicLink;
            }
        }

        public Column Snapshot
        {
            get
            {
                return snapshot;
            }
        }

        public Column IndustryDesc
        {
            get
            {
                return industryDesc;
            }
        }
    }
}

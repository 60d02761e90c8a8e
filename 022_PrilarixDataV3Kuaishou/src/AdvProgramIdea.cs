/*
 * Defines a Table subclass whose instances each hold one readonly Column per field, built once in
 * a field initializer and handed back unchanged by a property getter. Most column names come from
 * StringTable entries looked up by number; the last two use literal names instead. A few
 * properties add no column of their own: they return columns of this table under a second name, or
 * columns owned by KuaiShou.Account and KuaiShou.Plan. Callers can therefore reach joined columns
 * through this one object. The class keeps no other state and needs no order of calls.
 */
using QuaveNor.Kuaishou.Model;
using System.Data.SqlClient;
using Prilarix.Common;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    /// <summary>
    /// Each instance creates its own Column objects in the field initializers, so two instances of
    /// this table never share a Column from these fields.
    /// </summary>
    public class AdvProgramIdea : Table
    {
        /// <summary>
        /// The number is only an index into StringTable. Changing it changes the name this Column
        /// is given, not which property returns it.
        /// </summary>
        private readonly Column groupId = new Column(StringTable.StringTable.Get(1109));

        public Column GroupId
        {
            // Every getter in this file carries this attribute, which stops the JIT from inlining
            // the call. The getter still does nothing but return its field.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                return this.groupId;
            }
        }

        /// <summary>
        /// Entry 1167 here differs from the 1049 that AdvProgramIdeaReport uses for its own IdeaId.
        /// </summary>
        private readonly Column ideaId = new Column(StringTable.StringTable.Get(1167));

        public Column IdeaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ideaId;
            }
        }

        private readonly Column packageName = new Column(StringTable.StringTable.Get(2700));

        public Column PackageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.packageName;
            }
        }

        private readonly Column horizontalPhotoIds = new Column(StringTable.StringTable.Get(2727));

        public Column HorizontalPhotoIds
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.horizontalPhotoIds;
            }
        }

        private readonly Column verticalPhotoIds = new Column(StringTable.StringTable.Get(2765));

        public Column VerticalPhotoIds
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.verticalPhotoIds;
            }
        }

        private readonly Column coverImageTokens = new Column(StringTable.StringTable.Get(2785));

        public Column CoverImageTokens
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.coverImageTokens;
            }
        }

        /// <summary>
        /// CoverImageinfo below returns this same Column object.
        /// </summary>
        private readonly Column coverImageUrls = new Column(StringTable.StringTable.Get(2846));

        public Column CoverImageUrls
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.coverImageUrls;
            }
        }

        private readonly Column siteId = new Column(StringTable.StringTable.Get(2033));

        public Column SiteId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.siteId;
            }
        }

        private readonly Column stickerStyles = new Column(StringTable.StringTable.Get(2907));

        public Column StickerStyles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stickerStyles;
            }
        }

        private readonly Column coverSlogans = new Column(StringTable.StringTable.Get(2934));

        public Column CoverSlogans
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.coverSlogans;
            }
        }

        private readonly Column actionBar = new Column(StringTable.StringTable.Get(2669));

        public Column ActionBar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.actionBar;
            }
        }

        private readonly Column captions = new Column(StringTable.StringTable.Get(2957));

        public Column Captions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.captions;
            }
        }

        private readonly Column clickUrl = new Column(StringTable.StringTable.Get(2972));

        public Column ClickUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.clickUrl;
            }
        }

        private readonly Column actionbarClickUrl = new Column(StringTable.StringTable.Get(2991));

        public Column ActionbarClickUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.actionbarClickUrl;
            }
        }

        /// <summary>
        /// PutStatus below returns this same Column object, so code using either name addresses one
        /// column.
        /// </summary>
        private readonly Column pause = new Column(StringTable.StringTable.Get(3018));

        public Column Pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pause;
            }
        }

        /// <summary>
        /// CreativeStatus below returns this same Column object.
        /// </summary>
        private readonly Column status = new Column(StringTable.StringTable.Get(3033));

        public Column Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.status;
            }
        }

        private readonly Column viewStatusReason = new Column(StringTable.StringTable.Get(3217));

        public Column ViewStatusReason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.viewStatusReason;
            }
        }

        private readonly Column createTime = new Column(StringTable.StringTable.Get(3040));

        public Column CreateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createTime;
            }
        }

        private readonly Column updateTime = new Column(StringTable.StringTable.Get(3052));

        public Column UpdateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.updateTime;
            }
        }

        private readonly Column creativeCategory = new Column(StringTable.StringTable.Get(1228));

        public Column CreativeCategory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.creativeCategory;
            }
        }

        private readonly Column creativeTag = new Column(StringTable.StringTable.Get(1288));

        public Column CreativeTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.creativeTag;
            }
        }

        /// <summary>
        /// This is the last column named through StringTable. Sequence and IdeaSize follow with
        /// literal names.
        /// </summary>
        private readonly Column photoList = new Column(StringTable.StringTable.Get(3064));

        public Column PhotoList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.photoList;
            }
        }

        // The names 036 AdvProgramIdeaControl gives its grid columns: the account, put status (kept in the
        // Pause column), creative status (the Status column), campaign type (the plan's type) and cover image
        // columns that the grid joins in; its tools and size columns are columns of their own.
        public Column AccountId => KuaiShou.Account.AccountId;
        /// <summary>
        /// These aliases hold no field. Each call re-reads the target property, so they always
        /// yield whatever Pause, Status or CoverImageUrls returns.
        /// </summary>
        public Column PutStatus => this.Pause;
        public Column CreativeStatus => this.Status;
        /// <summary>
        /// Like AccountId, CampaignType is not a column of this class. It is fetched from
        /// KuaiShou.Plan on every call, so this table instance does not own it.
        /// </summary>
        public Column CampaignType => KuaiShou.Plan.PlanType;
        public Column CoverImageinfo => this.CoverImageUrls;

        /// <summary>
        /// The name is a literal string rather than a StringTable entry, so it can be read and
        /// changed right here.
        /// </summary>
        private readonly Column sequence = new Column("sequence");

        public Column Sequence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.sequence;
            }
        }

        /// <summary>
        /// Also a literal name, like Sequence above.
        /// </summary>
        private readonly Column ideaSize = new Column("idea_size");

        public Column IdeaSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ideaSize;
            }
        }
    }
}

/*
 * Describes a link target through four independent members: a nullable page id, a page url string,
 * and nested MiniProgramSpec and MiniGameSpec objects. Nothing here requires that only one of them
 * be filled, so any mix of them may be set or left null at once.
 */
namespace QuaveNor.Model
{
    /// <remarks/>
    public class LinkPageSpec
    {
        /// <summary>
        /// Nullable, so an absent page id is null rather than 0.
        /// </summary>
        private long? pageId;
        private string pageUrl;
        /// <summary>
        /// Stores a reference to the nested spec object, so edits made to that object after
        /// assignment are visible through this property.
        /// </summary>
        private MiniProgramSpec miniProgramSpec;
        private MiniGameSpec miniGameSpec;

        /// <remarks/>
        public long? PageId
        {
            get
            {
                return this.pageId;
            }
            set
            {
                this.pageId = value;
            }
        }

        /// <remarks/>
        public string PageUrl
        {
            get
            {
                return this.pageUrl;
            }
            set
            {
                this.pageUrl = value;
            }
        }

        /// <remarks/>
        public MiniProgramSpec MiniProgramSpec
        {
            get
            {
                return this.miniProgramSpec;
            }
            set
            {
                this.miniProgramSpec = value;
            }
        }

        /// <remarks/>
        public MiniGameSpec MiniGameSpec
        {
            get
            {
                return this.miniGameSpec;
            }
            set
            {
                this.miniGameSpec = value;
            }
        }
    }
}

/*
 * Carries the same four link-target members as LinkPageSpec: a nullable page id, a page url, and
 * MiniProgramSpec and MiniGameSpec references. It adds an OverrideCanvasHeadOption string. The two
 * classes share no base type, so moving data between them has to be done member by member, and a
 * change to one class does not reach the other.
 */
namespace QuaveNor.Model
{
    /// <remarks/>
    public class PageSpecType
    {
        /// <summary>
        /// Nullable, so an unset page id reads as null, not 0.
        /// </summary>
        private long? pageId;
        private string pageUrl;
        /// <summary>
        /// The nested spec types are shared with LinkPageSpec, so assigning the same instance to
        /// both objects makes them see each other's edits.
        /// </summary>
        private MiniProgramSpec miniProgramSpec;
        private MiniGameSpec miniGameSpec;
        /// <summary>
        /// The one member LinkPageSpec lacks; a plain string that stays null until set and is not
        /// checked against any set of allowed values.
        /// </summary>
        private string overrideCanvasHeadOption;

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

        /// <remarks/>
        public string OverrideCanvasHeadOption
        {
            get
            {
                return this.overrideCanvasHeadOption;
            }
            set
            {
                this.overrideCanvasHeadOption = value;
            }
        }
    }
}

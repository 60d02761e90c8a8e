using System;
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 创意内容: the content of one feed creative as the creative editors hand it back
    /// (Result&lt;List&lt;ModuleIdeaContentValue&gt;&gt;) and as an IdeaGridItem keeps it (IdeaContent).
    /// Its members are the ones the grid rows copy to and from it.
    /// </summary>
    public class ModuleIdeaContentValue
    {
        public long AccId { get; set; }

        public EIdeaStyle Style { get; set; }

        public string Title { get; set; }

        public string HalfTitle { get; set; }

        public string Source { get; set; }

        public string Description { get; set; }

        public string AttachCreative { get; set; }

        public string exposureMonitorUrl { get; set; }

        public string Image1 { get; set; }

        public string Image1Name { get; set; }

        public string Image2 { get; set; }

        public string Image2Name { get; set; }

        public string Image3 { get; set; }

        public string Image3Name { get; set; }

        public MyUriEx VideoUri { get; set; }

        public string VideoName { get; set; }

        /// <summary>
        /// The platform's video id once uploaded; null or 0 while it is not.
        /// </summary>
        public long? VideoId { get; set; }

        /// <summary>
        /// 通配符词包 id (the creative's Wildcards), null when none is used.
        /// </summary>
        public long? WordPackageId { get; set; }

        // ModuleIdeaContentNew: the titles of the title list and their positive word-package ids.
        public System.Collections.Generic.List<string> TitleList { get; set; }

        public System.Collections.Generic.List<long> WordPackageIds { get; set; }

        public int[] Industry { get; set; }

        public string[] Label { get; set; }

        /// <summary>
        /// A shallow copy: the arrays and VideoUri are shared with this content.
        /// </summary>
        public ModuleIdeaContentValue Copy()
        {
            return (ModuleIdeaContentValue)this.MemberwiseClone();
        }
    }
}

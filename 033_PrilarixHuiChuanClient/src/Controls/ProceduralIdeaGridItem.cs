using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 程序化创意: the material rows (IdeaSource) and the titles (TitlesContent) of one procedural
    /// creative, as the procedural editor hands them back and a batch-add row keeps them.
    /// </summary>
    public class ProceduralIdeaGridItem
    {
        public List<IdeaGridItem> IdeaSource { get; set; }

        public List<string> TitlesContent { get; set; }

        // Clone() (FastAdd.ItemClicks's AssignmentIdeaProperties): the copy under the name it calls.
        public ProceduralIdeaGridItem Clone() => CopyGrid();

        // IdeaContentStr (FastAdd.ItemClicks, the row's idea summary): its materials by kind, in the form the import writes it
        // (ExportHelper.FastAddIdeas), counted as MFastAdd.Verify tells the kinds apart (video styles, three pictures, the rest single).
        public string IdeaContentStr => string.Format("创意样式：单图{0}个、三图{1}个、视频{2}个",
            IdeaSource?.Count(s => s.Style != QuaveNor.Feed.Lanmenia.EIdeaStyle.Three && s.Style != QuaveNor.Feed.Lanmenia.EIdeaStyle.Screen && s.Style != QuaveNor.Feed.Lanmenia.EIdeaStyle.InScreen) ?? 0,
            IdeaSource?.Count(s => s.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.Three) ?? 0,
            IdeaSource?.Count(s => s.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.Screen || s.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.InScreen) ?? 0);

        /// <summary>
        /// A copy with lists of its own holding the same rows and titles; a null list stays null.
        /// </summary>
        public ProceduralIdeaGridItem CopyGrid()
        {
            return new ProceduralIdeaGridItem()
            {
                IdeaSource = IdeaSource?.ToList(),
                TitlesContent = TitlesContent?.ToList()
            };
        }
    }
}

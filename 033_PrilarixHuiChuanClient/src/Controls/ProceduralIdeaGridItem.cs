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

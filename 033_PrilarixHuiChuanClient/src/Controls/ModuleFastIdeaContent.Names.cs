using System.Collections.Generic;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleFastIdeaContent
    {
        // GetSelectedIdeas (FastAdd.ImportUpdate's write-back without the default selection): the ideas ticked in the grid.
        internal List<IdeaGridItem> GetSelectedIdeas() => this.DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
    }
}

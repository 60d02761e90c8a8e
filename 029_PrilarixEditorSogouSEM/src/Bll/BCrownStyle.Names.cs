// Members of BCrownStyle that BCrownStyle.AddParameter.cs reads and no piece holds, written from that caller.
using Prilarix.Data.V3;
using System.Collections.Generic;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        /// <summary>
        /// The columns a copy's own insert parameters already set (BCrownStyleEditor.GetEditorInsertParameter), which
        /// GetColumns does not add again.
        /// </summary>
        private static readonly List<SqlColumn> pDbi45DdQs = new List<SqlColumn>
        {
            CrownStyleEditor.Id, CrownStyleEditor.Pause, CrownStyleEditor.SubChainStatus, CrownStyleEditor.PicStatus, CrownStyleEditor.Tag,
            CrownStyleEditor.LocalStatus, CrownStyleEditor.RepeatStatus, CrownStyleEditor.Repeat, CrownStyleEditor.PicOnlineUrl, CrownStyleEditor.PicUrl,
        };

        /// <summary> The lock AddParameter takes while it adds a skipped account's count to the shared progress. </summary>
        private static readonly object JNqiLrCPpq = new object();
    }
}

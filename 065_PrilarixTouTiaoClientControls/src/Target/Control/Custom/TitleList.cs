/*
 * Pairs one creative title line with the ids of the tag items matched in it.
 */
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls.Target.Control.Custom
{
    public class TitleList
    {
        public string title { get; set; }

        public List<long> creativeWordIds { get; set; }
    }
}

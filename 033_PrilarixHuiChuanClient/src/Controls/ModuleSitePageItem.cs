/*
 * Grid row for a site page that hands its id, name, industry text and public link to the grid by
 * column name and is keyed by its id.
 */
using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class ModuleSitePageItem : ExGridMemItem
    {
        public long Id { get; set; }
        public string Name { get; set; }

        public string IndustryDesc { get; set; }

        public string PublicUrl { get; set; }

        public override object GetColumnValue(string aColumnName)
        {
            // Each column name is matched against a string fetched with a fixed number; a name
            // that matches none of them falls through to null.
            if (aColumnName == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(25650))
                return Id;
            else if (aColumnName == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(39910))
                return Name;
            else if (aColumnName == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(82192))
                return IndustryDesc;
            else if (aColumnName == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(82220))
                return PublicUrl;

            return null;
        }


        /// <summary>
        /// Two rows with the same Id produce the same key.
        /// </summary>
        public override string GetKey()
        {
            return Id.ToString();
        }
    }
}

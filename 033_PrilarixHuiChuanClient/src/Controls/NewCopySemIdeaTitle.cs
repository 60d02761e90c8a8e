
/*
 * Overrides GetValueView to show Content.Title when Value is an IdeaEdit, and otherwise the
 * value's own ToString text.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopySemIdeaTitle : NewCopyValueBase
    {
        public override object GetValueView()
        {
            var val = this.Value as QuaveNor.Feed.Lanmenia.Model.IdeaEdit;
            if (val != null)
            {
                return val.Content.Title;
            }
            return Value.ToString();
        }
    }
}

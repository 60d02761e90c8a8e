
/*
 * Overrides GetValueView to return an IdeaEdit value's Content.ShowUrl, and the value's ToString
 * text for any other type.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopySemIdeaShowUrl : NewCopyValueBase
    {
        public override object GetValueView()
        {
            var val = this.Value as QuaveNor.Feed.Lanmenia.Model.IdeaEdit;
            if (val != null)
            {
                return val.Content.ShowUrl;
            }
            return Value.ToString();
        }
    }
}

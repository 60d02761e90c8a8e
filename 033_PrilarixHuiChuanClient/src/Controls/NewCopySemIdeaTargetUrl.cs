
/*
 * Overrides GetValueView so an IdeaEdit value shows its Content.TargetUrl; values of any other
 * type show their ToString text.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopySemIdeaTargetUrl : NewCopyValueBase
    {
        public override object GetValueView()
        {
            var val = this.Value as QuaveNor.Feed.Lanmenia.Model.IdeaEdit;
            if (val != null)
            {
                return val.Content.TargetUrl;
            }
            return Value.ToString();
        }
    }
}


/*
 * Displays an idea title: an IdeaTitleModel shows its Title, and any other Value falls back to its
 * own ToString.
 */
namespace Prilarix.TouTiao.Client.Controls
{
    public class NewCopyIdeaTitleValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            if (Value is IdeaTitleModel title)
            {
                return title.Title;
            }
            return Value.ToString();
        }
    }
}

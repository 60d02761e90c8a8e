/*
 * Displays any stored Value as the result of its ToString.
 */
namespace Prilarix.TouTiao.Client.Controls
{
    public class NewCopyTextValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
           return Value.ToString();
        }
    }
}

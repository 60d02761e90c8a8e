
/*
 * Displays a component entry by its Name, reading Value as a ComponentItem.
 */
namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 程序化组件
    /// </summary>
    public class NewCopyComponentValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            return (Value as ComponentItem).Name;
        }
    }
}

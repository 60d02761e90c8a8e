
/*
 * Displays a conversion entry by its Name, reading Value as a ConvertInfo.
 */
namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 转化目标
    /// </summary>
    public class NewCopyConvertValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            return (Value as ConvertInfo).Name;
        }
    }
}


/*
 * Displays a targeting entry by Name, reading Value as an AudienceInfo.
 */
namespace Prilarix.TouTiao.Client.Controls
{
    public class NewCopyTargetingValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            return (Value as AudienceInfo).Name;
        }
    }
}

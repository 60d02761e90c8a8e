/*
 * Shows an OcpcConver selection by its TransName; any other Value, including null, is returned
 * unchanged for display.
 */
using Prilarix.Common;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.Group
{
    public class NewCopyOcpcConverEditor : NewCopyValueBase
    {
        public override object GetValueView()
        {
            var temp = Value as ModuleNewCopy.OcpcConver;
            if (temp != null)
            {
                return temp.TransName;
            }
            return Value;
        }
    }
}

/*
 * Supplies the display value for an app-info selection: the app's name when Value is an
 * AppinfoTypeModel with a non-null name, otherwise Value itself.
 */
using Prilarix.Common;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.Group
{
    public class NewCopyAppValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            var temp = Value as ModuleNewCopy.AppinfoTypeModel;
            if (temp != null && temp.AppName != null)
            {
                return temp.AppName;
            }
            return Value;
        }
    }
}

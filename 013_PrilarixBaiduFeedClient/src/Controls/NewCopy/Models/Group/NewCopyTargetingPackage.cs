/*
 * Shows a TargetingPackage selection by its PackageName; a Value of any other type, or null, is
 * returned as it is.
 */
using Prilarix.Common;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.Group
{
    public class NewCopyTargetingPackage : NewCopyValueBase
    {
        public override object GetValueView()
        {
            var temp = Value as ModuleNewCopy.TargetingPackage;
            if (temp != null)
            {
                return temp.PackageName;
            }
            return Value;
        }
    }
}

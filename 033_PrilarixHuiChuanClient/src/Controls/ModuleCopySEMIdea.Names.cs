using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Prilarix.HuiChuan.Client.Controls
{
    // The copy check's state icons, the same images as ModuleCopy's (which stays out).
    public partial class ModuleCopySEMIdea
    {
        public static ImageSource ImageFinishBrush = new BitmapImage(new Uri(@"../Resources/Images/Copy/icon_200.png", UriKind.RelativeOrAbsolute));
        public static ImageSource ImageErroBrush = new BitmapImage(new Uri(@"../Resources/Images/Copy/icon_500.png", UriKind.RelativeOrAbsolute));
        public static ImageSource ImageWarnBrush = new BitmapImage(new Uri(@"../Resources/Images/Copy/icon_501.png", UriKind.RelativeOrAbsolute));

        // ModuleCopyPlan's call when its target plan changes: as SetTarPlanId.
        internal void SetTargetPlanId(long planId) => SetTarPlanId(planId);
    }
}

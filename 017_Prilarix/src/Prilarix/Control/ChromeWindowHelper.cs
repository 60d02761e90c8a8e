using System;
using System.Windows;

namespace Prilarix.Control
{
    public class ChromeWindowHelper
    {
        #region static Public Property
        private static Thickness? _paddedBorderThickness;
        static public Thickness PaddedBorderThickness
        {
            [System.Security.SecurityCritical]
            get
            {
                // Computed once and cached; later DPI changes are not picked up.
                if (_paddedBorderThickness == null)
                {
                    // Get the value
                    // 92 is SM_CXPADDEDBORDER; the padded border has no separate vertical metric.
                    int iPaddedBorderThickness = InteropMethods.GetSystemMetrics((InteropValues.SM)92);
                    int iBorderThickness = iPaddedBorderThickness;

                    // Refreshes the DPI values before they are used for the conversion below.
                    EnvironmentHelper.UpdateDPI(false);

                    // Convert it to a Size-struct by first converting it into device
                    // units and then into logical units and taking the resulting values.
                    Size ret = DpiHelper.DeviceSizeToLogical(new Size(iPaddedBorderThickness, iBorderThickness),
                      (EnvironmentHelper.DPI_X / 96.0),	//96.0 is the default resolution for wpf
                      (EnvironmentHelper.DPI_Y / 96.0));	//96.0 is the default resolution for wpf

                    // Width is applied to left and right, height to top and bottom.
                    _paddedBorderThickness = new Thickness(ret.Width, ret.Height, ret.Width, ret.Height);
                }

                return _paddedBorderThickness.Value;
            }
        }
        #endregion static Public Property

        #region GetCaptionHeight Functions
        /// <summary>
        /// Height left over after removing the top border, resize border and caption from aTarget;
        /// the result can be negative.
        /// </summary>
        public static double GetCaptionHeight(double aTarget, double aWindowResizeBorder,  double aWindowCaption)
        {
            return aTarget - ( ChromeWindowHelper.PaddedBorderThickness.Top + aWindowResizeBorder + aWindowCaption );
        }
        #endregion
    }
}

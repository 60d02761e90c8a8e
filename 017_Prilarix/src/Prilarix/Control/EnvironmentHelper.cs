/*
 * Records environment facts for layout code: the main window's device scale factors, a
 * Windows-version flag, and a cached desktop-composition check. UpdateDPI has to run once a main
 * window exists before DPI_X, DPI_Y and IsWin10 hold more than their defaults. CheckDPISpecial
 * reads those results.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Interop;

namespace Prilarix.Control
{
    /// <summary>
    /// 記錄系統修正處理
    /// </summary>
    public class EnvironmentHelper
    {
        /// <summary>
        /// Horizontal scale from device-independent units to device pixels. It stays 1 until
        /// UpdateDPI reads it, and is 1.25 at 120 DPI.
        /// </summary>
        public static double DPI_X = 1;

        public static double DPI_Y = 1;

        public static bool IsWin10 { get; set; }

        private static bool isInitUpdateDPI = false;

        private static bool? isCheckAeroTheme = null;

        #region UpdateDPI
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateDPI(bool aUpdate = false)
        {
            try
            {
                // Runs only on the first call unless aUpdate is true. The flag is set in finally,
                // so even a call that returned early or threw counts as done.
                if (!aUpdate && isInitUpdateDPI)
                    return;

                //取得DPI
                if (System.Environment.OSVersion.Version.Major == 10)
                {
                    IsWin10 = true;
                }
                else if (string.Format("{0}.{1}", System.Environment.OSVersion.Version.Major, System.Environment.OSVersion.Version.Minor) == "6.2")
                {
                    //Win10
                    IsWin10 = true;
                }
                else
                    IsWin10 = false;



                // If the main window has no presentation source yet, DPI_X and DPI_Y keep their
                // previous values.
                var aSour = PresentationSource.FromVisual(System.Windows.Application.Current.MainWindow);
                if (aSour == null)
                    return;

                if (aSour != null)
                {
                    DPI_X = aSour.CompositionTarget.TransformToDevice.M11;
                    DPI_Y = aSour.CompositionTarget.TransformToDevice.M22;
                }

            }
            catch (Exception e)
            {
                Logging.LogHolder.Control.Error("UpdateDPI", e);
            }
            finally
            {
                isInitUpdateDPI = true;
            }
        }
        #endregion
        #region CheckDPISpecial
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckDPISpecial()
        {
            // Returns false only when IsWin10 is set and both scales are exactly 1. Any other
            // version is always treated as special.
            if (!IsWin10)
                return true;

            if (DPI_X == 1 && DPI_Y == 1)
                return false;

            return true;
        }
        #endregion
        #region CheckAeroTheme
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckAeroTheme()
        {
            try
            {
                // The answer is computed once and cached. Only OS version 6.1 (Major.Minor) asks
                // InteropMethods.DwmIsCompositionEnabled, and if that call throws, false stays
                // cached.
                if (isCheckAeroTheme != null)
                    return isCheckAeroTheme.Value;

                isCheckAeroTheme = false;
                if (String.Format("{0}.{1}", System.Environment.OSVersion.Version.Major, System.Environment.OSVersion.Version.Minor) == "6.1")
                {
                    try
                    {
                        isCheckAeroTheme = InteropMethods.DwmIsCompositionEnabled();

                    }
                    catch (Exception e)
                    {
                        Logging.LogHolder.Control.Error("CheckAeroTheme", e);
                    }
                }
                else
                {
                    isCheckAeroTheme = false;
                }

                return isCheckAeroTheme.Value;
            }
            catch (Exception e)
            {
                Logging.LogHolder.Control.Error("CheckAeroTheme", e);
            }
            // Reached only if the outer block throws; true is then returned.
            return true;
        }
        #endregion
    }
}

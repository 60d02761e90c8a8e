/*
 * Holds a settable, process-wide image folder path that defaults to the application base
 * directory.
 */
using System;

namespace Prilarix.Control
{
    public class ControlConfig
    {

        internal static string ImageFolder = AppDomain.CurrentDomain.BaseDirectory;

        public static void SetFolderPath(string aPath)
        {
            ImageFolder = aPath;
        }
    }
}

/*
 * Handles process startup and shutdown. Init registers platform window events, records the window
 * mode and connects the IPC client, or in standalone mode only records the mode. ToExit logs any
 * nonzero exit code and ends the process.
 */
using System;
using System.Windows;

namespace Prilarix.Control.Shell
{
    public class ShellManager
    {
        /// <summary>
        /// The name the client's IPC channel registers under with the shell (030 AppInitializer): the started program's name.
        /// </summary>
        public static string ServiceName => System.Reflection.Assembly.GetEntryAssembly()?.GetName().Name ?? string.Empty;

        /// <summary>
        /// Returns true on success and false when anything throws, after logging the exception. In
        /// platform mode the result is the IPC connection's result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Init(bool aStartFromPlatform = true)
        {
            try
            {
                if (aStartFromPlatform)
                {
                    // Events are registered before the mode is recorded, so if registration
                    // throws, WindowsMode keeps its previous value and Init returns false.
                    App.Ipc.Platform.PlatformWindowEvents.RegisterPlatformEvents();
                    Config.WindowsMode = EWindowMode.Platform;
                }
                else
                {
                    Config.WindowsMode = EWindowMode.Standalone;
                }

                // The connection is made only after the window mode is recorded, and its boolean
                // result becomes Init's result.
                if (aStartFromPlatform)
                {
                    return App.Ipc.Client.IpcClientSetup.Connect();
                }

                // Standalone startup always succeeds, with no IPC connection.
                return true;
            }
            catch (Exception e)
            {
                // Exceptions from both event registration and Connect are logged here.
                global::Logging.LogRegistry.TertiaryLog.Error(Strings.StringTable.GetText(258666), e);
                return false;
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ToExit(ExitCode aCode = ExitCode.Success, string aDesc = "")
        {
            // Only exit codes with a nonzero numeric value are logged. A zero code exits silently.
            if(aCode != 0)
            {
                if (string.IsNullOrEmpty(aDesc))
                {
                    global::Logging.LogRegistry.TertiaryLog.Error(Strings.StringTable.GetText(258678) + aCode.ToString());
                }
                else
                {
                    // When a description is given, it is formatted into the message together with
                    // the code's enum name.
                    global::Logging.LogRegistry.TertiaryLog.Error(string.Format(Strings.StringTable.GetText(258706), aCode.ToString(), aDesc));
                }
            }
            
            // Ends the process with the enum's integer value as the exit code, so this call does
            // not return to the caller.
            Environment.Exit((int)aCode);
        }

    }
}

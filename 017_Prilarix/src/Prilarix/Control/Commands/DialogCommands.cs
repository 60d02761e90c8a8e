/*
 * Five shared RoutedCommand instances for dialog actions, each created once in the static
 * constructor and exposed through a read-only property. Command bindings match on the command
 * instance, so every caller gets the same object.
 */
using System.Windows.Input;

namespace Prilarix.Control.Commands
{
    internal class DialogCommands
    {
        private static readonly RoutedCommand closeCommand;

        private static readonly RoutedCommand cancelCommand;

        private static readonly RoutedCommand submitCommand;

        private static readonly RoutedCommand yesCommand;

        private static readonly RoutedCommand noCommand;

        public static RoutedCommand Close => closeCommand;

        public static RoutedCommand Cancel => cancelCommand;

        public static RoutedCommand Submit => submitCommand;

        public static RoutedCommand Yes => yesCommand;

        public static RoutedCommand No => noCommand;

        static DialogCommands()
        {
            // DialogCommands is the owner type of each command; the name argument is the command's
            // Name.
            closeCommand = new RoutedCommand("Close", typeof(DialogCommands));
            cancelCommand = new RoutedCommand("Cancel", typeof(DialogCommands));
            submitCommand = new RoutedCommand("Submit", typeof(DialogCommands));
            yesCommand = new RoutedCommand("Yes", typeof(DialogCommands));
            noCommand = new RoutedCommand("No", typeof(DialogCommands));
        }
    }
}

namespace Prilarix.ExControl.Controls
{
    /// <summary>
    /// The log the word/URL editors and the image selector of ExControl write to, under the name
    /// their callers use (MainWindow.logger), written from them: the ExControl log4net category.
    /// </summary>
    internal static class MainWindow
    {
        internal static readonly log4net.ILog logger = ExLogger.Log;
    }
}

using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls.Plan
{
    /// <summary>
    /// The date popup's choice (start and end date as yyyyMMdd) and its owner window, carried to
    /// the worker thread, in the form of the other popups' option classes (PauseInput).
    /// </summary>
    internal class PlanDateRange
    {
        private string _startDate;
        private string _endDate;
        private Window _window;

        public string GetStartDate() => _startDate;

        public void SetStartDate(string date) => _startDate = date;

        public string GetEndDate() => _endDate;

        public void SetEndDate(string date) => _endDate = date;

        /// <summary> The owner window that the progress runner opens over. </summary>
        public Window GetPageGroupingName() => _window;

        public void SetWindow(Window window) => _window = window;
    }
}

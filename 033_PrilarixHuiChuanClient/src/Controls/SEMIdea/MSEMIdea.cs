/*
 * Holds one idea's data: account, group and plan ids, show and target URLs, description, title,
 * show mode and pause state. Copy duplicates these values into a new instance. The content class
 * carries only the four text fields, under lower-case snake_case names.
 */
using QuaveNor.Feed.Lanmenia;


namespace Prilarix.HuiChuan.Client.Controls.SEMIdea
{
    public class MSEMIdea
    {
        public long AccId { get; set; }
        public long GroupId { get; set; }
        public long PlanId { get; set; }
        public string ShowUrl { get; set; }
        public string TargetUrl { get; set; }
        public string DescText { get; set; }
        public int ShowMode { get; set; }
        public EPaused Pause { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Copies all nine properties into a new object, so later edits to the copy's properties
        /// leave this instance unchanged.
        /// </summary>
        public MSEMIdea Copy()
        {
            return new MSEMIdea()
            {
                Title = Title,
                TargetUrl = TargetUrl,
                ShowUrl = ShowUrl,
                ShowMode = ShowMode,
                Pause = Pause,
                PlanId = PlanId,
                GroupId = GroupId,
                DescText = DescText,
                AccId = AccId
            };
        }
    }
    public class content
    {
        public string title { get; set; }
        public string target_url { get; set; }
        public string show_url { get; set; }
        public string desc_text { get; set; }
    }
}

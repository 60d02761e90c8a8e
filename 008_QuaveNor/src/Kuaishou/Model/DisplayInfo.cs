/*
 * Holds the description and action-button text of a programmatic creative promotion as a plain
 * mutable object, with no validation.
 */
namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// 程序化创意素材推广
    /// </summary>
    public class DisplayInfo
    {
        /// <summary>
        /// Both fields stay null until set.
        /// </summary>
        private string description;
        private string actionBarText;

        /// <summary>
        /// 推广描述
        /// </summary>
        public string Description { get => description; set => description = value; }
        /// <summary>
        /// 行动点文案
        /// </summary>
        public string ActionBarText { get => actionBarText; set => actionBarText = value; }
    }
}

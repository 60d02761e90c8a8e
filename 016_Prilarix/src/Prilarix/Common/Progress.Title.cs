namespace Prilarix.Common
{
    // progress.Title (033 NewHighLightsItem passes it as the popup's title): the name the step was made with.
    public partial class Progress
    {
        // Set by 032 BComponentGoodsHologram.Delete as its running step text.
        public string Title { get => Name; set => Name = value; }
    }
}

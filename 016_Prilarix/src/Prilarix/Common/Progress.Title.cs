namespace Prilarix.Common
{
    // progress.Title (033 NewHighLightsItem passes it as the popup's title): the name the step was made with.
    public partial class Progress
    {
        public string Title => Name;
    }
}

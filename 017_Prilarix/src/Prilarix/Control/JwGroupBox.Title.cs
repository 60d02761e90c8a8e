namespace Prilarix.Control
{
    public partial class JwGroupBox
    {
        // Title (033 GroupEdit's view): the group box's title text.
        public string Title { get => TitleText; set => TitleText = value; }
    }
}

namespace QuaveNor.Model
{
    // The column positions the 360 creative file adapter (008 QH360/AdapterIdeaFile) reads under its own
    // names; no built QH360AllIndex member holds these columns. Each starts at -1 (column not found).
    public partial class QH360AllIndex
    {
        internal volatile int campaignId = -1;
        internal volatile int unitId = -1;
        internal volatile int creativeId = -1;
        internal volatile int creativeTitle = -1;
        internal volatile int creativeDescription1 = -1;
        internal volatile int creativeDescription2 = -1;
        internal volatile int creativeWord = -1;
        internal volatile int creativeStatus = -1;
        internal volatile int creativeMobileStatus = -1;
        internal volatile int DestUrl = -1;
        internal volatile int DisplayUrl = -1;
        internal volatile int MobileDestUrl = -1;
        internal volatile int MobileDisplayUrl = -1;
    }
}

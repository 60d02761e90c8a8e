namespace Prilarix.Baidu.Feed.Client.Controls.Group
{
    using QuaveNor.Baidu.Feed.Model;

    /// <summary>
    /// The names 013 GroupCreateControl calls the OCPC panel by, handing on to what the panel does.
    /// </summary>
    public partial class GroupOcpcControl
    {
        internal void Setsubject(long accountId, int subject) => this.SetOverall(accountId, subject);

        internal void SetBidMin(decimal minValue) => this.SetJwNumberInput(minValue);

        internal void userType(int type) => this.SetHelpImage(type);

        internal double GetBid() => this.ObtainOcpcBid();

        internal OCPCType GetOcpcTypes(out string message) => this.ObtainOcpcType(out message);

        // The bid-type switch calls it without reading a result: the same check, its message dropped.
        internal OCPCType GetOcpcTypes() => this.ObtainOcpcType(out _);
    }
}

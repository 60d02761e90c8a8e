namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum
{
    // Written from their caller (PreviewItemData names the smart create's rule placeholders by these
    // members' names, "{Create13}" and the like); no file shows their values, so they take their
    // position from zero (a choice).
    public enum ERuleMode
    {
        Create1,
        Create2,
        Create3
    }

    public enum ERuleItemMode
    {
        Create02,
        Create03,
        Create04,
        Create10,
        Create13
    }
}

namespace QuaveNor.Model
{
    /// <summary>
    /// Base of the platforms' request arguments (RequestArgsBaiduFeed adds the paging fields).
    /// Written from its subclass: it holds no members of its own.
    /// </summary>
    public class RequestArgs
    {
    }
}

namespace QuaveNor.Model
{
    /// <summary>
    /// Base of the platforms' response arguments (ResponseArgsBaiduFeed adds the page counts).
    /// Written from its subclass: it holds no members of its own.
    /// </summary>
    public class ResponseArgs
    {
    }
}

namespace QuaveNor.Model
{
    /// <summary>
    /// Base class written from its subclasses; members are added only where a caller reads them through it.
    /// </summary>
    public class BasicHcReport
    {
    }
}

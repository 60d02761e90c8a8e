/*
 * Contract for turning a raw string into its enum's display label.
 */
namespace QuaveNor.Tencent
{
    public interface IConvertEnumHelper
    {
        string GetEnumString(string aEnum);
    }
}

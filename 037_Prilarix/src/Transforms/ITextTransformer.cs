// Written from its callers: TokenCodecs hands its codecs out as this interface and hashes through
// Compact and Expand; TokenCodec implements it.
namespace Transforms
{
    internal interface ITextTransformer
    {
        string Compact(string text);

        string Expand(string text);
    }
}

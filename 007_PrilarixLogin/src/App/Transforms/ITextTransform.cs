// Written from its callers: CodecRegistry hands its codecs out as this interface and hashes through
// Normalize and Reverse; TokenCipher implements it.
namespace TextTransforms
{
    internal interface ITextTransform
    {
        string Normalize(string text);

        string Reverse(string text);
    }
}

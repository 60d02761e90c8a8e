/*
 * Two token kinds; without explicit values they are zero and one.
 */
namespace QuaveNor.Sogou
{
    public enum ETokenType
    {
        Token_XL,
        Token_SG_Client
    }
}

namespace Secure.Contracts
{
    /// <summary>
    /// The codec that CodecRegistry hands out (TokenCodec): Encrypt/Decrypt of a value alone (local
    /// sign-in list) or with the request timestamp (account server requests and answers).
    /// </summary>
    internal interface IValueTransformer
    {
        string Encrypt(string data);

        string Decrypt(string data);

        string Encrypt(string data, long timestamp);

        string Decrypt(string data, long timestamp);
    }
}

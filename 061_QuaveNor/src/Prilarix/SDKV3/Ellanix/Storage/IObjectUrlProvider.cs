/*
 * Defines the contract for turning a stored object's key into signed, plain or public URLs.
 */
namespace Prilarix.SDKV3.Ellanix.Storage
{
    internal interface IObjectUrlProvider
    {
        string GetSignedUrl(string key, long expiration);

        string GetSignedUrlOrDefault(string key, long expiration);

        string GetUrl(string key);

        string GetPublicUrl(string key);
    }
}

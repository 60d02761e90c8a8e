/*
 * Declares string encryption, decryption and MD5 hashing; the Adv pair also takes a long timestamp
 * alongside the source text.
 */
namespace Prilarix.Common.Encryptor
{
  public interface MyCryptographyInterface
  {
    string AdvKeyEncrypt(string source, long timestamp);

    string AdvKeyDecryption(string source, long timestamp);

    string MyEncryption(string Source);

    string MyDecryption(string Source);

    string MD5Encrypt(string strSource);

    string MD5Encrypt16(string strSource);
  }
}

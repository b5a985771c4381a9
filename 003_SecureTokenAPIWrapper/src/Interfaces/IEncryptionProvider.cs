/*
 * Turns a string into encrypted text and back again.
 */
namespace SecureTokenAPIWrapper.Interfaces
{
    public interface IEncryptionProvider
    {
        string Encrypt(string text);
        string Decrypt(string text);
    }
}

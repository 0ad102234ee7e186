/*
 * Encrypts and decrypts strings with a key pair derived fresh for each message. Encryption draws a
 * new salt and IV, derives both keys from the salt, then tags the whole body. Decryption rereads
 * the salt from its fixed offset, derives the keys again and checks the tag before decrypting
 * anything.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MimeRo.Utils
{
    /// <summary>
    /// String cipher for the app's own data and protocol (a password kept and sent encrypted, an
    /// encrypted request field, an encrypted reply): AES-CBC then HMAC-SHA256, both keys derived
    /// from Constants.Configuration.EnDecPassword with a random salt. The result is Base64 of
    /// nonSecretPayload | salt | iv | ciphertext | tag. Text that does not verify decrypts to null.
    /// </summary>
    public static class Crypto
    {
        const int SaltLength = 16, BlockLength = 16, TagLength = 32, Iterations = 1000;

        static (byte[] enc, byte[] mac) Keys(byte[] salt)
        {
            // PBKDF2 yields 64 bytes: the first 32 are the AES-256 key and the last 32 are the
            // HMAC key.
            var k = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(Constants.Configuration.EnDecPassword), salt, Iterations, HashAlgorithmName.SHA256, 64);
            return (k[..32], k[32..]);
        }

        public static string SimpleEncryptWithPassword(string secret, byte[] nonSecretPayload = null)
        {
            if (secret == null)
                return null;
            nonSecretPayload ??= new byte[0];
            var salt = RandomNumberGenerator.GetBytes(SaltLength);
            var (enc, mac) = Keys(salt);
            using var aes = Aes.Create();
            aes.Key = enc;
            aes.GenerateIV();
            var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(secret), aes.IV);
            var body = new byte[nonSecretPayload.Length + SaltLength + BlockLength + cipher.Length];
            nonSecretPayload.CopyTo(body, 0);
            salt.CopyTo(body, nonSecretPayload.Length);
            aes.IV.CopyTo(body, nonSecretPayload.Length + SaltLength);
            cipher.CopyTo(body, nonSecretPayload.Length + SaltLength + BlockLength);
            // The tag covers payload, salt, IV and ciphertext, so changing any of them fails
            // verification.
            var tag = HMACSHA256.HashData(mac, body);
            var all = new byte[body.Length + TagLength];
            body.CopyTo(all, 0);
            tag.CopyTo(all, body.Length);
            return Convert.ToBase64String(all);
        }

        public static string SimpleDecryptWithPassword(string encrypted, int nonSecretPayloadLength = 0)
        {
            try
            {
                var all = Convert.FromBase64String(encrypted);
                int head = nonSecretPayloadLength + SaltLength + BlockLength;
                // The shortest valid input is head plus one cipher block plus the tag; with no
                // payload that is 16 + 16 + 16 + 32 = 80 bytes.
                if (all.Length < head + BlockLength + TagLength)
                    return null;
                var body = all[..^TagLength];
                var (enc, mac) = Keys(all[nonSecretPayloadLength..(nonSecretPayloadLength + SaltLength)]);
                // The tag is compared in fixed time and checked before decryption, so altered text
                // returns null without reaching AES.
                if (!CryptographicOperations.FixedTimeEquals(HMACSHA256.HashData(mac, body), all[^TagLength..]))
                    return null;
                using var aes = Aes.Create();
                aes.Key = enc;
                return Encoding.UTF8.GetString(aes.DecryptCbc(body[head..], all[(nonSecretPayloadLength + SaltLength)..head]));
            }
            catch (Exception)
            {
                // Bad Base64 or a padding error also ends here as null.
                return null;
            }
        }
    }
}

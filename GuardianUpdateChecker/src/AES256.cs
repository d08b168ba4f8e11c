/*
 * Encrypts and decrypts text with AES-256 in CBC mode with PKCS7 padding, deriving the key and IV
 * from the domain and user ID alone, so one account always gets the same key and IV. Encrypt
 * returns Base64 and Decrypt reverses it. The two derive the key and IV the same way, so a change
 * must be made in both.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace GuardianUpdateChecker
{
    partial class AES256
    {
        public static string Encrypt(String domain, String userid, String data)
        {
            RijndaelManaged aes = new RijndaelManaged();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            byte[] salt = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            SHA256Managed sha = new SHA256Managed();

            byte[] key_iv = sha.ComputeHash(Encoding.UTF8.GetBytes(domain + userid));

            // Rfc2898DeriveBytes takes the password first and then the salt, so the salt array
            // serves as the password here and the hash of domain plus userid serves as the salt.
            Rfc2898DeriveBytes keygen = new Rfc2898DeriveBytes(salt, key_iv, 65535, HashAlgorithmName.SHA256);


            // Successive GetBytes calls continue one stream: the first 32 bytes form the key and
            // the next 16 form the IV.
            ICryptoTransform encryptor = aes.CreateEncryptor(keygen.GetBytes(aes.KeySize / 8), keygen.GetBytes(aes.BlockSize / 8));

            byte[] encrypted = null;
            using (var memstream = new MemoryStream())
            {
                // Disposing the CryptoStream writes the final padded block, so ToArray must come
                // after this using ends.
                using (var cryptStream = new CryptoStream(memstream, encryptor, CryptoStreamMode.Write))
                {
                    byte[] txt = Encoding.UTF8.GetBytes(data);
                    cryptStream.Write(txt, 0, txt.Length);
                }
                encrypted = memstream.ToArray();
            }

            return Convert.ToBase64String(encrypted);
        }

        public static string Decrypt(String domain, String userid, string data)
        {
            RijndaelManaged aes = new RijndaelManaged();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            byte[] salt = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            SHA256Managed sha = new SHA256Managed();

            byte[] key_iv = sha.ComputeHash(Encoding.UTF8.GetBytes(domain + userid));

            Rfc2898DeriveBytes keygen = new Rfc2898DeriveBytes(salt, key_iv, 65535, HashAlgorithmName.SHA256);


            ICryptoTransform decryptor = aes.CreateDecryptor(keygen.GetBytes(aes.KeySize / 8), keygen.GetBytes(aes.BlockSize / 8));

            byte[] decrypted = null;
            using (var memstream = new MemoryStream())
            {
                // Text that is not Base64 throws FormatException. The wrong domain or user ID
                // usually fails the padding check with CryptographicException.
                using (var cryptStream = new CryptoStream(memstream, decryptor, CryptoStreamMode.Write))
                {
                    byte[] txt = System.Convert.FromBase64String(data);
                    cryptStream.Write(txt, 0, txt.Length);
                }
                decrypted = memstream.ToArray();
            }

            return System.Text.Encoding.UTF8.GetString(decrypted);
        }
    }
}

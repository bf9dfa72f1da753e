/*
 * Encrypts text with AES using a key made by hashing the passphrase with SHA-256, so any
 * passphrase yields a 32-byte AES-256 key. SifreUygula outputs the random IV followed by the
 * ciphertext as Base64, and SifreyiCoz splits that IV back off the front. Both sides therefore
 * need the same passphrase.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MyLibrary
{
    /// <summary>
    /// Metni anahtarla AES ile şifreler; sonuç tek satırlık Base64 metindir.
    /// </summary>
    public class MyCrypto
    {
        static Lazy<MyCrypto> lazy = new Lazy<MyCrypto>(() => new MyCrypto());
        public static MyCrypto Instance { get { return lazy.Value; } }

        Aes AesOlustur(string anahtar)
        {
            Aes aes = Aes.Create();
            using (var sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(anahtar));
            return aes;
        }

        public string SifreUygula(string metin, string anahtar)
        {
            using (Aes aes = AesOlustur(anahtar))
            using (var ms = new MemoryStream())
            {
                // IV her seferinde yeni üretilir ve şifreli verinin başına yazılır.
                ms.Write(aes.IV, 0, aes.IV.Length);
                // Disposing the CryptoStream writes the final padded block into ms, so ToArray
                // must come after this block.
                using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    // Null is encrypted as empty text: 16 IV bytes plus one 16-byte padding block
                    // give 32 bytes, which is 44 Base64 characters.
                    byte[] veri = Encoding.UTF8.GetBytes(metin ?? "");
                    cs.Write(veri, 0, veri.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public string SifreyiCoz(string sifreli, string anahtar)
        {
            byte[] veri = Convert.FromBase64String(sifreli);
            using (Aes aes = AesOlustur(anahtar))
            {
                // BlockSize is 128 bits, so the IV is the first 16 bytes.
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(veri, iv, iv.Length);
                aes.IV = iv;
                using (var cozucu = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(cozucu.TransformFinalBlock(veri, iv.Length, veri.Length - iv.Length));
            }
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Converts UTF-8 text to and from Base64 AES ciphertext, using a key and IV derived once per
/// process from the fields below.
/// </summary>
public class CryptorEngine
{
    private static string password = "PASSWORD_PLACEHOLDER";

    private static readonly byte[] SaltBytes = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
    // Pbkdf2 iteration as fixed value to ensure always similar Key and IV.
    private static readonly int Pbkdf2Iterations = 1000;

    /// <summary>
    /// Static constructor that derives the key and IV once from the password and salt.
    /// </summary>
    static CryptorEngine()
    {
        // A null password is hashed as empty, because Encoding.UTF8.GetBytes throws on null.
        if (password == null)
        {
            password = string.Empty;
        }

        // Hash password (using sha256) to make sure we have 32 bytes for AES-256 key (rijndaelManaged.keysize/8)
        byte[] passwordBytes = Encoding.UTF8.GetBytes(password);
        // Changing the password, salt, iteration count or this hashing changes the key and IV, and
        // values stored earlier then decrypt to an empty string.
        PasswordBytesHashed = SHA256.Create().ComputeHash(passwordBytes);

        // Pre-compute Key and IV once per process (same salt + password = same result).
        using (var pb = new Rfc2898DeriveBytes(PasswordBytesHashed, SaltBytes, Pbkdf2Iterations))
        using (var rijndaelManaged = new RijndaelManaged())
        {
            rijndaelManaged.KeySize = 256;
            rijndaelManaged.BlockSize = 128;
            // Both reads come from one PBKDF2 stream, so the key is the first 32 bytes and the IV
            // the next 16. Swapping these lines changes both values.
            KeyBytes = pb.GetBytes(rijndaelManaged.KeySize / 8);
            IvBytes = pb.GetBytes(rijndaelManaged.BlockSize / 8);
        }
    }

    // Cached AES key and IV — same password+salt always produces the same derived key/IV,
    // so deriving them once in the static constructor avoids ~2000 SHA/HMAC ops per call.
    private static readonly byte[] PasswordBytesHashed;
    private static readonly byte[] KeyBytes;
    private static readonly byte[] IvBytes;

    /// <summary>
    /// encrypt arbitary text
    /// </summary>
    /// <param name="plainText"></param>
    ///<returns></returns>
    public static string Encrypt(string plainText)
    {
        // Null maps to null here, but Decrypt maps null to empty, so a round trip of null yields
        // an empty string.
        if (plainText == null)
            return null;

        // PKCS7 padding rounds up to the next 16-byte block. For example, 5 bytes give 16 bytes
        // and 24 Base64 chars, and 16 bytes give 32 bytes and 44 chars.
        var encryptedBytes = EncryptWithCachedKey(Encoding.UTF8.GetBytes(plainText));
        return Convert.ToBase64String(encryptedBytes);
    }

    /// <summary>
    /// Decrypt an encrypted text using algorithm RijndaelManaged 256 from Password and passwordIv
    /// </summary>
    /// <param name="encryptedText"></param>
    /// <returns></returns>
    public static string Decrypt(string encryptedText)
    {
        try
        {
            if (string.IsNullOrEmpty(encryptedText))
            {
                return string.Empty;
            }

            // Guard: only attempt base64 decode on values that look like encrypted bytes.
            // This protects migration/read paths from breaking on legacy plain text values.
            if (!IsLikelyBase64(encryptedText))
            {
                return string.Empty;
            }

            // Text that passes the shape check, such as "abcd", still gets here, and a padding or
            // key mismatch throws into the catch below.
            var encryptedBytes = DecryptWithCachedKey(Convert.FromBase64String(encryptedText));
            return Encoding.UTF8.GetString(encryptedBytes);
        }
        catch
        {
            // Do not break callers when a legacy
            // plain-text value appears in an encrypted column.
        }

        // Every failure collapses to an empty string, the same result as an encrypted empty
        // string.
        return string.Empty;
    }

    /// <summary>
    /// This checks shape only. It does not check where '=' sits, and it rejects whitespace even
    /// though Convert.FromBase64String would accept it.
    /// </summary>
    private static bool IsLikelyBase64(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return false;
        }

        // Output from Encrypt is always a multiple of 4 chars long, so a length such as 22 cannot
        // be ciphertext.
        if (value.Length % 4 != 0)
        {
            return false;
        }

        for (int i = 0; i < value.Length; i++)
        {
            char c = value[i];
            bool isBase64Char = (c >= 'A' && c <= 'Z') ||
                                (c >= 'a' && c <= 'z') ||
                                (c >= '0' && c <= '9') ||
                                c == '+' || c == '/' || c == '=';

            if (!isBase64Char)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// entry point for cryptograph engine using algorithm rijndaelmanaged 256 with the cached key and IV
    /// </summary>
    /// <param name="bytesToBeEncrypted"></param>
    /// <param name="passwordBytes"></param>
    /// <returns></returns>
    private static byte[] Encrypt(byte[] bytesToBeEncrypted, byte[] passwordBytes)
    {
        byte[] encryptedBytes = null;

        using (var rijndaelManaged = new RijndaelManaged())
        {
            // set the key size to 256
            rijndaelManaged.KeySize = 256;
            rijndaelManaged.BlockSize = 128;
            rijndaelManaged.Mode = CipherMode.CBC;

            using (var encryptor = rijndaelManaged.CreateEncryptor(KeyBytes, IvBytes))
            {
                encryptedBytes = encryptor.TransformFinalBlock(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
            }
        }

        return encryptedBytes;
    }

    /// <summary>
    /// entry points for cryptograph engine using algorithm rijndaelmanaged 256 with the cached key and IV
    /// </summary>
    /// <param name="bytesToBeDecrypted"></param>
    /// <param name="passwordBytes"></param>
    /// <returns></returns>
    private static byte[] Decrypt(byte[] bytesToBeDecrypted, byte[] passwordBytes)
    {
        byte[] decryptedBytes = null;

        using (var rijndaelManaged = new RijndaelManaged())
        {
            // set key size to 256
            rijndaelManaged.KeySize = 256;
            rijndaelManaged.BlockSize = 128;
            rijndaelManaged.Mode = CipherMode.CBC;

            using (var decryptor = rijndaelManaged.CreateDecryptor(KeyBytes, IvBytes))
            {
                decryptedBytes = decryptor.TransformFinalBlock(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);
            }

        }

        return decryptedBytes;
    }

    // ── Fast encrypt/decrypt using pre-computed Key and IV from static constructor ──

    private static byte[] EncryptWithCachedKey(byte[] bytesToBeEncrypted)
    {
        using (var rijndaelManaged = new RijndaelManaged())
        {
            rijndaelManaged.KeySize = 256;
            rijndaelManaged.BlockSize = 128;
            rijndaelManaged.Mode = CipherMode.CBC;
            // The key and IV are the same on every call, so equal plaintexts give equal
            // ciphertexts.
            using (var encryptor = rijndaelManaged.CreateEncryptor(KeyBytes, IvBytes))
            {
                return encryptor.TransformFinalBlock(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
            }
        }
    }

    private static byte[] DecryptWithCachedKey(byte[] bytesToBeDecrypted)
    {
        using (var rijndaelManaged = new RijndaelManaged())
        {
            rijndaelManaged.KeySize = 256;
            rijndaelManaged.BlockSize = 128;
            rijndaelManaged.Mode = CipherMode.CBC;
            // These settings must match EncryptWithCachedKey, or valid ciphertext fails to
            // decrypt.
            using (var decryptor = rijndaelManaged.CreateDecryptor(KeyBytes, IvBytes))
            {
                return decryptor.TransformFinalBlock(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);
            }
        }
    }
}

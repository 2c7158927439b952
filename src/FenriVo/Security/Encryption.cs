/*
 * Encrypts and decrypts strings with Triple DES in ECB mode with PKCS7 padding. The key is the
 * UTF-8 bytes of the string given to the constructor, and ciphertext is carried as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FenriVo.Security;

internal sealed class Encryption
{
    private readonly string encryptionKey;

    internal Encryption(string Key)
    {
        encryptionKey = Key;
    }

    internal string Encrypt(string input)
    {
        if (input == null) { return null; }
        byte[] stringBytes = Encoding.UTF8.GetBytes(input);

        // The key must encode to 16 or 24 UTF-8 bytes, or assigning it throws.
        var tripleDes = new TripleDESCryptoServiceProvider
        {
            Key = Encoding.UTF8.GetBytes(encryptionKey),
            Mode = CipherMode.ECB,
            Padding = PaddingMode.PKCS7
        };

        byte[] encryptedOutput = tripleDes.CreateEncryptor().TransformFinalBlock(stringBytes, 0, stringBytes.Length);
        tripleDes.Clear();
        return Convert.ToBase64String(encryptedOutput, 0, encryptedOutput.Length);
    }

    internal string Decrypt(string input)
    {
        if (input == null) { return null; }
        // An empty input is swapped for the ciphertext of an empty string, so it decrypts to empty
        // rather than failing.
        if (input == string.Empty) { input = Encrypt(""); }

        byte[] stringBytes = Convert.FromBase64String(input);

        var tripleDes = new TripleDESCryptoServiceProvider
        {
            Key = Encoding.UTF8.GetBytes(encryptionKey),
            Mode = CipherMode.ECB,
            Padding = PaddingMode.PKCS7
        };

        byte[] decryptedOutput = tripleDes.CreateDecryptor().TransformFinalBlock(stringBytes, 0, stringBytes.Length);
        tripleDes.Clear();
        return Encoding.UTF8.GetString(decryptedOutput);

    }

    internal string GenerateKey()
    {
        // Returns a fresh random key as Base64.
        var key = TripleDES.Create();
        return Convert.ToBase64String(key.Key);
    }

}

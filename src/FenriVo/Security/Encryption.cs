using System;
using System.Security.Cryptography;
using System.Text;

namespace FenriVo.Security;

internal sealed class Encryption
{
    private readonly string sampleKey;

    internal Encryption(string Key)
    {
        sampleKey = Key;
    }

    internal string Encrypt(string input)
    {
        if (input == null) { return null; }
        byte[] stringBytes = Encoding.UTF8.GetBytes(input);

        var sha256CryptoServiceProvider = new TripleDESCryptoServiceProvider
        {
            Key = Encoding.UTF8.GetBytes(sampleKey),
            Mode = CipherMode.ECB,
            Padding = PaddingMode.PKCS7
        };

        byte[] encryptedOutput = sha256CryptoServiceProvider.CreateEncryptor().TransformFinalBlock(stringBytes, 0, stringBytes.Length);
        sha256CryptoServiceProvider.Clear();
        return Convert.ToBase64String(encryptedOutput, 0, encryptedOutput.Length);
    }

    internal string Decrypt(string input)
    {
        if (input == null) { return null; }
        if (input == string.Empty) { input = Encrypt(""); }

        byte[] stringBytes = Convert.FromBase64String(input);

        var sha256CryptoServiceProvider = new TripleDESCryptoServiceProvider
        {
            Key = Encoding.UTF8.GetBytes(sampleKey),
            Mode = CipherMode.ECB,
            Padding = PaddingMode.PKCS7
        };

        byte[] encryptedOutput = sha256CryptoServiceProvider.CreateDecryptor().TransformFinalBlock(stringBytes, 0, stringBytes.Length);
        sha256CryptoServiceProvider.Clear();
        return Encoding.UTF8.GetString(encryptedOutput);

    }

    internal string GenerateKey()
    {
        var key = TripleDES.Create();
        return Convert.ToBase64String(key.Key);
    }

}

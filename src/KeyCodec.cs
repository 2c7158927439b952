using System;
using System.Text;

/// <summary>
/// A reversible code of a text under a key: Encode mixes the text's bytes with the key's and
/// writes them as Base64, and TestKeyCode undoes that. A code that is not Base64 gives an empty
/// string.
/// </summary>
internal sealed class KeyCodec
{
    private readonly byte[] key;

    internal KeyCodec(string Key)
    {
        key = Encoding.UTF8.GetBytes(Key);
    }

    internal string Encode(string Text)
    {
        return Convert.ToBase64String(Mix(Encoding.UTF8.GetBytes(Text)));
    }

    internal string TestKeyCode(string Code)
    {
        try
        {
            return Encoding.UTF8.GetString(Mix(Convert.FromBase64String(Code)));
        }
        catch (FormatException)
        {
            return string.Empty;
        }
    }

    private byte[] Mix(byte[] Data)
    {
        byte[] mixed = new byte[Data.Length];
        for (int i = 0; i < Data.Length; i++)
        {
            mixed[i] = key.Length == 0 ? Data[i] : (byte)(Data[i] ^ key[i % key.Length]);
        }
        return mixed;
    }
}

internal sealed class MachineIdentifier
{
    internal string MachineComputerName()
    {
        return Environment.MachineName;
    }
}

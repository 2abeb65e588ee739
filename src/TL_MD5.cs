using System.Security.Cryptography;
using System.Text;

/// <summary>
/// MD5 of a string's UTF-8 bytes as lowercase hex: the 32-character digest, or its middle 16
/// characters when 16 is asked for.
/// </summary>
public class TL_MD5
{
    public static string Encrypt(string str, int length)
    {
        byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(str));
        StringBuilder sb = new StringBuilder(32);
        foreach (byte b in hash)
        {
            sb.Append(b.ToString("x2"));
        }
        string hex = sb.ToString();
        return length == 16 ? hex.Substring(8, 16) : hex;
    }
}

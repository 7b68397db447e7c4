/*
 * Encrypts UTF-8 text to Base64 and back with AES, using a fixed key and IV built from the UTF-8
 * bytes of two strings. Aes.Create defaults (CBC mode, PKCS7 padding) apply, so both sides must
 * use the same two strings.
 */
using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// AES加解密（Base64文本）
/// </summary>
public class CALBEVIK_AES
{
    private readonly byte[] key;
    private readonly byte[] iv;

    public CALBEVIK_AES(string key, string iv)
    {
        // The UTF-8 byte counts must be valid AES sizes (key 16, 24 or 32 bytes; IV 16), or
        // CreateEncryptor/CreateDecryptor throws.
        this.key = Encoding.UTF8.GetBytes(key);
        this.iv = Encoding.UTF8.GetBytes(iv);
    }

    public string AESEncrypt(string text)
    {
        using (Aes aes = Aes.Create())
        using (ICryptoTransform t = aes.CreateEncryptor(key, iv))
        {
            byte[] data = Encoding.UTF8.GetBytes(text ?? "");
            return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
        }
    }

    /// <summary>
    /// 无法解密的文本返回空字符串
    /// </summary>
    public string AESDecrypt(string text)
    {
        try
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateDecryptor(key, iv))
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }
        catch
        {
            // Bad Base64, a wrong key and bad padding all end here as "".
            return "";
        }
    }
}

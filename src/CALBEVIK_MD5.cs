/// <summary>
/// Hashes the UTF-8 bytes of a string with MD5 and renders the 16 bytes as 32 uppercase hex
/// characters. One method returns that text and the other compares it with a given hash. Failures
/// return "" or false instead of throwing; for example, null input makes GetBytes throw, which is
/// caught.
/// </summary>
public class CALBEVIK_MD5
{
    #region 计算MD5
    /// <summary>
    /// 计算MD5
    /// </summary>
    /// <param name="input">输入文本</param>
    /// <returns>返回结果</returns>
    public string ComputeMD5Hash(string input)
    {
        try
        {
            using (System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
            {
                byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                // 将字节数组转换为十六进制字符串
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // "X2" gives two uppercase digits per byte, so byte 10 becomes "0A".
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
        catch
        {
            return "";
        }
    }
    /// <summary>
    /// 计算MD5
    /// </summary>
    /// <param name="input">输入文本</param>
    /// <returns>返回结果</returns>
    public bool ComputeMD5Hash_and_compare(string input, string hash)
    {
        try
        {
            using (System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
            {
                byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                // 将字节数组转换为十六进制字符串
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                // Equality is ordinal and case-sensitive, so a lowercase hex hash of the same
                // input returns false.
                if (sb.ToString() == hash)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        catch
        {
            return false;
        }
    }
    #endregion
}

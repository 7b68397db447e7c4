/*
 * Helpers for a directory-exists check and a trimmed timestamp string.
 */
using System;
using System.IO;

public class CALBEVIK_COMMON_CLASS
{
    public bool isDirExists(string path)
    {
        return Directory.Exists(path);
    }

    /// <summary>
    /// 当前时间字符串，取前length位（yyyyMMddHHmmssfff）
    /// </summary>
    public string get_dateTime_str_verification(int length)
    {
        string s = DateTime.Now.ToString("yyyyMMddHHmmssfff");
        // Math.Min caps length at 17, so 14 gives yyyyMMddHHmmss; a negative length makes
        // Substring throw.
        return s.Substring(0, Math.Min(length, s.Length));
    }
}

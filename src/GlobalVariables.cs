/*
 * Holds process-wide mutable state and small helpers: the version and name strings, flags, the
 * values returned by cloud verification, MD5-based code builders, and paths under
 * Application.StartupPath. Any code can read or overwrite the public static fields, so each value
 * depends on what earlier code assigned to it.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// 全局共享变量
/// </summary>
public static class GlobalVariables
{
    public static string SharedVariable_softwareVER = " V1.0";
    public static string softwareCN = "抽签系统";
    public static string SharedVariable_machineCode = "";
    public static bool SharedVariable_logCanWrite = false;
    public static int SharedVariable_whichDatabase = 0;
    public static string SharedVariable_settingsDatabase = "";

    //云验证返回的数据
    public static string CALBEVIK_YUN_ACTIVATION = "";
    public static string CALBEVIK_YUN_USER = "";
    public static string CALBEVIK_YUN_PASSWORD = "";
    public static string CALBEVIK_YUN_SERVER = "";
    public static string CALBEVIK_YUN_DATABASE = "";
    public static string CALBEVIK_customer_shiYongInfo = "";
    public static string CALBEVIK_customer_shiYongShow = "";
    public static string CALBEVIK_customer_shengMingInfo = "";
    public static string CALBEVIK_customer_shengMingShow = "";
    public static string CALBEVIK_customer_otherInfo = "";
    public static string CALBEVIK_customer_otherShow = "";
    public static string CALBEVIK_customer_common = "";

    public static string getSoftwareName()
    {
        return "ChouJiang";
    }

    /// <summary>
    /// 软件代码
    /// </summary>
    public static string initi_CODE(string softwareName)
    {
        // The code is the MD5 of the name joined to softwareCN, so changing softwareCN changes
        // every code derived here.
        return new CALBEVIK_MD5().ComputeMD5Hash(softwareName + softwareCN);
    }

    /// <summary>
    /// 启动代码服务器地址，取自settings\settings.ini的[YUN]节，键为软件名称
    /// </summary>
    public static string initi_CALBEVIK_URL(string softwareName)
    {
        return new ChouJiang.normemex_class().read_ini_by_sectionKeyFilePath("YUN", softwareName, 1000, Application.StartupPath + "\\settings\\settings.ini");
    }

    /// <summary>
    /// 同步验证码：同一时间段（每一分钟）内两端算出的验证码相同
    /// </summary>
    public static string GenerateSynchronizedVerificationCode(DateTime time, string softwareName, string machineCode, string code, bool upperCase, string period)
    {
        // Only the exact text 每一分钟 selects minute precision. Any other period, including null,
        // hashes the time to the hour, so 10:05 and 10:55 of one day give the same code.
        string timeStr = period == "每一分钟" ? time.ToString("yyyyMMddHHmm") : time.ToString("yyyyMMddHH");
        string result = new CALBEVIK_MD5().ComputeMD5Hash(softwareName + machineCode + code + timeStr);
        // When upperCase is true, the hash is returned exactly as ComputeMD5Hash gives it; when
        // false, it is lowercased.
        return upperCase ? result : result.ToLower();
    }

    public static string getLogPath(string name)
    {
        return Application.StartupPath + "\\logs\\" + name + ".json";
    }

    public static string getSettingPath()
    {
        return Application.StartupPath + "\\settings\\SETTINGS.JSON";
    }
}

/*
 * Holds database, login, registration and machine details and persists them as indented UTF-8
 * JSON. SAVE_HXST_TO_JSON stamps the time and overwrites the target file. LOAD_HXST_FROM_JSON
 * reads the file back. When the file is missing, it writes a log entry through CALBEVIK_JSON_LOG
 * and returns a blank instance.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Windows.Forms;

public class CALBEVIK_JSON_HXST
{
    #region 属性
    /// <summary>
    /// 最后一次操作时间
    /// </summary>
    public string OperateTime { get; set; }
    /// <summary>
    /// 数据库服务器
    /// </summary>
    public string DatabaseServer { get; set; }
    /// <summary>
    /// 数据库用户名
    /// </summary>
    public string DatabaseUser { get; set; }
    /// <summary>
    /// 数据库密码
    /// </summary>
    public string DatabasePwd { get; set; }
    /// <summary>
    /// 数据库名称
    /// </summary>
    public string DatabaseName { get; set; }
    /// <summary>
    /// 登录用户名
    /// </summary>
    public string Username { get; set; }
    /// <summary>
    /// 登录密码
    /// </summary>
    public string Password { get; set; }
    /// <summary>
    /// 注册码
    /// </summary>
    public string RegistrationCode { get; set; }  
    /// <summary>
    /// 激活码
    /// </summary>
    public string ActivationCode { get; set; }
    /// <summary>
    /// 机器码
    /// </summary>
    public string MachineCode { get; set; }
    /// <summary>
    /// 机器名
    /// </summary>
    public string MachineName { get; set; }
    #endregion

    #region 保存为JSON文件
    /// <summary>
    /// 保存为JSON文件
    /// </summary>
    /// <param name="USER_PWD">实体类ZDST_JSON_HXST</param>
    /// <param name="filePath">文件路径</param>
    public void SAVE_HXST_TO_JSON(CALBEVIK_JSON_HXST USER_PWD, string filePath)
    {
        // This stamps the passed object, not this instance, so the caller's object is changed too.
        USER_PWD.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        // The text is fully serialized first and written unchanged by WriteRaw. The false argument
        // makes StreamWriter replace any existing file instead of appending.
        string json = JsonConvert.SerializeObject(USER_PWD, Formatting.Indented);
        using (StreamWriter writer = new StreamWriter(filePath, false, System.Text.Encoding.UTF8))
        using (JsonTextWriter jsonWriter = new JsonTextWriter(writer))
        {
            jsonWriter.WriteRaw(json);
        }
    }
    #endregion

    #region 获取设置
    /// <summary>
    /// 从JSON文件获取设置
    /// </summary>
    /// <param name="filePath">JSON文件路径</param>
    public CALBEVIK_JSON_HXST LOAD_HXST_FROM_JSON(string filePath)
    {
        //检查文件是否存在
        if (File.Exists(filePath))
        {
            using (StreamReader file = new StreamReader(filePath, System.Text.Encoding.UTF8))
            {
                string json = file.ReadToEnd();
                // Newtonsoft returns null for empty text, so an empty file yields null here rather
                // than a new instance.
                CALBEVIK_JSON_HXST value = JsonConvert.DeserializeObject<CALBEVIK_JSON_HXST>(json);

                return value;
            }
        }
        else
        {
            // For a missing file, the log entry records the path, and the log location comes from
            // GlobalVariables.getLogPath.
            CALBEVIK_COMMON_CLASS CALBEVIK_COMMON_CLASS = new CALBEVIK_COMMON_CLASS();

            CALBEVIK_JSON_LOG USER_LOG = new CALBEVIK_JSON_LOG();
            // Whether the entry may be written follows the shared log flag.
            USER_LOG.canWriteLog = GlobalVariables.SharedVariable_logCanWrite;
            USER_LOG.logInfo = "文件不存在: " + filePath;
            USER_LOG.logFrom = "CALBEVIK_JSON_HXST";
            USER_LOG.SAVE_LOG_TO_JSON(USER_LOG, GlobalVariables.getLogPath(CALBEVIK_COMMON_CLASS.get_dateTime_str_verification(14)));
               
            // The fallback instance has every property null, including OperateTime.
            return new CALBEVIK_JSON_HXST();
        }
    }
    #endregion
}

/*
 * Appends log entries as one JSON object per line and loads typed objects from JSON files. When a
 * file is missing, the loader writes a log entry through SAVE_LOG_TO_JSON and returns a new T.
 */
using Newtonsoft.Json;
using System;
using System.IO;

public class CALBEVIK_JSON_LOG
{
    /// <summary>
    /// Kept out of the JSON, so each log line carries only time, info and source.
    /// </summary>
    [JsonIgnore]
    public bool canWriteLog { get; set; }
    public string logTime { get; set; }
    public string logInfo { get; set; }
    public string logFrom { get; set; }

    /// <summary>
    /// 追加写入日志（仅当canWriteLog为true）
    /// </summary>
    public void SAVE_LOG_TO_JSON(CALBEVIK_JSON_LOG log, string filePath)
    {
        if (!log.canWriteLog)
        {
            return;
        }
        log.logTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        // Creates the folder first so the append cannot fail on a missing directory; filePath must
        // include a directory part.
        Directory.CreateDirectory(Path.GetDirectoryName(filePath));
        File.AppendAllText(filePath, JsonConvert.SerializeObject(log) + Environment.NewLine, System.Text.Encoding.UTF8);
    }

    /// <summary>
    /// 读取JSON设置文件，文件不存在时记录日志并返回空实例
    /// </summary>
    public static T LOAD_FROM_JSON<T>(string filePath, string logFrom) where T : new()
    {
        if (File.Exists(filePath))
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(filePath, System.Text.Encoding.UTF8));
        }
        CALBEVIK_JSON_LOG USER_LOG = new CALBEVIK_JSON_LOG();
        USER_LOG.canWriteLog = GlobalVariables.SharedVariable_logCanWrite;
        USER_LOG.logInfo = "文件不存在: " + filePath;
        USER_LOG.logFrom = logFrom;
        // The first 14 timestamp digits (down to the second) are passed to getLogPath to pick the
        // log file.
        USER_LOG.SAVE_LOG_TO_JSON(USER_LOG, GlobalVariables.getLogPath(new CALBEVIK_COMMON_CLASS().get_dateTime_str_verification(14)));
        return new T();
    }
}

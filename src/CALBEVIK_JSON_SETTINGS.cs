/// <summary>
/// 设置文件 settings\SETTINGS.JSON
/// </summary>
public class CALBEVIK_JSON_SETTINGS
{
    /// <summary>
    /// Every setting is read as a string, so flags and numbers must be parsed by whoever reads
    /// them.
    /// </summary>
    public string SETTINGS_CAN_WRITE_LOG { get; set; }
    public string SETTINGS_WHICH_DATABASE { get; set; }
    public string SETTINGS_DATABASE { get; set; }
    public string SETTINGS_CAN_CONN_YUN { get; set; }

    /// <summary>
    /// Ignores this instance's values and returns a new object from the file, or a default one with
    /// all properties null when the file is missing.
    /// </summary>
    public CALBEVIK_JSON_SETTINGS LOAD_SETTINGS_FROM_JSON(string filePath)
    {
        return CALBEVIK_JSON_LOG.LOAD_FROM_JSON<CALBEVIK_JSON_SETTINGS>(filePath, "CALBEVIK_JSON_SETTINGS");
    }
}

/// <summary>
/// 激活码文件 SETTINGS001.JSON
/// </summary>
public class CALBEVIK_JSON_ACTIVATION_CODE
{
    /// <summary>
    /// Holds the activation code as AES-encrypted Base64, as RegisterForm writes it.
    /// </summary>
    public string ACTIVATION_CODE_STR { get; set; }

    public CALBEVIK_JSON_ACTIVATION_CODE LOAD_ACTIVATION_CODE_FROM_JSON(string filePath)
    {
        return CALBEVIK_JSON_LOG.LOAD_FROM_JSON<CALBEVIK_JSON_ACTIVATION_CODE>(filePath, "CALBEVIK_JSON_ACTIVATION_CODE");
    }
}

/// <summary>
/// 数据库文件 SETTINGS003/004/005.JSON
/// </summary>
public class CALBEVIK_JSON_DATABASE
{
    /// <summary>
    /// Properties bind to JSON keys by name; a key missing from the file leaves its property null.
    /// </summary>
    public string DATABASE_SERVER { get; set; }
    public string DATABASE_USER { get; set; }
    public string DATABASE_PWD { get; set; }
    public string DATABASE_DB { get; set; }

    public CALBEVIK_JSON_DATABASE LOAD_DATABASE_FROM_JSON(string filePath)
    {
        return CALBEVIK_JSON_LOG.LOAD_FROM_JSON<CALBEVIK_JSON_DATABASE>(filePath, "CALBEVIK_JSON_DATABASE");
    }
}

/// <summary>
/// 数据库文件 SETTINGS002.JSON
/// </summary>
public class CALBEVIK_JSON_DATABASE2
{
    public string DATABASE { get; set; }

    /// <summary>
    /// Same loading path as the other settings classes, with its own source name for the
    /// missing-file log.
    /// </summary>
    public CALBEVIK_JSON_DATABASE2 LOAD_DATABASE2_FROM_JSON(string filePath)
    {
        return CALBEVIK_JSON_LOG.LOAD_FROM_JSON<CALBEVIK_JSON_DATABASE2>(filePath, "CALBEVIK_JSON_DATABASE2");
    }
}

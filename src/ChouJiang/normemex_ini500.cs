/// <summary>
/// INI文件读写
/// </summary>
public class normemex_ini500
{
    private readonly string path;
    private readonly ChouJiang.normemex_class tc = new ChouJiang.normemex_class();

    public normemex_ini500(string path)
    {
        this.path = path;
    }

    public string IniReadValue(string section, string key)
    {
        return tc.read_ini_by_sectionKeyFilePath(section, key, 500, path);
    }

    public void IniWriteValue(string section, string key, string value)
    {
        tc.write_ini_by_sectionKeyValueFilePath(section, key, value, path);
    }
}

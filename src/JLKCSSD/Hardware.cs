/*
 * Derives a machine identifier by MD5-hashing the text of /etc/machine-id, or the machine name
 * where that file is absent, joined to the processor count.
 */
using System;
using System.IO;

namespace JLKCSSD.Authorize
{
    public class Hardware
    {
        /// <summary>
        /// 本机硬件编号（32位），每次调用相同
        /// </summary>
        public static string GetHardNumber()
        {
            string id = Environment.MachineName;
            if (File.Exists("/etc/machine-id"))
            {
                id = File.ReadAllText("/etc/machine-id").Trim();
            }
            return new CALBEVIK_MD5().ComputeMD5Hash(id + Environment.ProcessorCount);
        }
    }
}

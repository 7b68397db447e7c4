/*
 * Builds this machine's registration code and checks server-issued strings against it.
 * GetLocalRegCode formats the hardware number into five dash-separated groups and stores the
 * result in a shared variable. GET_MIVINO_INFO decrypts an activation code with public_key and
 * checks the embedded machine code. It then turns the license type and date range into a display
 * string. GET_CALBEVIK_DATABASECONN_INFO decrypts a connection payload, checks the machine code
 * and software name prefixes, and returns the remainder. Most rejections return fixed error
 * strings.
 */
using System;

//授權註冊云方法
namespace MIVINO
{
    public class MIVINO
    {
        #region 更新注册
        /// <summary>
        /// 更新执行注册代码
        /// </summary>
        /// <param name="ACTIVATION_CODE">激活码（服务端提供）</param>
        /// <param name="PUBLIC_KEY">加密公钥（服务端提供）</param>
        /// <returns></returns>
        private static string GET_ACTIVATION_CODE_BY_PUBLIC_KEY(string ACTIVATION_CODE, string PUBLIC_KEY)
        {
            // Any failure in DecryptString becomes "", which both callers treat as rejection.
            string returnStr = "";
            try
            {
               returnStr = CALBEVIK_RSAHelper.CALBEVIK_RSAHelper.DecryptString(ACTIVATION_CODE, PUBLIC_KEY);
            }
            catch
            {
                returnStr = "";
            }
            return returnStr;
        }

        #endregion

        #region 获取本机注册机器码
        /// <summary>
        /// 获取本机注册机器码
        /// </summary>
        public static string GetLocalRegCode()
        {
            // The groups come from indexes 0-4, 6-10, 12-16, 18-22 and 24-28, skipping 5, 11, 17
            // and 23. A hardware number shorter than 29 characters makes Substring throw.
            string strHardwareNumber = JLKCSSD.Authorize.Hardware.GetHardNumber();
            //生成机器码
            string strMachineNumber = strHardwareNumber.Substring(0, 5) + "-" +
                                        strHardwareNumber.Substring(6, 5) + "-" +
                                        strHardwareNumber.Substring(12, 5) + "-" +
                                        strHardwareNumber.Substring(18, 5) + "-" +
                                        strHardwareNumber.Substring(24, 5);
            // Every call overwrites the shared machine code; YUN_YAN_ZHENG calls this twice.
            GlobalVariables.SharedVariable_machineCode = strMachineNumber;

            return strMachineNumber;
        }
        #endregion

        #region 获取注册信息
        /// <summary>
        /// 获取服务端的注册信息状态
        /// </summary>
        /// <param name="REGISTRATION_CODE">本机注册码</param>
        /// <param name="ACTIVATION_CODE">服务端的激活码</param>
        /// <returns></returns>
        public static string GET_MIVINO_INFO(string REGISTRATION_CODE, string ACTIVATION_CODE)
        {
            if (string.IsNullOrWhiteSpace(REGISTRATION_CODE) == true || string.IsNullOrWhiteSpace(ACTIVATION_CODE) == true)
            {
                return "非常严重的错误信息！！！";
            }

            string returnString_1 = "";
            returnString_1 = GET_ACTIVATION_CODE_BY_PUBLIC_KEY(ACTIVATION_CODE, ChouJiang.normemex_class.public_key);

            if (string.IsNullOrWhiteSpace(returnString_1) == false)
            {
                // Decrypted layout: index 0 is the type flag, 1-8 the start date, 9-16 the end
                // date, 17 the permanent flag and 18-42 the undashed machine code. A tail of
                // global_folder_str's length follows but is not examined.
                if (returnString_1.Length == (43 + (ChouJiang.normemex_class.global_folder_str).Length))
                {
                    // Stripping dashes turns the 29-character machine code into the 25 characters
                    // stored at 18-42.
                    if (REGISTRATION_CODE.Replace("-", "") == returnString_1.Substring(18,25))
                    {
                        string TITLE_STR = "";
                        // "0" means trial; any other character counts as licensed.
                        if (returnString_1.Substring(0, 1) == "0")
                        {
                            TITLE_STR = "试用版";
                        }
                        else
                        {
                            TITLE_STR = "授权版";
                        }

                        if (returnString_1.Substring(17,1) == "1")
                        {
                            return TITLE_STR + "永久使用！！！";
                        }
                        else 
                        {
                            // Eight digits such as 20240101 become "2024-01-01". No try surrounds
                            // this, so a malformed date throws to the caller.
                            DateTime startDate = Convert.ToDateTime(returnString_1.Substring(1, 4) + "-" + returnString_1.Substring(5, 2) + "-" + returnString_1.Substring(7, 2));
                            DateTime endDate = Convert.ToDateTime(returnString_1.Substring(9, 4) + "-" + returnString_1.Substring(13, 2) + "-" + returnString_1.Substring(15, 2));
                            // Today is cut to midnight, so both bounds compare by whole days and
                            // are inclusive.
                            DateTime currDate = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                            
                            if (currDate >= startDate && currDate <= endDate)
                            {
                                // With the end 40 days away, today plus 30 is earlier, so the
                                // range is shown. At exactly 30 days the comparison fails and the
                                // remaining days are shown instead.
                                if (currDate.AddDays(30) < endDate)
                                {
                                    return TITLE_STR + "使用日期区间：" + startDate.ToString("yyyy年MM月dd日") + " - " + endDate.ToString("yyyy年MM月dd日") + "。";
                                }
                                else
                                {
                                    // Days counts whole days to the end date, so on the end date
                                    // itself it shows 0.
                                    return TITLE_STR + "截止日期：" + endDate.ToString("yyyy年MM月dd日") + "，剩余使用天数：" + ((endDate - Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"))).Days).ToString() + "天。";
                                }

                            }
                            else
                            {
                                return TITLE_STR + "已经无法使用！！！";
                            }
                        }

                    }
                    else
                    {
                        return "很严重的错误信息！！！";
                    }
                }
                else
                {
                    return "很严重的错误信息！！！";
                }

            }
            else
            {
                return "很严重的错误信息！！！";
            }
        }
        #endregion

        #region 获取数据库连接字符串
        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        /// <param name="REGISTRATION_CODE">本机注册码</param>
        /// <param name="DATABASECONN_INFO">服务端的数据库连接字符串</param>
        /// <returns></returns>
        public static string GET_CALBEVIK_DATABASECONN_INFO(string REGISTRATION_CODE, string DATABASECONN_INFO)
        {
            if (string.IsNullOrWhiteSpace(REGISTRATION_CODE) == true || string.IsNullOrWhiteSpace(DATABASECONN_INFO) == true)
            {
                return "非常严重的错误信息！！！";
            }

            string returnString_1 = "";
            returnString_1 = GET_ACTIVATION_CODE_BY_PUBLIC_KEY(DATABASECONN_INFO, ChouJiang.normemex_class.public_key);

            if (string.IsNullOrWhiteSpace(returnString_1) == false)
            {
                // Strictly greater than 25 plus the name length, so at least one character of
                // connection data must follow.
                if (returnString_1.Length > (25 + GlobalVariables.getSoftwareName().Length))
                {
                    if (REGISTRATION_CODE.Replace("-", "") == returnString_1.Substring(0, 25))
                    {
                        // The compared slice has the name's own length, so Contains here only
                        // succeeds on an exact match.
                        if (returnString_1.Substring(25, GlobalVariables.getSoftwareName().Length).Contains(GlobalVariables.getSoftwareName()))
                        {
                            // Everything after the machine code and software name is returned as
                            // the connection information.
                            return returnString_1.Substring(25 + GlobalVariables.getSoftwareName().Length);
                        }
                        else
                        {
                            return "很严重的错误信息！！！";
                        }
                    }
                    else
                    {
                        return "很严重的错误信息！！！";
                    }

                    
                }
                else
                {
                    return "很严重的错误信息！！！";
                }

            }
            else
            {
                return "很严重的错误信息！！！";
            }
        }
        #endregion
    }
}

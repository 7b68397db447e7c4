/*
 * Sends a login request to a remote verification service and loads its reply into shared state.
 * YUN_YAN_ZHENG builds a JSON payload from a time-based code, the machine code from
 * MIVINO.GetLocalRegCode, the version, the credentials and the PC info. It posts the payload
 * through doPost and parses the reply into CALBEVIK_return and Result. It then copies the reply
 * fields into static GlobalVariables fields, which other code reads later. The returned status
 * string has two segments joined by "||": whether all four database fields came back, then the
 * reply's up text.
 */
using System;
using Newtonsoft.Json;

namespace CALBEVIK
{
    /// <summary>
    /// 通用返回结果类
    /// </summary>
    public class CALBEVIK_return
    {
        /// <summary>
        /// YUN_YAN_ZHENG reads only result from this object; state and msg are deserialized but not
        /// used there.
        /// </summary>
        public bool state { get; set; }
        public string msg { get; set; }
        public Result result { get; set; }
    }
    public class Result
    {
        public string user { get; set; }
        public string pwd { get; set; }
        public string server { get; set; }
        public string db { get; set; }

        /// <summary>
        /// 加密后的激活码
        /// </summary>
        public string activation { get; set; }

        /// <summary>
        /// 激活码解密结果
        /// </summary>
        public string up { get; set; }
        public string common { get; set; }
        public string shiYongInfo { get; set; }
        public string shiYongShow { get; set; }
        public string shengMingInfo { get; set; }
        public string shengMingShow { get; set; }
        public string otherInfo { get; set; }
        public string otherShow { get; set; }
    }

    /// <summary>
    /// 云验证类
    /// </summary>
    public class CALBEVIK_YUN
    {
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <param name="user">用户名</param>
        /// <param name="pwd">密码</param>
        /// <returns></returns>
        public static string YUN_YAN_ZHENG(string user, string pwd)
        {
            // Local-culture timestamp, sent to the server as sj.
            string ss = DateTime.Now.ToString();

            // The time-based code K is later joined into coded as software name, "*", K, "*",
            // "003".
            string K = GlobalVariables.GenerateSynchronizedVerificationCode(DateTime.Now, GlobalVariables.getSoftwareName(), MIVINO.MIVINO.GetLocalRegCode(), GlobalVariables.initi_CODE(GlobalVariables.getSoftwareName()), true, "每一分钟");


            // Newtonsoft turns the anonymous type's property names into JSON keys, so renaming a
            // property changes the key the server receives.
            string Json = JsonConvert.SerializeObject(new
            {
                coded = GlobalVariables.getSoftwareName() + "*" + K + "*" + "003",
                ver = GlobalVariables.SharedVariable_softwareVER,
                mac = MIVINO.MIVINO.GetLocalRegCode(),
                softwareCN = GlobalVariables.softwareCN,
                name = user,
                pwd = pwd,
                info = "登录PC："+ new ChouJiang.normemex_class().get_user_pc_info(),
                sj = ss,
            }, Formatting.Indented);

            //访问启动代码服务器
            string xx = new ChouJiang.normemex_class().doPost(GlobalVariables.initi_CALBEVIK_URL(GlobalVariables.getSoftwareName()), "json", Json);

            // The early return needs both conditions: no success marker and one of the two failure
            // markers. A reply with neither marker still goes on to parsing below.
            if (xx.Contains("接口验证成功！") == false)
            {
                if (xx.Contains("错误的接口验证方式！") == true || xx.Contains("接口验证失败！") == true)
                {
                    return "错误的验证方式！||验证失败！||返回False！";
                }
            }

            // An empty reply deserializes to null, so reading result throws and the catch returns
            // the network message.
            try
            {
                //服务器返回数据转换
                var returnValue = JsonConvert.DeserializeObject<CALBEVIK_return>(xx);

                // The activation is stored before it is checked, so the global keeps a blank value
                // even when the method returns the error below.
                GlobalVariables.CALBEVIK_YUN_ACTIVATION = returnValue.result.activation;

                if (string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_ACTIVATION) == true)
                {
                    return "授权字符串错误！";
                }

                // Each call overwrites all these shared globals with whatever the reply holds,
                // including nulls.
                GlobalVariables.CALBEVIK_YUN_USER = returnValue.result.user;
                GlobalVariables.CALBEVIK_YUN_PASSWORD = returnValue.result.pwd;
                GlobalVariables.CALBEVIK_YUN_SERVER = returnValue.result.server;
                GlobalVariables.CALBEVIK_YUN_DATABASE = returnValue.result.db;

                GlobalVariables.CALBEVIK_customer_shiYongInfo = returnValue.result.shiYongInfo;
                GlobalVariables.CALBEVIK_customer_shiYongShow = returnValue.result.shiYongShow;

                GlobalVariables.CALBEVIK_customer_shengMingInfo = returnValue.result.shengMingInfo;
                GlobalVariables.CALBEVIK_customer_shengMingShow = returnValue.result.shengMingShow;

                GlobalVariables.CALBEVIK_customer_otherInfo = returnValue.result.otherInfo;
                GlobalVariables.CALBEVIK_customer_otherShow = returnValue.result.otherShow;

                GlobalVariables.CALBEVIK_customer_common = returnValue.result.common;

                string shangLaiInfo = returnValue.result.up;

                // If any one of the four connection fields is blank, the first segment reports an
                // incomplete entity.
                if (string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_USER) == true || string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_PASSWORD) == true || string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_SERVER) == true || string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_DATABASE) == true)
                {
                    if (shangLaiInfo == "用户或密码错误！")
                    {
                        return "数据库字符串实体不完整！||用户或密码错误！";
                    }
                    else if (shangLaiInfo == "用户和密码通过验证！")
                    {
                        return "数据库字符串实体不完整！||用户和密码通过验证！";
                    }
                    else
                    {
                        // If up is null, concatenation yields the prefix followed only by "||".
                        return "数据库字符串实体不完整！||"+ shangLaiInfo;
                    }
                }
                else
                {
                    if (shangLaiInfo == "用户或密码错误！")
                    {
                        return "数据库字符串存在实体！||用户或密码错误！";
                    }
                    else if (shangLaiInfo == "用户和密码通过验证！")
                    {
                        return "数据库字符串存在实体！||用户和密码通过验证！";
                    }
                    else
                    {
                        return "数据库字符串存在实体！||" + shangLaiInfo;
                    }
                }

            }
            catch
            {
                // Every exception from parsing or copying lands here, so this message does not pin
                // down the actual cause.
                return "请检查网络连接是否正常！";
            }
        }
    }
}

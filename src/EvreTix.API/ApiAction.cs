/*
 * Posts a member's name, password and email to the ApiUrl from Config/Api.config and stores the
 * reply in the shared data field. Creating an ApiAction builds ApiData, whose ApiConfig
 * constructor reads that file immediately. A missing file or element therefore throws from the
 * constructor, outside UpdateUser's try block. UpdateUser does not read ApiEnable and posts
 * whenever it is called.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using EvreTix.Model;

namespace EvreTix.API
{
    /// <summary>
    /// 整合接口：把会员资料同步到整合的会员系统，开关与地址读自 Config/Api.config
    /// </summary>
    public class ApiAction
    {
        /// <summary>
        /// Holds both the settings and the last result; each UpdateUser call overwrites Status and
        /// Message.
        /// </summary>
        public ApiData data = new ApiData();

        /// <summary>
        /// 修改会员，结果放入 data.Status（"0" 为成功）和 data.Message
        /// </summary>
        public void UpdateUser(M_UserInfo info)
        {
            NameValueCollection values = new NameValueCollection();
            values["action"] = "UpdateUser";
            values["UserName"] = info.UserName;
            values["UserPwd"] = info.UserPwd;
            values["Email"] = info.Email;
            try
            {
                using (WebClient client = new WebClient())
                {
                    XmlDocument answer = new XmlDocument();
                    // UploadValues posts the fields as a form. The reply is decoded as UTF-8 and
                    // must be XML with /Response/Status and /Response/Message; if a node is
                    // missing, InnerText throws and control reaches the catch.
                    answer.LoadXml(Encoding.UTF8.GetString(client.UploadValues(data.config.ApiUrl, values)));
                    data.Status = answer.SelectSingleNode("/Response/Status").InnerText;
                    data.Message = answer.SelectSingleNode("/Response/Message").InnerText;
                }
            }
            catch (Exception ex)
            {
                data.Status = "-1";
                // Network, parse and missing-node failures all end here, with the text as an <li>
                // item like those passed to function.WriteErrMsg.
                data.Message = "<li>整合接口无法访问：" + ex.Message + "</li>";
            }
        }
    }

    /// <summary>
    /// 接口数据：设置与上次调用的结果
    /// </summary>
    public class ApiData
    {
        public ApiConfig config = new ApiConfig();
        public string Status;
        public string Message;
    }

    /// <summary>
    /// 整合设置
    /// </summary>
    public class ApiConfig
    {
        public string ApiEnable;
        public string Discuz;
        public string DisCuzz;
        public string ApiUrl;

        public ApiConfig()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Api.config"));
            ApiEnable = doc.SelectSingleNode("/ApiConfig/ApiEnable").InnerText;
            Discuz = doc.SelectSingleNode("/ApiConfig/Discuz").InnerText;
            DisCuzz = doc.SelectSingleNode("/ApiConfig/DisCuzz").InnerText;
            ApiUrl = doc.SelectSingleNode("/ApiConfig/ApiUrl").InnerText;
        }
    }
}

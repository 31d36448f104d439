using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using litsdk;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace litphone
{
    /// <summary>
    /// 设计中的手机连接器
    /// </summary>
    public static class PhoneLoad
    {
        static List<ConnectActivity> Connectors()
        {
            return (API.GetDesignActivity?.Invoke(typeof(ConnectActivity).FullName) ?? new List<Activity>()).OfType<ConnectActivity>().ToList();
        }

        /// <summary>
        /// 下拉框列出设计中手机连接器的配置名称
        /// </summary>
        public static void SetComboBox(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            foreach (ConnectActivity connector in Connectors())
            {
                if (!string.IsNullOrEmpty(connector.ConfigName) && !comboBox.Items.Contains(connector.ConfigName)) comboBox.Items.Add(connector.ConfigName);
            }
        }

        /// <summary>
        /// 连接该配置的手机（在其 Appium 服务上新建会话），没有配置或服务无应答时返回 null
        /// </summary>
        public static Phone GetPhone(string configName)
        {
            ConnectActivity connector = Connectors().Find(c => c.ConfigName == configName);
            if (connector == null) return null;
            try
            {
                Phone phone = new Phone(connector);
                phone.Connect();
                return phone;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// 通过 Appium 服务（WebDriver 协议）使用的一部手机
    /// </summary>
    public class Phone
    {
        readonly ConnectActivity connector;
        string sessionId;

        public Phone(ConnectActivity connector)
        {
            this.connector = connector;
        }

        string Url(string path)
        {
            return connector.Host.Trim().TrimEnd('/') + "/" + path;
        }

        JToken Call(string method, string path, object body)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                string json = method == "GET" ? client.DownloadString(Url(path)) : client.UploadString(Url(path), method, JsonConvert.SerializeObject(body));
                return JObject.Parse(json)["value"];
            }
        }

        /// <summary>
        /// 以连接器的设备参数新建会话，不启动应用
        /// </summary>
        public void Connect()
        {
            var caps = new Dictionary<string, object>
            {
                { "platformName", connector.PhoneType == PhoneType.IOS ? "iOS" : "Android" },
                { "appium:automationName", connector.PhoneType == PhoneType.IOS ? "XCUITest" : "UiAutomator2" },
                { "appium:deviceName", connector.DeviceName },
                { "appium:platformVersion", connector.PlatformVersion },
                { "appium:noReset", true },
            };
            if (int.TryParse(connector.Port, out int port)) caps["appium:systemPort"] = port;
            sessionId = (string)Call("POST", "session", new { capabilities = new { alwaysMatch = caps } })["sessionId"];
        }

        /// <summary>
        /// 前台应用的包名
        /// </summary>
        public string GetCurrentPackage()
        {
            return (string)Call("GET", "session/" + sessionId + "/appium/device/current_package", null);
        }

        /// <summary>
        /// 前台应用的 Activity
        /// </summary>
        public string GetCurrentActivity()
        {
            return (string)Call("GET", "session/" + sessionId + "/appium/device/current_activity", null);
        }
    }
}

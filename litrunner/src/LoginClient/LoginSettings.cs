/*
 * Keeps a user's login preferences in a JSON file and signs the user in against a remote service.
 * Load reads the file, or falls back to defaults, and Save writes the public preference fields
 * back to it. TryLogin and SendRequest each build a JSON request, encrypt it, post it as a form
 * value, then decrypt the reply and accept it only when the reply's password field matches the MD5
 * of the password that was sent. Only TryLogin records the resulting identity in the static fields
 * and in the AppDomain, where other code can read it.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LoginClient
{
    internal class LoginSettings
    {
        /// <summary>
        /// Fixed once by the static constructor and shared by Load and Save, so both always use the
        /// same file.
        /// </summary>
        private static string configFilePath;
        /// <summary>
        /// Runs once before the first use of the type, so the signed-in identity starts empty until
        /// a successful TryLogin fills it.
        /// </summary>
        static LoginSettings()
        {
            Bootstrap.StartupHelper.Initialize();

            // The file name comes from the string table and is joined directly onto the user
            // config directory, with no separator added here.
            configFilePath = litbuild.Table.DbConfig.UserConfigDir + Strings.StringTable.KW522t4fIA(12032);
            UserId = 0;
            SessionToken = "";
            LastUserName = "";
        }

        //用户名
        public string UserName;

        //密码：明文
        public string Password;

        //记住密码
        public bool Remember;

        //自动登录
        public bool AutoLogin;

        //本机硬件信息
        private litwos.PcInfo pcInfo;

        #region 登录的身份
        //用户编号
        internal static int UserId;

        //会话标识
        internal static String SessionToken;
        //用户
        public static String LastUserName;
        #endregion

        /// <summary>
        /// Private, so instances come only from Load, which uses this constructor for defaults and
        /// deserialises the file into the same type.
        /// </summary>
        private LoginSettings()
        {
            Bootstrap.StartupHelper.Initialize();
            UserName = "";
            Password = "";

            // A new settings object remembers the password by default, while AutoLogin keeps its
            // default of false.
            Remember = true;
            pcInfo = new litwos.PcInfo();
        }


        internal bool VerifyMachine()
        {
            ComputeMd5(pcInfo.CpuId + pcInfo.HardDistId + Environment.MachineName);
            return true;
        }


        /// <summary>
        /// 登录，成功时记录用户编号和会话标识
        /// </summary>
        /// <param name="message">失败时的消息</param>
        /// <returns></returns>
        internal bool TryLogin(ref String message)
        {
            try
            {
                JObject json = new JObject();
                json[Strings.StringTable.KW522t4fIA(11566)] = this.UserName;

                json[Strings.StringTable.KW522t4fIA(11586)] = Password;

                // The client's local time, formatted with a table pattern, travels with the
                // credentials.
                json[Strings.StringTable.KW522t4fIA(11606)] = DateTime.Now.ToString(Strings.StringTable.KW522t4fIA(4064));
                json[Strings.StringTable.KW522t4fIA(11628)] = Environment.MachineName;
                string url = litrunner.Properties.Settings.OrHidden(litrunner.Properties.Settings.Default.LoginUrl, Strings.StringTable.KW522t4fIA(11638));
                string data = json.ToString();

                //加密数据
                data = litcore.AppConfig.DESEncrypt(data, Strings.StringTable.KW522t4fIA(11710), Strings.StringTable.KW522t4fIA(11730));

                using WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                // The default proxy is dropped unless the machine name starts with the table
                // prefix, so most machines connect directly.
                if (!Environment.MachineName.StartsWith(Strings.StringTable.KW522t4fIA(11750)))
                {
                    client.Proxy = null;
                }
                // The encrypted text is URL-encoded so it survives as a form value whatever
                // characters it contains.
                string body = HttpUtility.UrlEncode(data, Encoding.UTF8);
                client.Headers.Add(Strings.StringTable.KW522t4fIA(11758), Strings.StringTable.KW522t4fIA(11786));

                string response = client.UploadString(url, Strings.StringTable.KW522t4fIA(11856) + body);
                // The reply is decrypted with the same first key argument but a different second
                // argument from the one used to encrypt the request.
                response = litcore.AppConfig.DESDecrypt(response, Strings.StringTable.KW522t4fIA(11710), Strings.StringTable.KW522t4fIA(11868));

                json = JObject.Parse(response);

                // A reply without a password field counts as a failure, and the raw decrypted
                // reply is appended to the message for diagnosis.
                if (json[Strings.StringTable.KW522t4fIA(11586)] != null)
                {
                    // The server is expected to echo the password as a lowercase MD5 hex digest,
                    // so the digest of the local plaintext must match that text exactly.
                    if (ComputeMd5(Password) == json[Strings.StringTable.KW522t4fIA(11586)].ToString())
                    {
                        // UserId is set before the token is read, so a reply that lacks the token
                        // field leaves UserId changed and lands in the catch.
                        UserId = Convert.ToInt32(json[Strings.StringTable.KW522t4fIA(11888)]);

                        SessionToken = json[Strings.StringTable.KW522t4fIA(11902)].ToString();
                        // Publishes the token domain-wide under a table key, so other code can
                        // read it without a reference to this class.
                        AppDomain.CurrentDomain.SetData(Strings.StringTable.KW522t4fIA(11916), SessionToken);
                        LastUserName = UserName;
                        return true;
                    }
                    else
                    {
                        message = Strings.StringTable.KW522t4fIA(11930) + response;
                        return false;
                    }
                }
                else
                {
                    message = Strings.StringTable.KW522t4fIA(11930) + response;
                    return false;
                }
            }
            catch (Exception ex) //异常时，
            {
                // Network, decryption, JSON and conversion errors all end here with their text
                // placed in message and a false result.
                message = ex.Message;
            }
            return false;
        }


        /// <summary>
        /// 发送登录请求并校验返回的密码
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="extra"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        internal static bool SendRequest(string userName, string password, string extra, ref string message)
        {
            // Follows the same steps as TryLogin, but it also sends the extra value, posts to the
            // register URL and changes no static state on success.
            try
            {
                JObject json = new JObject();
                json[Strings.StringTable.KW522t4fIA(11566)] = userName;

                json[Strings.StringTable.KW522t4fIA(11586)] = password;

                json[Strings.StringTable.KW522t4fIA(11944)] = extra;
                json[Strings.StringTable.KW522t4fIA(11606)] = DateTime.Now.ToString(Strings.StringTable.KW522t4fIA(4064));
                string url = litrunner.Properties.Settings.OrHidden(litrunner.Properties.Settings.Default.RegisterUrl, Strings.StringTable.KW522t4fIA(11958));

                string data = json.ToString();

                //加密数据
                data = litcore.AppConfig.DESEncrypt(data, Strings.StringTable.KW522t4fIA(11710), Strings.StringTable.KW522t4fIA(11730));

                using WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                if (!Environment.MachineName.StartsWith(Strings.StringTable.KW522t4fIA(11750)))
                {
                    client.Proxy = null;
                }
                string body = HttpUtility.UrlEncode(data, Encoding.UTF8);

                client.Headers.Add(Strings.StringTable.KW522t4fIA(11758), Strings.StringTable.KW522t4fIA(11786));

                string response = client.UploadString(url, Strings.StringTable.KW522t4fIA(11856) + body);
                response = litcore.AppConfig.DESDecrypt(response, Strings.StringTable.KW522t4fIA(11710), Strings.StringTable.KW522t4fIA(11868));

                json = JObject.Parse(response);

                if (json[Strings.StringTable.KW522t4fIA(11586)] != null)
                {
                    if (ComputeMd5(password) == json[Strings.StringTable.KW522t4fIA(11586)].ToString())
                    {
                        return true;
                    }
                    else
                    {
                        message = Strings.StringTable.KW522t4fIA(11930) + response;
                        return false;
                    }
                }
                else
                {
                    message = Strings.StringTable.KW522t4fIA(11930) + response;
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return false;
        }


        internal void DoNothing()
        {

        }

        internal static LoginSettings Load()
        {
            LoginSettings settings = new LoginSettings();
            // When the file is missing, the defaults built just above are returned unchanged.
            if (File.Exists(configFilePath))
            {
                settings = JsonConvert.DeserializeObject<LoginSettings>(File.ReadAllText(configFilePath, Encoding.UTF8));
            }
            // Deserialising a file whose content is the JSON literal null gives null, which is
            // replaced here by a fresh default object.
            if (settings == null)
            {
                settings = new LoginSettings();
            }
            return settings;
        }

        /// <summary>
        /// 保存到配置文件
        /// </summary>
        internal void Save()
        {
            // Newtonsoft writes public instance fields, so UserName, Password, Remember and
            // AutoLogin are stored, while pcInfo, which is private, and the static identity fields
            // are left out.
            String json = JsonConvert.SerializeObject(this);

            File.WriteAllText(configFilePath, json, Encoding.UTF8);
        }


        private static string ComputeMd5(string text)
        {
            // BitConverter yields uppercase hex pairs joined by hyphens; the table string is
            // removed from that text and the result is lowercased, giving the same form as the
            // digest in the reply.
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace(Strings.StringTable.KW522t4fIA(12026), null).ToLower();
        }
    }
}

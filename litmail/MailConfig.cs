using System.Collections.Generic;
using litsdk;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Pop3;
using MailKit.Net.Smtp;
using MailKit.Security;

namespace litmail
{
    /// <summary>
    /// 收件服务器类型，值与设置窗口下拉框的顺序一致
    /// </summary>
    public enum MailType
    {
        Pop3 = 0,
        IMAPEX = 1,
        Unknow = 2,
    }

    /// <summary>
    /// 邮箱账号：SMTP 发件和 POP3/IMAP 收件，随项目保存
    /// </summary>
    public class MailConfig
    {
        public string Name { get; set; }
        public MailType MailType { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SMTPHost { get; set; }
        public string SMTPPort { get; set; }
        public bool SMTPSSL { get; set; }
        public string Pop3IMAPEXHost { get; set; }
        public string Pop3IMAPPort { get; set; }
        public bool Pop3IMAPSSL { get; set; }
        /// <summary>
        /// 不用 SSL 的连接先以 STARTTLS 加密
        /// </summary>
        public bool STARTTLS { get; set; }

        /// <summary>
        /// 上下文中保存的邮箱配置（就是保存的列表）
        /// </summary>
        public static List<MailConfig> GetMailConfigs(ActivityContext context)
        {
            return context.GetConfigs<MailConfig>("MailConfig");
        }

        /// <summary>
        /// 按名称取邮箱配置，没有时返回 null
        /// </summary>
        public static MailConfig GetMailConfig(ActivityContext context, string name)
        {
            return GetMailConfigs(context).Find(c => c.Name == name);
        }

        /// <summary>
        /// 添加配置，同名的替换
        /// </summary>
        public static void SetMailConfig(ActivityContext context, MailConfig config)
        {
            context.SetConfig("MailConfig", config, c => c.Name);
        }

        /// <summary>
        /// 连接并登录 SMTP 和收件服务器，失败时抛出服务器的错误
        /// </summary>
        public void TestConnect()
        {
            using (SmtpClient smtp = new SmtpClient())
            {
                Login(smtp, SMTPHost, SMTPPort, SMTPSSL);
            }
            using (MailService client = MailType == MailType.Pop3 ? (MailService)new Pop3Client() : new ImapClient())
            {
                Login(client, Pop3IMAPEXHost, Pop3IMAPPort, Pop3IMAPSSL);
            }
        }

        void Login(MailService client, string host, string port, bool ssl)
        {
            client.Connect(host, int.Parse(port), ssl ? SecureSocketOptions.SslOnConnect : STARTTLS ? SecureSocketOptions.StartTls : SecureSocketOptions.None);
            client.Authenticate(UserName, Password);
            client.Disconnect(true);
        }
    }
}

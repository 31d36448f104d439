using litsdk;

namespace litmail
{
    /// <summary>
    /// 发送邮件：用邮箱配置的 SMTP 发送
    /// </summary>
    [ActivityInfo(Name = "Send Mail", Index = 0, IsLinux = true)]
    public class SendMailActivity : Activity
    {
        public override string Name { get; set; } = "Send Mail";
        public override ActivityGroup Group { get { return ActivityGroup.Api; } }
        /// <summary>
        /// 邮箱配置名称
        /// </summary>
        public string ConfigName { get; set; } = "";
        public string MailTo { get; set; } = "";
        public string Subject { get; set; } = "";
        public string Body { get; set; } = "";
        /// <summary>
        /// 附件列表变量
        /// </summary>
        public string AttachmentsVarName { get; set; } = "";
        public string ReceiverNick { get; set; } = "";
        public string SenderNick { get; set; } = "";
    }

    /// <summary>
    /// 接收邮件：按发件人、主题、内容、日期筛选，存入变量
    /// </summary>
    [ActivityInfo(Name = "Receive Mail", Index = 1, IsLinux = true)]
    public class ReceiveMailActivity : Activity
    {
        public override string Name { get; set; } = "Receive Mail";
        public override ActivityGroup Group { get { return ActivityGroup.Api; } }
        /// <summary>
        /// 邮箱配置名称
        /// </summary>
        public string ConfigName { get; set; } = "";
        public string SenderContains { get; set; } = "";
        public string SubjectContains { get; set; } = "";
        public string BodyContains { get; set; } = "";
        public string LaterThan { get; set; } = "";
        public string VarSender { get; set; } = "";
        public string VarSubject { get; set; } = "";
        public string VarBody { get; set; } = "";
        public string VarAttachments { get; set; } = "";
        /// <summary>
        /// 保存所有邮件时的表变量
        /// </summary>
        public string VarAllMail { get; set; } = "";
        public bool SaveAllMail { get; set; }
    }
}

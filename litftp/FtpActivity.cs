using litsdk;

namespace litftp
{
    /// <summary>
    /// FTP、SFTP、HTTP、WebDAV 文件传输
    /// </summary>
    [ActivityInfo(Name = "FTP", Index = 0, IsLinux = true)]
    public class FtpActivity : Activity
    {
        public override string Name { get; set; } = "FTP";
        public override ActivityGroup Group { get { return ActivityGroup.Files; } }
        public FtpType FtpType { get; set; } = FtpType.Ftp;
        public string Server { get; set; } = "";
        public int Port { get; set; } = 21;
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
        public bool Passive { get; set; }
        /// <summary>
        /// “安全连接”复选框
        /// </summary>
        public bool Sftp { get; set; }
        public string FileVarName { get; set; } = "";
        public string SelectDir { get; set; } = "";
        public bool ExistIgnore { get; set; }
    }

    /// <summary>
    /// 传输方式
    /// </summary>
    public enum FtpType
    {
        Ftp,
        FtpPassiv,
        Sftp,
        Http,
        Webdav,
    }
}

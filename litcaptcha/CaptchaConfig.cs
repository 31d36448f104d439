using System;
using System.Collections.Generic;
using System.IO;

namespace litcaptcha
{
    /// <summary>
    /// 验证码配置，以 JSON 保存在 CaptchaDir 中
    /// </summary>
    public class CaptchaConfig
    {
        public string Name { get; set; }
        public string CaptchaFile { get; set; }
        public string CaptchaErrorFile { get; set; }
        /// <summary>
        /// 验证文件的内容
        /// </summary>
        public string CaptchaJson { get; set; }
        /// <summary>
        /// 验证错误文件的内容
        /// </summary>
        public string CapthaErrorJson { get; set; }
        /// <summary>
        /// 必需变量
        /// </summary>
        public List<string> MustVars { get; set; } = new List<string>();
        /// <summary>
        /// 可选变量
        /// </summary>
        public List<string> ChoiceVars { get; set; } = new List<string>();
    }

    /// <summary>
    /// 验证码
    /// </summary>
    public static class CaptchaActivity
    {
        /// <summary>
        /// 验证码配置目录（程序目录下的 captcha，不存在时创建），以分隔符结尾
        /// </summary>
        public static string CaptchaDir
        {
            get
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "captcha");
                Directory.CreateDirectory(dir);
                return dir + Path.DirectorySeparatorChar;
            }
        }
    }
}

using System;
using System.Security.Cryptography;
using System.Text;

namespace litcore
{
    /// <summary>
    /// 程序配置用的加密和解密
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// DES 加密，结果为 Base64；密钥和向量取字符串 UTF-8 的前 8 个字节，不足补 0
        /// </summary>
        public static string DESEncrypt(string data, string key, string iv)
        {
            using (DES des = DES.Create())
            using (ICryptoTransform transform = des.CreateEncryptor(ToKey(key), ToKey(iv)))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(data);
                return Convert.ToBase64String(transform.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        /// <summary>
        /// DES 解密 DESEncrypt 的结果
        /// </summary>
        public static string DESDecrypt(string data, string key, string iv)
        {
            using (DES des = DES.Create())
            using (ICryptoTransform transform = des.CreateDecryptor(ToKey(key), ToKey(iv)))
            {
                byte[] bytes = Convert.FromBase64String(data);
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        static byte[] ToKey(string text)
        {
            byte[] key = new byte[8];
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            Array.Copy(bytes, key, Math.Min(key.Length, bytes.Length));
            return key;
        }
    }
}

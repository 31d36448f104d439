using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using litcore.type;
using litsdk;

namespace litcore.activity
{
    /// <summary>
    /// HTTP 请求
    /// </summary>
    public class HttpRequestActivity : ProcessActivity
    {
        public override string Name { get; set; } = "Http Requests";

        /// <summary>
        /// 请求方法，如 GET、POST
        /// </summary>
        public string Method { get; set; } = "GET";

        /// <summary>
        /// 请求地址，可含 {$变量名}
        /// </summary>
        public string Address { get; set; } = "";

        /// <summary>
        /// 请求头
        /// </summary>
        public List<KeyValuePair<string, string>> RequestHeaders { get; set; } = new List<KeyValuePair<string, string>>();

        public BodyType BodyType { get; set; } = BodyType.None;

        /// <summary>
        /// x-www-form-urlencoded 的键值
        /// </summary>
        public List<KeyValuePair<string, string>> FormUrlEncodes { get; set; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// form-data 的键值；键在 FormFileKeys 中时值是要上传的文件路径
        /// </summary>
        public List<KeyValuePair<string, string>> FormDatas { get; set; } = new List<KeyValuePair<string, string>>();

        public List<string> FormFileKeys { get; set; } = new List<string>();

        /// <summary>
        /// raw 的类型（如 application/json）和内容
        /// </summary>
        public string RawType { get; set; } = "";

        public string RawContent { get; set; } = "";

        /// <summary>
        /// binary 要发送的文件
        /// </summary>
        public string BinaryFilePath { get; set; } = "";

        /// <summary>
        /// 请求和响应的编码名称；不认识时用响应声明的编码，再不然 UTF-8
        /// </summary>
        public string Encoding { get; set; } = "UTF-8";

        /// <summary>
        /// 超时秒数，0 为默认
        /// </summary>
        public int TimeOutSecond { get; set; } = 30;

        public bool AllowAutoRedirect { get; set; } = true;

        /// <summary>
        /// 响应内容保存到的文本变量
        /// </summary>
        public string SaveToVarName { get; set; } = "";

        /// <summary>
        /// 响应头（每行 名称: 值）保存到的文本变量
        /// </summary>
        public string ResponseHeaderSaveToVar { get; set; } = "";

        /// <summary>
        /// 响应后的 Cookie（名称=值; …）保存到的文本变量
        /// </summary>
        public string CookieVarName { get; set; } = "";

        /// <summary>
        /// HTTP 状态码保存到的整数变量
        /// </summary>
        public string HttpStatusVarName { get; set; } = "";

        public string PostTableVar { get; set; } = "";

        /// <summary>
        /// 把响应作为附件下载到 AttachPath（文件或目录），文件路径保存到 SaveToFileVar
        /// </summary>
        public bool AttachDown { get; set; }

        public string AttachPath { get; set; } = "";

        public string SaveToFileVar { get; set; } = "";

        /// <summary>
        /// 状态码不是 200 时不下载附件
        /// </summary>
        public bool NotAttachDownIfNot200 { get; set; }

        public override void Validate(ActivityContext context)
        {
            if (string.IsNullOrEmpty(Address)) throw new Exception("请求地址不能为空");
            if (!string.IsNullOrEmpty(SaveToVarName) && !context.ContainsStr(SaveToVarName)) throw new Exception($"{SaveToVarName}不存在，请添加");
            if (!string.IsNullOrEmpty(HttpStatusVarName) && !context.ContainsInt(HttpStatusVarName)) throw new Exception($"{HttpStatusVarName}不存在，请添加");
            if (AttachDown && string.IsNullOrEmpty(AttachPath)) throw new Exception("附件保存路径不能为空");
        }

        public override void Execute(ActivityContext context)
        {
            System.Text.Encoding encoding = GetEncoding(Encoding, System.Text.Encoding.UTF8);
            CookieContainer cookies = new CookieContainer();
            HttpClientHandler handler = new HttpClientHandler { AllowAutoRedirect = AllowAutoRedirect, CookieContainer = cookies };
            using (HttpClient client = new HttpClient(handler))
            using (HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(string.IsNullOrEmpty(Method) ? "GET" : Method), context.ReplaceVar(Address)))
            {
                if (TimeOutSecond > 0) client.Timeout = TimeSpan.FromSeconds(TimeOutSecond);
                request.Content = GetContent(context, encoding);
                foreach (KeyValuePair<string, string> header in RequestHeaders)
                {
                    string value = context.ReplaceVar(header.Value);
                    // Content-Type 等属于请求体的头
                    if (request.Headers.TryAddWithoutValidation(header.Key, value) || request.Content == null) continue;
                    request.Content.Headers.Remove(header.Key);
                    request.Content.Headers.TryAddWithoutValidation(header.Key, value);
                }
                HttpResponseMessage response;
                try
                {
                    response = client.SendAsync(request).GetAwaiter().GetResult();
                }
                catch (HttpRequestException e)
                {
                    throw new Exception(e.GetBaseException().Message, e);
                }
                catch (TaskCanceledException e)
                {
                    throw new Exception("请求超时", e);
                }
                using (response)
                {
                    byte[] data = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    string charset = response.Content.Headers.ContentType?.CharSet;
                    System.Text.Encoding responseEncoding = GetEncoding(Encoding, GetEncoding(charset?.Trim('"'), System.Text.Encoding.UTF8));
                    if (!string.IsNullOrEmpty(SaveToVarName)) context.SetVarStr(SaveToVarName, responseEncoding.GetString(data));
                    if (!string.IsNullOrEmpty(HttpStatusVarName)) context.SetVarInt(HttpStatusVarName, (int)response.StatusCode);
                    if (!string.IsNullOrEmpty(ResponseHeaderSaveToVar))
                    {
                        context.SetVarStr(ResponseHeaderSaveToVar, string.Join("\r\n", response.Headers.Concat(response.Content.Headers).Select(h => h.Key + ": " + string.Join(", ", h.Value))));
                    }
                    if (!string.IsNullOrEmpty(CookieVarName)) context.SetVarStr(CookieVarName, cookies.GetCookieHeader(request.RequestUri));
                    if (AttachDown && !(NotAttachDownIfNot200 && response.StatusCode != HttpStatusCode.OK))
                    {
                        string file = context.ReplaceVar(AttachPath);
                        // 目录时文件名取响应声明的，再不然取地址的最后一段
                        if (Directory.Exists(file))
                        {
                            string name = response.Content.Headers.ContentDisposition?.FileName?.Trim('"');
                            if (string.IsNullOrEmpty(name)) name = Path.GetFileName(request.RequestUri.LocalPath);
                            file = Path.Combine(file, name);
                        }
                        File.WriteAllBytes(file, data);
                        if (!string.IsNullOrEmpty(SaveToFileVar)) context.SetVarStr(SaveToFileVar, file);
                    }
                }
            }
        }

        /// <summary>
        /// 按 BodyType 生成请求体
        /// </summary>
        HttpContent GetContent(ActivityContext context, System.Text.Encoding encoding)
        {
            switch (BodyType)
            {
                case BodyType.FormUrlEncoded:
                    string form = string.Join("&", FormUrlEncodes.Select(p => HttpUtility.UrlEncode(context.ReplaceVar(p.Key), encoding) + "=" + HttpUtility.UrlEncode(context.ReplaceVar(p.Value), encoding)));
                    return new StringContent(form, encoding, "application/x-www-form-urlencoded");
                case BodyType.FormData:
                    MultipartFormDataContent multipart = new MultipartFormDataContent();
                    foreach (KeyValuePair<string, string> data in FormDatas)
                    {
                        string value = context.ReplaceVar(data.Value);
                        if (FormFileKeys.Contains(data.Key)) multipart.Add(new ByteArrayContent(File.ReadAllBytes(value)), data.Key, Path.GetFileName(value));
                        else multipart.Add(new StringContent(value, encoding), data.Key);
                    }
                    return multipart;
                case BodyType.Raw:
                    StringContent raw = new StringContent(context.ReplaceVar(RawContent), encoding);
                    if (RawType != null && RawType.Contains("/")) raw.Headers.ContentType = new MediaTypeHeaderValue(RawType) { CharSet = encoding.WebName };
                    return raw;
                case BodyType.Binary:
                    ByteArrayContent binary = new ByteArrayContent(File.ReadAllBytes(context.ReplaceVar(BinaryFilePath)));
                    binary.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    return binary;
                default:
                    return null;
            }
        }

        static System.Text.Encoding GetEncoding(string name, System.Text.Encoding other)
        {
            try
            {
                return string.IsNullOrEmpty(name) ? other : System.Text.Encoding.GetEncoding(name);
            }
            catch (ArgumentException)
            {
                return other;
            }
        }
    }
}

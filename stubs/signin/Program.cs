// Stand-in for the runner's sign-in service, which is not part of the project: it answers the
// requests of LoginClient.LoginSettings (TryLogin and SendRequest) and keeps its users in memory
// while it runs. Keys, field names and the body's prefix come from the runner's own
// Strings.StringTable, so it agrees with the client whatever the table returns.
//
//     mono signin.exe [prefix]        (prefix: http://127.0.0.1:8089/)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;
using Strings;

namespace signin
{
    static class Program
    {
        /// <summary>
        /// The registered users in the order of registration (their user id is the place plus 1),
        /// and their passwords.
        /// </summary>
        static readonly List<string> users = new List<string>();

        static readonly Dictionary<string, string> passwords = new Dictionary<string, string>();

        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://127.0.0.1:8089/");
            listener.Start();
            Console.WriteLine("listening on " + string.Join(" ", listener.Prefixes));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string answer = Answer(Decode(body)).ToString();
                    byte[] bytes = Encoding.UTF8.GetBytes(litcore.AppConfig.DESEncrypt(answer, StringTable.KW522t4fIA(11710), StringTable.KW522t4fIA(11868)));
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    context.Response.StatusCode = 400;
                }
                context.Response.Close();
            }
        }

        /// <summary>
        /// Undoes the client's encoding of its request: the body's prefix, URL encoding and DES.
        /// </summary>
        static JObject Decode(string body)
        {
            string data = HttpUtility.UrlDecode(body.Substring(StringTable.KW522t4fIA(11856).Length), Encoding.UTF8);
            return JObject.Parse(litcore.AppConfig.DESDecrypt(data, StringTable.KW522t4fIA(11710), StringTable.KW522t4fIA(11730)));
        }

        /// <summary>
        /// A registration (the request with the extra field) keeps the user; a sign-in of a kept
        /// user gets the kept password's MD5, the user id and a new token; an unknown user gets no
        /// password field.
        /// </summary>
        static JObject Answer(JObject request)
        {
            string user = (string)request[StringTable.KW522t4fIA(11566)];
            string password = (string)request[StringTable.KW522t4fIA(11586)];
            JObject answer = new JObject();
            if (request[StringTable.KW522t4fIA(11944)] != null)
            {
                if (!passwords.ContainsKey(user))
                {
                    users.Add(user);
                }
                passwords[user] = password;
                answer[StringTable.KW522t4fIA(11586)] = ComputeMd5(password);
                Console.WriteLine("registered " + user);
            }
            else if (passwords.TryGetValue(user, out string kept))
            {
                answer[StringTable.KW522t4fIA(11586)] = ComputeMd5(kept);
                answer[StringTable.KW522t4fIA(11888)] = users.IndexOf(user) + 1;
                answer[StringTable.KW522t4fIA(11902)] = Guid.NewGuid().ToString("N");
                Console.WriteLine("signed in " + user);
            }
            return answer;
        }

        /// <summary>
        /// The MD5 in the form that LoginSettings.ComputeMd5 gives it.
        /// </summary>
        static string ComputeMd5(string text)
        {
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace(StringTable.KW522t4fIA(12026), null).ToLower();
        }
    }
}

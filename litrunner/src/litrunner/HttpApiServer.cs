/*
 * Runs a configured job's project on request over HTTP and answers with a JSON object. The request
 * handler validates the numeric job id in the query, then merges query and body parameters into
 * start variables, with query values taking precedence. It passes them to create, which gets the
 * project text from a cache keyed by project name, sets start values, runs a BotSession and waits
 * for it to end, then copies the return variables into the response. A file watcher evicts cache
 * entries when .prj files change. Job holds the per-job settings deserialized from the job list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Text;
using System.Web;
using litsdk;
using litcore;
using litbuild;
using Jobs;
using Sessions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Strings;

namespace litrunner {
	public class HttpApiServer : HttpServer
	{
		public static List<Boter> Boters = new List<Boter>();
		/// <summary>
		/// Callback taking a job index and a message; it is invoked without a null check, so it
		/// must be set before requests arrive.
		/// </summary>
		public static Action<int, String> SetLog;
		/// <summary>
		/// Guards ProjectCache against concurrent request threads and the watcher callback.
		/// </summary>
		static Object lock_obj = new Object();
		//应用程序缓存，key:项目名 value:项目文件内容
		static Dictionary<String, String> ProjectCache = new Dictionary<string, string>();
		public HttpApiServer(int port)
				: base(port)
		{
		}

		/// <summary>
		/// Fills rsp in place and blocks the calling thread until the session ends; on a missing
		/// file or a bad integer it sets status 500 and returns before any session starts.
		/// </summary>
		static void create(int jobIndex,Dictionary<String, String> StartVars,HttpApiData rsp) {

			//从配置文件中读取
			Job job = JsonConvert.DeserializeObject<Job>(JobManager.JobList[jobIndex].JsonData);

			//查看工程缓存
			String ProjectJson = "";

			// The cache is read and filled under one lock, so the file watcher or another request
			// never changes it in between.
			lock (lock_obj)
			{
				if (ProjectCache.ContainsKey(job.Project))
				{
					ProjectJson = ProjectCache[job.Project];
				}
				else
				{
					// Resolved as base directory, then the ps.frs8d folder, then project name plus
					// ".prj".
					String prjFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ps.frs8d, job.Project + ".prj");
					if (!File.Exists(prjFile))
					{
						rsp.error = lang.nmeE2893c0beW + prjFile;
						rsp.status = 500;
						return;
					}

					ProjectJson = File.ReadAllText(prjFile, Encoding.UTF8);

					//添加系统缓存
					ProjectCache.Add(job.Project, ProjectJson);
				}

			}

			//反序列化不重复系统文件
			Project prj = Project.GetProject(ProjectJson);

			//先置空所有的值
			prj.ClearVariables();

			//查看传来的参数，对应的变量修改值
			foreach (String key in StartVars.Keys)
			{
				// One reserved parameter name is skipped, so it is never assigned to a variable.
				if (key == lang.nmeE2893c0bwWW)
				{
					continue;
				}

				// Names match by exact, case-sensitive equality, and parameters with no matching
				// variable are ignored.
				Variable v = prj.Variables.Find(f => f.Name == key);

				//如果变量存在
				if (v != null)
				{
					int ivar = 0;
					// Only text and integer variables take start values; other types keep the
					// values cleared above.
					if (v.VariableType == VariableType.文本)
					{
						v.InitStrValue = StartVars[key];
					}
					else if (v.VariableType == VariableType.整数)
					{
						// For example, "42" sets 42, while "4.2" or "abc" aborts the request with
						// 500.
						if (int.TryParse(StartVars[key], out ivar))
						{
							v.InitIntValue = ivar;
						}
						else
						{
							rsp.error = lang.nmeE2893c0bww + key;
							rsp.status = 500;
							return;
						}
					}
				}
			}

			//执行工程
			BotSession session = new BotSession(jobIndex, prj.ToJson(), job.FixedCache,job.CefUserAgent);
			session.DoingFromApi = true;
			// The shared session list is locked on itself for both the add and the later remove.
			lock (BotSession.All)
			{
				BotSession.All.Add(session);
			}
			session.Start();

			SetLog(jobIndex, lang.nmeE2893c0bwe);

			//等待这个Boter工作结束
			while (!session.End)
			{
				// Polls every half second with no timeout, so the HTTP connection stays open for
				// the whole run.
				System.Threading.Thread.Sleep(500);
			}

			lock (BotSession.All)
			{
				BotSession.All.Remove(session);
			}
			//检查是否有返回结果需要收集
			if ((prj.ReturnVars != null) && (prj.ReturnVars.Count > 0))
			{
				//需要检查返回变量
				List<String> ReturnVars = prj.ReturnVars;
				// Final values are read from the session, which was built from the JSON string
				// rather than from prj.
				foreach (Variable v in session.Variables)
				{
					//如果有返回变量
					if (ReturnVars.Contains(v.Name))
					{
						// Only these four types are returned; variables of other types are left
						// out even if listed.
						switch (v.VariableType)
						{
							case VariableType.文本:
								rsp.data.Add(v.Name, v.StrValue);
								break;
							case VariableType.纯文本列表:
								rsp.data.Add(v.Name, v.ListValue);
								break;
							case VariableType.整数:
								rsp.data.Add(v.Name, v.IntValue);
								break;
							case VariableType.表:
								rsp.data.Add(v.Name, v.TableValue);
								break;
							default:
								break;
						}

					}
				}
			}
		}

		/// <summary>
		/// 启动一个文件系统侦听器：用于侦听project目录下文件系统的变更
		/// </summary>
		internal static void WatchProjectFiles() {
			// Watches the project folder for creation, change and deletion of .prj files, so the
			// next request rereads an edited project from disk.
			FileSystemWatcher watcher = new FileSystemWatcher();
			watcher.Filter = "*.prj";
			watcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.CreationTime;
			watcher.Created += Watcher_Changed;
			watcher.Changed += new FileSystemEventHandler(Watcher_Changed);
			watcher.Deleted += new FileSystemEventHandler(Watcher_Changed);
			watcher.Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ps.frs8d);
			watcher.EnableRaisingEvents = true;
		}

		private static void Watcher_Changed(object sender, FileSystemEventArgs e) {
			lock (lock_obj)
			{
				// The key is the file name without extension, matching the cache key; removing an
				// absent key does nothing.
				ProjectCache.Remove(Path.GetFileNameWithoutExtension(e.FullPath));
			}
		}

		public override void handleGETRequest(HttpProcessor p)
		{
			// GET is handled as a POST with no body, so only query parameters apply.
			handlePOSTRequest(p, null);
		}

		public override void handlePOSTRequest(HttpProcessor p, StreamReader inputData)
		{

			/// 执行结果以字符串的形式返回
			string resp = "";
			int jobIndex;
			//需要传给工程的变量数据
			Dictionary<String, String> StartVars = new Dictionary<string, string>();
			//返回结果，status状态，成功返回200，失败返回错误码
			HttpApiData rsp = new HttpApiData();
			rsp.status = 200;
			rsp.error = "";

			//返回JSON
			p.contenttype = lang.nmeE2893c0bwi;
			// The header is sent before validation, so errors are reported through the JSON status
			// field rather than the HTTP status code.
			p.write200();

			//没有任何GET参数
			if (p.http_get.Count == 0)
			{
				rsp.status = 403;
				rsp.error = StringTable.KW522t4fIA(11222);
				SetLog(0, StringTable.KW522t4fIA(11236) + p.http_url);
				resp = JsonConvert.SerializeObject(rsp);
				p.outputStream.Write(resp);
				return;
			}

			//检查GET中是否有id  工作池编号
			if (p.http_get.ContainsKey(lang.nmeE2893c0bzz))
			{
				// A non-numeric id and an unknown job index both yield 403 with the same message.
				if (!int.TryParse(p.http_get[lang.nmeE2893c0bzz], out jobIndex))
				{
					rsp.status = 403;
					rsp.error = lang.nmeE2893c0baa;
					SetLog(0, lang.nmeE2893c0bwq + p.http_url);
					resp = JsonConvert.SerializeObject(rsp);
					p.outputStream.Write(resp);
					return;
				}
				//检查工作id是否正确
				if (!JobManager.HasJob(jobIndex))
				{
					rsp.status = 403;
					rsp.error = lang.nmeE2893c0baa;
					SetLog(0, lang.nmeE2893c0bwq + p.http_url);
					resp = JsonConvert.SerializeObject(rsp);
					p.outputStream.Write(resp);
					return;
				}
			}
			else
			{
				rsp.status = 403;
				rsp.error = lang.nmeE2893c0bwt;
				SetLog(0, lang.nmeE2893c0bws + p.http_url);
				resp = JsonConvert.SerializeObject(rsp);
				p.outputStream.Write(resp);
				return;
			}

			//获取所有get参数
			foreach (KeyValuePair<string, string> pair in p.http_get)
			{
				// Query parameters go in first, including the id, and body values with the same
				// name never override them.
				StartVars.Add(pair.Key, pair.Value);
			}

			//遍历所有POST
			if(inputData != null)
			{
				//先将POST内容读入变量
				String postdata = inputData.ReadToEnd();
				//需要支持 x-www-form-urlencoded 和 json 两种格式，判断是否是JSON格式
				if (postdata.StartsWith(lang.nmeE2893c0bsc) && postdata.EndsWith(StringTable.KW522t4fIA(11334)))
				{
					// Only top-level properties are used, and each value is turned into its string
					// form.
					var tokenList = JObject.Parse(postdata).Children();

					foreach (var kvToken in tokenList)
					{
						var property = kvToken as JProperty;

						if (property == null)
						{
							continue;
						}
						//已有值则不覆盖
						if (StartVars.ContainsKey(property.Name))
						{
							continue;
						}
						StartVars.Add(property.Name, property.Value == null ? "" : property.Value.ToString());
					}
				}
				else
				{
					//获取所有post参数
					String[] pair = postdata.Split('&');
					foreach (String ss in pair)
					{
						// Pieces lacking the separator checked here are skipped.
						if (!ss.Contains(lang.nmeE2893c0baz))
						{
							continue;
						}

						//分割名称和值
						String[] kv = ss.Split('=');

						//要创建工程 文件变量
						String p_name = kv[0];
						// Only the value is URL-decoded as UTF-8. For "a=b=c" the name is "a" and
						// the value is "b".
						String p_value = System.Web.HttpUtility.UrlDecode(kv[1], Encoding.UTF8);

						if (StartVars.ContainsKey(p_name))
						{
							continue;
						}

						StartVars.Add(p_name, p_value);
					}
				}
			}

			SetLog(jobIndex, StringTable.KW522t4fIA(11340));

			//创建工程
			try
			{
				// Any exception from create becomes status 500 carrying the exception message.
				create(jobIndex, StartVars, rsp);

			}
			catch (Exception ex)
			{
				rsp.status = 500;
				rsp.error = ex.Message;
				SetLog(jobIndex, ex.Message);
			}


			// Every path that reaches here writes exactly one JSON body.
			resp = JsonConvert.SerializeObject(rsp);
			p.outputStream.Write(resp);
		}
	}
    /// <summary>
    /// Job settings deserialized from a job list entry; create reads Project, FixedCache and
    /// CefUserAgent from it.
    /// </summary>
    public class Job {
		private String _project;
		private int _runtimes;
		private int _runmax;
		private bool _fixedcache;
		public Dictionary<String, String> StartVars = new Dictionary<string, string>();
		private String _cefuseragent;

		public String Project {
			get {
			return _project;
			}
			set {
				_project = value;
			}
		}

		/// <summary>
		/// 记录该Job任务的执行次数
		/// </summary>
		public int RunTimes {
			get {
				return _runtimes;
			}
			set {
				_runtimes = value;
			}
		}
		/// <summary>
		/// 记录该Job任务的最大执行次数
		/// </summary>
		public int RunMax {
			get {
				return _runmax;
			}
			set {
				_runmax = value;
			}
		}
		public bool FixedCache {
			get {
				return _fixedcache;
			}
			set {
				_fixedcache = value;
			}
		}
		public String CefUserAgent {
			get {
				return _cefuseragent;
			}
			set {
				_cefuseragent = value;
			}
		}
	}
}

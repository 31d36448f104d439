using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using BotJobs;
using Jobs;
using litcore;
using litrunner;
using litsdk;
using litsqlite;
using litworks;
using Newtonsoft.Json;
using Sessions;
using SocketHost;
using Strings;
using WebSocketSharp;
using WebSocketSharp.Server;
using Xunit;

namespace tests
{
    public class RunnerBotTests
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        static WebSocketServer hub;

        /// <summary>
        /// Serves the hub on a free port of 127.0.0.1 (its own address is hidden) and points the
        /// bots that sessions start at it.
        /// </summary>
        internal static string Hub()
        {
            if (hub == null)
            {
                hub = new WebSocketServer(IPAddress.Loopback, Ui.FreePort());
                hub.AddWebSocketService<BotSocketBehavior>("/" + StringTable.KW522t4fIA(12054));
                hub.Start();
            }
            BotSocketBehavior.BasePort = hub.Port;
            return "ws://127.0.0.1:" + hub.Port + "/" + StringTable.KW522t4fIA(12054);
        }

        /// <summary>
        /// The job log's lines from now on, each as "jobId text".
        /// </summary>
        internal static List<string> JobLog()
        {
            var lines = new List<string>();
            JobManager.jGy6FwJAJI().Log = (id, text) => { lock (lines) lines.Add(id + " " + text); };
            return lines;
        }

        /// <summary>
        /// A project of one SQLite step that saves the query's answer in the first variable.
        /// </summary>
        internal static Project SqlProject(string sql, params Variable[] vars)
        {
            var project = new Project();
            project.Variables.AddRange(vars);
            string db = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            project.Nodes.Add(new Node { Activity = new Sqlitedb { SqliteFile = db, Sql = sql, SaveVarName = vars[0].Name } });
            return project;
        }

        [Fact]
        public void HubAnswersInfoPassesLogsAndTakesVariables()
        {
            List<string> log = JobLog();
            var session = new BotSession(41, "{\"Nodes\":[]}", false, "");
            var other = new BotSession(42, "", false, "");
            BotSession.A16IlyOVx.AddRange(new[] { session, other });
            var replies = new BlockingCollection<BotMsg>();
            using (var ws = new WebSocket(Hub()))
            {
                ws.OnMessage += (s, e) => replies.Add(JsonConvert.DeserializeObject<BotMsg>(e.Data));
                ws.Connect();
                Action<string, BotMsgType, string, string[]> send = (id, type, data, logs) =>
                    ws.Send(JsonConvert.SerializeObject(new BotMsg { BotId = id, BotMsgType = type, Data = data, Logs = logs.ToList() }));
                string bot = session.syOkrAMLP();
                send("unknown", BotMsgType.Info, null, new string[0]);
                send(bot, BotMsgType.Info, null, new string[0]);
                Assert.True(replies.TryTake(out BotMsg reply, 10000));
                Assert.Equal((bot, BotMsgType.Info, "{\"Nodes\":[]}"), (reply.BotId, reply.BotMsgType, reply.Data));
                send(bot, BotMsgType.Log, "one", new string[0]);
                send(bot, BotMsgType.Log, "", new[] { "two", "three" });
                send(bot, BotMsgType.ChangeVariables, JsonConvert.SerializeObject(new[] { new Variable { Name = "v", StrValue = "done" } }), new string[0]);
                // Bot id "0" asks for the session list and drops the session named in Data.
                send(StringTable.KW522t4fIA(0), BotMsgType.Log, other.syOkrAMLP(), new string[0]);
                // The hub handles one connection's messages in order: this answer comes after all.
                send(bot, BotMsgType.Info, null, new string[0]);
                Assert.True(replies.TryTake(out reply, 10000));
            }
            Assert.Equal(new[] { "41 one", "41 two", "41 three" }, log.Where(l => l.StartsWith("41 ")));
            Assert.StartsWith("0 12156[", log.Last());
            Assert.Equal("done", session.Variables.Single(v => v.Name == "v").StrValue);
            Assert.Contains(session, BotSession.A16IlyOVx);
            Assert.DoesNotContain(other, BotSession.A16IlyOVx);
            BotSession.A16IlyOVx.Remove(session);
        }

        [Fact]
        public void BotRunsTheProjectItIsHandedAndReportsItsVariables()
        {
            List<string> log = JobLog();
            Hub();
            Project project = SqlProject("select 'hello {$who}'", new Variable { Name = "greeting" }, new Variable { Name = "who", InitStrValue = "world" });
            var session = new BotSession(44, project.ToJson(), false, "");
            BotSession.A16IlyOVx.Add(session);
            session.Start();
            Ui.WaitUntil(() => session.End, 30000);
            Assert.Equal("hello world", session.Variables.Single(v => v.Name == "greeting").StrValue);
            Assert.Contains("44 ▶ Sqlite", log);
            BotSession.A16IlyOVx.Remove(session);
        }

        [Fact]
        public void WorkerRefusesAMissingProjectFile()
        {
            var statuses = new List<JobStatus>();
            var infos = new List<string>();
            var worker = new SpiderJobWorker(new JobInfo { JobId = 43, JsonData = JsonConvert.SerializeObject(new Job { Project = "rt_none", RunTimes = 1, RunMax = 1 }) });
            worker.JobStatusChange = (id, s) => statuses.Add(s);
            worker.InfoChange = (id, text) => infos.Add(text);
            worker.StartJob();
            Assert.Equal("doing donothing", string.Join(" ", statuses));
            Assert.Equal("11410" + Path.Combine(Dir, "1466", "rt_none1546"), infos.Last());
        }

        [Fact]
        public void WindowStartsPausesContinuesAndStopsTheSelectedJob()
        {
            // A step that runs until its bot is ended.
            Project project = SqlProject("with recursive c(x) as (select 1 union all select x+1 from c) select count(*) from c", new Variable { Name = "n", VariableType = VariableType.整数 });
            Directory.CreateDirectory(Path.Combine(Dir, "1466"));
            File.WriteAllText(Path.Combine(Dir, "1466", "rt_bot1546"), project.ToJson());
            File.Delete(Path.Combine(Dir, "jobs.json"));
            JobManager.Load();
            var job = JobManager.NewJob();
            job.JsonData = JsonConvert.SerializeObject(new Job { Project = "rt_bot", RunTimes = 1, RunMax = 1 });
            JobManager.Save(job);
            MainForm main = Ui.Run(() => { var f = new MainForm(); f.Show(); return f; });
            Hub();
            ListView list = Ui.Get<ListView>(main, "jobListView");
            Ui.Run(() => list.Items[0].Selected = true);
            Func<string, string> press = button => Ui.Run(() =>
            {
                Ui.Get<ToolStripButton>(main, button).PerformClick();
                return list.Items[0].SubItems[3].Text;
            });
            Assert.Equal("doing", press("startButton"));
            // The bot has the project and runs its step.
            Ui.WaitUntil(() => Ui.Get<TextBox>(main, "logTextBox").Text.Contains("▶ Sqlite"), 30000);
            BotSession session = BotSession.A16IlyOVx.Single(s => s.JobId == job.JobId);
            Assert.Equal("praused", press("pauseButton"));
            Assert.Equal("doing", press("startButton"));
            Assert.Equal("donothing", press("stopButton"));
            Ui.WaitUntil(() => session.End);
            Assert.DoesNotContain(session, BotSession.A16IlyOVx);
            string[] lines = Ui.Run(() => Ui.Get<TextBox>(main, "logTextBox").Lines);
            // Why the hub could not start, then the job's messages and its bot's log line.
            Assert.EndsWith("[0] Not a local IP address.", lines[0]);
            Assert.Equal(new[] { "11398", "▶ Sqlite", "11364", "11382", "11548" }, lines.Where(l => l.Contains(" [1] ")).Select(l => l.Substring(13)));
            Ui.Run(() => main.Close());
        }
    }
}

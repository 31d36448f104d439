using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BotJobs;
using Jobs;
using litbuild;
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
using Xunit;

namespace tests
{
    public class RunnerBotTests
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Starts the hub as the runner's window does, unless a window has, and gives its address.
        /// </summary>
        internal static string Hub()
        {
            if (BotSocketBehavior.Server == null)
            {
                Ui.Run(() => new MainForm().Show());
            }
            return "ws://127.0.0.1:" + BotSocketBehavior.BasePort + BotSocketBehavior.ServicePath;
        }

        /// <summary>
        /// The job log's lines from now on, each as "jobId text".
        /// </summary>
        internal static List<string> JobLog()
        {
            var lines = new List<string>();
            JobManager.GetInstance().Log = (id, text) => { lock (lines) lines.Add(id + " " + text); };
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
            string hubAddress = Hub();
            List<string> log = JobLog();
            var session = new BotSession(41, "{\"Nodes\":[]}", false, "");
            var other = new BotSession(42, "", false, "");
            BotSession.All.AddRange(new[] { session, other });
            var replies = new BlockingCollection<BotMsg>();
            using (var ws = new WebSocket(hubAddress))
            {
                ws.OnMessage += (s, e) => replies.Add(JsonConvert.DeserializeObject<BotMsg>(e.Data));
                ws.Connect();
                Action<string, BotMsgType, string, string[]> send = (id, type, data, logs) =>
                    ws.Send(JsonConvert.SerializeObject(new BotMsg { BotId = id, BotMsgType = type, Data = data, Logs = logs.ToList() }));
                string bot = session.GetBotId();
                send("unknown", BotMsgType.Info, null, new string[0]);
                send(bot, BotMsgType.Info, null, new string[0]);
                Assert.True(replies.TryTake(out BotMsg reply, 10000));
                Assert.Equal((bot, BotMsgType.Info, "{\"Nodes\":[]}"), (reply.BotId, reply.BotMsgType, reply.Data));
                send(bot, BotMsgType.Log, "one", new string[0]);
                send(bot, BotMsgType.Log, "", new[] { "two", "three" });
                send(bot, BotMsgType.ChangeVariables, JsonConvert.SerializeObject(new[] { new Variable { Name = "v", StrValue = "done" } }), new string[0]);
                // Bot id "0" asks for the session list and drops the session named in Data.
                send(StringTable.KW522t4fIA(0), BotMsgType.Log, other.GetBotId(), new string[0]);
                // The hub handles one connection's messages in order: this answer comes after all.
                send(bot, BotMsgType.Info, null, new string[0]);
                Assert.True(replies.TryTake(out reply, 10000));
            }
            Assert.Equal(new[] { "41 one", "41 two", "41 three" }, log.Where(l => l.StartsWith("41 ")));
            Assert.StartsWith("0 12156[", log.Last());
            Assert.Equal("done", session.Variables.Single(v => v.Name == "v").StrValue);
            Assert.Contains(session, BotSession.All);
            Assert.DoesNotContain(other, BotSession.All);
            BotSession.All.Remove(session);
        }

        [Fact]
        public void BotRunsTheProjectItIsHandedAndReportsItsVariables()
        {
            Hub();
            List<string> log = JobLog();
            Project project = SqlProject("select 'hello {$who}'", new Variable { Name = "greeting" }, new Variable { Name = "who", InitStrValue = "world" });
            var session = new BotSession(44, project.ToJson(), false, "");
            BotSession.All.Add(session);
            session.Start();
            Ui.WaitUntil(() => session.End, 30000);
            Assert.Equal("hello world", session.Variables.Single(v => v.Name == "greeting").StrValue);
            Assert.Contains("44 ▶ Sqlite", log);
            Assert.DoesNotContain(session, BotSession.All);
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

        /// <summary>
        /// Saves the project where a job reads it, makes it the only job, with the runs given, and
        /// opens the window with that job selected. The function presses a tool bar button and
        /// gives the job's status.
        /// </summary>
        static Func<string, string> Window(string name, Project project, int runTimes, out MainForm main, out IJob job)
        {
            Directory.CreateDirectory(Path.Combine(Dir, "1466"));
            File.WriteAllText(Path.Combine(Dir, "1466", name + "1546"), project.ToJson());
            File.Delete(Path.Combine(Dir, "jobs.json"));
            JobManager.Load();
            job = JobManager.NewJob();
            job.JsonData = JsonConvert.SerializeObject(new Job { Project = name, RunTimes = runTimes, RunMax = 1 });
            JobManager.Save(job);
            MainForm form = main = Ui.Run(() => { var f = new MainForm(); f.Show(); return f; });
            ListView list = Ui.Get<ListView>(main, "jobListView");
            Ui.Run(() => list.Items[0].Selected = true);
            return button => Ui.Run(() =>
            {
                Ui.Get<ToolStripButton>(form, button).PerformClick();
                return list.Items[0].SubItems[3].Text;
            });
        }

        [Fact]
        public void WindowStartsPausesContinuesAndStopsTheSelectedJob()
        {
            // A step that runs until its bot is ended.
            Project project = SqlProject("with recursive c(x) as (select 1 union all select x+1 from c) select count(*) from c", new Variable { Name = "n", VariableType = VariableType.整数 });
            // Start variables that the job holds no value for, or that the project no longer has.
            project.StartVars.AddRange(new[] { "n", "gone" });
            Func<string, string> press = Window("rt_bot", project, 1, out MainForm main, out IJob job);
            Assert.Equal("doing", press("startButton"));
            // The bot reaches the hub that the window started on the HubAddress setting and runs its step.
            Ui.WaitUntil(() => Ui.Get<TextBox>(main, "logTextBox").Text.Contains("▶ Sqlite"), 30000);
            Assert.Equal("127.0.0.1", BotSocketBehavior.Server.Address.ToString());
            BotSession session = BotSession.All.Single(s => s.JobId == job.JobId);
            Assert.Equal("praused", press("pauseButton"));
            Assert.Equal("doing", press("startButton"));
            Assert.Equal("donothing", press("stopButton"));
            Ui.WaitUntil(() => session.End);
            Assert.DoesNotContain(session, BotSession.All);
            string[] lines = Ui.Run(() => Ui.Get<TextBox>(main, "logTextBox").Lines);
            // The job's messages and its bot's log line.
            Assert.Equal(new[] { "11398", "▶ Sqlite", "11364", "11382", "11548" }, lines.Where(l => l.Contains(" [1] ")).Select(l => l.Substring(13)));
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void PausedJobStartsNoRunUntilContinued()
        {
            Project project = SqlProject("select 1", new Variable { Name = "n", VariableType = VariableType.整数 });
            Func<string, string> press = Window("rt_pause", project, 3, out MainForm main, out IJob job);
            TextBox log = Ui.Get<TextBox>(main, "logTextBox");
            Func<int> runs = () => log.Lines.Count(l => l.EndsWith("▶ Sqlite"));
            Assert.Equal("doing", press("startButton"));
            int jobId = job.JobId;
            Ui.WaitUntil(() => BotSession.All.Any(s => s.JobId == jobId));
            Assert.Equal("praused", press("pauseButton"));
            // The first run ends and its session leaves the list; no other starts while paused.
            Ui.WaitUntil(() => runs() == 1 && !BotSession.All.Any(s => s.JobId == jobId));
            System.Threading.Thread.Sleep(1500);
            Assert.Equal(1, Ui.Run(runs));
            Assert.DoesNotContain(BotSession.All, s => s.JobId == jobId);
            Assert.Equal("doing", press("startButton"));
            Ui.WaitUntil(() => log.Text.Contains("11528"));
            Assert.Equal(3, Ui.Run(runs));
            Ui.Run(() => main.Close());
        }
    }
}

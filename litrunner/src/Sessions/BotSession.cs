using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using litsdk;
using SocketHost;

namespace Sessions
{
    /// <summary>
    /// A bot: the project it runs, as JSON.
    /// </summary>
    public class Boter
    {
        /// <summary>
        /// The bot program, beside the runner.
        /// </summary>
        public static string BotFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "litbot.exe"); }
        }

        public static bool BotFileExist
        {
            get { return File.Exists(BotFile); }
        }

        public string Project { get; set; }
    }

    /// <summary>
    /// What a bot is started with.
    /// </summary>
    public class BotStart
    {
        public string BotId { get; set; }

        public bool FixedCache { get; set; }

        public string CefUserAgent { get; set; }
    }

    /// <summary>
    /// One run of a project by one bot process, which talks to the hub under its bot id.
    /// </summary>
    internal class BotSession : Boter
    {
        /// <summary>
        /// The sessions of every job and of the HTTP API.
        /// </summary>
        public static List<BotSession> All = new List<BotSession>();

        private Process process;

        private BotSocketBehavior connection;

        public BotSession(int jobId, string projectJson, bool fixedCache, string cefUserAgent)
        {
            this.JobId = jobId;
            this.Project = projectJson;
            this.BotStart = new BotStart { BotId = Guid.NewGuid().ToString("N"), FixedCache = fixedCache, CefUserAgent = cefUserAgent };
        }

        public int JobId { get; set; }

        public BotStart BotStart { get; set; }

        public bool DoingFromApi { get; set; }

        /// <summary>
        /// The bot's variables as it last sent them.
        /// </summary>
        public List<Variable> Variables { get; set; } = new List<Variable>();

        /// <summary>
        /// Closed by the runner.
        /// </summary>
        public bool Closed { get; set; }

        /// <summary>
        /// The bot process has exited.
        /// </summary>
        public bool End { get; set; }

        public string GetBotId()
        {
            return this.BotStart.BotId;
        }

        public BotSocketBehavior GetConnection()
        {
            return this.connection;
        }

        public void SetConnection(BotSocketBehavior connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Starts the bot program with the hub's address and the bot id; the session leaves the
        /// list when its bot exits.
        /// </summary>
        public void Start()
        {
            string hub = "ws://" + BotSocketBehavior.Address + ":" + BotSocketBehavior.BasePort + BotSocketBehavior.ServicePath;
            this.process = new Process();
            this.process.StartInfo = new ProcessStartInfo(BotFile, hub + " " + this.GetBotId()) { UseShellExecute = false, CreateNoWindow = true };
            this.process.EnableRaisingEvents = true;
            this.process.Exited += (s, e) =>
            {
                lock (All)
                {
                    All.Remove(this);
                }
                this.End = true;
            };
            this.process.Start();
        }

        /// <summary>
        /// Ends the bot process if it still runs.
        /// </summary>
        public void Close()
        {
            this.Closed = true;
            try
            {
                if (this.process != null && !this.process.HasExited)
                {
                    this.process.Kill();
                }
            }
            catch (InvalidOperationException)
            {
                // It exited meanwhile.
            }
        }
    }
}

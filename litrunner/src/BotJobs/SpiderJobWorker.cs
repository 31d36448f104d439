namespace BotJobs
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using litbuild;
    using litcore;
    using litrunner;
    using litsdk;
    using litworks;
    using Sessions;
    using SocketHost;
    using static Strings.StringTable;

    /// <summary>
    /// Runs one job. The callbacks are invoked without null checks, so the host must set them
    /// before calling Start, Pause or Continue.
    /// </summary>
    internal class SpiderJobWorker : ISpider
    {
        private Action<int, int, int> progressChange;
        private Action<int, JobStatus> jobStatusChange;
        private Action<int, LogType, string, string> resultChange;
        private Action<int, string> infoChange;
        private Action<int, string> statsChange;
        private JobStatus status;
        private IJob job;
        private Job jobData;
        private Project project;
        private Thread workerThread;

        public Action<int, int, int> ProgressChange
        {
            set    {  this.progressChange = value;    }
        }

        public Action<int, JobStatus> JobStatusChange
        {
            set
            {
                this.jobStatusChange = value;
            }
        }

        public Action<int, LogType, string, string> ResultChange
        {
            set
            {
                this.resultChange = value;
            }
        }

        public Action<int, string> InfoChange
        {
            set    {      this.infoChange = value;   }
        }

        public Action<int, string> StatsChange
        {
            set{  this.statsChange = value;}
        }

        public JobStatus GetJobStatus() => 
            this.status;

        public SpiderJobWorker(IJob job)
        {
            this.job = job;
            // The job settings are parsed once here and reused by every session this worker
            // launches.
            this.jobData = JsonConvert.DeserializeObject<Job>(job.JsonData);
        }

        public void PauseJob()
        {
            this.SetStatus(JobStatus.praused);
            this.infoChange(this.job.JobId, KW522t4fIA(11364));
        }

        public void ContinueJob()
        {
            this.SetStatus(JobStatus.doing);
            this.infoChange(this.job.JobId, KW522t4fIA(11382));
        }

        /// <summary>
        /// Keeps the stored status and the host's view in step, so GetJobStatus matches the last
        /// reported change.
        /// </summary>
        private void SetStatus(JobStatus status)
        {
            this.status = status;
            this.jobStatusChange(this.job.JobId, status);
        }

        public void StartJob()
        {
            this.SetStatus(JobStatus.doing);
            this.infoChange(this.job.JobId, KW522t4fIA(11398));
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, KW522t4fIA(1466), this.jobData.Project + KW522t4fIA(1546));
            if (File.Exists(fileName))
            {
                this.project = Project.GetProject(File.ReadAllText(fileName, Encoding.UTF8));
            }
            else
            {
                this.SetStatus(JobStatus.donothing);
                this.infoChange(this.job.JobId, KW522t4fIA(11410) + fileName);
                return;
            }
            if (this.project == null)
            {
                this.SetStatus(JobStatus.donothing);
                this.infoChange(this.job.JobId, string.Concat(KW522t4fIA(11430), fileName));
                return;
            }
            if (!Boter.BotFileExist)
            {
                this.SetStatus(JobStatus.donothing);
                this.infoChange(this.job.JobId, KW522t4fIA(11482));
                return;
            }
            // Clears the job's leftover sessions first, so they don't count towards the
            // concurrency limit in the worker thread.
            this.project.ClearVariables();
            List<BotSession> list;
            // The session list is shared with other jobs, the API and the bots' exit handlers, so
            // every reader and writer takes its lock.
            lock (BotSession.All)
            {
                list = BotSession.All.FindAll(s => s.JobId == this.job.JobId);
            }
            foreach (BotSession session in list.ToArray())
            {
                BotSocketBehavior.SendBotClose(session);
                lock (BotSession.All)
                {
                    BotSession.All.Remove(session);
                }
            }
            BotRunner runner = new BotRunner(this.project);
            runner.InitAction();
            Node node = null;
            runner.Validate(ref node);
            if (this.project.StartVars != null)
            {
                if (this.project.StartVars.Count > 0)
                {
                    foreach (string name in this.project.StartVars)
                    {
                        // A start variable that the project no longer has, or that the job holds
                        // no value for, keeps the project's own value.
                        Variable variable = this.project.Variables.Find(v => v.Name == name);
                        if (variable == null || !this.jobData.StartVars.ContainsKey(name))
                        {
                            continue;
                        }
                        switch (variable.VariableType)
                        {
                            case VariableType.String:
                                variable.InitStrValue = this.jobData.StartVars[name];
                                break;

                            default:
                                // Non-string variables take the value through Convert.ToInt32, so
                                // a non-numeric value throws FormatException.
                                variable.InitIntValue = Convert.ToInt32(this.jobData.StartVars[name]);
                                break;
                        }
                    }
                }
            }
            // The start values are applied before ToJson, so every session receives a copy that
            // already holds them.
            this.workerThread = new Thread(new ParameterizedThreadStart(this.RunJobThread));
            this.workerThread.Start(this.project.ToJson());
        }

        private void RunJobThread(object projectJson)
        {
            string json = projectJson.ToString();
            // StopJob aborts this thread, and the empty catch swallows that abort.
            try
            {
                // A RunTimes of zero or less launches nothing and goes straight to the final wait.
                for (int i = 0; i < this.jobData.RunTimes; i++)
                {
                    // A paused job starts no new run until it is continued.
                    while (this.status == JobStatus.praused)
                    {
                        Thread.Sleep(300);
                    }
                    List<BotSession> active;
                    BotSession session = new BotSession(this.job.JobId, json, this.jobData.FixedCache, this.jobData.CefUserAgent);
                    lock (BotSession.All)
                    {
                        BotSession.All.Add(session);
                    }
                    session.Start();
                    while (true)
                    {
                        // Active means the session belongs to this job and neither Closed nor
                        // End is set.
                        lock (BotSession.All)
                        {
                            active = BotSession.All.FindAll(s => (s.JobId == this.job.JobId) && (!s.Closed && !s.End));
                        }
                        // With RunMax 3, the loop waits after the third launch until one of them
                        // ends. The Count > 0 check means a RunMax of zero still lets a launch
                        // through when nothing is running.
                        if ((active.Count >= this.jobData.RunMax) && (active.Count > 0))
                        {
                            Thread.Sleep(300);
                            continue;
                        }
                        break;
                    }
                }
                // Waits for all of the job's active sessions to end before stopping them and
                // reporting.
                while (true)
                {
                    List<BotSession> active;
                    lock (BotSession.All)
                    {
                        active = BotSession.All.FindAll(s => (s.JobId == this.job.JobId) && (!s.Closed && !s.End));
                    }
                    if (active.Count > 0)
                    {
                        Thread.Sleep(300);
                        continue;
                    }
                    break;
                }
                this.StopSessions();
                this.infoChange(this.job.JobId, KW522t4fIA(11528));
            }
            catch (ThreadAbortException)
            {
            }
        }

        public void StopJob()
        {
            if (this.workerThread != null)
            {
                this.workerThread.Abort();
            }
            this.StopSessions();
            this.infoChange(this.job.JobId, KW522t4fIA(11548));
        }

        private void StopSessions()
        {
            List<BotSession> list = new List<BotSession>();
            try
            {
                // FindAll throws on a null entry because the lambda reads s.JobId. The retry
                // removes one null entry and tries again.
                lock (BotSession.All)
                {
                    list = BotSession.All.FindAll(s => (s.JobId == this.job.JobId) && !s.Closed);
                }
            }
            catch
            {
                try
                {
                    lock (BotSession.All)
                    {
                        BotSession.All.Remove(null);
                        list = BotSession.All.FindAll(s => (s.JobId == this.job.JobId) && !s.Closed);
                    }
                }
                catch
                {
                }
            }
            List<BotSession>.Enumerator enumerator = list.GetEnumerator();
            try
            {
                while (true)
                {
                    BotSession session;
                    if (!enumerator.MoveNext())
                    {
                        break;
                    }
                    session = enumerator.Current;
                    BotSocketBehavior.SendBotClose(session);
                    // Each session gets a 300 ms pause between the ping and the close.
                    Thread.Sleep(300);
                    session.Close();
                    lock (BotSession.All)
                    {
                        BotSession.All.Remove(session);
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            // Reached on a normal finish and on StopJob alike, so both paths end with the status
            // set to donothing.
            this.SetStatus(JobStatus.donothing);
        }
    }
}

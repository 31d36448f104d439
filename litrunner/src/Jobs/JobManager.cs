using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using litbuild;
using Newtonsoft.Json;

namespace Jobs
{
    /// <summary>
    /// A job as the job list keeps it.
    /// </summary>
    internal class JobInfo : IJob
    {
        public int JobId { get; set; }

        public string JobName { get; set; }

        public string JsonData { get; set; }
    }

    /// <summary>
    /// The runner's jobs, keyed by id and kept in a JSON file beside the exe, and the log that
    /// the socket hub and the job workers write to.
    /// </summary>
    internal class JobManager
    {
        private static readonly JobManager instance = new JobManager();

        private static string JobFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jobs.json"); }
        }

        public static Dictionary<int, IJob> JobList = new Dictionary<int, IJob>();

        /// <summary>
        /// Receives each log line with its job's id; the main window shows them.
        /// </summary>
        public Action<int, string> Log;

        public static JobManager GetInstance()
        {
            return instance;
        }

        public static bool HasJob(int jobId)
        {
            return JobList.ContainsKey(jobId);
        }

        /// <summary>
        /// Reads the job list from its file, as the runner does when it starts.
        /// </summary>
        public static void Load()
        {
            JobList = new Dictionary<int, IJob>();
            if (File.Exists(JobFile))
            {
                foreach (JobInfo job in JsonConvert.DeserializeObject<List<JobInfo>>(File.ReadAllText(JobFile, Encoding.UTF8)))
                {
                    JobList[job.JobId] = job;
                }
            }
        }

        /// <summary>
        /// A job with the next free id, not yet in the list.
        /// </summary>
        public static IJob NewJob()
        {
            return new JobInfo { JobId = JobList.Count == 0 ? 1 : JobList.Keys.Max() + 1, JobName = "" };
        }

        /// <summary>
        /// Adds or replaces the job and writes the list to its file.
        /// </summary>
        public static void Save(IJob job)
        {
            JobList[job.JobId] = job;
            File.WriteAllText(JobFile, JsonConvert.SerializeObject(JobList.Values, Formatting.Indented), Encoding.UTF8);
        }

        public void WriteLogs(int jobId, List<string> logs)
        {
            foreach (string log in logs)
            {
                this.WriteLog(jobId, log);
            }
        }

        public void WriteLog(int jobId, string text)
        {
            this.Log?.Invoke(jobId, text);
        }
    }
}

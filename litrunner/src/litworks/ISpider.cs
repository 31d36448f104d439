using System;

namespace litworks
{
    /// <summary>
    /// A job's state as its worker reports it.
    /// </summary>
    public enum JobStatus
    {
        praused,
        doing,
        donothing,
    }

    /// <summary>
    /// The kind of a result line a worker reports.
    /// </summary>
    public enum LogType
    {
    }

    /// <summary>
    /// Runs one job: start, pause, continue and stop, reporting through the callbacks its host sets.
    /// </summary>
    public interface ISpider
    {
        Action<int, int, int> ProgressChange { set; }

        Action<int, JobStatus> JobStatusChange { set; }

        Action<int, LogType, string, string> ResultChange { set; }

        Action<int, string> InfoChange { set; }

        Action<int, string> StatsChange { set; }

        JobStatus GetJobStatus();

        void PauseJob();

        void ContinueJob();

        void StartJob();

        void StopJob();
    }
}

namespace litbuild
{
    /// <summary>
    /// A job of the runner: its id, its page name and its settings (a litrunner.Job as JSON).
    /// </summary>
    public interface IJob
    {
        int JobId { get; }

        string JobName { get; set; }

        string JsonData { get; set; }
    }
}

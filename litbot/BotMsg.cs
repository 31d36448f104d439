using System.Collections.Generic;

namespace Sessions
{
    /// <summary>
    /// What a bot and the runner's hub send each other.
    /// </summary>
    public enum BotMsgType
    {
        Info,
        Log,
        ChangeVariables,
        Close,
        WorkerStatus,
    }

    /// <summary>
    /// One message between a bot and the hub, as JSON: the bot's id, the kind, and its text or log lines.
    /// </summary>
    public class BotMsg
    {
        public string BotId { get; set; }

        public BotMsgType BotMsgType { get; set; }

        public string Data { get; set; }

        public List<string> Logs { get; set; } = new List<string>();
    }
}

using System;
using System.Threading;
using litcore;
using litsdk;
using Newtonsoft.Json;
using Sessions;
using WebSocketSharp;

namespace litbot
{
    /// <summary>
    /// The bot program: one run of one project for a session of the runner. Started with the hub's
    /// address and its bot id, it asks the hub for the project, runs it, sends its log lines and its
    /// variables, and exits at the end or when the hub sends Close.
    /// </summary>
    static class Program
    {
        static string botId;

        static WebSocket hub;

        /// <summary>
        /// Exits as soon as the run ends: on Mono the runtime can otherwise wait at its end for the
        /// closed hub connection's thread until the hub drops the connection.
        /// </summary>
        static void Main(string[] args)
        {
            Environment.Exit(Run(args));
        }

        static int Run(string[] args)
        {
            botId = args[1];
            string answer = null;
            bool closed = false;
            BotRunner runner = null;
            AutoResetEvent answered = new AutoResetEvent(false);
            using (hub = new WebSocket(args[0]))
            {
                hub.OnMessage += (s, e) =>
                {
                    BotMsg msg = JsonConvert.DeserializeObject<BotMsg>(e.Data);
                    if (msg.BotMsgType == BotMsgType.Close)
                    {
                        closed = true;
                        runner?.Stop();
                    }
                    answer = msg.Data;
                    answered.Set();
                };
                hub.OnClose += (s, e) => answered.Set();
                hub.Connect();
                if (hub.ReadyState != WebSocketState.Open)
                {
                    return 1;
                }
                Send(BotMsgType.Info, null);
                answered.WaitOne();
                Project project = closed || answer == null ? null : Project.GetProject(answer);
                if (project == null)
                {
                    return 1;
                }
                API.WriteLog = line => Send(BotMsgType.Log, line);
                runner = new BotRunner(project);
                runner.InitAction();
                Node node = null;
                string error = runner.Validate(ref node);
                if (error != null)
                {
                    API.WriteLog(node.Activity.Name + ": " + error);
                }
                else if (!closed)
                {
                    runner.Run();
                }
                Send(BotMsgType.ChangeVariables, JsonConvert.SerializeObject(project.Variables));
                // The hub answers in the order it receives: its answer means it has the variables.
                Send(BotMsgType.Info, null);
                answered.WaitOne();
                hub.Close();
            }
            return 0;
        }

        static void Send(BotMsgType type, string data)
        {
            hub.Send(JsonConvert.SerializeObject(new BotMsg { BotId = botId, BotMsgType = type, Data = data }));
        }
    }
}

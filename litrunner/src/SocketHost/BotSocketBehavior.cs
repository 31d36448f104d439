using System;
using System.Net;
using System.Net.Sockets;
using System.Web;
using WebSocketSharp;
using WebSocketSharp.Server;
using litsdk;
using System.Linq;
using Sessions;
using Jobs;
using Strings;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;
using System.CodeDom.Compiler;
#pragma warning disable 1591

namespace SocketHost
{
	internal class BotSocketBehavior : WebSocketBehavior
	{
		// 不用提前分配端口，他会轮询调度
		public static int BasePort = 5679;
 

		public static WebSocketServer Server;

		/// <summary>
		/// The hub's address: the HubAddress setting, or the hidden one where it is empty.
		/// </summary>
		public static string Address
		{
			get
			{
				return litrunner.Properties.Settings.OrHidden(litrunner.Properties.Settings.Default.HubAddress, StringTable.KW522t4fIA(152));
			}
		}

		/// <summary>
		/// The hub's service path, absolute as the server takes it and the bots' address has it.
		/// </summary>
		public static string ServicePath
		{
			get
			{
				return "/" + StringTable.KW522t4fIA(12054).TrimStart('/');
			}
		}

		public static void StartServer()
		{  
			// Scans at most 20 ports from BasePort, e.g. 5679 through 5698, and keeps the first
			// one that binds and starts.
			for (int port = BasePort; port < BasePort + 20; port++)
			{
				if (IsPortInUse(port))
				{
					continue;
				}

				// BasePort is overwritten with the chosen port, so a later call starts its scan
				// from there.
				BasePort = port;
				Server = new WebSocketServer(IPAddress.Parse(Address), port);
				Server.AddWebSocketService<BotSocketBehavior>(ServicePath);

				try
				{
					Server.Start();
					Server.Log.File = AppDomain.CurrentDomain.BaseDirectory +
					                  StringTable.KW522t4fIA(12072) + DateTime.Now.ToString(StringTable.KW522t4fIA(1102))
					                  + StringTable.KW522t4fIA(12108);
					Server.Log.Level = LogLevel.Error;
				}
				catch
				{
					// A port that passed the probe but fails to start is skipped, and the scan
					// moves on.
					continue;
				}

				// Removing before adding keeps one exit handler even if StartServer runs more than
				// once.
				Application.ApplicationExit -= OnApplicationExit;
				Application.ApplicationExit += OnApplicationExit;
				break;
			}

			// Reached with no listening server only when every port in the range was taken or
			// failed to start.
			if (Server == null || !Server.IsListening)
			{
				throw new Exception(StringTable.KW522t4fIA(12120));
			}
		}

		private static void OnApplicationExit(object sender, EventArgs e)
		{
			if (Server != null)
			{
				Server.Stop();
			}
		}

		protected override void OnMessage(MessageEventArgs e)
		{
			var context = new BotContext
			{
				Message = JsonConvert.DeserializeObject<BotMsg>(e.Data)
			};
			BotSession session;
			string text = null;
			lock (BotSession.All)
			{
				session = BotSession.All.Find(context.MatchesBotId);
			}
			if (session == null)
			{
				// A message whose bot has no session is handled only for this one bot id. It logs
				// the session list, then drops the session whose id equals Data.
				if (context.Message.BotId != StringTable.KW522t4fIA(0))
				{
					return;
				}

				lock (BotSession.All)
				{
					text = StringTable.KW522t4fIA(12156) + JsonConvert.SerializeObject(BotSession.All);
				}
				JobManager.GetInstance().WriteLogs(0, new List<string>()
				{
					text
				});

				if (string.IsNullOrEmpty(context.Message.Data))
				{
					return;
				}

				lock (BotSession.All)
				{
					session = BotSession.All.Find(context.MatchesData);
				}
				if (session == null)
				{
					return;
				}

				lock (BotSession.All)
				{
					BotSession.All.Remove(session);
				}
				return;
			}

			// Binds the session to the connection that sent this message, so later sends reach it.
			if (session.GetConnection() == null || !session.GetConnection().Equals(this))
			{
				session.SetConnection(this);
			}

			if (context.Message.BotMsgType == BotMsgType.Info)
			{
				context.Message.Data = session.Project;
				Send(JsonConvert.SerializeObject(context.Message));
			}
			else if (context.Message.BotMsgType == BotMsgType.Log)
			{
				if (context.Message.Logs.Count > 0)
				{
					JobManager.GetInstance().WriteLogs(session.JobId,
						context.Message.Logs);
				}
				else
				{
					JobManager.GetInstance().WriteLog(session.JobId, context.Message.Data);
				}
			}
			else if (context.Message.BotMsgType == BotMsgType.ChangeVariables)
			{
				// Replaces the session's whole variable list with the received one.
				var variables = JsonConvert.DeserializeObject<List<Variable>>(context.Message.Data);
				session.Variables = variables;
			}

			base.OnMessage(e);
		}



		public static void SendBotClose(BotSession session)
		{
			var msg = new BotMsg
			{
				BotId = session.GetBotId(),
				BotMsgType = BotMsgType.Close
			};
			if (session.GetConnection() == null)
			{
				return;
			}

			if (session.GetConnection().State == WebSocketState.Open)
			{
				session.GetConnection().Send(JsonConvert.SerializeObject(msg));
			}
		}

		/// <summary>
		/// 获取机器人的工作状态
		/// </summary>
		public static void SendBotNotice(BotSession session)
		{
			var msg = new BotMsg
			{
				BotId = session.GetBotId(),
				BotMsgType = BotMsgType.WorkerStatus
			};
			
			if (session.GetConnection() == null)
			{
				return;
			}

			if (session.GetConnection().State == WebSocketState.Open)
			{
				session.GetConnection().Send(JsonConvert.SerializeObject(msg));
			}
		}


		protected override void OnClose(CloseEventArgs e)
		{
			base.OnClose(e);
		}

		protected override void OnError(ErrorEventArgs e)
		{
			base.OnError(e);
		}

		protected override void OnOpen()
		{
			base.OnOpen();	
		}

		private sealed class BotContext
		{
			public BotMsg Message;

			internal bool MatchesBotId(BotSession session)
			{
				return session.BotStart.BotId == this.Message.BotId;
			}

			internal bool MatchesData(BotSession session)
			{
				return session.GetBotId() == this.Message.Data;
			}
		}

		public static bool IsPortInUse(int port)
		{
			// Any failure to bind, not only a port conflict, counts as in use. The listener is
			// always stopped, freeing the port for the server.
			TcpListener listener = new TcpListener(IPAddress.Any, port);
			bool result;
			try
			{
				listener.Start();
				result = false;
			}
			catch (Exception)
			{
				result = true;
			}
			finally
			{
				if (listener != null)
				{
					listener.Stop();
				}
			}
			return result;
		}

	}
	
}

 
#pragma warning restore 1591

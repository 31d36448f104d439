using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// Runs Windows Forms code on one UI thread with a message loop, as the programs do.
    /// </summary>
    public static class Ui
    {
        static Control marshal;

        static Control Marshal()
        {
            if (marshal != null) return marshal;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                var c = new Control();
                c.CreateControl();
                IntPtr h = c.Handle;
                marshal = c;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return marshal;
        }

        public static T Run<T>(Func<T> f)
        {
            T result = default(T);
            Exception error = null;
            Marshal().Invoke(new MethodInvoker(() =>
            {
                try { result = f(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null) throw new Exception(error.Message, error);
            return result;
        }

        public static void Run(Action a)
        {
            Run(() => { a(); return 0; });
        }

        /// <summary>
        /// Starts a (modal) call on the UI thread without waiting for it.
        /// </summary>
        public static void Post(Action a)
        {
            Marshal().BeginInvoke(a);
        }

        /// <summary>
        /// Shows the form modally, as the program does, and waits until it is on screen.
        /// </summary>
        public static T ShowModal<T>(Func<T> create) where T : Form
        {
            T form = Run(create);
            Post(() => form.ShowDialog());
            WaitUntil(() => form.Visible);
            return form;
        }

        /// <summary>
        /// Waits for a message box on screen (Mono shows it as a form of its own, on the thread
        /// that asked for it), closes it on that thread and returns its text. For a box of the UI
        /// thread it also waits until the code that showed it goes on: Mono takes the box out of
        /// OpenForms while its modal loop still runs, so a click posted then can find the handler's
        /// button still disabled.
        /// </summary>
        public static string CloseMessageBox(int ms = 10000)
        {
            Form box = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible), ms);
            string text = Get<string>(box, "msgbox_text");
            bool uiThread = Run(() => !box.InvokeRequired);
            box.Invoke(new MethodInvoker(box.Close));
            WaitUntil(() => !Application.OpenForms.Cast<Form>().Contains(box));
            if (uiThread) WaitUntil(() => !new System.Diagnostics.StackTrace().GetFrames().Any(f => f.GetMethod()?.DeclaringType?.FullName?.StartsWith("System.Windows.Forms.MessageBox") == true));
            return text;
        }

        /// <summary>
        /// The project's stubs folder, found above the test output folder.
        /// </summary>
        public static string Stubs()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.Directory.Exists(System.IO.Path.Combine(dir, "stubs"))) dir = System.IO.Path.GetDirectoryName(dir.TrimEnd('/'));
            return System.IO.Path.Combine(dir, "stubs");
        }

        /// <summary>
        /// A port on 127.0.0.1 that nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Starts the call that opens a form of type T on the UI thread, and waits until it is on
        /// screen.
        /// </summary>
        public static T Open<T>(Action open) where T : Form
        {
            Post(open);
            return WaitFor(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible));
        }

        /// <summary>
        /// Waits until the condition, checked on the UI thread, holds.
        /// </summary>
        public static T WaitFor<T>(Func<T> f, int ms = 30000) where T : class
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until)
            {
                T r = Run(f);
                if (r != null) return r;
                Thread.Sleep(50);
            }
            throw new TimeoutException("UI condition not met");
        }

        public static bool WaitUntil(Func<bool> f, int ms = 30000)
        {
            return WaitFor(() => f() ? "" : null, ms) != null;
        }

        /// <summary>
        /// A field of an object by name, private ones too.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
                if (f != null) return (T)f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
                if (p != null) return (T)p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        /// <summary>
        /// Calls a method of an object by name, private ones too.
        /// </summary>
        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }
    }

    /// <summary>
    /// An HTTP server on a free port of 127.0.0.1 that hands each request to its handler on a
    /// thread of its own; disposing it stops it.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly string Url = "http://127.0.0.1:" + Ui.FreePort() + "/";

        public LocalServer(Action<HttpListenerContext> handle)
        {
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext c;
                    try { c = listener.GetContext(); } catch (Exception) { return; }
                    handle(c);
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() { listener.Close(); }
    }
}

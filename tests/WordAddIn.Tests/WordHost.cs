// Test helpers: one Word stand-in with the add-in on its own UI thread for the whole run (the add-in's
// Globals take one add-in per process), the document server stand-in on a free loopback port, and ways
// to reach the pages' controls and to answer the dialogs they open.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using WordStandIn;
using Xunit;
using ZenreVex.Utilities.WordAddIn;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WordAddIn.Tests
{
    public static class WordHost
    {
        private static readonly Lazy<string> _serverUrl = new Lazy<string>(StartServer);

        static WordHost()
        {
            UseDataFolder();
            var ready = new ManualResetEventSlim();
            WordWindow window = null;
            Exception failure = null;
            // The UI thread must not touch this class's statics while this constructor waits for it.
            var thread = new Thread(() =>
            {
                try
                {
                    window = new WordWindow(typeof(ThisAddIn));
                    window.Show();
                }
                catch (Exception exception)
                {
                    failure = exception;
                }
                ready.Set();
                if (failure == null)
                {
                    Application.Run(window);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            Window = window ?? throw new InvalidOperationException("Word did not start with the add-in", failure);
        }

        /// <summary>Starts Word with the add-in, once.</summary>
        public static void Start() { }

        public static WordWindow Window { get; private set; }

        /// <summary>The base URL of the document server stand-in, started on first use.</summary>
        public static string ServerUrl => _serverUrl.Value;

        /// <summary>Points LocalApplicationData, where the add-in keeps settings and downloads, at a new folder.</summary>
        public static string UseDataFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "wordaddin-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            return Path.Combine(folder, "ZenreVex", "Word");
        }

        public static T Ui<T>(Func<T> function) => (T)Window.Invoke(function);

        public static void Ui(Action action) => Window.Invoke(action);

        /// <summary>Starts an action on the UI thread without waiting, for one that opens a dialog.</summary>
        public static IAsyncResult Begin(Func<object> function) => Window.BeginInvoke(function);

        /// <summary>The paragraphs of a .docx that the server serves at the given api/v1 path.</summary>
        public static string[] ServerParagraphs(string path)
        {
            var handler = new HttpClientHandler();
            using (var client = new HttpClient(handler))
            {
                client.PostAsync(ServerUrl + "/authenticate/login-api",
                    new StringContent("{\"username\":\"anna\",\"password\":\"geheim\"}", Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
                using (var archive = new ZipArchive(client.GetStreamAsync(ServerUrl + "/api/v1/" + path).Result))
                using (var stream = archive.GetEntry("word/document.xml").Open())
                {
                    XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
                    return XDocument.Load(stream).Descendants(w + "p").Select(p => string.Concat(p.Descendants(w + "t").Select(t => t.Value))).ToArray();
                }
            }
        }

        /// <summary>Creates a control on the UI thread and shows it in a form of its own.</summary>
        public static T Show<T>(Func<T> create) where T : Control => Ui(() =>
        {
            var control = create();
            var form = new Form { Width = 600, Height = 900, Controls = { control } };
            form.Show();
            return control;
        });

        public static void WaitFor(Func<bool> condition, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!Ui(condition))
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(20))
                {
                    throw new TimeoutException("Waited in vain for: " + what);
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits for a modal dialog (a message box or a form), closes it with the given result and returns its text.</summary>
        public static string Answer(DialogResult result)
        {
            Form dialog = null;
            WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal)) != null, "a dialog");
            return Ui(() =>
            {
                string text = dialog.Text + ": " + string.Join(" ", dialog.Controls.Cast<Control>().Select(control => control.Text))
                    + MessageText(dialog);
                dialog.DialogResult = result;
                return text;
            });
        }

        public static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        public static object Call(object owner, string method, params object[] arguments) =>
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);

        // Mono's message box draws its text itself and keeps it in a field.
        private static string MessageText(Form dialog) =>
            " " + dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(field => field.FieldType == typeof(string)).Select(field => field.GetValue(dialog)).FirstOrDefault();

        private static string StartServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // Mono runs a shadow copy of the tests; CodeBase names where they were built.
            string testOutput = Path.GetDirectoryName(new Uri(typeof(WordHost).Assembly.CodeBase).LocalPath);
            string configuration = Path.GetFileName(Path.GetDirectoryName(testOutput));
            string root = Path.GetFullPath(Path.Combine(testOutput, "..", "..", "..", "..", ".."));
            string server = Path.Combine(root, "stubs", "DocumentServer", "bin", configuration, "net10.0", "DocumentServer.dll");
            var process = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port}") { UseShellExecute = false });
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => process.Kill();

            var watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) { }
                    return $"http://127.0.0.1:{port}";
                }
                catch (SocketException) when (watch.Elapsed < TimeSpan.FromSeconds(30))
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}

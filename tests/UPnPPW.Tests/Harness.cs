using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using UPnPPW_UI;

// The forms share UPnPPW.ini in the program's folder and the registry, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UPnPPW.Tests
{
    /// <summary>
    /// A MainForm started in a fresh working directory, other than the program's folder that holds
    /// UPnPPW.ini, with its private members reached by name.
    /// </summary>
    public sealed class Harness : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        readonly string oldDirectory = Environment.CurrentDirectory;
        public readonly string Directory;
        public MainForm Form;

        public Harness(string ini = null)
        {
            Directory = Path.Combine(Path.GetTempPath(), "upnppw-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Directory);
            Environment.CurrentDirectory = Directory;
            File.Delete(IniFile);
            if (ini != null)
                File.WriteAllText(IniFile, ini);
            Form = new MainForm();
        }

        /// <summary>
        /// Connect sends an SSDP search: it may only run inside stubs/netns-run.sh's namespace.
        /// </summary>
        public static void RequireNamespace()
        {
            if (Environment.GetEnvironmentVariable("UPNPPW_NETNS") == null)
                throw new InvalidOperationException("Run the router tests through stubs/netns-run.sh.");
        }

        /// <summary>Shows the form and connects it as the Connect button does.</summary>
        public void Connect()
        {
            RequireNamespace();
            Form.Show();
            Get<ToolStripButton>("toolStripButtonGeneralConnect").PerformClick();
            Assert.True(WaitFor(() => Get<ToolStripStatusLabel>("toolStripStatusLabel").Text == " Status:  Connected"),
                Get<Label>("labelGeneralStatus").Text);
        }

        public string IniFile { get { return Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "UPnPPW.ini"); } }

        public object Call(string method, params object[] args)
        {
            return Form.GetType().GetMethod(method, Any).Invoke(Form, args);
        }

        public T Get<T>(string field)
        {
            return (T)Form.GetType().GetField(field, Any).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            Form.GetType().GetField(field, Any).SetValue(Form, value);
        }

        /// <summary>Pumps the form's messages until the condition holds or the time runs out.</summary>
        public bool WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            Form.Dispose();
            File.Delete(IniFile);
            Environment.CurrentDirectory = oldDirectory;
            try { System.IO.Directory.Delete(Directory, true); } catch (IOException) { }
        }
    }
}

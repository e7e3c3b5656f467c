/*
 * Drives the program's windows from xUnit tests on one dedicated STA thread that runs queued
 * actions, while a shared fixture starts the membership and version site as a separate mono
 * process and makes it the default web proxy. Each test's constructor builds a temporary server
 * folder and makes it the current directory. Test bodies go through Ui, which queues them to that
 * thread, sweeps newly opened forms every 50 ms, and rethrows any failure on the test's own
 * thread. Dispose kills server processes still running, disposes every open form on the forms'
 * thread and deletes the folder. Tests run one at a time because the current directory, the proxy
 * and the work queue are shared.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using TALTENIA.MineCraftController;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MCS.Yoneticisi3.Tests
{
    /// <summary>The membership and version site stand-in, reached as the web proxy, for the whole run.</summary>
    public sealed class Site : IDisposable
    {
        /// <summary>
        /// The folder the site executable, the shipped data files and the server jar are copied
        /// from.
        /// </summary>
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Both temp files start empty; every test constructor rewrites them before use.
        /// </summary>
        public readonly string Members = Path.GetTempFileName(), Version = Path.GetTempFileName();
        public readonly int Port = UiTest.FreePort();
        readonly Process process;

        public Site()
        {
            process = Process.Start(new ProcessStartInfo("mono", "ServerManagerSite.exe " + Port + " \"" + Members + "\" \"" + Version + "\"")
                { WorkingDirectory = Bin, UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the site prints its listening line, so it is bound before any test
            // sends a request.
            process.StandardOutput.ReadLine();
            // Every WebRequest in this process, including the program's own, now goes through the
            // site.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port);
        }

        public void Dispose()
        {
            // Kill throws on a process that has already exited, hence the check.
            if (!process.HasExited) process.Kill();
            File.Delete(Members);
            File.Delete(Version);
        }
    }

    [CollectionDefinition("UI")]
    public class UiCollection : ICollectionFixture<Site> { }

    /// <summary>
    /// Each test runs in a fresh server folder (the current directory: the shipped data/ files, a
    /// member's data/user.php, server.properties on a free Port) on the one thread that owns every form.
    /// While a test body runs, each other form or message box that opens is recorded in Seen and closed:
    /// a message box with Yes or OK, a CommandArgumentsForm with the next Answers entry (a null value
    /// keeps its box, a null entry cancels); OnForm may handle any other form itself.
    /// </summary>
    [Collection("UI")]
    public abstract class UiTest : IDisposable
    {
        /// <summary>
        /// Replaced by NewThread after a hang, so later tests get a fresh thread while the hung one
        /// stays blocked on its old queue.
        /// </summary>
        static BlockingCollection<Action> work;
        static UiTest() { NewThread(); }

        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "mcs-" + Guid.NewGuid().ToString("N"));
        protected readonly int Port = FreePort();
        protected readonly Site Site;
        protected readonly List<string> Seen = new List<string>();
        protected readonly Queue<string[]> Answers = new Queue<string[]>();
        /// <summary>
        /// The default returns false, so any form a test does not handle is closed.
        /// </summary>
        protected Func<Form, bool> OnForm = f => false;
        /// <summary>
        /// Forms the test opened through Show; Sweep leaves these alone.
        /// </summary>
        readonly List<Form> kept = new List<Form>();
        /// <summary>
        /// Add returns false for a form already swept, so each form is handled once although the
        /// timer fires every 50 ms.
        /// </summary>
        readonly HashSet<Form> handled = new HashSet<Form>();
        readonly List<MineCraftServer> servers = new List<MineCraftServer>();
        readonly string oldDir = Environment.CurrentDirectory;

        protected UiTest(Site site)
        {
            Site = site;
            // Matches data/user.php written below, so the program's login check finds a member.
            File.WriteAllText(site.Members, "tester:secret\n");
            File.WriteAllText(site.Version, File.ReadAllLines(Path.Combine(Site.Bin, "data", "ver.ini"))[0]);
            Directory.CreateDirectory(Path.Combine(Dir, "data"));
            foreach (string f in Directory.GetFiles(Path.Combine(Site.Bin, "data")))
                File.Copy(f, Path.Combine(Dir, "data", Path.GetFileName(f)));
            File.WriteAllText(Path.Combine(Dir, "data", "user.php"), "tester\nsecret\n");
            File.WriteAllLines(Path.Combine(Dir, "server.properties"), Properties(Port));
            // Done last, after every copy from Site.Bin has finished.
            Directory.SetCurrentDirectory(Dir);
        }

        public void Dispose()
        {
            // Main windows the test opened hold their own servers in the TheServer field; any null
            // entries are filtered out below.
            servers.AddRange(kept.OfType<MainForm>().Select(f => Get<MineCraftServer>(f, "TheServer")));
            foreach (MineCraftServer s in servers.Where(s => s != null && s.ServerRunning))
                Get<Process>(s, "ServerProcess").Kill();
            // Covers forms the test never kept, such as dialogs still open, and runs on their
            // owning thread.
            Ui(() => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose(); }, 30);
            Directory.SetCurrentDirectory(oldDir);
            // Failures are ignored, for example when a just-killed process still holds a file.
            try { Directory.Delete(Dir, true); } catch (Exception) { }
        }

        static void NewThread()
        {
            BlockingCollection<Action> queue = work = new BlockingCollection<Action>();
            Thread t = new Thread(() =>
            {
                // As the program's Main does.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                // Blocks until an action arrives and runs actions in order; a background thread,
                // so it never keeps the test process alive.
                foreach (Action a in queue.GetConsumingEnumerable()) a();
            }) { IsBackground = true };
            // Windows Forms needs a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        /// <summary>Runs the body on the forms' thread; fails (and leaves that thread) when it hangs.</summary>
        protected void Ui(Action body, int seconds = 120)
        {
            ExceptionDispatchInfo error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // This timer ticks only while the thread pumps messages, during Settle, WaitFor or
                // a modal dialog's own loop, so modal message boxes still get swept.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Sweep();
                timer.Start();
                // The final Settle catches forms opened by the body's last step.
                try { body(); Settle(); }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                finally { timer.Dispose(); done.Set(); }
            });
            if (!done.Wait(seconds * 1000))
            {
                NewThread();
                Assert.Fail("the test hung on the forms' thread");
            }
            // Rethrows with the original stack trace on the test's thread.
            error?.Throw();
        }

        protected T Show<T>(T form) where T : Form
        {
            kept.Add(form);
            form.Show();
            Settle();
            return form;
        }

        /// <summary>Opens the main window in the current folder, as the program's start does.</summary>
        protected MainForm Open() { return Show(new MainForm()); }

        /// <summary>Opens the main window on a folder holding the stand-in server and launches it.</summary>
        protected MainForm Launched()
        {
            // Overwrites, so repeated calls in one folder work; this name is the first one
            // MineCraftServer.GetJarFileName looks for.
            File.Copy(Path.Combine(Site.Bin, "craftbukkit.jar"), "craftbukkit.jar", true);
            MainForm f = Open();
            Click(Get<Button>(f, "LaunchButton"));
            WaitFor(() => Text(f, "FullLogBox").Contains("Done ("), "the server to start");
            return f;
        }

        protected MineCraftServer Track(MineCraftServer server) { servers.Add(server); return server; }

        protected void Settle()
        {
            Application.DoEvents();
            Sweep();
        }

        /// <summary>Lets the forms run until the condition holds.</summary>
        protected void WaitFor(Func<bool> condition, string what, int seconds = 30)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting for " + what);
                Settle();
                Thread.Sleep(20);
            }
        }

        void Sweep()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Skips the test's own forms, hidden ones, and any already handled.
                if (kept.Contains(f) || !f.Visible || !handled.Add(f))
                    continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Seen.Add(Get<string>(f, "msgbox_text"));
                    MessageBoxButtons b = Get<MessageBoxButtons>(f, "msgbox_buttons");
                    // Setting DialogResult closes the modal box: Yes for the Yes/No kinds,
                    // otherwise OK.
                    f.DialogResult = b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                    continue;
                }
                Seen.Add(f.GetType().Name);
                // Dequeue throws when Answers is empty, failing the test; any other form's close
                // is posted with BeginInvoke so OnForm runs after its Show returns.
                if (f is CommandArgumentsForm)
                {
                    string[] values = Answers.Dequeue();
                    List<TextBox> boxes = Get<List<TextBox>>(f, "ArgumentBoxes");
                    // Value i goes to box i, so a null value leaves that box's text as it was.
                    for (int i = 0; values != null && i < values.Length; i++)
                        if (values[i] != null) boxes[i].Text = values[i];
                    Click(Get<Button>(f, values == null ? "TheCancelButton" : "OKButton"));
                }
                else
                    f.BeginInvoke((Action)(() => { if (!OnForm(f)) f.Close(); }));
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick an unused port; the listener is stopped before returning
            // so the caller can bind it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        protected static T Get<T>(object o, string field)
        {
            // Walks up the base types, since a private field declared on a base class is not found
            // through the derived type.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name: field, bindingAttr: BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(field);
        }

        /// <summary>Removes what closing the main window saved, so later windows start as new.</summary>
        protected static void ForgetSavedSettings()
        {
            // The false argument means a missing value is not an error.
            foreach (string name in new[] { "ServersFolderAddress", "ServerFolderAddress", "StartTime", "EndTime" })
                Application.UserAppDataRegistry.DeleteValue(name, false);
        }

        protected static string Text(Form f, string control) { return Get<Control>(f, control).Text; }

        protected static string[] Items(Form f, string listBox) { return Get<ListBox>(f, listBox).Items.Cast<string>().ToArray(); }

        /// <summary>Raises a control's Click as a user's click does, through the handlers wired to it.</summary>
        protected static void Click(Control c)
        {
            // OnClick is protected, so reflection raises Click without any mouse input.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        protected static void Call(object o, string method, params object[] args)
        {
            // Unwraps TargetInvocationException so the test sees the called method's own exception
            // and stack.
            try { o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        /// <summary>server.properties as the program writes it on a first start, on the given port.</summary>
        protected static string[] Properties(int port)
        {
            return new[] { "2", "1", "allow-nether=true", "level-name=world", "enable-query=false", "allow-flight=false",
                "server-port=" + port, "level-type=DEFAULT", "enable-rcon=false", "level-seed=", "server-ip=127.0.0.1",
                "max-build-height=256", "spawn-npcs=true", "white-list=false", "spawn-animals=true", "online-mode=false",
                "pvp=false", "difficulty=0", "gamemode=0", "max-players=20", "spawn-monsters=true",
                "generate-structures=true", "view-distance=10", "motd=" };
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Extensions;
using FenriVo.Toolbox;
using FenriVo.Toolbox.Products;
using LicenseServerStandIn;
using MeldaRel.External;
using MeldaRel.Unsafe;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs every test body on one UI thread: under Mono a window belongs to the thread that made it.
/// </summary>
internal static class Ui
{
    private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
    private static bool hung;
    private static readonly FieldInfo MessageText = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm")
        .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

    static Ui()
    {
        LicenceFiles.KeepUntilTheRunEnds();
        Thread thread = new Thread(() => { foreach (Action action in Work.GetConsumingEnumerable()) action(); });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    /// <summary>
    /// A test that does not end within a minute (a dialog nobody answers) fails, and so does every
    /// test after it, since the UI thread is still busy.
    /// </summary>
    internal static void Run(Action test)
    {
        Assert.False(hung, "the UI thread is still held by an earlier test");
        ExceptionDispatchInfo failure = null;
        ManualResetEventSlim done = new ManualResetEventSlim();
        Work.Add(() =>
        {
            try { test(); }
            catch (Exception ex) { failure = ExceptionDispatchInfo.Capture(ex); }
            finally { done.Set(); }
        });
        hung = !done.Wait(TimeSpan.FromMinutes(1));
        Assert.False(hung, "the test did not end: a dialog was left open");
        failure?.Throw();
    }

    /// <summary>
    /// Runs the action and answers each modal window it opened, closed as it appeared: a message
    /// box by its text, any other dialog by its type name.
    /// </summary>
    internal static List<string> Dialogs(Action action, DialogResult answer = DialogResult.OK)
    {
        List<string> seen = new List<string>();
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    seen.Add(form.GetType() == MessageText.DeclaringType ? (string)MessageText.GetValue(form) : form.GetType().Name);
                    form.DialogResult = answer;
                }
            };
            timer.Start();
            action();
        }
        return seen;
    }

    internal static void WaitFor(Func<bool> condition)
    {
        DateTime limit = DateTime.Now.AddSeconds(15);
        while (!condition())
        {
            Assert.True(DateTime.Now < limit, "timed out");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    internal static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    internal static void Call(object owner, string method, params object[] args)
    {
        owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
    }

    internal static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }
}

/// <summary>
/// The licence files of the products the tests use, and their folders, as the run found them: at
/// the end of the run each file found is put back, and what the run created is deleted.
/// </summary>
internal static class LicenceFiles
{
    internal static void KeepUntilTheRunEnds()
    {
        Dictionary<string, byte[]> found = new Dictionary<string, byte[]>();
        string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FenriVo");
        List<string> folders = new List<string> { root };
        foreach (eProduct product in new[] { eProduct.Pro, eProduct.ProTrial, eProduct.Jukebox, eProduct.JukeboxTrial })
        {
            string folder = Path.Combine(root, product.ProgramDataFolder());
            folders.AddRange(new[] { folder, Path.Combine(folder, "Settings") });
            string file = Path.Combine(folder, "Settings", "LicDetails.xml");
            found[file] = File.Exists(file) ? File.ReadAllBytes(file) : null;
        }
        List<string> created = folders.Distinct().Where(f => !Directory.Exists(f)).ToList();
        AppDomain.CurrentDomain.DomainUnload += delegate
        {
            foreach (KeyValuePair<string, byte[]> file in found)
            {
                if (file.Value != null) File.WriteAllBytes(file.Key, file.Value);
                else if (File.Exists(file.Key)) File.Delete(file.Key);
            }
            foreach (string folder in created.Where(Directory.Exists)) Directory.Delete(folder, true);
        };
    }
}

/// <summary>
/// The licence server stand-in on a free port of this machine, with the program's setting pointed
/// at it, and a started program window.
/// </summary>
internal static class Licensing
{
    internal static readonly LicenseServer Server;
    internal static readonly string Address;
    internal static readonly ApplicationWindow Host;

    static Licensing()
    {
        Address = "http://127.0.0.1:" + FreePort();
        Server = new LicenseServer(Address + "/");
        Server.Start();
        PointAt(Address);
        Host = StartProgram();
    }

    /// <summary>
    /// Starts the main window as Main does, without registration, and waits for the start-up
    /// check to show its result in the title.
    /// </summary>
    internal static ApplicationWindow StartProgram()
    {
        NoRegistration(eProduct.Pro);
        ApplicationWindow window = new ApplicationWindow();
        Bug.Dialogs = new DialogHost<ApplicationWindow>(window);
        LicenseManager.Initialize(window);
        window.Show();
        Ui.WaitFor(() => window.Text == "QuickMove Manager - Free edition");
        return window;
    }

    internal static void PointAt(string address)
    {
        FenriVo.CommonClasses.Properties.Settings.Instance["LicensingServiceUrl"] = address;
    }

    /// <summary>
    /// A port where nothing listens: the stand-in as if it were stopped.
    /// </summary>
    internal static string Stopped()
    {
        return "http://127.0.0.1:" + FreePort();
    }

    internal static string LastAnswer()
    {
        lock (Server.Answers) return Server.Answers.LastOrDefault() ?? "";
    }

    internal static KeyDetail NoRegistration(eProduct product)
    {
        KeyDetail detail = new KeyDetail(product);
        detail.DeleteLicenseFile();
        return detail;
    }

    private static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }
}

using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using BGPowerCopy;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The real Main form, run by Application.Run as Program runs it, with stubs/ first on PATH.
/// Tests reach its private parts by reflection and answer the dialogs it shows.
/// </summary>
sealed class RunningMain : IDisposable
{
    // One UI thread runs every window in turn: under Mono, awaits on the UI thread resume only on
    // the first thread that ran a window.
    static readonly BlockingCollection<RunningMain> Starts = new BlockingCollection<RunningMain>();
    public static readonly string Log = Path.Combine(Path.GetTempPath(), "bglog.txt");
    static readonly string Fakes = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bg-fakes-" + Guid.NewGuid())).FullName;

    static RunningMain()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs")))
        {
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        }
        string stubs = Path.Combine(dir, "stubs");
        Environment.SetEnvironmentVariable("PATH", Fakes + ":" + stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", "/usr/share/alsa/alsa.conf:" + Path.Combine(stubs, "asound.conf"));
        var ui = new Thread(() =>
        {
            foreach (var app in Starts.GetConsumingEnumerable()) app.Run();
        }) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
    }

    public Main Form { get; private set; }
    readonly ManualResetEvent shown = new ManualResetEvent(false);
    readonly ManualResetEvent ended = new ManualResetEvent(false);

    public RunningMain()
    {
        Starts.Add(this);
        Assert.True(shown.WaitOne(20000), "the window did not open");
    }

    void Run()
    {
        Form = new Main();
        Form.Shown += (s, e) => shown.Set();
        Application.Run(Form);
        ended.Set();
    }

    public T Get<T>(string field) => (T)typeof(Main).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);

    public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);

    public void Ui(Action action) => Form.Invoke(action);

    /// <summary>Clicks without waiting, since a click may show a modal dialog.</summary>
    public void Click(string button) => Form.BeginInvoke(new Action(() => Get<Button>(button).PerformClick()));

    public void Type(string source, string destination) => Ui(() =>
    {
        Get<TextBox>("origineTBX").Text = source;
        Get<TextBox>("destinazioneTBX").Text = destination;
    });

    /// <summary>Waits for the next dialog, answers it and returns its message (or its title).</summary>
    public string Answer(DialogResult result)
    {
        Form dialog = null;
        WaitUntil(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f.Modal)) != null, "no dialog was shown");
        string text = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) ?? dialog.Text;
        dialog.Invoke(new Action(() => dialog.DialogResult = result));
        WaitUntil(() => !Application.OpenForms.Cast<Form>().Contains(dialog), "the dialog did not close");
        return text;
    }

    public bool Exited(int milliseconds = 10000) => ended.WaitOne(milliseconds);

    public static void WaitUntil(Func<bool> condition, string failure, int milliseconds = 20000)
    {
        var deadline = DateTime.Now.AddMilliseconds(milliseconds);
        while (!condition())
        {
            Assert.True(DateTime.Now < deadline, failure);
            Thread.Sleep(50);
        }
    }

    /// <summary>Puts a script of the tests' own first on PATH, in place of a stand-in, until disposed.</summary>
    public static IDisposable Fake(string name, string script)
    {
        string path = Path.Combine(Fakes, name);
        File.WriteAllText(path, "#!/bin/sh\n" + script + "\n");
        Process.Start("chmod", $"+x \"{path}\"").WaitForExit();
        return new Cleanup(() => File.Delete(path));
    }

    public sealed class Cleanup : IDisposable
    {
        readonly Action action;
        public Cleanup(Action action) { this.action = action; }
        public void Dispose() => action();
    }

    public void Dispose()
    {
        if (!ended.WaitOne(0))
        {
            Form.BeginInvoke(new Action(() => Form.Close()));
            ended.WaitOne(10000);
        }
    }
}

/*
 * End-to-end tests that drive the Main form through RunningMain: each test builds a temporary
 * source tree and a destination holding one file the source lacks, fills the path boxes or picks
 * them through the folder dialog, clicks buttons, answers the modal dialogs in order, then checks
 * the files on disk and the controls. The helpers share the two folder paths set up per test
 * instance, and since clicks are posted without waiting, each helper waits for a known window
 * state before going on. Some tests put scripts on PATH in place of outside programs, to slow a
 * run down or to record how a program was started.
 */
using System.Drawing;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so every test gets fresh folders, and Dispose deletes
/// them afterwards.
/// </summary>
public class MainTests : IDisposable
{
    /// <summary>
    /// The GUID-named parent keeps runs apart; destination is set in the constructor because a
    /// field initializer cannot read another instance field such as source.
    /// </summary>
    readonly string source = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bg-" + Guid.NewGuid(), "origine")).FullName;
    readonly string destination;

    public MainTests()
    {
        destination = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(source), "destinazione")).FullName;
        // An empty folder, so the mirror check can show that empty directories are recreated too.
        Directory.CreateDirectory(Path.Combine(source, "sub", "vuota"));
        File.WriteAllText(Path.Combine(source, "a.txt"), "a");
        File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "b");
        // A file only the destination holds: a mirror removes it, while the copySubdirectoriesCHK
        // option keeps it.
        File.WriteAllText(Path.Combine(destination, "extra.txt"), "x");
        // Backdating a.txt by an hour makes any destination file written later in a test newer
        // than it, which the excludeoldCHK case relies on.
        File.SetLastWriteTime(Path.Combine(source, "a.txt"), DateTime.Now.AddHours(-1));
    }

    /// <summary>
    /// Deleting the GUID parent also removes notepad.txt and cmd.txt, which some tests write beside
    /// destination.
    /// </summary>
    public void Dispose() => Directory.Delete(Path.GetDirectoryName(source), true);

    string Dst(string name) => Path.Combine(destination, name);

    /// <summary>
    /// Sets the path the folder dialog will return, then clicks and confirms; the test waits for
    /// the box to turn disabled before checking that its text equals the folder.
    /// </summary>
    static void Pick(RunningMain app, string button, string box, string folder)
    {
        app.Ui(() => app.Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = folder);
        app.Click(button);
        app.Answer(DialogResult.OK);
        RunningMain.WaitUntil(() => app.Ui(() => !app.Get<TextBox>(box).Enabled), "the picked folder did not fill the box");
        Assert.Equal(folder, app.Ui(() => app.Get<TextBox>(box).Text));
    }

    /// <summary>
    /// Idle means Go enabled, Stop disabled and the progress bar hidden; each run is waited into
    /// this state so the next step does not act on a window still running.
    /// </summary>
    static void WaitForIdle(RunningMain app) =>
        RunningMain.WaitUntil(() => app.Ui(() => app.Get<Button>("GoBTN").Enabled && !app.Get<Button>("StopBTN").Enabled && !app.Get<ProgressBar>("progressBar1").Visible), "the window did not go back to idle");

    /// <summary>
    /// An option box is set together with opzioniCHK in one UI call, since unchecking opzioniCHK
    /// clears the option boxes (see the end of the options test).
    /// </summary>
    void Copy(RunningMain app, string option = null)
    {
        if (option != null)
        {
            app.Ui(() => app.Get<CheckBox>("opzioniCHK").Checked = app.Get<CheckBox>(option).Checked = true);
        }
        app.Type(source, destination);
        app.Click("GoBTN");
        // Answering No to the end question skips opening the log; Yes starts notepad on it, as the
        // ViewResults test shows.
        Assert.StartsWith("BG-PowerCopy ha terminato la copia in ", app.Answer(DialogResult.No));
        WaitForIdle(app);
    }

    /// <summary>A copier that copies, then keeps the run going, so that it can be stopped.</summary>
    static IDisposable SlowCopier() =>
        RunningMain.Fake("rsync", "/usr/bin/rsync \"$@\"\ncase \"$*\" in *--dry-run*) ;; *) exec sleep 30 ;; esac");

    /// <summary>
    /// Reaching 100 on the progress bar is taken as the sign that the run is under way, so Stop or
    /// Exit clicked next meets a live process.
    /// </summary>
    void StartSlowCopy(RunningMain app)
    {
        app.Type(source, destination);
        app.Click("GoBTN");
        RunningMain.WaitUntil(() => app.Ui(() => app.Get<ProgressBar>("progressBar1").Value == 100), "the progress bar did not move");
    }

    /// <summary>
    /// Only the top-left pixel is compared; it is enough to tell the two folder images apart, as
    /// the hover test asserts.
    /// </summary>
    static Color Pixel(Image image) => ((Bitmap)image).GetPixel(0, 0);

    static Color Pixel(string resource) => Pixel((Image)new System.Resources.ResourceManager("BGPowerCopy.Properties.Resources", typeof(BGPowerCopy.Main).Assembly).GetObject(resource));

    [Fact]
    public void Start_OpensTheWindowWithItsImagesAndTheFolderButtonsChangeOnHover()
    {
        using (var app = new RunningMain())
        {
            Assert.NotNull(app.Form.Icon);
            Assert.NotNull(app.Get<NotifyIcon>("notifyIcon").Icon);
            Assert.NotNull(app.Form.BackgroundImage);
            var folder = app.Get<Button>("SelOrigineBTN");
            Assert.Equal(Pixel("folder_normal"), Pixel(folder.BackgroundImage));

            // OnMouseEnter is protected, so it is called by reflection on the UI thread to act as
            // the pointer entering the button.
            app.Ui(() => typeof(Control).GetMethod("OnMouseEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(folder, new object[] { EventArgs.Empty }));
            Assert.Equal(Pixel("folder_hover"), Pixel(folder.BackgroundImage));
            Assert.NotEqual(Pixel("folder_normal"), Pixel(folder.BackgroundImage));
        }
    }

    [Fact]
    public void Copy_MirrorsTheSourceThenResetsTheWindow()
    {
        using (var app = new RunningMain())
        {
            Copy(app);
            Assert.Equal("a", File.ReadAllText(Dst("a.txt")));
            Assert.Equal("b", File.ReadAllText(Dst("sub/b.txt")));
            Assert.True(Directory.Exists(Dst("sub/vuota")));
            Assert.False(File.Exists(Dst("extra.txt")));
            Assert.Equal("", app.Ui(() => app.Get<TextBox>("origineTBX").Text + app.Get<TextBox>("destinazioneTBX").Text));
        }
    }

    [Fact]
    public void Options_EachBoxChangesWhatTheCopyDoesAndUncheckingOptionsClearsThem()
    {
        using (var app = new RunningMain())
        {
            // "Non eliminare ..." copies with /E, which keeps what only the destination holds.
            Copy(app, "copySubdirectoriesCHK");
            Assert.True(File.Exists(Dst("extra.txt")));
            Assert.Equal("b", File.ReadAllText(Dst("sub/b.txt")));

            // "Copia nuovi e/o modificati" (/XO) leaves a destination file newer than the source.
            File.WriteAllText(Dst("a.txt"), "newer");
            Copy(app, "excludeoldCHK");
            Assert.Equal("newer", File.ReadAllText(Dst("a.txt")));

            // A file of the same size and time counts as the same: only "Sovrascrivi tutto" (/IS) copies it.
            File.WriteAllText(Dst("a.txt"), "z");
            // Both files are one byte ("z" and "a"), and copying the source's time makes them
            // match in size and time, so the plain copy below leaves "z" in place.
            File.SetLastWriteTime(Dst("a.txt"), File.GetLastWriteTime(Path.Combine(source, "a.txt")));
            Copy(app);
            Assert.Equal("z", File.ReadAllText(Dst("a.txt")));
            Copy(app, "allfilesCHK");
            Assert.Equal("a", File.ReadAllText(Dst("a.txt")));

            var boxes = new[] { "allfilesCHK", "excludeoldCHK", "copySubdirectoriesCHK" };
            app.Ui(() =>
            {
                // With opzioniCHK checked the three boxes can be set; unchecking it must clear
                // them all and disable panel1.
                app.Get<CheckBox>("opzioniCHK").Checked = true;
                foreach (var box in boxes) app.Get<CheckBox>(box).Checked = true;
                app.Get<CheckBox>("opzioniCHK").Checked = false;
            });
            Assert.All(boxes, box => Assert.False(app.Get<CheckBox>(box).Checked));
            Assert.False(app.Get<Panel>("panel1").Enabled);
        }
    }

    [Fact]
    public void Simulate_WithPickedFoldersListsButChangesNothingAndKeepsThePaths()
    {
        using (var app = new RunningMain())
        {
            Pick(app, "SelOrigineBTN", "origineTBX", source);
            Pick(app, "SelDestBTN", "destinazioneTBX", destination);
            app.Click("TestBTN");

            Assert.StartsWith("BG-PowerCopy ha terminato la simulazione in ", app.Answer(DialogResult.No));
            WaitForIdle(app);
            Assert.False(File.Exists(Dst("a.txt")));
            Assert.True(File.Exists(Dst("extra.txt")));
            // A simulation writes nothing to the destination but still writes the log, which names
            // a.txt.
            Assert.Contains("a.txt", File.ReadAllText(RunningMain.Log));
            Assert.Equal(source, app.Ui(() => app.Get<TextBox>("origineTBX").Text));
            Assert.Equal(destination, app.Ui(() => app.Get<TextBox>("destinazioneTBX").Text));
        }
    }

    [Fact]
    public void WrongInput_WarnsAndRunsNothing_ThenACopyStillEndsAsACopy()
    {
        using (var app = new RunningMain())
        {
            string missing = Path.Combine(destination, "manca");
            // Each bad input is tried with both Go and Test: a missing source, a missing
            // destination, and a destination equal to the source; the warnings must match exactly,
            // newline included.
            foreach (var button in new[] { "GoBTN", "TestBTN" })
            {
                foreach (var (from, to, warning) in new[]
                {
                    (missing, destination, "Il percorso di origine non è valido!"),
                    (source, missing, "Il percorso di destinazione non è valido!"),
                    (source, source, "Il percorso di DESTINAZIONE deve essere \ndiverso da quello d'ORIGINE!"),
                })
                {
                    app.Type(from, to);
                    app.Click(button);
                    Assert.Equal(warning, app.Answer(DialogResult.OK));
                    // Stop staying disabled shows that no run was started.
                    Assert.False(app.Ui(() => app.Get<Button>("StopBTN").Enabled));
                }
            }
            Assert.False(File.Exists(Dst("a.txt")));

            // After all six warnings a valid copy still ends as a copy and clears the source box.
            Copy(app);
            Assert.Equal("", app.Ui(() => app.Get<TextBox>("origineTBX").Text));
        }
    }

    [Fact]
    public void Stop_AfterYesKillsTheRunAndGoesBackToIdle()
    {
        using (SlowCopier())
        using (var app = new RunningMain())
        {
            StartSlowCopy(app);
            // While running, the Go button shows the elapsed time as two-digit hours, minutes and
            // seconds.
            RunningMain.WaitUntil(() => System.Text.RegularExpressions.Regex.IsMatch(app.Ui(() => app.Get<Button>("GoBTN").Text), @"^\d\d:\d\d:\d\d$"), "no elapsed time on the button");

            app.Click("StopBTN");
            Assert.Equal("Sei sicuro di voler interrompere la copia?", app.Answer(DialogResult.No));
            // Answering No leaves the process running.
            Assert.False(app.Get<System.Diagnostics.Process>("process").HasExited);

            app.Click("StopBTN");
            app.Answer(DialogResult.Yes);
            WaitForIdle(app);
            Assert.True(app.Get<System.Diagnostics.Process>("process").HasExited);
            // A stopped copy keeps the source path, unlike a finished copy, which clears it.
            Assert.Equal(source, app.Ui(() => app.Get<TextBox>("origineTBX").Text));
        }
        using (var app = new RunningMain())
        {
            // A stopped simulation, and a Yes given after the copy had ended, leave the next copy a copy.
            using (RunningMain.Fake("robocopy.exe", "exec sleep 30"))
            {
                app.Type(source, destination);
                app.Click("TestBTN");
                app.Click("StopBTN");
                app.Answer(DialogResult.Yes);
                WaitForIdle(app);
            }
            // A one-second run lets the copy end while the Stop question is still open.
            using (RunningMain.Fake("robocopy.exe", "exec sleep 1"))
            {
                app.Click("GoBTN");
                app.Click("StopBTN");
                // Three open forms means the window, the Stop question and the end message.
                RunningMain.WaitUntil(() => Application.OpenForms.Count == 3, "the copy did not end while the question was open");
                Assert.Equal("Sei sicuro di voler interrompere la copia?", app.Answer(DialogResult.Yes));
                // A user takes this long: answering the next dialog at once sometimes leaves Mono's loop for it running.
                Thread.Sleep(500);
                Assert.StartsWith("BG-PowerCopy ha terminato la copia in ", app.Answer(DialogResult.No));
                WaitForIdle(app);
            }
            // The next copy must still end as a copy, untouched by the late Yes or the stopped
            // simulation.
            Copy(app);
        }
    }

    [Fact]
    public void Reset_ClearsPathsAndOptionsAndEnablesTheBoxes()
    {
        using (var app = new RunningMain())
        {
            Pick(app, "SelOrigineBTN", "origineTBX", source);
            app.Ui(() =>
            {
                app.Get<TextBox>("destinazioneTBX").Text = destination;
                app.Get<CheckBox>("opzioniCHK").Checked = true;
                app.Get<CheckBox>("allfilesCHK").Checked = true;
            });

            app.Click("ResetBTN");
            // The source box, disabled by Pick, turning enabled again is the sign the reset has
            // run.
            RunningMain.WaitUntil(() => app.Ui(() => app.Get<TextBox>("origineTBX").Enabled), "the source box was not enabled");
            Assert.Equal("", app.Ui(() => app.Get<TextBox>("origineTBX").Text + app.Get<TextBox>("destinazioneTBX").Text));
            // The path stored when the folder was picked is cleared as well as the box.
            Assert.Null(app.Get<string>("originePath"));
            Assert.False(app.Ui(() => app.Get<CheckBox>("opzioniCHK").Checked || app.Get<CheckBox>("allfilesCHK").Checked));
        }
    }

    [Fact]
    public void Exit_DuringACopyKillsTheRunFirstAndAfterACopyExits()
    {
        using (SlowCopier())
        using (var app = new RunningMain())
        {
            StartSlowCopy(app);
            // Clicking button1 during a run must end the window and leave the process exited.
            app.Click("button1");
            Assert.True(app.Exited());
            Assert.True(app.Get<System.Diagnostics.Process>("process").HasExited);
        }
        using (var app = new RunningMain())
        {
            // A tray icon left undisposed hangs or crashes the exit while a system tray runs.
            bool iconDisposed = false;
            // Subscribed before the copy so the disposal at exit is caught.
            app.Get<NotifyIcon>("notifyIcon").Disposed += (s, e) => iconDisposed = true;
            Copy(app);
            app.Click("button1");
            Assert.True(app.Exited());
            Assert.True(iconDisposed);
        }
    }

    [Fact]
    public void ViewResults_YesOpensTheLogInNotepad()
    {
        // The script writes its arguments into notepad.txt beside the destination, inside the
        // parent that Dispose deletes.
        string shown = Path.Combine(destination, "..", "notepad.txt");
        using (RunningMain.Fake("notepad.exe", $"echo \"$@\" > \"{shown}\""))
        using (var app = new RunningMain())
        {
            app.Type(source, destination);
            app.Click("GoBTN");
            app.Answer(DialogResult.Yes);
            RunningMain.WaitUntil(() => File.Exists(shown), "notepad was not started");
            // Notepad must be given exactly the log path.
            Assert.Equal(RunningMain.Log, File.ReadAllText(shown).Trim());
            Assert.Contains("a.txt", File.ReadAllText(RunningMain.Log));
        }
    }

    [Fact]
    public void Link_OpensTheSiteThroughCmdStart()
    {
        string asked = Path.Combine(destination, "..", "cmd.txt");
        using (RunningMain.Fake("cmd", $"echo \"$@\" > \"{asked}\""))
        using (var app = new RunningMain())
        {
            var link = app.Get<LinkLabel>("linkLabel1");
            // OnLinkClicked is protected, so it is invoked by reflection with the label's first
            // link.
            app.Ui(() => typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
            RunningMain.WaitUntil(() => File.Exists(asked), "cmd was not started");
            Assert.Equal("/c start https://normenia.example", File.ReadAllText(asked).Trim());
        }
    }

    [Fact]
    public void Tray_MinimiseHidesTheWindowAndEsciKillsTheRunAndExits()
    {
        // Minimising needs a window manager, as on a desktop.
        var windowManager = System.Diagnostics.Process.Start("openbox");
        // Gives the window manager time to start before the window opens; the Cleanup, disposed
        // last, kills it.
        Thread.Sleep(1000);
        using (new RunningMain.Cleanup(windowManager.Kill))
        using (SlowCopier())
        using (var app = new RunningMain())
        {
            StartSlowCopy(app);
            app.Ui(() => app.Form.WindowState = FormWindowState.Minimized);
            RunningMain.WaitUntil(() => !app.Ui(() => app.Form.Visible), "minimising did not hide the window");
            // Minimising also sets toolTipShown.
            Assert.True(app.Get<bool>("toolTipShown"));

            // The tray menu item must exit the app and kill the run, just as button1 does.
            app.Ui(() => app.Get<ToolStripMenuItem>("esciToolStripMenuItem").PerformClick());
            Assert.True(app.Exited());
            Assert.True(app.Get<System.Diagnostics.Process>("process").HasExited);
        }
    }
}

/*
 * Drives robocopy.exe from a Windows Forms window to copy one folder into another, or to simulate
 * the copy. The folder fields and option boxes become a robocopy command line through GetPath,
 * QuotePath and DoArguments. ExecuteProcess and ExecuteTestProcess validate the folders, start the
 * process with redirected output and switch the window into its running state. Output lines drive
 * the progress bar and the isCopying flag. Process_Exited picks one outcome from the
 * processKilled, processTested and processExecuted flags, in that order, and restores the
 * controls. The stop, exit and tray menu handlers set those flags before killing the process, so
 * the ending is routed correctly.
 */
using System.Diagnostics;

namespace BGPowerCopy
{
    public partial class Main : Form
    {
        /// <summary>
        /// Folder chosen through the dialog. It is null until one is picked and again after
        /// ResetControl; while it is null, GetPath falls back to the text box.
        /// </summary>
        string originePath;
        string destinazionePath;
        /// <summary>
        /// Set after the first minimize, so the tray balloon appears only once while the app runs.
        /// </summary>
        bool toolTipShown;
        /// <summary>
        /// Set just before Kill by the stop and exit handlers. Process_Exited checks it before the
        /// other two flags and clears it.
        /// </summary>
        bool processKilled;
        /// <summary>
        /// Set by ExecuteTestProcess. It is cleared by the simulation branch of Process_Exited or
        /// by ExecuteProcess.
        /// </summary>
        bool processTested;
        /// <summary>
        /// Set by ExecuteProcess and cleared in the copy branch of Process_Exited.
        /// </summary>
        bool processExecuted;
        /// <summary>
        /// Set by exit requests made during a copy. It makes the killed branch of Process_Exited
        /// call button1_Click again.
        /// </summary>
        bool exitRequested;
        bool isCopying;
        private Process process;
        /// <summary>
        /// Set right after Start. The timer and both completion messages measure elapsed time from
        /// it.
        /// </summary>
        DateTime processStartTime;

        public Main()
        {
            InitializeComponent();

            // The designer builds the context menu strip but never attaches it, so the tray icon
            // gets its right-click menu here.
            notifyIcon.ContextMenuStrip = contextMenuStrip;
            // Under Mono, new NotifyIcon(components) leaves the icon out of components, so closing
            // the form never disposed it and its finalizer hung the exit while a tray was running.
            components.Add(notifyIcon);

            // Starts as an unstarted Process. Each run replaces it in ExecuteProcess or
            // ExecuteTestProcess.
            process = new Process();
        }
        /// <summary>
        /// Builds the robocopy switches from the three option boxes, which
        /// opzioniCHK_CheckedChanged unticks when advanced options are turned off. With no box
        /// ticked the result is /MIR plus logging; with all three ticked it is /E
        /// /LOG:"&lt;temp&gt;bglog.txt" /TEE /IS /XO.
        /// </summary>
        private string DoArguments()
        {
            bool allFiles = allfilesCHK.Checked;
            bool excludeOld = excludeoldCHK.Checked;
            bool copySubdirectories = copySubdirectoriesCHK.Checked;

            string logFile = Path.Combine(Path.GetTempPath(), "bglog.txt");

            // The box about keeping extra destination files selects /E, which copies subfolders
            // without deleting anything; otherwise /MIR mirrors the source and removes destination
            // files the source lacks. /LOG writes the log file, and /TEE also echoes it to the
            // redirected output that feeds the progress bar.
            string arguments = copySubdirectories ? $"/E /LOG:\"{logFile}\" /TEE" : $"/MIR /LOG:\"{logFile}\" /TEE";

            if (allFiles)
            {
                // /IS includes files robocopy considers identical, so they are copied again.
                arguments += " /IS";
            }

            if (excludeOld)
            {
                // /XO skips source files that are older than their destination copies.
                arguments += " /XO";
            }
            return arguments;
        }
        /// <summary>
        /// A folder picked with the dialog takes precedence over typed text. The box is disabled
        /// after a pick, so the two can only differ before a pick or after a reset.
        /// </summary>
        private string GetPath(string path, TextBox textBox)
        {
            return path ?? textBox.Text;
        }
        /// <summary>
        /// A trailing backslash is doubled so it doesn't escape the closing quote when the command
        /// line is split. For example, C:\ becomes "C:\\" and reaches robocopy as C:\.
        /// </summary>
        private string QuotePath(string path)
        {
            if (path.EndsWith("\\"))
            {
                path += "\\";
            }
            return $"\"{path}\"";
        }
        /// <summary>
        /// A cancelled or blank selection leaves the previous path and the editable box untouched.
        /// </summary>
        private void SelOrigineBTN_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                if (!string.IsNullOrWhiteSpace(folderBrowserDialog1.SelectedPath))
                {
                    originePath = folderBrowserDialog1.SelectedPath;
                    origineTBX.Text = originePath;
                    origineTBX.Enabled = false;
                }
            }
        }
        private void SelDestBTN_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                if (!string.IsNullOrWhiteSpace(folderBrowserDialog1.SelectedPath))
                {
                    destinazionePath = folderBrowserDialog1.SelectedPath;
                    destinazioneTBX.Text = destinazionePath;
                    destinazioneTBX.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Validates the folders, starts a real copy and switches the window to its running state;
        /// Process_Exited finishes the run. Each failed check shows a warning and returns before
        /// any process starts.
        /// </summary>
        private void ExecuteProcess()
        {
            processExecuted = true;
            // A simulation that showed a warning or was stopped leaves processTested set, and
            // Process_Exited checks it first: clear it so that this run ends as a copy.
            processTested = false;

            string originePath = GetPath(this.originePath,origineTBX);
            string destinazionePath = GetPath(this.destinazionePath,destinazioneTBX);
            string arguments = DoArguments();

            if (!Directory.Exists(originePath))
            {
                MessageBox.Show("Il percorso di origine non è valido!", "BG-PowerCopy - ATTENZIONE!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!Directory.Exists(destinazionePath))
            {
                MessageBox.Show("Il percorso di destinazione non è valido!", "BG-PowerCopy - ATTENZIONE!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Exact, case-sensitive string comparison of the two paths.
            if (originePath == destinazionePath)
            {
                MessageBox.Show("Il percorso di DESTINAZIONE deve essere \ndiverso da quello d'ORIGINE!", "BG-PowerCopy - ATTENZIONE!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = "robocopy.exe";
            processStartInfo.Arguments = $"{QuotePath(originePath)} {QuotePath(destinazionePath)} {arguments}";
            processStartInfo.RedirectStandardOutput = true;
            // UseShellExecute must be false for output redirection to be allowed.
            processStartInfo.UseShellExecute = false;
            processStartInfo.CreateNoWindow = true;
            processStartInfo.RedirectStandardError = true;

            // Each run gets a new Process. This field is the one the stop and exit handlers kill
            // and the output handler checks.
            process = new Process();
            process.StartInfo = processStartInfo;

            // Exited fires only when EnableRaisingEvents is true. BeginOutputReadLine, called
            // after Start, begins the asynchronous line reads that call Process_OutputDataReceived
            // on a pool thread.
            process.EnableRaisingEvents = true;
            process.OutputDataReceived += Process_OutputDataReceived;
            process.Exited += Process_Exited;
            process.Start();
            process.BeginOutputReadLine();

            // Timing starts after launch. timer1 ticks on the UI thread and rewrites GoBTN's text.
            processStartTime = DateTime.Now;
            timer1.Start();

            ActivateControl();
        }
        /// <summary>
        /// Same launch as ExecuteProcess with /L appended, so robocopy only lists what it would do
        /// while still writing the log. The nested checks show the same warnings in the same order:
        /// origin, then destination, then equality.
        /// </summary>
        private void ExecuteTestProcess()
        {
            // Set before the checks so that Process_Exited reports this run as a simulation.
            processTested = true;

            string originePath = GetPath(this.originePath, origineTBX);
            string destinazionePath = GetPath(this.destinazionePath, destinazioneTBX);
            string arguments = $"{DoArguments()} /L";

            if (Directory.Exists(originePath))
            {
                if (Directory.Exists(destinazionePath))
                {
                    if (originePath != destinazionePath)
                    {
                        ProcessStartInfo processStartInfo = new ProcessStartInfo();
                        processStartInfo.FileName = "robocopy.exe";
                        processStartInfo.Arguments = $"{QuotePath(originePath)} {QuotePath(destinazionePath)} {arguments}";
                        processStartInfo.RedirectStandardOutput = true;
                        processStartInfo.UseShellExecute = false;
                        processStartInfo.CreateNoWindow = true;
                        processStartInfo.RedirectStandardError = true;

                        process = new Process();
                        process.StartInfo = processStartInfo;

                        process.EnableRaisingEvents = true;
                        process.OutputDataReceived += Process_OutputDataReceived;
                        process.Exited += Process_Exited;
                        process.Start();
                        process.BeginOutputReadLine();

                        processStartTime = DateTime.Now;
                        timer1.Start();

                        ActivateControl();
                    }
                    else
                    {
                        MessageBox.Show("Il percorso di DESTINAZIONE deve essere \ndiverso da quello d'ORIGINE!", "BG-PowerCopy - ATTENZIONE!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else { MessageBox.Show("Il percorso di destinazione non è valido!", "BG-PowerCopy - ATTENZIONE!", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            }
            else { MessageBox.Show("Il percorso di origine non è valido!", "BG-PowerCopy - ATTENZIONE!", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }
        /// <summary>
        /// Returns the window to its start state and forgets both folders. With options on, the
        /// panel is first enabled, then unchecking opzioniCHK fires opzioniCHK_CheckedChanged,
        /// which disables the panel and unticks the three option boxes. With options already off,
        /// no event fires and the panel stays disabled.
        /// </summary>
        private void ResetControl()
        {
            origineTBX.Text = string.Empty;
            origineTBX.Enabled = true;
            destinazioneTBX.Text = string.Empty;
            destinazioneTBX.Enabled = true;
            originePath = null;
            destinazionePath = null;

            StopBTN.Enabled = false;
            GoBTN.BackgroundImage = Properties.Resources.play_button;
            GoBTN.Text = "";
            GoBTN.Enabled = true;

            label3.Visible = false;
            pictureBox3.Visible = false;
            progressBar1.Visible = false;

            opzioniCHK.Enabled = true;

            if (opzioniCHK.Checked == true)
            {
                panel1.Enabled = true;
            }

            opzioniCHK.Checked = false;
        }
        /// <summary>
        /// Running state: Stop is enabled, Go is disabled, and the options can't change mid-run.
        /// GoBTN loses its image so the elapsed time written by timer1_Tick shows as its text.
        /// </summary>
        private void ActivateControl()
        {
            StopBTN.Enabled = true;

            GoBTN.BackgroundImage = null;
            GoBTN.Enabled = false;

            pictureBox3.Visible = true;
            label3.Visible = true;
            progressBar1.Visible = true;

            if (opzioniCHK.Checked == true)
            {
                panel1.Enabled = false;
            }

            opzioniCHK.Enabled = false;
        }
        /// <summary>
        /// SoundPlayer.Play returns without waiting for the sound, so the copy starts at once.
        /// </summary>
        private void GoBTN_Click(object sender, EventArgs e)
        {
            var player = new System.Media.SoundPlayer(Properties.Resources.start);
            player.Play();

            ExecuteProcess();
        }
        /// <summary>
        /// For example, 3725 seconds after the start the button shows 01:02:05.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeSpan elapsedTime = DateTime.Now - processStartTime;
            GoBTN.Text = elapsedTime.ToString(@"hh\:mm\:ss");
        }
        /// <summary>
        /// Runs on a pool thread when robocopy ends, so control updates go through Invoke. After a
        /// stop or a simulation the paths are kept; only a finished copy calls ResetControl.
        /// </summary>
        private async void Process_Exited(object sender, EventArgs e)
        {
            // The last output line can be handled before the process counts as exited, which
            // would leave isCopying true and make button1 kill a finished run instead of exiting.
            isCopying = false;

            if (processKilled == true)
            {
                processKilled = false;
                timer1.Stop();

                Invoke(new Action(() =>
                {
                    progressBar1.Value = 0;

                    StopBTN.Enabled = false;
                    GoBTN.BackgroundImage = Properties.Resources.play_button;
                    GoBTN.Text = "";
                    GoBTN.Enabled = true;

                    label3.Visible = false;
                    pictureBox3.Visible = false;
                    progressBar1.Visible = false;

                    opzioniCHK.Enabled = true;

                    if (opzioniCHK.Checked == true)
                    {
                        panel1.Enabled = true;
                    }
                }));

                // This flag is set when exit was asked for during a copy. The delayed second click
                // reaches Application.Exit, since isCopying was turned false above.
                if (exitRequested == true)
                {
                    // The async lambda is async void, so Invoke returns at the first await. The
                    // delay and the click then continue on the UI thread. The handler is called
                    // directly, since PerformClick does nothing while the window is in the tray.
                    Invoke(new Action(async () =>
                    {
                        await Task.Delay(500);
                        button1_Click(button1, EventArgs.Empty);
                    }));
                }
            }
            else if (processTested == true)
            {
                processTested = false;
                timer1.Stop();

                // The message box is shown before the Invoke below, so the window stays in its
                // running state until the user answers.
                TimeSpan elapsedTime = DateTime.Now - processStartTime;
                string message = "BG-PowerCopy ha terminato la simulazione in " + elapsedTime.ToString(@"hh\:mm\:ss") + "\nVuoi vedere i risultati?";
                DialogResult result = MessageBox.Show(message, "BG-PowerCopy", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Joining the temp path and the name directly gives the same file as
                    // DoArguments, because GetTempPath ends with a separator.
                    string logPath = Path.Combine(Path.GetTempPath() + "bglog.txt");
                    Process.Start("notepad.exe", logPath);
                }

                Invoke(new Action(() =>
                {
                    progressBar1.Value = 0;

                    StopBTN.Enabled = false;
                    GoBTN.BackgroundImage = Properties.Resources.play_button;
                    GoBTN.Text = "";
                    GoBTN.Enabled = true;

                    label3.Visible = false;
                    pictureBox3.Visible = false;
                    progressBar1.Visible = false;

                    opzioniCHK.Enabled = true;

                    if (opzioniCHK.Checked == true)
                    {
                        panel1.Enabled = true;
                    }
                }));
            }
            else if (processExecuted == true)
            {
                // The end sound plays only for a completed copy, never for a simulation or a
                // stopped run.
                var playerEnd = new System.Media.SoundPlayer(Properties.Resources.end);
                playerEnd.Play();

                processExecuted = false;
                timer1.Stop();

                TimeSpan elapsedTime = DateTime.Now - processStartTime;
                string message = "BG-PowerCopy ha terminato la copia in " + elapsedTime.ToString(@"hh\:mm\:ss") + "\nVuoi vedere i risultati?";
                DialogResult result = MessageBox.Show(message, "BG-PowerCopy", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    string logPath = Path.Combine(Path.GetTempPath() + "bglog.txt");
                    Process.Start("notepad.exe", logPath);
                }

                Invoke(new Action(() =>
                {
                    progressBar1.Value = 0;
                    ResetControl();
                }));
            }
        }
        /// <summary>
        /// Called on a pool thread for each robocopy line, and once more with null Data when the
        /// output stream closes.
        /// </summary>
        private void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            Invoke(new MethodInvoker(() =>
            {
                // Estrai la percentuale dalla riga e aggiorna la ProgressBar
                if (e.Data != null && e.Data.Contains("%"))
                {
                    // Takes the first run of digits in a line that contains %, so " 45.5%" gives
                    // 45. Values outside the bar's range, 0 to 100 by default, are ignored.
                    string percentageString = System.Text.RegularExpressions.Regex.Match(e.Data, @"\d+").Value;
                    if (int.TryParse(percentageString, out int percentage) && percentage >= progressBar1.Minimum && percentage <= progressBar1.Maximum)
                    {
                        progressBar1.Value = percentage;
                    }
                }
            }));

            // isCopying is set when a line arrives and cleared in Process_Exited. Before any output
            // it stays false, so button1 exits the app directly instead of killing.
            if (process.HasExited == true)
            {
                isCopying = false;
            }
            else
            {
                isCopying = true;
            }
        }

        private void TestBTN_Click(object sender, EventArgs e)
        {
            ExecuteTestProcess();
        }

        /// <summary>
        /// Turning advanced options off also unticks the three boxes, so DoArguments falls back to
        /// plain /MIR.
        /// </summary>
        private void opzioniCHK_CheckedChanged(object sender, EventArgs e)
        {
            if (opzioniCHK.Checked == true)
            {
                panel1.Enabled = true;
            }
            else
            {
                panel1.Enabled = false;
                allfilesCHK.Checked = false;
                excludeoldCHK.Checked = false;
                copySubdirectoriesCHK.Checked = false;
            }
        }

        /// <summary>
        /// Asks for confirmation first. Setting processKilled sends both stopped copies and stopped
        /// simulations to the reset branch of Process_Exited.
        /// </summary>
        private void StopBTN_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Sei sicuro di voler interrompere la copia?", "BG-PowerCopy", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // A run that ended while the question was open has nothing to stop: Kill would throw.
            if (result == DialogResult.Yes && !process.HasExited)
            {
                processKilled = true;
                process.Kill();
            }
        }

        private void SelDestBTN_MouseEnter(object sender, EventArgs e)
        {
            SelDestBTN.BackgroundImage = Properties.Resources.folder_hover;
        }

        private void SelDestBTN_MouseLeave(object sender, EventArgs e)
        {
            SelDestBTN.BackgroundImage = Properties.Resources.folder_normal;
        }

        private void SelOrigineBTN_MouseEnter(object sender, EventArgs e)
        {
            SelOrigineBTN.BackgroundImage = Properties.Resources.folder_hover;
        }

        private void SelOrigineBTN_MouseLeave(object sender, EventArgs e)
        {
            SelOrigineBTN.BackgroundImage = Properties.Resources.folder_normal;
        }

        private void TestBTN_MouseEnter(object sender, EventArgs e)
        {
            TestBTN.BackgroundImage = Properties.Resources.check_hover;
        }

        private void TestBTN_MouseLeave(object sender, EventArgs e)
        {
            TestBTN.BackgroundImage = Properties.Resources.check_normal;
        }

        private void TestBTN_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the pressed image; TestBTN_MouseLeave puts the normal one back.
        /// </summary>
        private void TestBTN_MouseDown(object sender, MouseEventArgs e)
        {
            TestBTN.BackgroundImage = Properties.Resources.check_clicked;
        }

        /// <summary>
        /// Quits at once if no output has arrived yet or the run has ended. During a copy it kills
        /// robocopy, and Process_Exited calls this handler again 500 ms later, when it quits.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (isCopying == true)
            {
                exitRequested = true;
                // Both flags must be set before Kill. processKilled routes Exited to the reset
                // branch, and exitRequested makes that branch click exit again.
                processKilled = true;      
                process.Kill();
            }
            else
            {
                Application.Exit();
            }
        }

        private void ResetBTN_Click(object sender, EventArgs e)
        {
            ResetControl();
        }

        /// <summary>
        /// Brings back the window that Main_Resize hid on minimizing.
        /// </summary>
        private void apriToolStripMenuItem_Click(object sender, EventArgs e)
        {       
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Follows the same two steps as button1_Click. The delayed call from Process_Exited goes
        /// to button1_Click, which then exits.
        /// </summary>
        private void esciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isCopying == true)
            {
                exitRequested = true;
                processKilled = true;
                process.Kill();
            }
            else
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Minimizing hides the window completely, leaving only the tray icon. The balloon is shown
        /// with a 1000 ms timeout, and only the first time.
        /// </summary>
        private void Main_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                this.Hide();

                if (!toolTipShown)
                {
                    notifyIcon.ShowBalloonTip(1000, "BG-PowerCopy by NormeNia", "L'applicazione è stata ridotta ad icona, BG-PowerCopy in background", ToolTipIcon.Info);
                    toolTipShown = true;
                }
            }
        }

        /// <summary>
        /// Double-clicking the tray icon restores the window, as the Apri menu item does.
        /// </summary>
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Opens the link through cmd's start command with no console window. A launch failure is
        /// shown in a message box instead of escaping the handler.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "https://normenia.example";
            try
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = "cmd",
                    Arguments = $"/c start {url}",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}

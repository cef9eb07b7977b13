namespace BGPowerCopy
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            origineTBX = new TextBox();
            folderBrowserDialog1 = new FolderBrowserDialog();
            SelOrigineBTN = new Button();
            destinazioneTBX = new TextBox();
            SelDestBTN = new Button();
            GoBTN = new Button();
            timer1 = new System.Windows.Forms.Timer(components);
            label1 = new Label();
            progressBar1 = new ProgressBar();
            label2 = new Label();
            pictureBox1 = new PictureBox();
            pictureBox2 = new PictureBox();
            opzioniCHK = new CheckBox();
            panel1 = new Panel();
            copySubdirectoriesCHK = new CheckBox();
            excludeoldCHK = new CheckBox();
            allfilesCHK = new CheckBox();
            TestBTN = new Button();
            StopBTN = new Button();
            label3 = new Label();
            button1 = new Button();
            pictureBox3 = new PictureBox();
            ResetBTN = new Button();
            notifyIcon = new NotifyIcon(components);
            contextMenuStrip = new ContextMenuStrip(components);
            apriToolStripMenuItem = new ToolStripMenuItem();
            esciToolStripMenuItem = new ToolStripMenuItem();
            label4 = new Label();
            linkLabel1 = new LinkLabel();
            label5 = new Label();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            contextMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // origineTBX
            // 
            origineTBX.Location = new Point(175, 184);
            origineTBX.Name = "origineTBX";
            origineTBX.Size = new Size(523, 31);
            origineTBX.TabIndex = 0;
            // 
            // SelOrigineBTN
            // 
            SelOrigineBTN.BackColor = Color.Transparent;
            SelOrigineBTN.BackgroundImage = Properties.Resources.folder_normal;
            SelOrigineBTN.BackgroundImageLayout = ImageLayout.Stretch;
            SelOrigineBTN.FlatAppearance.BorderSize = 0;
            SelOrigineBTN.FlatAppearance.MouseDownBackColor = Color.Transparent;
            SelOrigineBTN.FlatAppearance.MouseOverBackColor = Color.Transparent;
            SelOrigineBTN.FlatStyle = FlatStyle.Flat;
            SelOrigineBTN.Location = new Point(704, 169);
            SelOrigineBTN.Name = "SelOrigineBTN";
            SelOrigineBTN.Size = new Size(56, 48);
            SelOrigineBTN.TabIndex = 1;
            SelOrigineBTN.UseVisualStyleBackColor = false;
            SelOrigineBTN.Click += SelOrigineBTN_Click;
            SelOrigineBTN.MouseEnter += SelOrigineBTN_MouseEnter;
            SelOrigineBTN.MouseLeave += SelOrigineBTN_MouseLeave;
            // 
            // destinazioneTBX
            // 
            destinazioneTBX.Location = new Point(175, 238);
            destinazioneTBX.Name = "destinazioneTBX";
            destinazioneTBX.Size = new Size(523, 31);
            destinazioneTBX.TabIndex = 2;
            // 
            // SelDestBTN
            // 
            SelDestBTN.BackColor = Color.Transparent;
            SelDestBTN.BackgroundImage = Properties.Resources.folder_normal;
            SelDestBTN.BackgroundImageLayout = ImageLayout.Stretch;
            SelDestBTN.FlatAppearance.BorderSize = 0;
            SelDestBTN.FlatAppearance.MouseDownBackColor = Color.Transparent;
            SelDestBTN.FlatAppearance.MouseOverBackColor = Color.Transparent;
            SelDestBTN.FlatStyle = FlatStyle.Flat;
            SelDestBTN.Location = new Point(704, 224);
            SelDestBTN.Name = "SelDestBTN";
            SelDestBTN.Size = new Size(56, 48);
            SelDestBTN.TabIndex = 3;
            SelDestBTN.UseVisualStyleBackColor = false;
            SelDestBTN.Click += SelDestBTN_Click;
            SelDestBTN.MouseEnter += SelDestBTN_MouseEnter;
            SelDestBTN.MouseLeave += SelDestBTN_MouseLeave;
            // 
            // GoBTN
            // 
            GoBTN.BackColor = Color.Transparent;
            GoBTN.BackgroundImage = Properties.Resources.play_button;
            GoBTN.BackgroundImageLayout = ImageLayout.Stretch;
            GoBTN.FlatAppearance.BorderSize = 0;
            GoBTN.FlatAppearance.MouseDownBackColor = Color.Transparent;
            GoBTN.FlatAppearance.MouseOverBackColor = Color.Transparent;
            GoBTN.FlatStyle = FlatStyle.Flat;
            GoBTN.Location = new Point(688, 515);
            GoBTN.Name = "GoBTN";
            GoBTN.Size = new Size(90, 90);
            GoBTN.TabIndex = 4;
            GoBTN.UseVisualStyleBackColor = false;
            GoBTN.Click += GoBTN_Click;
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.LimeGreen;
            label1.Location = new Point(76, 184);
            label1.Name = "label1";
            label1.Size = new Size(93, 28);
            label1.TabIndex = 5;
            label1.Text = "ORIGINE";
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(231, 554);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(319, 34);
            progressBar1.TabIndex = 6;
            progressBar1.Visible = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point);
            label2.ForeColor = Color.LimeGreen;
            label2.Location = new Point(12, 238);
            label2.Name = "label2";
            label2.Size = new Size(157, 28);
            label2.TabIndex = 7;
            label2.Text = "DESTINAZIONE";
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.BackgroundImage = Properties.Resources.bgPowerCopy;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.Location = new Point(12, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(129, 97);
            pictureBox1.TabIndex = 8;
            pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.BackColor = Color.Transparent;
            pictureBox2.BackgroundImage = Properties.Resources.bg_powercopy_banner;
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox2.Location = new Point(153, 12);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(607, 97);
            pictureBox2.TabIndex = 9;
            pictureBox2.TabStop = false;
            // 
            // opzioniCHK
            // 
            opzioniCHK.AutoSize = true;
            opzioniCHK.BackColor = Color.Transparent;
            opzioniCHK.FlatAppearance.BorderColor = Color.Lime;
            opzioniCHK.FlatAppearance.BorderSize = 4;
            opzioniCHK.FlatStyle = FlatStyle.Flat;
            opzioniCHK.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point);
            opzioniCHK.ForeColor = Color.LimeGreen;
            opzioniCHK.Location = new Point(175, 286);
            opzioniCHK.Name = "opzioniCHK";
            opzioniCHK.Size = new Size(200, 32);
            opzioniCHK.TabIndex = 10;
            opzioniCHK.Text = "Opzioni Avanzate";
            opzioniCHK.UseVisualStyleBackColor = false;
            opzioniCHK.CheckedChanged += opzioniCHK_CheckedChanged;
            // 
            // panel1
            // 
            panel1.BackColor = Color.Transparent;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(copySubdirectoriesCHK);
            panel1.Controls.Add(excludeoldCHK);
            panel1.Controls.Add(allfilesCHK);
            panel1.Enabled = false;
            panel1.Location = new Point(12, 330);
            panel1.Name = "panel1";
            panel1.Size = new Size(633, 163);
            panel1.TabIndex = 11;
            // 
            // copySubdirectoriesCHK
            // 
            copySubdirectoriesCHK.AutoSize = true;
            copySubdirectoriesCHK.FlatAppearance.BorderColor = Color.Lime;
            copySubdirectoriesCHK.FlatAppearance.BorderSize = 4;
            copySubdirectoriesCHK.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            copySubdirectoriesCHK.ForeColor = Color.LimeGreen;
            copySubdirectoriesCHK.Location = new Point(22, 108);
            copySubdirectoriesCHK.Name = "copySubdirectoriesCHK";
            copySubdirectoriesCHK.Size = new Size(596, 29);
            copySubdirectoriesCHK.TabIndex = 3;
            copySubdirectoriesCHK.Text = "Non eliminare i file dalla DESTINAZIONE non presenti in ORIGINE";
            copySubdirectoriesCHK.UseVisualStyleBackColor = true;
            // 
            // excludeoldCHK
            // 
            excludeoldCHK.AutoSize = true;
            excludeoldCHK.FlatAppearance.BorderColor = Color.Lime;
            excludeoldCHK.FlatAppearance.BorderSize = 4;
            excludeoldCHK.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            excludeoldCHK.ForeColor = Color.LimeGreen;
            excludeoldCHK.Location = new Point(22, 62);
            excludeoldCHK.Name = "excludeoldCHK";
            excludeoldCHK.Size = new Size(264, 29);
            excludeoldCHK.TabIndex = 1;
            excludeoldCHK.Text = "Copia nuovi e/o modificati";
            excludeoldCHK.UseVisualStyleBackColor = true;
            // 
            // allfilesCHK
            // 
            allfilesCHK.AutoSize = true;
            allfilesCHK.FlatAppearance.BorderColor = Color.Lime;
            allfilesCHK.FlatAppearance.BorderSize = 4;
            allfilesCHK.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            allfilesCHK.ForeColor = Color.LimeGreen;
            allfilesCHK.Location = new Point(22, 16);
            allfilesCHK.Name = "allfilesCHK";
            allfilesCHK.Size = new Size(178, 29);
            allfilesCHK.TabIndex = 0;
            allfilesCHK.Text = "Sovrascrivi tutto";
            allfilesCHK.UseVisualStyleBackColor = true;
            // 
            // TestBTN
            // 
            TestBTN.BackColor = Color.Transparent;
            TestBTN.BackgroundImage = Properties.Resources.check_normal;
            TestBTN.BackgroundImageLayout = ImageLayout.Stretch;
            TestBTN.FlatAppearance.BorderSize = 0;
            TestBTN.FlatAppearance.MouseDownBackColor = Color.Transparent;
            TestBTN.FlatAppearance.MouseOverBackColor = Color.Transparent;
            TestBTN.FlatStyle = FlatStyle.Flat;
            TestBTN.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point);
            TestBTN.ForeColor = SystemColors.MenuHighlight;
            TestBTN.Location = new Point(688, 330);
            TestBTN.Name = "TestBTN";
            TestBTN.Size = new Size(90, 79);
            TestBTN.TabIndex = 2;
            TestBTN.TextAlign = ContentAlignment.TopCenter;
            TestBTN.UseVisualStyleBackColor = false;
            TestBTN.Click += TestBTN_Click;
            TestBTN.MouseClick += TestBTN_MouseClick;
            TestBTN.MouseDown += TestBTN_MouseDown;
            TestBTN.MouseEnter += TestBTN_MouseEnter;
            TestBTN.MouseLeave += TestBTN_MouseLeave;
            // 
            // StopBTN
            // 
            StopBTN.BackColor = Color.Transparent;
            StopBTN.BackgroundImage = Properties.Resources.stop_button;
            StopBTN.BackgroundImageLayout = ImageLayout.Stretch;
            StopBTN.Enabled = false;
            StopBTN.FlatAppearance.BorderSize = 0;
            StopBTN.FlatAppearance.MouseDownBackColor = Color.Transparent;
            StopBTN.FlatAppearance.MouseOverBackColor = Color.Transparent;
            StopBTN.FlatStyle = FlatStyle.Flat;
            StopBTN.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            StopBTN.ForeColor = Color.DarkRed;
            StopBTN.Location = new Point(575, 515);
            StopBTN.Name = "StopBTN";
            StopBTN.Size = new Size(90, 90);
            StopBTN.TabIndex = 12;
            StopBTN.Text = "STOP";
            StopBTN.UseVisualStyleBackColor = false;
            StopBTN.Click += StopBTN_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point);
            label3.ForeColor = Color.LimeGreen;
            label3.Location = new Point(231, 521);
            label3.Name = "label3";
            label3.Size = new Size(177, 30);
            label3.TabIndex = 13;
            label3.Text = "Copia in corso...";
            label3.Visible = false;
            // 
            // button1
            // 
            button1.BackColor = Color.Transparent;
            button1.BackgroundImage = Properties.Resources.exit_button;
            button1.BackgroundImageLayout = ImageLayout.Stretch;
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Location = new Point(757, 4);
            button1.Name = "button1";
            button1.Size = new Size(40, 40);
            button1.TabIndex = 14;
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // pictureBox3
            // 
            pictureBox3.BackColor = Color.Transparent;
            pictureBox3.BackgroundImage = Properties.Resources.copyfiles;
            pictureBox3.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox3.Location = new Point(119, 510);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(94, 90);
            pictureBox3.TabIndex = 15;
            pictureBox3.TabStop = false;
            pictureBox3.Visible = false;
            // 
            // ResetBTN
            // 
            ResetBTN.BackColor = Color.Transparent;
            ResetBTN.BackgroundImage = Properties.Resources.Quick_restart;
            ResetBTN.BackgroundImageLayout = ImageLayout.Stretch;
            ResetBTN.FlatAppearance.BorderSize = 0;
            ResetBTN.FlatAppearance.MouseDownBackColor = Color.Transparent;
            ResetBTN.FlatAppearance.MouseOverBackColor = Color.Transparent;
            ResetBTN.FlatStyle = FlatStyle.Flat;
            ResetBTN.Location = new Point(12, 525);
            ResetBTN.Name = "ResetBTN";
            ResetBTN.Size = new Size(70, 70);
            ResetBTN.TabIndex = 16;
            ResetBTN.UseVisualStyleBackColor = false;
            ResetBTN.Click += ResetBTN_Click;
            // 
            // notifyIcon
            // 
            notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            notifyIcon.BalloonTipText = "BG-PowerCopy";
            notifyIcon.BalloonTipTitle = "BG-PowerCopy è ridotto ad icona";
            notifyIcon.Icon = (Icon)resources.GetObject("notifyIcon.Icon");
            notifyIcon.Text = "BG-PowerCopy by NormeNia";
            notifyIcon.Visible = true;
            notifyIcon.DoubleClick += notifyIcon_DoubleClick;
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.ImageScalingSize = new Size(24, 24);
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { apriToolStripMenuItem, esciToolStripMenuItem });
            contextMenuStrip.Name = "contextMenuStrip1";
            contextMenuStrip.Size = new Size(118, 68);
            // 
            // apriToolStripMenuItem
            // 
            apriToolStripMenuItem.Name = "apriToolStripMenuItem";
            apriToolStripMenuItem.Size = new Size(117, 32);
            apriToolStripMenuItem.Text = "Apri";
            apriToolStripMenuItem.Click += apriToolStripMenuItem_Click;
            // 
            // esciToolStripMenuItem
            // 
            esciToolStripMenuItem.Name = "esciToolStripMenuItem";
            esciToolStripMenuItem.Size = new Size(117, 32);
            esciToolStripMenuItem.Text = "Esci";
            esciToolStripMenuItem.Click += esciToolStripMenuItem_Click;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point);
            label4.ForeColor = Color.LimeGreen;
            label4.Location = new Point(705, 303);
            label4.Name = "label4";
            label4.Size = new Size(55, 30);
            label4.TabIndex = 17;
            label4.Text = "Test";
            label4.Visible = false;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.BackColor = Color.Transparent;
            linkLabel1.DisabledLinkColor = Color.Black;
            linkLabel1.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point);
            linkLabel1.ForeColor = Color.LimeGreen;
            linkLabel1.LinkColor = Color.LimeGreen;
            linkLabel1.Location = new Point(285, 112);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(265, 32);
            linkLabel1.TabIndex = 18;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "Powered by NormeNia";
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point);
            label5.ForeColor = Color.LimeGreen;
            label5.Location = new Point(35, 112);
            label5.Name = "label5";
            label5.Size = new Size(75, 28);
            label5.TabIndex = 19;
            label5.Text = "V. 1.01";
            // 
            // Main
            // 
            AutoScaleDimensions = new SizeF(10F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.AliceBlue;
            BackgroundImage = Properties.Resources.background;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(800, 628);
            Controls.Add(label5);
            Controls.Add(linkLabel1);
            Controls.Add(label4);
            Controls.Add(ResetBTN);
            Controls.Add(pictureBox3);
            Controls.Add(button1);
            Controls.Add(label3);
            Controls.Add(StopBTN);
            Controls.Add(TestBTN);
            Controls.Add(panel1);
            Controls.Add(opzioniCHK);
            Controls.Add(pictureBox2);
            Controls.Add(pictureBox1);
            Controls.Add(label2);
            Controls.Add(progressBar1);
            Controls.Add(label1);
            Controls.Add(GoBTN);
            Controls.Add(SelDestBTN);
            Controls.Add(destinazioneTBX);
            Controls.Add(SelOrigineBTN);
            Controls.Add(origineTBX);
            DoubleBuffered = true;
            ForeColor = Color.ForestGreen;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "Main";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "BG-PowerCopy";
            Resize += Main_Resize;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            contextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private TextBox origineTBX;
        private FolderBrowserDialog folderBrowserDialog1;
        private Button SelOrigineBTN;
        private TextBox destinazioneTBX;
        private Button SelDestBTN;
        private Button GoBTN;
        private System.Windows.Forms.Timer timer1;
        private Label label1;
        private ProgressBar progressBar1;
        private Label label2;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Button TestBTN;
        private CheckBox excludeoldCHK;
        private CheckBox allfilesCHK;
        private CheckBox opzioniCHK;
        private CheckBox copySubdirectoriesCHK;
        private Button StopBTN;
        private Label label3;
        private Button button1;
        private PictureBox pictureBox3;
        private Button ResetBTN;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem apriToolStripMenuItem;
        private ToolStripMenuItem esciToolStripMenuItem;
        private Label label4;
        private LinkLabel linkLabel1;
        private Label label5;
    }
}

namespace Activation
{
    partial class ActivationForm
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
            this.btDetailedInfo = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.cbDetails = new System.Windows.Forms.CheckBox();
            this.log_textBox = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btRestoreDefault = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbEveryDay = new System.Windows.Forms.CheckBox();
            this.cbDisableBattery = new System.Windows.Forms.CheckBox();
            this.btUninstall = new System.Windows.Forms.Button();
            this.cbAtLogon = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.btInstall = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.cbAction = new System.Windows.Forms.ComboBox();
            this.tbGraceThreshold = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btBrowseFile = new System.Windows.Forms.Button();
            this.tbProgramParameters = new System.Windows.Forms.TextBox();
            this.tbProgramName = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btRunProgram = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelProdInst = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbOffGrace = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbOffName = new System.Windows.Forms.TextBox();
            this.tbOffStatus = new System.Windows.Forms.TextBox();
            this.tbOffArch = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbOffChannel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbOffKey = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbGrace = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tbWinRearmCount = new System.Windows.Forms.TextBox();
            this.tbWinGrace = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbWinStatus = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbWinKey = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbWinName = new System.Windows.Forms.TextBox();
            this.tbWinChannel = new System.Windows.Forms.TextBox();
            this.tbWinArch = new System.Windows.Forms.TextBox();
            this.tabControlProg = new System.Windows.Forms.TabControl();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControlProg.SuspendLayout();
            this.SuspendLayout();
            // 
            // btDetailedInfo
            // 
            this.btDetailedInfo.Location = new System.Drawing.Point(553, 303);
            this.btDetailedInfo.Name = "btDetailedInfo";
            this.btDetailedInfo.Size = new System.Drawing.Size(121, 23);
            this.btDetailedInfo.TabIndex = 0;
            this.btDetailedInfo.Text = "Display license Info";
            this.btDetailedInfo.UseVisualStyleBackColor = true;
            this.btDetailedInfo.Click += new System.EventHandler(this.DisplayLicenseInfo_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(663, 361);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Exit";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Exit_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(553, 361);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 23);
            this.button4.TabIndex = 9;
            this.button4.Text = "Help";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // cbDetails
            // 
            this.cbDetails.AutoSize = true;
            this.cbDetails.BackColor = System.Drawing.SystemColors.Control;
            this.cbDetails.Location = new System.Drawing.Point(680, 307);
            this.cbDetails.Name = "cbDetails";
            this.cbDetails.Size = new System.Drawing.Size(83, 17);
            this.cbDetails.TabIndex = 10;
            this.cbDetails.Text = "More details";
            this.cbDetails.UseVisualStyleBackColor = false;
            // 
            // log_textBox
            // 
            this.log_textBox.BackColor = System.Drawing.SystemColors.Control;
            this.log_textBox.Location = new System.Drawing.Point(8, 303);
            this.log_textBox.Multiline = true;
            this.log_textBox.Name = "log_textBox";
            this.log_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.log_textBox.Size = new System.Drawing.Size(539, 81);
            this.log_textBox.TabIndex = 11;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.ForeColor = System.Drawing.SystemColors.Control;
            this.progressBar1.Location = new System.Drawing.Point(553, 332);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(210, 25);
            this.progressBar1.TabIndex = 12;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.btRestoreDefault);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.btUninstall);
            this.tabPage2.Controls.Add(this.btInstall);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(751, 259);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Scheduler";
            this.tabPage2.Enter += new System.EventHandler(this.Enter_Scheduler);
            this.tabPage2.Leave += new System.EventHandler(this.Leave_Scheduler);
            // 
            // btRestoreDefault
            // 
            this.btRestoreDefault.Location = new System.Drawing.Point(426, 220);
            this.btRestoreDefault.Name = "btRestoreDefault";
            this.btRestoreDefault.Size = new System.Drawing.Size(90, 23);
            this.btRestoreDefault.TabIndex = 13;
            this.btRestoreDefault.Text = "Restore Default";
            this.btRestoreDefault.UseVisualStyleBackColor = true;
            this.btRestoreDefault.Click += new System.EventHandler(this.btRestoreDefault_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.cbEveryDay);
            this.groupBox4.Controls.Add(this.cbDisableBattery);
            this.groupBox4.Controls.Add(this.cbAtLogon);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.cbAction);
            this.groupBox4.Controls.Add(this.tbGraceThreshold);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Location = new System.Drawing.Point(16, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(720, 96);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Scheduler";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(323, 22);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(51, 13);
            this.label22.TabIndex = 12;
            this.label22.Text = "Condition";
            // 
            // cbEveryDay
            // 
            this.cbEveryDay.AutoSize = true;
            this.cbEveryDay.Location = new System.Drawing.Point(172, 20);
            this.cbEveryDay.Name = "cbEveryDay";
            this.cbEveryDay.Size = new System.Drawing.Size(75, 17);
            this.cbEveryDay.TabIndex = 11;
            this.cbEveryDay.Text = "Every Day";
            this.cbEveryDay.UseVisualStyleBackColor = true;
            this.cbEveryDay.Click += new System.EventHandler(this.Click_EveryDay);
            // 
            // cbDisableBattery
            // 
            this.cbDisableBattery.AutoSize = true;
            this.cbDisableBattery.Location = new System.Drawing.Point(380, 20);
            this.cbDisableBattery.Name = "cbDisableBattery";
            this.cbDisableBattery.Size = new System.Drawing.Size(178, 17);
            this.cbDisableBattery.TabIndex = 10;
            this.cbDisableBattery.Text = "Disable when running on battery";
            this.cbDisableBattery.UseVisualStyleBackColor = true;
            this.cbDisableBattery.Click += new System.EventHandler(this.Click_DisableBattery);
            // 
            // cbAtLogon
            // 
            this.cbAtLogon.AutoSize = true;
            this.cbAtLogon.Checked = true;
            this.cbAtLogon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAtLogon.Location = new System.Drawing.Point(101, 20);
            this.cbAtLogon.Name = "cbAtLogon";
            this.cbAtLogon.Size = new System.Drawing.Size(65, 17);
            this.cbAtLogon.TabIndex = 10;
            this.cbAtLogon.Text = "At logon";
            this.cbAtLogon.UseVisualStyleBackColor = true;
            this.cbAtLogon.Click += new System.EventHandler(this.Click_AtLogon);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(488, 61);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(31, 13);
            this.label23.TabIndex = 4;
            this.label23.Text = "Days";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(281, 61);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(128, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "if Grace period falls below";
            // 
            // cbAction
            // 
            this.cbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAction.FormattingEnabled = true;
            this.cbAction.Items.AddRange(new object[] {
            "Run Activation Advisor only",
            "Run Specified Program"});
            this.cbAction.Location = new System.Drawing.Point(101, 57);
            this.cbAction.Name = "cbAction";
            this.cbAction.Size = new System.Drawing.Size(164, 21);
            this.cbAction.TabIndex = 3;
            this.cbAction.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged_Action);
            // 
            // tbGraceThreshold
            // 
            this.tbGraceThreshold.Location = new System.Drawing.Point(425, 57);
            this.tbGraceThreshold.Name = "tbGraceThreshold";
            this.tbGraceThreshold.Size = new System.Drawing.Size(47, 20);
            this.tbGraceThreshold.TabIndex = 2;
            this.tbGraceThreshold.TextChanged += new System.EventHandler(this.tbGraceThreshold_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 22);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(51, 13);
            this.label21.TabIndex = 1;
            this.label21.Text = "Trigger(s)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 61);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Action";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btBrowseFile);
            this.groupBox3.Controls.Add(this.tbProgramParameters);
            this.groupBox3.Controls.Add(this.tbProgramName);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.btRunProgram);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Location = new System.Drawing.Point(16, 122);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(720, 86);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Program";
            // 
            // btBrowseFile
            // 
            this.btBrowseFile.Location = new System.Drawing.Point(616, 17);
            this.btBrowseFile.Name = "btBrowseFile";
            this.btBrowseFile.Size = new System.Drawing.Size(90, 23);
            this.btBrowseFile.TabIndex = 9;
            this.btBrowseFile.Text = "Browse ...";
            this.btBrowseFile.UseVisualStyleBackColor = true;
            this.btBrowseFile.Click += new System.EventHandler(this.btBrowseFile_Click);
            // 
            // tbProgramParameters
            // 
            this.tbProgramParameters.Location = new System.Drawing.Point(99, 53);
            this.tbProgramParameters.Name = "tbProgramParameters";
            this.tbProgramParameters.Size = new System.Drawing.Size(507, 20);
            this.tbProgramParameters.TabIndex = 8;
            this.tbProgramParameters.TextChanged += new System.EventHandler(this.tbProgramParameters_TextChanged);
            // 
            // tbProgramName
            // 
            this.tbProgramName.Location = new System.Drawing.Point(99, 18);
            this.tbProgramName.Name = "tbProgramName";
            this.tbProgramName.Size = new System.Drawing.Size(507, 20);
            this.tbProgramName.TabIndex = 8;
            this.tbProgramName.TextChanged += new System.EventHandler(this.tbProgramName_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 57);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 13);
            this.label20.TabIndex = 7;
            this.label20.Text = "Paramaters";
            // 
            // btRunProgram
            // 
            this.btRunProgram.Location = new System.Drawing.Point(616, 52);
            this.btRunProgram.Name = "btRunProgram";
            this.btRunProgram.Size = new System.Drawing.Size(90, 23);
            this.btRunProgram.TabIndex = 5;
            this.btRunProgram.Text = "Run Program";
            this.btRunProgram.UseVisualStyleBackColor = true;
            this.btRunProgram.Click += new System.EventHandler(this.btRunProgram_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 22);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 13);
            this.label19.TabIndex = 7;
            this.label19.Text = "Name";
            // 
            // btUninstall
            // 
            this.btUninstall.Location = new System.Drawing.Point(632, 220);
            this.btUninstall.Name = "btUninstall";
            this.btUninstall.Size = new System.Drawing.Size(90, 23);
            this.btUninstall.TabIndex = 6;
            this.btUninstall.Text = "Uninstall";
            this.btUninstall.UseVisualStyleBackColor = true;
            this.btUninstall.Click += new System.EventHandler(this.uninstallClick);
            // 
            // btInstall
            // 
            this.btInstall.Location = new System.Drawing.Point(529, 220);
            this.btInstall.Name = "btInstall";
            this.btInstall.Size = new System.Drawing.Size(90, 23);
            this.btInstall.TabIndex = 5;
            this.btInstall.Text = "Install";
            this.btInstall.UseVisualStyleBackColor = true;
            this.btInstall.Click += new System.EventHandler(this.ClickInstall);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.ForeColor = System.Drawing.Color.Black;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(751, 259);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Information";
            this.tabPage1.Enter += new System.EventHandler(this.Enter_Information);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelProdInst);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.tbOffGrace);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.tbOffName);
            this.groupBox2.Controls.Add(this.tbOffStatus);
            this.groupBox2.Controls.Add(this.tbOffArch);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.tbOffChannel);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.tbOffKey);
            this.groupBox2.Location = new System.Drawing.Point(15, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(373, 238);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Office";
            // 
            // labelProdInst
            // 
            this.labelProdInst.AutoSize = true;
            this.labelProdInst.Location = new System.Drawing.Point(105, 181);
            this.labelProdInst.Name = "labelProdInst";
            this.labelProdInst.Size = new System.Drawing.Size(13, 13);
            this.labelProdInst.TabIndex = 6;
            this.labelProdInst.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Name";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(108, 200);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(246, 21);
            this.comboBox1.TabIndex = 5;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 203);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "Select Product";
            // 
            // tbOffGrace
            // 
            this.tbOffGrace.BackColor = System.Drawing.Color.White;
            this.tbOffGrace.Location = new System.Drawing.Point(108, 148);
            this.tbOffGrace.Name = "tbOffGrace";
            this.tbOffGrace.ReadOnly = true;
            this.tbOffGrace.Size = new System.Drawing.Size(246, 20);
            this.tbOffGrace.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "Architecture";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Channel";
            // 
            // tbOffName
            // 
            this.tbOffName.BackColor = System.Drawing.Color.White;
            this.tbOffName.Location = new System.Drawing.Point(108, 18);
            this.tbOffName.Name = "tbOffName";
            this.tbOffName.ReadOnly = true;
            this.tbOffName.Size = new System.Drawing.Size(246, 20);
            this.tbOffName.TabIndex = 4;
            // 
            // tbOffStatus
            // 
            this.tbOffStatus.BackColor = System.Drawing.Color.White;
            this.tbOffStatus.Location = new System.Drawing.Point(108, 122);
            this.tbOffStatus.Name = "tbOffStatus";
            this.tbOffStatus.ReadOnly = true;
            this.tbOffStatus.Size = new System.Drawing.Size(246, 20);
            this.tbOffStatus.TabIndex = 4;
            // 
            // tbOffArch
            // 
            this.tbOffArch.BackColor = System.Drawing.Color.White;
            this.tbOffArch.Location = new System.Drawing.Point(108, 44);
            this.tbOffArch.Name = "tbOffArch";
            this.tbOffArch.ReadOnly = true;
            this.tbOffArch.Size = new System.Drawing.Size(246, 20);
            this.tbOffArch.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 99);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Product Key";
            // 
            // tbOffChannel
            // 
            this.tbOffChannel.BackColor = System.Drawing.Color.White;
            this.tbOffChannel.Location = new System.Drawing.Point(108, 70);
            this.tbOffChannel.Name = "tbOffChannel";
            this.tbOffChannel.ReadOnly = true;
            this.tbOffChannel.Size = new System.Drawing.Size(246, 20);
            this.tbOffChannel.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(13, 125);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "License Status";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(13, 151);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Remaining Grace";
            // 
            // tbOffKey
            // 
            this.tbOffKey.BackColor = System.Drawing.Color.White;
            this.tbOffKey.Location = new System.Drawing.Point(108, 96);
            this.tbOffKey.Name = "tbOffKey";
            this.tbOffKey.ReadOnly = true;
            this.tbOffKey.Size = new System.Drawing.Size(246, 20);
            this.tbOffKey.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbGrace);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.tbWinRearmCount);
            this.groupBox1.Controls.Add(this.tbWinGrace);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbWinStatus);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tbWinKey);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tbWinName);
            this.groupBox1.Controls.Add(this.tbWinChannel);
            this.groupBox1.Controls.Add(this.tbWinArch);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(405, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(332, 238);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Windows";
            // 
            // tbGrace
            // 
            this.tbGrace.BackColor = System.Drawing.Color.White;
            this.tbGrace.Location = new System.Drawing.Point(249, 205);
            this.tbGrace.Name = "tbGrace";
            this.tbGrace.ReadOnly = true;
            this.tbGrace.Size = new System.Drawing.Size(27, 20);
            this.tbGrace.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Name";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(102, 208);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(135, 13);
            this.label17.TabIndex = 7;
            this.label17.Text = "Overall remaing grace days";
            // 
            // tbWinRearmCount
            // 
            this.tbWinRearmCount.BackColor = System.Drawing.Color.White;
            this.tbWinRearmCount.Location = new System.Drawing.Point(105, 174);
            this.tbWinRearmCount.Name = "tbWinRearmCount";
            this.tbWinRearmCount.ReadOnly = true;
            this.tbWinRearmCount.Size = new System.Drawing.Size(210, 20);
            this.tbWinRearmCount.TabIndex = 4;
            // 
            // tbWinGrace
            // 
            this.tbWinGrace.BackColor = System.Drawing.Color.White;
            this.tbWinGrace.Location = new System.Drawing.Point(105, 148);
            this.tbWinGrace.Name = "tbWinGrace";
            this.tbWinGrace.ReadOnly = true;
            this.tbWinGrace.Size = new System.Drawing.Size(210, 20);
            this.tbWinGrace.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Architecture";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Channel";
            // 
            // tbWinStatus
            // 
            this.tbWinStatus.BackColor = System.Drawing.Color.White;
            this.tbWinStatus.Location = new System.Drawing.Point(105, 122);
            this.tbWinStatus.Name = "tbWinStatus";
            this.tbWinStatus.ReadOnly = true;
            this.tbWinStatus.Size = new System.Drawing.Size(210, 20);
            this.tbWinStatus.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Product Key";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "License Status";
            // 
            // tbWinKey
            // 
            this.tbWinKey.BackColor = System.Drawing.Color.White;
            this.tbWinKey.Location = new System.Drawing.Point(105, 96);
            this.tbWinKey.Name = "tbWinKey";
            this.tbWinKey.ReadOnly = true;
            this.tbWinKey.Size = new System.Drawing.Size(210, 20);
            this.tbWinKey.TabIndex = 4;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 177);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(69, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = "Rearm Count";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(10, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Remaining Grace";
            // 
            // tbWinName
            // 
            this.tbWinName.BackColor = System.Drawing.Color.White;
            this.tbWinName.Location = new System.Drawing.Point(105, 18);
            this.tbWinName.Name = "tbWinName";
            this.tbWinName.ReadOnly = true;
            this.tbWinName.Size = new System.Drawing.Size(210, 20);
            this.tbWinName.TabIndex = 4;
            // 
            // tbWinChannel
            // 
            this.tbWinChannel.BackColor = System.Drawing.Color.White;
            this.tbWinChannel.Location = new System.Drawing.Point(105, 70);
            this.tbWinChannel.Name = "tbWinChannel";
            this.tbWinChannel.ReadOnly = true;
            this.tbWinChannel.Size = new System.Drawing.Size(210, 20);
            this.tbWinChannel.TabIndex = 4;
            // 
            // tbWinArch
            // 
            this.tbWinArch.BackColor = System.Drawing.Color.White;
            this.tbWinArch.Location = new System.Drawing.Point(105, 44);
            this.tbWinArch.Name = "tbWinArch";
            this.tbWinArch.ReadOnly = true;
            this.tbWinArch.Size = new System.Drawing.Size(210, 20);
            this.tbWinArch.TabIndex = 4;
            // 
            // tabControlProg
            // 
            this.tabControlProg.Controls.Add(this.tabPage1);
            this.tabControlProg.Controls.Add(this.tabPage2);
            this.tabControlProg.Location = new System.Drawing.Point(8, 12);
            this.tabControlProg.Name = "tabControlProg";
            this.tabControlProg.SelectedIndex = 0;
            this.tabControlProg.Size = new System.Drawing.Size(759, 285);
            this.tabControlProg.TabIndex = 7;
            // 
            // ActivationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(775, 392);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.log_textBox);
            this.Controls.Add(this.cbDetails);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.btDetailedInfo);
            this.Controls.Add(this.tabControlProg);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationForm";
            this.Text = "Windows Activation Advisor - V1.0";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabPage2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControlProg.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Button btDetailedInfo;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckBox cbDetails;
        private System.Windows.Forms.TextBox log_textBox;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btRestoreDefault;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox cbEveryDay;
        private System.Windows.Forms.CheckBox cbDisableBattery;
        private System.Windows.Forms.Button btUninstall;
        private System.Windows.Forms.CheckBox cbAtLogon;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btInstall;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbAction;
        private System.Windows.Forms.TextBox tbGraceThreshold;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btBrowseFile;
        private System.Windows.Forms.TextBox tbProgramParameters;
        private System.Windows.Forms.TextBox tbProgramName;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btRunProgram;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelProdInst;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbOffGrace;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbOffName;
        private System.Windows.Forms.TextBox tbOffStatus;
        private System.Windows.Forms.TextBox tbOffArch;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbOffChannel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbOffKey;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbGrace;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbWinRearmCount;
        private System.Windows.Forms.TextBox tbWinGrace;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbWinStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbWinKey;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbWinName;
        private System.Windows.Forms.TextBox tbWinChannel;
        private System.Windows.Forms.TextBox tbWinArch;
        private System.Windows.Forms.TabControl tabControlProg;
    }
}

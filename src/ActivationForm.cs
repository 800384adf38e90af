using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace Activation
{ 
    public partial class ActivationForm : Form
    {
        private RenraLio.DisplayString ds;                              // used to help display license info
        private System.IO.StreamWriter lsw;                               // Log Stream Writer to log program activity
        /// <summary>
        /// Set after each collection and cleared once the product count has been logged. Repeated
        /// entries into the Information tab therefore log it only once per collection.
        /// </summary>
        private Boolean licenseChanged = false;                               // True record if licence information has already been displayed
        private Boolean silentFlag = false;                                     // True if of the /silent parameter
        private Boolean activateFlag = false;                                 // True if of the /activate parameter
        private Boolean infoFlag = false;                                    // True if of the /info parameter 
        private Boolean showForm = true;                                    // True will display the main form
        private Boolean taskInstalled = false;                                // True if the task is installed in the scheduler
        private Boolean parametersChanged = false;                    // Becomes True if one of the parameters has been changed in the GUI
        private readonly object licenseLock = new object();          // Held while the licensing data is collected or read, by the worker thread or the GUI

        /// <summary>
        /// Constructor for the form object
        /// </summary>
        /// <param name="args">Parameters passed in argument</param>
        public ActivationForm(string[] args)
        {
            // Open the log file
            string fileName = System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName) + "\\activation.log";
            // The log is opened in append mode next to the executable, so entries from every run,
            // including scheduled ones, accumulate in one file. AddToLog also writes to
            // log_textBox, so it cannot be called before InitializeComponent.
            lsw = new System.IO.StreamWriter(fileName, true);

            // Initialize the componants
            InitializeComponent();

            // Create a DisplayString object. This object help displaying license info into a string that can then be displayed or
            // saved to a a file.
            ds = new RenraLio.DisplayString();

            // Parse the parameters passed on the cmd line
            for (int i = 0; i < args.Length; i++) {
                // Arguments are matched after lowering case. The scheduled task passes "/Silent"
                // and "/Activate" with capitals, and those still match.
                switch (args[i].ToLower())
                {
                    case "/silent":
                        silentFlag = true;
                        showForm = false;
                        break;
                    case "/activate":
                        activateFlag = true;
                        showForm = false;
                        break;
                    case "/info":
                        infoFlag = true;
                        showForm = false;
                        break;
                    default:
                        // Unknown arguments are reported and skipped, and the remaining arguments
                        // are still parsed.
                        System.Windows.Forms.MessageBox.Show(String.Format("Unknown argument {0} will be ignored", args[i]), "Windows Activation Advisor",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }

            // I there is not one of the switch to display the widnows form we have to hide it !!!
            if (!showForm)
            {
                // The constructor only records the mode. Form1_Load decides whether the form is
                // shown, or whether it terminates.
                this.Hide();
            }
        }

        /// <summary>
        /// return the license info into the form. It creates a separate thread because this function might be long
        /// depending on the state of the computer.
        /// </summary>
        private void startLongWork()
        {
            // The worker thread is started before the marquee is set up. Both happen on the UI
            // thread before any result is shown.
            Thread t = new Thread(new ThreadStart(GetAndDisplayLicenseInfo));
            t.Start();
            AddToLog("Collecting licensing information ....");
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.MarqueeAnimationSpeed = 30;
        }

        /// <summary>
        /// This function collects all the licensing info and updates the licensing data.
        /// The verbose checkbox is taken into account through the verbose flag of WMIQuery class.
        /// This function is automatically called when this program launches, but can also be called by the GUI when
        /// verbose checkbox has been changed.
        /// </summary>
        public void GetAndDisplayLicenseInfo()
        {
            // First we collect all the keys found in the registry
            List<string> keysFoundList = RegistryQuery.FromRegistry.GetAllKeys();

            // After that we start collecting information about both Windows and Office licencing
            // PART of the Init process to do before collecting info is to init the list of possible products. 
            // This list is stored in the WMIQuery class for future use
            lock (licenseLock)
            {
                WMIQuery.WMIInfo.Init(keysFoundList);

                // Init DisplayString object. This object is just used to write information to a string that can then
                // be displayed (or saved to a file)
                ds.Init();
                // Marks this collection as new so that UpdateInformationTab logs the product count
                // once.
                licenseChanged = true;

                // Then collect and print info ....
                WMIQuery.WMIInfo.minGraceDays = 181;
                // The 181 set just above is the starting value for minGraceDays. If it is still 181
                // after both queries, "NA" is printed here and in tbGrace instead of a number. Both
                // places must use the same value.
                WMIQuery.WMIInfo.GetOSInfo(ds);
                WMIQuery.WMIInfo.GetLicencesInfo(ds, "SoftwareLicensingProduct", "");
                WMIQuery.WMIInfo.GetLicencesInfo(ds, "OfficeSoftwareProtectionProduct", "");
                // And time to print the overall minimum grace period (the lowest of all the grace period for possible software that will
                // potentially not be activated anymore.
                string minGraceString = WMIQuery.WMIInfo.minGraceDays != 181 ? WMIQuery.WMIInfo.minGraceDays.ToString() : "NA";
                ds.AddLine("Overall minimum grace days remaining: " + minGraceString);
            }

            UpdateInformationTab();
        }

        /// <summary>
        /// This is the part where we have to update (or write) tha data in the information tab page of the form.
        /// This function is called after the sub thread has completed it's work.
        /// </summary>
        private void UpdateInformationTab()
        {
            // We internal uses a control.Invoke method to be sure this part is exectuded as part of the main thread ...
            if (this.InvokeRequired)
            {
                // In GUI mode GetAndDisplayLicenseInfo runs on a worker thread, so the update is
                // marshalled to the UI thread. In the hidden modes it runs on the UI thread and
                // continues directly. The progress bar is set back to Blocks here, which ends the
                // marquee started by startLongWork.
                this.Invoke(new MethodInvoker(UpdateInformationTab));
                return;
            }

            // Update the data in the form here
            // Restore the progress bar
            progressBar1.Style = ProgressBarStyle.Blocks;

            short officeInstalled = 0;               // counter to record the number of OFFICE products installed
            comboBox1.Items.Clear();
            comboBox1.Text = "";
            // Populate the textbox in the form
            lock (licenseLock)
            {
                if (WMIQuery.WMIInfo.products != null)
                {
                    foreach (WMIQuery.ProdInfo prodInfo in WMIQuery.WMIInfo.products)
                    {
                        // "Windows" is tested first, so a name containing both words fills the Windows
                        // panel. With several Windows products the last one processed is shown.
                        if (prodInfo.Name.Contains("Windows"))
                        {
                            tbWinName.Text = prodInfo.Name;
                            tbWinArch.Text = prodInfo.Architecture;
                            tbWinChannel.Text = prodInfo.Channel;
                            tbWinGrace.Text = prodInfo.GracePeriod;
                            tbWinKey.Text = prodInfo.ProductKey;
                            tbWinStatus.Text = prodInfo.LicenseStatus;
                            tbWinRearmCount.Text = prodInfo.RearmCount.ToString();
                        }
                        else if (prodInfo.Name.Contains("Office"))
                        {
                            comboBox1.Items.Add(prodInfo.Name);
                            officeInstalled++;
                            // The combo text was cleared above, so only the first Office product found
                            // fills the Office fields. All of them are added to the list.
                            if (comboBox1.Text == "")
                            {
                                comboBox1.Text = prodInfo.Name;
                                tbOffName.Text = prodInfo.Name;
                                tbOffArch.Text = prodInfo.Architecture;
                                tbOffChannel.Text = prodInfo.Channel;
                                tbOffGrace.Text = prodInfo.GracePeriod;
                                tbOffKey.Text = prodInfo.ProductKey;
                                tbOffStatus.Text = prodInfo.LicenseStatus;
                            }
                        }
                    }
                }
            }

            // Display number of Office product installed
            labelProdInst.Text = Convert.ToString(officeInstalled) + " Office 2010/2013 Products Installed";
            // Display the overall minimum of the grace days remaining
            tbGrace.Text = WMIQuery.WMIInfo.minGraceDays != 181 ? WMIQuery.WMIInfo.minGraceDays.ToString() : "NA";

            // Print only new data into the log file.
            if (licenseChanged)
            {
                // Display information into the Log File
                AddToLog(String.Format("Found licenses information for {0} products", WMIQuery.WMIInfo.products.Count));
                // Will record that we have already tracked license change
                licenseChanged = false;
            }
        }

        /// <summary>
        /// Add this text to the log file
        /// </summary>
        /// <param name="text">Text to add to the file</param>
        private void AddToLog(string text)
        {
            // Every entry is prefixed with a month, day, year and 24-hour time stamp, and ends
            // with CRLF so that the file and the text box show one entry per line.
            string s = System.DateTime.Now.ToString("MMM dd yyyy HH:mm:ss ") + text + "\r\n";
            lsw.Write(s);                               // write string to the log file
            // update the text box to view the Log data
            log_textBox.AppendText(s);
        }

        /// <summary>
        /// This function creates a task Scheduler XML file
        /// </summary>
        /// <param name="fileName">name of the file</param>
        /// <returns>false when no program is specified for the action "Run Specified Program"</returns>
        private bool WriteXmlTaskSchedulerFile(string fileName)
        {
            using (XmlTextWriter xw = new XmlTextWriter(fileName, null))
            {
                xw.Formatting = Formatting.Indented;
                xw.WriteStartDocument();
                xw.WriteComment("XML File for the Task Scheduler");
                // All task elements are written in this namespace, which is the Task Scheduler
                // task schema.
                xw.WriteStartElement("Task", "http://schemas.microsoft.com/windows/2004/02/mit/task");

                // Registration information
                xw.WriteStartElement("RegistrationInfo");
                xw.WriteElementString("Author", "Example Author");
                xw.WriteElementString("Description", "The 'Windows Activation Advisor Task' runs the program to check if license renewal is necessary. Depending on the settings the activation program will be run automatically or only the 'Windows Activation Advisor' will be run to let you take the appropriate actions. The possible schedule to run this task can be either at logon and/or every day");
                xw.WriteElementString("Version", "1.0.0");
                xw.WriteEndElement();

                // Triggers
                xw.WriteStartElement("Triggers");
                if (cbAtLogon.Checked)
                {
                    xw.WriteStartElement("LogonTrigger");
                    xw.WriteElementString("Enabled", "true");
                    xw.WriteEndElement();
                }
                if (cbEveryDay.Checked)
                {
                    // The time part of StartBoundary sets when the daily run happens, and
                    // DaysInterval 1 repeats it every day.
                    xw.WriteStartElement("CalendarTrigger");
                    xw.WriteElementString("StartBoundary", "2013-01-01T08:00:00");
                    xw.WriteStartElement("ScheduleByDay");
                    xw.WriteElementString("DaysInterval", "1");
                    xw.WriteEndElement();
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();

                // Principal
                xw.WriteStartElement("Principals");
                xw.WriteStartElement("Principal");
                // HighestAvailable runs the task with the highest rights the logged-on user holds.
                xw.WriteElementString("RunLevel", "HighestAvailable");
                xw.WriteEndElement();
                xw.WriteEndElement();

                // Settings
                xw.WriteStartElement("Settings");
                // Boolean.ToString gives "True" or "False". The task XML expects lowercase "true"
                // or "false".
                xw.WriteElementString("DisallowStartIfOnBatteries", cbDisableBattery.Checked.ToString().ToLower());
                xw.WriteEndElement();

                String arguments;
                // Index 0 is "Run Activation Advisor only", which makes the task start this
                // program with /Silent. Index 1 starts it with /Activate, which runs the saved
                // ProgramName, so a program name is required.
                if (cbAction.SelectedIndex == 0)
                    arguments = "/Silent";
                else if (tbProgramName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("You must specify a program to run before installing", "No Program Specified",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                    arguments = "/Activate";

                // Action
                xw.WriteStartElement("Actions");
                xw.WriteStartElement("Exec");
                // The working directory is the executable's own folder. button4_Click opens the
                // help file by relative name, so for the task it is looked up there.
                xw.WriteElementString("Command", System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
                xw.WriteElementString("Arguments", arguments);
                xw.WriteElementString("WorkingDirectory", System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName));
                xw.WriteEndElement();
                xw.WriteEndElement();

                // End of Task
                xw.WriteEndElement();
            }
            return true;
        }

        private void TerminateForm()
        {
            AddToLog("----- Program closed -----");
            // After the writer is closed, any further AddToLog would fail on a closed writer, so
            // this must stay the last logging call. Buffered log lines reach the file when the
            // writer is closed here.
            lsw.Close();
            Close();
        }

        /// <summary>
        /// Call by the button Display License Info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DisplayLicenseInfo_Click(object sender, EventArgs e)
        {
            // when this flag has changed we need to collect the info again
            if (cbDetails.Checked != WMIQuery.WMIInfo.verbose)
            {
                WMIQuery.WMIInfo.verbose = cbDetails.Checked;       // Update the WMIInfo.verbose flag
                AddToLog("Verbose flag has changed: re-collecting licensing information ....");
                // Runs on the calling UI thread, so the form waits until the new collection
                // finishes.
                GetAndDisplayLicenseInfo();
            }
            // write the licensing info
            lock (licenseLock)
                ds.Write("");
        }

        /// <summary>
        /// Called when Exit button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Exit_Click(object sender, EventArgs e)
        {
            TerminateForm();
        }

        /// <summary>
        /// Called the the program is launched
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            AddToLog("----- Program starts -----");
            // In GUI mode collection runs in the background and this method returns. The other
            // modes collect synchronously because the result decides what to do next.
            if (showForm)
            {
                this.Show();
                // Start the long work of collecting license information
                startLongWork();
                return;
            }
            
            AddToLog("Collecting licensing information ....");
            GetAndDisplayLicenseInfo();

            // The flags are tested in this order, so /info wins over /silent, and /silent wins
            // over /activate, when several are given.
            if (infoFlag)
            {
                AddToLog("Program called with /Info parameter - displaying info");
                ds.Write("");
                TerminateForm();
            }
            else if (silentFlag)
            {
                // minGraceDays is compared with <=. With a threshold of 31, values of 30 or 31
                // show the GUI and 32 does not. When no product lowered the starting 181, a
                // threshold below 181 gives "Nothing to do".
                if (WMIQuery.WMIInfo.minGraceDays <= Activation.Properties.Settings.Default.GraceThreshold)
                {
                    AddToLog(String.Format("Grace Period {0} below threshold {1} Staring GUI", WMIQuery.WMIInfo.minGraceDays, Activation.Properties.Settings.Default.GraceThreshold));
                    this.Show();
                }
                else
                {
                    AddToLog(String.Format("Grace Period {0} above threshold {1} Nothing to do", WMIQuery.WMIInfo.minGraceDays, Activation.Properties.Settings.Default.GraceThreshold));
                    TerminateForm();
                }
            }
            else if (activateFlag)
            {
                if (WMIQuery.WMIInfo.minGraceDays <= Activation.Properties.Settings.Default.GraceThreshold)
                {
                    AddToLog(String.Format("Grace Period {0} below threshold {1} running program", WMIQuery.WMIInfo.minGraceDays, Activation.Properties.Settings.Default.GraceThreshold));
                    AddToLog(String.Format("Running program: {0} {1}", Activation.Properties.Settings.Default.ProgramName, Activation.Properties.Settings.Default.ProgramParameters));
                    // The program is started without waiting. The form terminates right after,
                    // whether or not it started.
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    proc.StartInfo.FileName = Activation.Properties.Settings.Default.ProgramName;
                    proc.StartInfo.Arguments = Activation.Properties.Settings.Default.ProgramParameters;
                    try
                    {
                        proc.Start();
                    }
                    catch
                    {
                        // A failure is only logged, because in this mode no window is shown to
                        // report it.
                        AddToLog("Could not run the specified program");
                    }
                }
                else
                {
                    AddToLog(String.Format("Grace Period {0} above threshold {1} Nothing to do", WMIQuery.WMIInfo.minGraceDays, Activation.Properties.Settings.Default.GraceThreshold));
                }
                TerminateForm();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Program invalid choice - please report");
                TerminateForm();
            }
        }

        /// <summary>
        /// Each time the Information tab is entered we update the info because some data might have chnaged
        /// (e.g. actiavte page)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Enter_Information(object sender, EventArgs e)
        {
            UpdateInformationTab();
        }

        /// <summary>
        /// This is called when an new item is selected in the Office product combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            lock (licenseLock)
            {
                foreach (WMIQuery.ProdInfo prodInfo in WMIQuery.WMIInfo.products)
                {
                    // Products are matched by name. With duplicate names the first match is shown.
                    if (comboBox1.Text == prodInfo.Name)
                    {
                        tbOffName.Text = prodInfo.Name;
                        tbOffArch.Text = prodInfo.Architecture;
                        tbOffChannel.Text = prodInfo.Channel;
                        tbOffGrace.Text = prodInfo.GracePeriod;
                        tbOffKey.Text = prodInfo.ProductKey;
                        tbOffStatus.Text = prodInfo.LicenseStatus;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs each time the Scheduler tab is entered. It loads the saved parameters into the
        /// controls and asks schtasks whether the task exists, which sets which of Install and
        /// Uninstall is enabled.
        /// </summary>
        private void Enter_Scheduler(object sender, EventArgs e)
        {
            AddToLog("Loading saved scheduler parameters");
            // Initialize the GUI
            cbAction.SelectedIndex = Activation.Properties.Settings.Default.ActionIndex;
            cbAtLogon.Checked = Activation.Properties.Settings.Default.TriggerAtLogon;
            cbEveryDay.Checked = Activation.Properties.Settings.Default.TriggerEveryDay;
            cbDisableBattery.Checked = Activation.Properties.Settings.Default.DisableBattery;
            tbGraceThreshold.Text = Activation.Properties.Settings.Default.GraceThreshold.ToString();
            tbProgramName.Text = Activation.Properties.Settings.Default.ProgramName;
            tbProgramParameters.Text = Activation.Properties.Settings.Default.ProgramParameters;
            // Setting these controls from code raises their TextChanged and SelectedIndexChanged
            // handlers, which write the same values back to the settings and set
            // parametersChanged. It is cleared here so that merely opening the tab does not count
            // as a change. The checkbox handlers are wired to Click and do not fire on these
            // assignments.
            parametersChanged = false;

            // Check if the Task Scheduler contains our task
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = "schtasks";
            proc.StartInfo.Arguments = @"/Query /tn ""Windows Activation Advisor Task""";
            // Run the external process & wait for it to finish
            try
            {
                proc.Start();
                // Standard error is read to the end before waiting for exit. An empty error stream
                // is taken to mean the query found the task.
                string error = proc.StandardError.ReadToEnd();
                proc.WaitForExit();
                if (String.IsNullOrWhiteSpace(error))
                {
                    AddToLog("The Windows Activation Advisor Task is already in the Windows Scheduler");
                    btInstall.Enabled = false;
                    btUninstall.Enabled = true;
                    taskInstalled = true;
                }
                else
                {
                    AddToLog("The Windows Scheduler does not contains the Windows Activation Advisor Task");
                    btInstall.Enabled = true;
                    btUninstall.Enabled = false;
                    taskInstalled = false;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error in Query task: " + ex.Message);
            }
        }


        /// <summary>
        /// Runs when the Scheduler tab loses focus. It optionally reinstalls the task, then saves
        /// the settings.
        /// </summary>
        private void Leave_Scheduler(object sender, EventArgs e)
        {
            DialogResult dataChanged = DialogResult.No;
            // The reinstall prompt appears only when the task is installed and a parameter changed
            // since the tab was entered.
            if (parametersChanged && taskInstalled)
            {
                dataChanged = MessageBox.Show("Warning you have modified some scheduling parameters\n\rDo you want to re-install the task in the scheduler",
                "Scheduling parameters changed", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            if (dataChanged == DialogResult.Yes)
                ClickInstall(this, new EventArgs());

            // Saving changes to the settings
            Activation.Properties.Settings.Default.Save();
            AddToLog("Saving the scheduler parameters");
        }

        /// <summary>
        /// The install button has been clicked
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private void ClickInstall(object sender, EventArgs e)
        {
            // First create a XML file in the temp directory
            string fileName = System.Environment.GetEnvironmentVariable("temp") + "\\TaskScheduler.xml";
            if (!WriteXmlTaskSchedulerFile(fileName))
                return;

            // Install the task into the Scheduler
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = "schtasks";
            // /f replaces an existing task of the same name, so a reinstall from Leave_Scheduler
            // overwrites the previous definition.
            proc.StartInfo.Arguments = "/Create /f /XML \"" + fileName + @""" /tn ""Windows Activation Advisor Task""";
            try 
            { 
                proc.Start();
                string error = proc.StandardError.ReadToEnd();
                proc.WaitForExit();
                // schtasks tells of a refusal on standard error, with a non-zero exit code
                if (proc.ExitCode != 0)
                    throw new Exception(error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error in Create task: " + ex.Message);
                return;
            }

            AddToLog("The Windows Activation Advisor Task has been added to the Windows Scheduler");

            parametersChanged = false;
            btInstall.Enabled = false;
            btUninstall.Enabled = true;
            taskInstalled = true;
        }

        /// <summary>
        /// The uninstall button has been clicked
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private void uninstallClick(object sender, EventArgs e)
        {
            // Remove the task from the Scheduler
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = "schtasks";
            proc.StartInfo.Arguments = @"/Delete /f /tn ""Windows Activation Advisor Task""";
            try
            { 
                proc.Start();
                string error = proc.StandardError.ReadToEnd();
                proc.WaitForExit();
                // schtasks tells of a refusal on standard error, with a non-zero exit code
                if (proc.ExitCode != 0)
                    throw new Exception(error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error in Delete task: " + ex.Message);
                return;
            }

            AddToLog("The Windows Activation Advisor Task has been removed from the Windows Scheduler");

            btInstall.Enabled = true;
            btUninstall.Enabled = false;
            taskInstalled = false;
        }

        private void btBrowseFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Select Program to Run";
            dlg.InitialDirectory = System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
            dlg.Filter = "Executables|*.exe;*.cmd;*.bat|All|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tbProgramName.Text = dlg.FileName;
                // The TextChanged handler of tbProgramName also stores this value and marks the
                // parameters as changed.
                Activation.Properties.Settings.Default.ProgramName = dlg.FileName;
                parametersChanged = true;
            }
        }

        private void Click_AtLogon(object sender, EventArgs e)
        {
            // Click is raised after the box has toggled, so Checked already holds the new state.
            // Unchecking the last active trigger is reverted, which keeps at least one trigger in
            // the task XML.
            if (!cbAtLogon.Checked && !cbEveryDay.Checked)
            {
                System.Windows.Forms.MessageBox.Show("At least one of the trigger must be enabled", "Invalid Trigger",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbAtLogon.Checked = true;
            }
            else
            {
                Activation.Properties.Settings.Default.TriggerAtLogon = cbAtLogon.Checked;
                parametersChanged = true;
                btInstall.Enabled = true;
            }
        }

        private void Click_EveryDay(object sender, EventArgs e)
        {
            // Same rule as Click_AtLogon: at least one of the two triggers must stay checked.
            if (!cbAtLogon.Checked && !cbEveryDay.Checked)
            {
                System.Windows.Forms.MessageBox.Show("At least one of the trigger must be enabled", "Invalid Trigger",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbEveryDay.Checked = true;
            }
            else
            {
                Activation.Properties.Settings.Default.TriggerEveryDay = cbEveryDay.Checked;
                parametersChanged = true;
                btInstall.Enabled = true;
            }
        }

        private void Click_DisableBattery(object sender, EventArgs e)
        {
            Activation.Properties.Settings.Default.DisableBattery = cbDisableBattery.Checked;
            parametersChanged = true;
            btInstall.Enabled = true;
        }

        private void SelectedIndexChanged_Action(object sender, EventArgs e)
        {
            Activation.Properties.Settings.Default.ActionIndex = cbAction.SelectedIndex;
            parametersChanged = true;
            btInstall.Enabled = true;
        }

        private void tbGraceThreshold_TextChanged(object sender, EventArgs e)
        {
            int threshold;
            // Text that is not a number leaves the previous threshold in the settings, but still
            // counts as a change.
            if (Int32.TryParse(tbGraceThreshold.Text, out threshold))
                Activation.Properties.Settings.Default.GraceThreshold = threshold;
            parametersChanged = true;
            btInstall.Enabled = true;
        }

        private void tbProgramName_TextChanged(object sender, EventArgs e)
        {
            Activation.Properties.Settings.Default.ProgramName = tbProgramName.Text;
            parametersChanged = true;
            btInstall.Enabled = true;
        }

        private void tbProgramParameters_TextChanged(object sender, EventArgs e)
        {
            Activation.Properties.Settings.Default.ProgramParameters = tbProgramParameters.Text;
            parametersChanged = true;
            btInstall.Enabled = true;
        }

        private void btRunProgram_Click(object sender, EventArgs e)
        {
            // The saved setting is checked rather than the text box. The two are kept equal by
            // tbProgramName_TextChanged.
            if (Activation.Properties.Settings.Default.ProgramName == "")
            {
                System.Windows.Forms.MessageBox.Show("You must specify a program to run", "No Program Specified",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            AddToLog(String.Format("Running program: {0} {1}", Activation.Properties.Settings.Default.ProgramName, Activation.Properties.Settings.Default.ProgramParameters));
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = Activation.Properties.Settings.Default.ProgramName;
            proc.StartInfo.Arguments = Activation.Properties.Settings.Default.ProgramParameters;
            try
            {
                // Run the external process & wait for it to finish
                proc.Start();
                // Its output is read and dropped, so that a program writing more than a pipe holds
                // does not block on it.
                proc.BeginOutputReadLine();
                proc.BeginErrorReadLine();
                // The program is awaited before startLongWork, so the refreshed grace days reflect
                // what it changed. The form does not respond while it runs.
                proc.WaitForExit();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Could not run the specified program", "Invalid Program Specified",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            startLongWork();
        }

        private void btRestoreDefault_Click(object sender, EventArgs e)
        {
            Activation.Properties.Settings.Default.ActionIndex = 0;
            Activation.Properties.Settings.Default.TriggerAtLogon = true;
            Activation.Properties.Settings.Default.TriggerEveryDay = false;
            Activation.Properties.Settings.Default.DisableBattery = false;
            Activation.Properties.Settings.Default.GraceThreshold = 31;
            Activation.Properties.Settings.Default.ProgramName = "";
            Activation.Properties.Settings.Default.ProgramParameters = "";
            // Enter_Scheduler reloads the controls from the defaults just written and clears
            // parametersChanged. It is set back to true afterwards so that leaving the tab offers
            // to reinstall the task. Swapping these two steps would suppress that prompt.
            Enter_Scheduler(this, new EventArgs());
            AddToLog("All parameters reset to their default value");
            parametersChanged = true;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            // A bare file name is resolved against the working directory and opened with the
            // program associated with its extension.
            proc.StartInfo.FileName = "Windows Activation Advisor.pdf";
            try
            {
                proc.Start();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Could not display the Help file", "Help File not found",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
       
    }      // End of partial class
}      // End of namespace

/*
 * Base fixture for the form tests. Each instance makes its own temp folder, points the
 * process-wide variables temp, SCHTASKS_DIR and WMI_DATA into it, resets the saved settings and
 * writes a default WMI repository. Tests then call Wmi, Start and the control helpers, and Dispose
 * closes any open form and deletes the folder. Tests run one at a time because these variables,
 * the settings and activation.log are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Activation.Tests
{
    /// <summary>
    /// Starts ActivationForm as Program does, each test with a WMI repository, a task folder and a temp folder of its own
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// Climbs from the test binaries' folder through its parents until one of them holds a
        /// stubs folder.
        /// </summary>
        protected static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        protected static readonly string LogFile = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "/activation.log";
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "activation-" + Guid.NewGuid().ToString("N"));
        protected ActivationForm form;
        /// <summary>
        /// Field initializers run before the constructor body, so this is the log length before the
        /// test starts; LogFileText reads only what comes after it.
        /// </summary>
        private readonly long logStart = File.Exists(LogFile) ? new FileInfo(LogFile).Length : 0;

        protected FormTest()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("temp", Dir);
            Environment.SetEnvironmentVariable("SCHTASKS_DIR", Dir + "/tasks");
            // The environment outlives each test, so the prefix is added once rather than once per
            // fixture.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(Root + "/stubs:"))
                Environment.SetEnvironmentVariable("PATH", Root + "/stubs:" + Environment.GetEnvironmentVariable("PATH"));
            // Drops settings a previous test saved, such as GraceThreshold.
            Settings.Reset();
            // Windows has 36000 minutes of grace (36000 / 1440 = 25 days) and one rearm; Office
            // has 244800 minutes (170 days) and no rearm count. Subclass constructors run after
            // this and may replace it.
            Wmi(Os + Product("SoftwareLicensingProduct", "Windows(R), Enterprise edition", "2YT43", 36000, 1)
                + Product("OfficeSoftwareProtectionProduct", "Office 14, OfficeProPlus-KMS_Client edition", "V9CXJ", 244800));
        }

        public void Dispose()
        {
            // A test that failed half way still closes its form, and with it the log file
            if (form != null && !form.IsDisposed)
                Dialogs(() => ((Button)Find("button2")).PerformClick(), "No");
            Directory.Delete(Dir, true);
        }

        private static string FindRoot(string dir)
        {
            return Directory.Exists(Path.Combine(dir, "stubs")) ? dir.TrimEnd('/') : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));
        }

        /// <summary>The program's saved settings (Activation.Properties.Settings.Default)</summary>
        protected static ApplicationSettingsBase Settings
        {
            get { return (ApplicationSettingsBase)typeof(ActivationForm).Assembly.GetType("Activation.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        protected const string Os = "<Win32_OperatingSystem><Caption>Microsoft Windows 8.1 Enterprise</Caption><Version>6.3.9600</Version><OSArchitecture>64-bit</OSArchitecture></Win32_OperatingSystem>";

        /// <summary>
        /// The description is the name up to its first comma plus ", VOLUME_KMSCLIENT channel", and
        /// its second-last word is read as the channel. LicenseStatus is always 1, Licensed.
        /// Without rearmCount the element is left out, so reading it throws ManagementException and
        /// RearmCount becomes 0.
        /// </summary>
        protected static string Product(string wmiClass, string name, string partialKey, int graceMinutes, int? rearmCount = null)
        {
            return "<" + wmiClass + "><Name>" + name + "</Name><Description>" + name.Split(',')[0] + ", VOLUME_KMSCLIENT channel</Description>"
                + "<PartialProductKey>" + partialKey + "</PartialProductKey><LicenseStatus type=\"UInt32\">1</LicenseStatus>"
                + "<GracePeriodRemaining type=\"UInt32\">" + graceMinutes + "</GracePeriodRemaining>"
                + (rearmCount == null ? "" : "<RemainingSkuReArmCount type=\"UInt32\">" + rearmCount + "</RemainingSkuReArmCount>") + "</" + wmiClass + ">";
        }

        /// <summary>Makes these instances the machine's WMI repository</summary>
        protected void Wmi(string instances)
        {
            // Rewriting the file changes later collections, since the searcher loads it again at
            // each query.
            File.WriteAllText(Dir + "/wmi.xml", "<WMI>" + instances + "</WMI>");
            Environment.SetEnvironmentVariable("WMI_DATA", Dir + "/wmi.xml");
        }

        protected Control Find(string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        protected string Log
        {
            get { return Find("log_textBox").Text; }
        }

        /// <summary>What this test's run added to activation.log</summary>
        protected string LogFileText
        {
            get { return File.ReadAllText(LogFile).Substring((int)logStart); }
        }

        /// <summary>Starts the form with these arguments and waits for its first collection (or its end)</summary>
        protected void Start(params string[] args)
        {
            form = new ActivationForm(args);
            form.Show();
            // /info, /silent or /activate may close the form, so its disposal also ends the wait.
            Pump(() => form.IsDisposed || Log.Contains("Found licenses information"));
        }

        /// <summary>Clicks a control as the mouse does (a CheckBox toggles first)</summary>
        protected static void Click(Control control)
        {
            // OnClick is protected, so reflection calls the control's own click handling.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Writes an executable shell script of the test's own; returns its path</summary>
        protected string Script(string body)
        {
            File.WriteAllText(Dir + "/program.sh", "#!/bin/sh\n" + body + "\n");
            Process.Start("chmod", "+x " + Dir + "/program.sh").WaitForExit();
            return Dir + "/program.sh";
        }

        /// <summary>Processes the form's messages until the condition holds</summary>
        protected static void Pump(Func<bool> condition)
        {
            // Fails the test with "timed out" after twenty seconds instead of letting it hang.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Runs the action, answering each modal box it opens with the button named; returns their texts</summary>
        protected static List<string> Dialogs(Action action, string answer = "OK", string fileName = null)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread whenever messages are processed. That
            // includes the loop of a modal box that blocks action, so boxes are answered while
            // action is still running.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Copied first, because clicking closes the box and changes OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Message boxes keep their text in a private msgbox_text field; other modal
                    // forms report their caption.
                    FieldInfo message = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(message == null ? box.Text : ((string)message.GetValue(box)).Replace("\r\n", "\n"));
                    List<Control> controls = All(box).ToList();
                    if (fileName != null)
                        controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                    // Ampersands mark mnemonics, so "&Open" matches "Open".
                    controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer).PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed even if action throws, so no later box is answered.
                timer.Dispose();
            }
            return texts;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}

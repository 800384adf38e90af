/*
 * Tests of the scheduler tab. Entering it checks whether the task exists, Install and Uninstall
 * add and remove it, the trigger boxes keep at least one trigger on, and settings are saved and
 * restored. A stored task is seen as the XML file under FormTest's SCHTASKS_DIR folder, and the
 * tests wait for that file with Pump.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Activation.Tests
{
    public class SchedulerTests : FormTest
    {
        private string Task
        {
            get { return Dir + "/tasks/Windows Activation Advisor Task.xml"; }
        }

        private void EnterScheduler()
        {
            // Counts log lines before switching tabs, then waits for at least two new ones,
            // written by the form's check for the task.
            int queries = Log.Split('\n').Length;
            ((TabControl)Find("tabControlProg")).SelectedIndex = 1;
            Pump(() => Log.Split('\n').Length > queries + 1);
        }

        private void Install()
        {
            ((Button)Find("btInstall")).PerformClick();
            Pump(() => File.Exists(Task));
        }

        [Theory]
        [InlineData(0, "/Silent")]
        [InlineData(1, "/Activate")]
        public void InstallStoresTheTask(int action, string arguments)
        {
            Start();
            EnterScheduler();
            ((ComboBox)Find("cbAction")).SelectedIndex = action;
            // Any program lets Install go ahead. Action 0 stores /Silent and action 1 stores
            // /Activate as the task's arguments.
            Find("tbProgramName").Text = "/bin/true";
            // By default the task runs at logon only, with no battery rule, so these clicks add
            // the daily trigger and turn the battery rule on.
            Click(Find("cbEveryDay"));
            Click(Find("cbDisableBattery"));
            Install();

            string xml = File.ReadAllText(Task);
            Assert.Contains("<LogonTrigger>", xml);
            Assert.Contains("<CalendarTrigger>", xml);
            Assert.Contains("<DisallowStartIfOnBatteries>true</DisallowStartIfOnBatteries>", xml);
            Assert.Contains("<Arguments>" + arguments + "</Arguments>", xml);
            Assert.Contains("<WorkingDirectory>" + Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "</WorkingDirectory>", xml);
            Assert.False(Find("btInstall").Enabled);
            Assert.True(Find("btUninstall").Enabled);
        }

        [Fact]
        public void InstallIsRefusedWithoutAProgram()
        {
            Start();
            EnterScheduler();
            ((ComboBox)Find("cbAction")).SelectedIndex = 1;

            // Action 1 with the empty default program name is refused, and nothing is stored or
            // toggled.
            Assert.Equal(new[] { "You must specify a program to run before installing" }, Dialogs(() => ((Button)Find("btInstall")).PerformClick()));
            Assert.DoesNotContain("has been added", Log);
            Assert.True(Find("btInstall").Enabled);
            Assert.False(Find("btUninstall").Enabled);
            Assert.False(File.Exists(Task));
        }

        [Fact]
        public void InstallReportsATaskTheSchedulerRejects()
        {
            File.WriteAllText(Dir + "/tasks", "");      // schtasks cannot store its tasks there
            Start();
            EnterScheduler();

            // The failure comes back as a single box, and the buttons keep their state.
            Assert.StartsWith("Error in Create task: ", Assert.Single(Dialogs(() => ((Button)Find("btInstall")).PerformClick())));
            Assert.DoesNotContain("has been added", Log);
            Assert.True(Find("btInstall").Enabled);
            Assert.False(Find("btUninstall").Enabled);
        }

        [Fact]
        public void UninstallRemovesTheTask()
        {
            Start();
            EnterScheduler();
            Install();
            ((Button)Find("btUninstall")).PerformClick();
            Pump(() => !File.Exists(Task));

            Assert.Contains("The Windows Activation Advisor Task has been removed from the Windows Scheduler", Log);
            Assert.True(Find("btInstall").Enabled);
            Assert.False(Find("btUninstall").Enabled);
        }

        [Fact]
        public void EnteringTheTabAsksWhetherTheTaskExists()
        {
            Start();
            EnterScheduler();
            Assert.Contains("The Windows Scheduler does not contains the Windows Activation Advisor Task", Log);
            Assert.True(Find("btInstall").Enabled);
            Assert.False(Find("btUninstall").Enabled);

            ((TabControl)Find("tabControlProg")).SelectedIndex = 0;
            // The task file is made by hand while the tab is left. Re-entering shows that the
            // check runs on each entry and reads the folder again.
            Directory.CreateDirectory(Dir + "/tasks");
            File.WriteAllText(Task, "<Task />");
            EnterScheduler();
            Assert.Contains("The Windows Activation Advisor Task is already in the Windows Scheduler", Log);
            Assert.False(Find("btInstall").Enabled);
            Assert.True(Find("btUninstall").Enabled);
        }

        [Fact]
        public void OneTriggerStaysChecked()
        {
            Start();
            EnterScheduler();
            CheckBox atLogon = (CheckBox)Find("cbAtLogon"), everyDay = (CheckBox)Find("cbEveryDay");
            // Clearing atLogon, the only trigger checked by default, is refused with a box, and
            // the check stays.
            Assert.Equal(new[] { "At least one of the trigger must be enabled" }, Dialogs(() => Click(atLogon)));
            Assert.True(atLogon.Checked);

            // Checking everyDay first is what allows atLogon to be cleared.
            Click(everyDay);
            Click(atLogon);
            Assert.Equal(new[] { "At least one of the trigger must be enabled" }, Dialogs(() => Click(everyDay)));
            Assert.True(everyDay.Checked);
            Assert.False(atLogon.Checked);
            Assert.Equal(false, Settings["TriggerAtLogon"]);
            Assert.Equal(true, Settings["TriggerEveryDay"]);
        }

        [Fact]
        public void RestoreDefaultResetsEverySetting()
        {
            Start();
            EnterScheduler();
            ((ComboBox)Find("cbAction")).SelectedIndex = 1;
            // everyDay is checked before atLogon is cleared; otherwise the one-trigger rule would
            // open a box that nothing answers.
            Click(Find("cbEveryDay"));
            Click(Find("cbAtLogon"));
            Click(Find("cbDisableBattery"));
            Find("tbGraceThreshold").Text = "10";
            Find("tbProgramName").Text = "/bin/true";
            Find("tbProgramParameters").Text = "-x";
            ((Button)Find("btRestoreDefault")).PerformClick();

            Assert.Equal(0, ((ComboBox)Find("cbAction")).SelectedIndex);
            Assert.True(((CheckBox)Find("cbAtLogon")).Checked);
            Assert.False(((CheckBox)Find("cbEveryDay")).Checked);
            Assert.False(((CheckBox)Find("cbDisableBattery")).Checked);
            Assert.Equal("31", Find("tbGraceThreshold").Text);
            Assert.Equal("", Find("tbProgramName").Text);
            Assert.Equal("", Find("tbProgramParameters").Text);
            Assert.Equal(31, Settings["GraceThreshold"]);
            Assert.Contains("All parameters reset to their default value", Log);
        }

        [Fact]
        public void RunProgramWaitsForItAndCollectsAgain()
        {
            // The replacement repository holds only Windows, with 14400 minutes: 14400 / 1440 = 10
            // days.
            File.WriteAllText(Dir + "/after.xml", "<WMI>" + Os + Product("SoftwareLicensingProduct", "Windows(R), Enterprise edition", "2YT43", 14400) + "</WMI>");
            Start();
            EnterScheduler();
            // The script waits one second and prints up to 20000 lines within five seconds. On
            // success it then moves after.xml over the active wmi.xml.
            Find("tbProgramName").Text = Script("sleep 1; timeout 5 seq 20000 && mv \"$1\" \"$2\"");
            Find("tbProgramParameters").Text = Dir + "/after.xml " + Dir + "/wmi.xml";
            ((Button)Find("btRunProgram")).PerformClick();

            // The file is already moved when the click returns, so the form waited for the program
            // to end.
            Assert.False(File.Exists(Dir + "/after.xml"));
            // A new collection reads the moved file, and the minimum becomes 10 days.
            Pump(() => Find("tbGrace").Text == "10");
            Assert.Equal("10 days", Find("tbWinGrace").Text);
        }

        [Fact]
        public void LeavingTheTabSavesAndOffersToReinstall()
        {
            Start();
            EnterScheduler();
            Install();
            Find("tbGraceThreshold").Text = "12";
            // The task file is removed, so its reappearance proves that the Yes answer reinstalled
            // it.
            File.Delete(Task);
            Assert.Equal(new[] { "Warning you have modified some scheduling parameters\n\rDo you want to re-install the task in the scheduler" },
                Dialogs(() => ((TabControl)Find("tabControlProg")).SelectedIndex = 0, "Yes"));
            Pump(() => File.Exists(Task));
            Assert.Contains("Saving the scheduler parameters", Log);
            ((Button)Find("button2")).PerformClick();

            // Reload rereads the saved values, so seeing 12 shows the threshold was saved when the
            // tab was left.
            Settings.Reload();
            Start();
            EnterScheduler();
            Assert.Equal("12", Find("tbGraceThreshold").Text);
        }

        [Fact]
        public void BrowseSetsTheProgram()
        {
            Start();
            EnterScheduler();
            // The file dialog's name box gets /bin/true, then its Open button is pressed.
            Dialogs(() => ((Button)Find("btBrowseFile")).PerformClick(), "Open", "/bin/true");

            Assert.Equal("/bin/true", Find("tbProgramName").Text);
            Assert.Equal("/bin/true", Settings["ProgramName"]);
        }
    }
}

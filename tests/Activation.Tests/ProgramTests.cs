/*
 * Tests of the program's lifecycle as recorded in activation.log, of an unknown argument, and of
 * the help file beside the assembly.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Activation.Tests
{
    public class ProgramTests : FormTest
    {
        [Fact]
        public void ExitLogsAndClosesTheForm()
        {
            Start();
            ((Button)Find("button2")).PerformClick();

            Assert.True(form.IsDisposed);
            string log = LogFileText;
            // The first 21 characters of the entry come before the start marker.
            Assert.StartsWith("----- Program starts -----", log.Substring(21));
            Assert.Contains("Found licenses information for 2 products", log);
            Assert.EndsWith("----- Program closed -----\r\n", log);
        }

        [Fact]
        public void UnknownArgumentIsReportedAndTheOthersStillCount()
        {
            // Threshold 20 is under the default grace of 25 days, so /silent closes the form after
            // the warning.
            Settings["GraceThreshold"] = 20;
            Assert.Equal(new[] { "Unknown argument /bogus will be ignored" }, Dialogs(() => { Start("/bogus", "/silent"); }));
            Assert.True(form.IsDisposed);
            Assert.Contains("Grace Period 25 above threshold 20 Nothing to do", LogFileText);
        }

        [Fact]
        public void HelpFileStandsBesideTheProgram()
        {
            string help = Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(ActivationForm).Assembly.CodeBase).LocalPath), "Windows Activation Advisor.pdf");
            Assert.StartsWith("%PDF-", File.ReadAllText(help));
        }
    }
}

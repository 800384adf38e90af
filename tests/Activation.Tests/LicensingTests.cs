/*
 * Tests of the licensing data as the form shows it, reports it and acts on it. The repository
 * holds Windows Enterprise at 25 days, an uninstalled Windows Professional, Office ProPlus at 170
 * days and Visio at 30 days. The lowest grace, 25, is what /silent and /activate compare with
 * GraceThreshold.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Activation.Tests
{
    public class LicensingTests : FormTest
    {
        private const string Visio = "Office 14, OfficeVisioPrem-KMS_Client edition";

        public LicensingTests()
        {
            // The empty PartialProductKey element reads as null, so the Professional edition is
            // skipped. That leaves three products, two of them Office.
            Wmi(Os + Product("SoftwareLicensingProduct", "Windows(R), Enterprise edition", "2YT43", 36000, 1)
                + "<SoftwareLicensingProduct><Name>Windows(R), Professional edition</Name><PartialProductKey /></SoftwareLicensingProduct>"
                + Product("OfficeSoftwareProtectionProduct", "Office 14, OfficeProPlus-KMS_Client edition", "V9CXJ", 244800)
                + Product("OfficeSoftwareProtectionProduct", Visio, "KD8HW", 43200));
        }

        [Fact]
        public void InformationTabShowsTheMachine()
        {
            Start();

            Assert.Equal("Windows(R), Enterprise edition", Find("tbWinName").Text);
            Assert.Equal("64-bit", Find("tbWinArch").Text);
            Assert.Equal("VOLUME_KMSCLIENT", Find("tbWinChannel").Text);
            Assert.Equal("2YT43", Find("tbWinKey").Text);
            Assert.Equal("Licensed", Find("tbWinStatus").Text);
            Assert.Equal("25 days", Find("tbWinGrace").Text);
            Assert.Equal("1", Find("tbWinRearmCount").Text);
            Assert.Equal("2 Office 2010/2013 Products Installed", Find("labelProdInst").Text);
            Assert.Equal(2, ((ComboBox)Find("comboBox1")).Items.Count);
            Assert.Equal("Office 14, OfficeProPlus-KMS_Client edition", Find("tbOffName").Text);
            Assert.Equal("170 days", Find("tbOffGrace").Text);
            // tbGrace shows the minimum over all products, min(25, 170, 30) = 25.
            Assert.Equal("25", Find("tbGrace").Text);
            Assert.Contains("Found licenses information for 3 products", Log);
        }

        [Fact]
        public void ProductsWithoutGraceLeaveTheMinimumUnset()
        {
            // Activated for good: no grace left, and no rearm count in this class
            Wmi(Os + Product("SoftwareLicensingProduct", "Windows(R), Enterprise edition", "2YT43", 0)
                + "<SoftwareLicensingProduct><Name>Windows(R), Enterprise edition</Name><PartialProductKey>QQQQQ</PartialProductKey><LicenseStatus type=\"UInt32\">5</LicenseStatus><GracePeriodRemaining type=\"UInt32\">0</GracePeriodRemaining><Description /></SoftwareLicensingProduct>");
            Start();

            // Both instances have 0 minutes left, which the minimum skips, so it stays unset and
            // NA is shown. The expected status is the second instance's: 5 is the sixth name,
            // Notification.
            Assert.Equal("NA", Find("tbGrace").Text);
            Assert.Equal("Notification", Find("tbWinStatus").Text);
            // Neither instance has RemainingSkuReArmCount, so the rearm count falls back to 0.
            Assert.Equal("0", Find("tbWinRearmCount").Text);
            Assert.Equal("0 Office 2010/2013 Products Installed", Find("labelProdInst").Text);
        }

        [Fact]
        public void ChoosingAnotherOfficeProductShowsIt()
        {
            Start();
            ((ComboBox)Find("comboBox1")).SelectedIndex = 1;

            Assert.Equal(Visio, Find("tbOffName").Text);
            Assert.Equal("KD8HW", Find("tbOffKey").Text);
            Assert.Equal("30 days", Find("tbOffGrace").Text);
        }

        [Fact]
        public void ReportShowsEveryProductAndMoreDetailsCollectsAgain()
        {
            Start();
            string report = Dialogs(() => ((Button)Find("btDetailedInfo")).PerformClick())[0];
            Assert.Contains("Operating System: Microsoft Windows 8.1 Enterprise\nVersion: 6.3.9600\nArchitecture: 64-bit\n", report);
            Assert.Contains("Name: " + Visio + "\nDescription: Office 14, VOLUME_KMSCLIENT channel\nProduct Key: KD8HW\nLicense Status: Licensed\nRemaining Grace: 30 days\n", report);
            Assert.EndsWith("Overall minimum grace days remaining: 25\n", report);
            // The Professional instance has no partial key and never reaches the report.
            Assert.DoesNotContain("Professional", report);
            Assert.DoesNotContain("GracePeriodRemaining", report);

            ((CheckBox)Find("cbDetails")).Checked = true;
            // Checking cbDetails turns verbose on. The next report comes from a new collection
            // that also lists every property, indented four spaces.
            report = Dialogs(() => ((Button)Find("btDetailedInfo")).PerformClick())[0];
            Assert.Contains("Verbose flag has changed: re-collecting licensing information ....", Log);
            Assert.Contains("    OSArchitecture: 64-bit\n", report);
            Assert.Contains("    GracePeriodRemaining: 43200\n", report);
        }

        [Fact]
        public void InfoShowsTheReportAndExits()
        {
            // Start runs inside Dialogs because /info shows the report in a modal box before the
            // form closes.
            Assert.Contains("Overall minimum grace days remaining: 25", Assert.Single(Dialogs(() => Start("/info"))));
            Assert.True(form.IsDisposed);
            Assert.Contains("Program called with /Info parameter - displaying info", LogFileText);
        }

        [Fact]
        public void SilentOpensTheWindowOnlyAtTheThreshold()
        {
            Settings["GraceThreshold"] = 25;
            // Grace 25 against threshold 25 opens the window, so equality counts as reaching the
            // threshold.
            Start("/silent");
            Assert.True(form.Visible);
            Assert.Equal("25", Find("tbGrace").Text);
            Assert.Contains("Grace Period 25 below threshold 25 Staring GUI", Log);
            ((Button)Find("button2")).PerformClick();

            Settings["GraceThreshold"] = 24;
            Start("/silent");
            Assert.True(form.IsDisposed);
            Assert.Contains("Grace Period 25 above threshold 24 Nothing to do", LogFileText);
        }

        [Fact]
        public void ActivateRunsTheProgramOnlyAtTheThreshold()
        {
            // The script creates the file named by its first argument, so the file's existence
            // proves it ran with the saved parameters.
            Settings["ProgramName"] = Script("touch \"$1\"");
            Settings["ProgramParameters"] = Dir + "/mark";
            Settings["GraceThreshold"] = 24;
            Start("/activate");
            Assert.True(form.IsDisposed);
            Assert.Contains("Grace Period 25 above threshold 24 Nothing to do", LogFileText);

            Settings["GraceThreshold"] = 25;
            Start("/activate");
            Assert.True(form.IsDisposed);
            // The form is already closed, so the test waits for the file rather than expecting it
            // at once.
            Pump(() => File.Exists(Dir + "/mark"));
            Assert.Contains("Running program: " + Dir + "/program.sh " + Dir + "/mark", LogFileText);
        }

        [Fact]
        public void ProductKeysComeFromTheRegistry()
        {
            const string windowsKey = "7TK3W-QM2CX-HB4RG-PV89J-D6FYT", officeKey = "J6MHR-C4XBQ-8T2PW-KYG39-VDF7M";
            // The Office key is a subkey under one of the four Registration paths that GetAllKeys
            // enumerates.
            const string windows = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion", office = @"SOFTWARE\Wow6432Node\Microsoft\Office\14.0\Registration\{ACTIVATION-TESTS}";
            // Offsets 52 and 808 are where AddKey reads the 15 key bytes for Windows and for
            // Office.
            Registry.LocalMachine.CreateSubKey(windows).SetValue("DigitalProductId", DigitalProductId(windowsKey, 52), RegistryValueKind.Binary);
            Registry.LocalMachine.CreateSubKey(office).SetValue("DigitalProductId", DigitalProductId(officeKey, 808), RegistryValueKind.Binary);
            try
            {
                Assert.Contains(windowsKey, RegistryQuery.FromRegistry.GetAllKeys());
                Assert.Contains(officeKey, RegistryQuery.FromRegistry.GetAllKeys());
                // D6FYT and VDF7M end the registry keys, so EndsWith matches them and the full
                // keys are shown. KD8HW matches neither key and stays partial.
                Wmi(Os + Product("SoftwareLicensingProduct", "Windows(R), Enterprise edition", "D6FYT", 36000, 1)
                    + Product("OfficeSoftwareProtectionProduct", "Office 14, OfficeProPlus-KMS_Client edition", "VDF7M", 244800)
                    + Product("OfficeSoftwareProtectionProduct", Visio, "KD8HW", 43200));
                Start();
                Assert.Equal(windowsKey, Find("tbWinKey").Text);
                Assert.Equal(officeKey, Find("tbOffKey").Text);
                ((ComboBox)Find("comboBox1")).SelectedIndex = 1;
                Assert.Equal("KD8HW", Find("tbOffKey").Text);
            }
            finally
            {
                // Only the value is removed under CurrentVersion, since other values live under
                // that key; the Office test subkey is removed whole.
                Registry.LocalMachine.OpenSubKey(windows, true).DeleteValue("DigitalProductId");
                Registry.LocalMachine.DeleteSubKeyTree(office);
            }
        }

        /// <summary>A DigitalProductId holding this key as a little-endian number of 15 bytes at offset</summary>
        private static byte[] DigitalProductId(string key, int offset)
        {
            byte[] id = new byte[offset + 16];
            // This reverses AddKey's decoding. For each character, most significant first, the
            // 15-byte little-endian number is multiplied by 24 and the character's index is added.
            // For "CD" that gives 1 * 24 + 2 = 26 in the low byte. All 25 digits fit, because
            // 24^25 is about 2^114.6, under 2^120.
            foreach (char c in key.Replace("-", ""))
            {
                int carry = "BCDFGHJKMPQRTVWXY2346789".IndexOf(c);
                for (int i = offset; i < offset + 15; i++, carry >>= 8)
                {
                    // Each byte is multiplied by 24 and added to the carry. The low 8 bits stay,
                    // and the rest carries into the next byte through the shift in the loop
                    // header.
                    carry += id[i] * 24;
                    id[i] = (byte)carry;
                }
            }
            return id;
        }
    }
}

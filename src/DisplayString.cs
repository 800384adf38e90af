using System;
using System.Text;
using System.Windows.Forms;

namespace RenraLio
{
    /// <summary>
    /// Collects the licensing report line by line, so that it can be displayed in a message box or saved to a file.
    /// </summary>
    public class DisplayString
    {
        private StringBuilder report = new StringBuilder();             // The lines of the current report

        /// <summary>
        /// Empties the report before a new collection
        /// </summary>
        public void Init()
        {
            report.Clear();
        }

        /// <summary>
        /// Appends one line to the report
        /// </summary>
        /// <param name="text">Text of the line</param>
        public void AddLine(string text)
        {
            report.AppendLine(text);
        }

        /// <summary>
        /// Shows the report in a message box, or saves it to a file
        /// </summary>
        /// <param name="fileName">Name of the file, or "" to display the report</param>
        public void Write(string fileName)
        {
            if (fileName == "")
                MessageBox.Show(report.ToString(), "Windows Activation Advisor", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                System.IO.File.WriteAllText(fileName, report.ToString());
        }
    }
}

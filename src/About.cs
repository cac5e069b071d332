using System;
using System.Windows.Forms;

namespace SmartKeyTool
{
    /// <summary>
    /// Shows the tool's name and version and the Smart Key's firmware version. FirmwareDownload is
    /// true when the user chose to update the Smart Key's firmware.
    /// </summary>
    public partial class About : Form
    {
        public About(string firmwareVersion, string toolVersion, string toolName)
        {
            InitializeComponent();
            this.Text = "About " + toolName;
            toolNameLabel.Text = toolName;
            toolVersionLabel.Text = "Tool Version: " + toolVersion;
            if (firmwareVersion == null)
            {
                firmwareVersion = "N/A";
            }
            firmwareVersionLabel.Text = toolName + " Firmware Version: " + firmwareVersion;
        }

        public bool FirmwareDownload { get; private set; }

        private void firmwareUpdateButton_Click(object sender, EventArgs e)
        {
            FirmwareDownload = true;
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

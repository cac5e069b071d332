using System;
using System.Windows.Forms;

namespace SmartKeyTool
{
    /// <summary>
    /// Shows the tool's name and version and the Smart Key's firmware version. FirmwareDownload is
    /// true when the user chose to update the Smart Key's firmware; that needs a Smart Key found.
    /// </summary>
    public partial class About : Form
    {
        public About(string firmwareVersion, string toolVersion, string toolName)
        {
            InitializeComponent();
            this.Text = "About " + toolName;
            toolNameLabel.Text = toolName;
            toolVersionLabel.Text = "Tool Version: " + toolVersion;
            firmwareVersionLabel.Text = toolName + " Firmware Version: " + (firmwareVersion ?? "N/A");
            firmwareUpdateButton.Enabled = firmwareVersion != null;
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

/*
 * Downloads one or two firmware files to a device through the protocol layer. The constructor
 * fills the address, send count, break length and speed choices from the device. The Download
 * click writes those choices into the device, builds the path list and sets the timeout through
 * CheckDownloadFile; DonwloadFile then reads a file and starts DownloadFirmware on a background
 * thread. Progress and completion callbacks arrive off the UI thread and are marshalled back with
 * Invoke, and the finish callback starts the next file by index until the list is done. Closing is
 * refused during a run; otherwise the device's original address is put back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows.Forms;
using SmartKeyTool.Help;
using SmartKeyTool.ProtocolHandle;

namespace SmartKeyTool
{
    public class FirmwareDownloadDialog : Form
    {
        /// <summary>
        /// Lower bound, in the same units as DownloadTimeout, applied when the file check fails or
        /// a file's third byte is 0x88.
        /// </summary>
        const int SECOND_FILE_TIMEOUT = 160;
        private string filePath;
        private string secondFilePath;
        private AppProtocolImplement appProtocolImplement;
        private DeviceParameter downloadDevice;
        /// <summary>
        /// Address the device had when the dialog opened; the click overwrites the device's
        /// address, and closing restores this one.
        /// </summary>
        private String deviceAddress;
        private Label label1;
        private TextBox donwloadFileTextBox;
        private Button browseButton;
        private ProgressBar downloadProgressBar;
        private Button downLoadButton;
        private OpenFileDialog openFirmwareFileDialog;
        private Label downloadPercentLabel;
        private Label label2;
        private ComboBox addressComboBox;
        private CheckBox secondFileCheckBox;
        private Button secondBrowseButton;
        private TextBox secondFileTextBox;
        private Label secondFileLabel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel downloadFileLabel;
        private ComboBox speedComboBox;
        private Label speedLabel;
        private Label lbl_breaklength;
        private ComboBox cmb_breaklength;
        private Label label3;
        private ComboBox cbSendCount;
        /// <summary>
        /// Timeout handed to DownloadFirmware: seeded from the device in the constructor,
        /// recomputed on each Download click and possibly raised per file in DonwloadFile.
        /// </summary>
        private int timeout;

        public FirmwareDownloadDialog(AppProtocolImplement appProtocolImplement, DeviceParameter downloadDevice, String downloadPath = null)
        {
            InitializeComponent();
            this.Text = downloadDevice.ToString() + " Firmware Download";
            this.appProtocolImplement = appProtocolImplement;
            this.downloadDevice = downloadDevice;
            deviceAddress = downloadDevice.GetDeviceAddress();

            // The designer gives the address box one item, "Broadcast", so index 0 selects it and
            // send count defaults to "2"; a fixed address locks send count at "3". Setting the
            // address also fires addressComboBox_TextChanged, which applies the same enable rule.
            if (downloadDevice.IsBroadcastDevice())
            {
                addressComboBox.SelectedIndex = 0;
                cbSendCount.Enabled = true;
                cbSendCount.SelectedIndex = 1;
            }
            else
            {
                addressComboBox.Text = downloadDevice.GetDeviceAddress();
                cbSendCount.Enabled = false;
                cbSendCount.SelectedIndex = 2;
            }
            // Index 0 is "100", the first of the two break lengths.
            cmb_breaklength.SelectedIndex = 0;
            timeout = downloadDevice.DownloadTimeout;

            filePath = downloadPath;
            // With no path given, the Download button keeps its designer default of disabled; a
            // blank path also leaves it disabled.
            if (filePath != null)
            {
                downLoadButton.Enabled = !string.IsNullOrWhiteSpace(filePath);
                donwloadFileTextBox.Text = filePath;
            }

            // The second-file controls start hidden and unchecked, so a click builds a one-file
            // list unless something shows them.
            secondBrowseButton.Enabled = false;
            secondFileCheckBox.Checked = false;
            secondFileCheckBox.Visible = false;
            secondFileTextBox.Visible = false;
            secondBrowseButton.Visible = false;
            secondFileLabel.Visible = false;

            if (downloadDevice.DownloadSpeedSelect == null)
            {
                speedComboBox.Visible = false;
                speedLabel.Visible = false;
            }
            else
            {
                speedComboBox.Visible = true;
                speedLabel.Visible = true;
                // Index 1 is the second speed, so DownloadSpeedSelect needs at least two entries
                // here.
                foreach(int speed in downloadDevice.DownloadSpeedSelect)
                {
                    this.speedComboBox.Items.Add(speed);
                }
                speedComboBox.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// A cancelled dialog keeps the previous path, and exceptions from the dialog are ignored.
        /// </summary>
        private void browseButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result= this.openFirmwareFileDialog.ShowDialog(this);
                if (result == DialogResult.OK && openFirmwareFileDialog.FileName.Length > 0)
                {
                    filePath = openFirmwareFileDialog.FileName;
                    downLoadButton.Enabled = !string.IsNullOrWhiteSpace(filePath);
                    donwloadFileTextBox.Text = filePath;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called by DownloadFirmware on its worker thread. Invoke blocks that thread until the UI
        /// has shown p, which must lie in 0–100 for the progress bar.
        /// </summary>
        private void DownloadProcessCallback(int percent)
        {
            Invoke(new Action<int>((p) =>
            {
                this.downloadProgressBar.Maximum = 100;
                this.downloadProgressBar.Value = p;
                this.downloadPercentLabel.Text = p + "%";
            }), percent);
        }

        
        private int downloadFinishCount = 0;
        /// <summary>
        /// Reads file fileIndex of downloadPath, disables Download and starts DownloadFirmware
        /// asynchronously; DonwloadFinishCallback runs when the download completes.
        /// </summary>
        private void DonwloadFile(int fileIndex)
        {
            this.downloadPercentLabel.Text = "0%";
            this.downloadProgressBar.Maximum = 100;
            this.downloadProgressBar.Value = 0;

            Action<byte[], DeviceParameter, int, int, Action<int>> downloadAction = appProtocolImplement.DownloadFirmware;

            // When this runs for a later file inside the finish callback's Invoke, a read
            // exception surfaces through Invoke and lands in that callback's generic error branch.
            byte[] firmwareData = System.IO.File.ReadAllBytes(downloadPath[fileIndex]);
            this.downLoadButton.Enabled = false;

            // The click has set timeout from the file check. Files whose third byte is 0x88 get at
            // least SECOND_FILE_TIMEOUT.
            if (firmwareData.Length > 2 && firmwareData[2] == 0x88)
            {
                if (downloadDevice.DownloadTimeout < SECOND_FILE_TIMEOUT)
                {
                    timeout = SECOND_FILE_TIMEOUT;
                }
            }

            // The chosen count is passed reduced by one, so "1" sends 0; an unselected box, or
            // text that is not a number, gives 2.
            int sendCount = 2;
            short chosenCount;
            if (cbSendCount.SelectedIndex != -1 && Int16.TryParse(cbSendCount.Text.Trim(), out chosenCount))
            {
                sendCount = chosenCount;
                if (sendCount > 0) sendCount--;
            }

            // Asynchronous delegate invocation runs DownloadFirmware on a thread pool thread and
            // calls DonwloadFinishCallback there when it ends, so the UI stays responsive.
            downloadAction.BeginInvoke(firmwareData, downloadDevice, sendCount, timeout, DownloadProcessCallback, new AsyncCallback(DonwloadFinishCallback), null);
            downloadFileLabel.Text = "Download " + downloadPath[fileIndex];
        }

        /// <summary>
        /// Runs on the worker thread. EndInvoke rethrows any exception from DownloadFirmware so
        /// failures reach the catch blocks: a FirmwareDownloadException shows its message, anything
        /// else shows a generic error, and both re-enable Download.
        /// </summary>
        private void DonwloadFinishCallback(IAsyncResult ir)
        {
            try
            {
                AsyncResult result = (AsyncResult)ir;
                var myAction = (Action<byte[], DeviceParameter, int, int, Action<int>>)result.AsyncDelegate;
                myAction.EndInvoke(ir);
                // Counting and chaining run on the UI thread. After file 0 finishes,
                // downloadFinishCount becomes 1; with two paths, 1 < 2, so file 1 starts after a
                // 500 ms pause that blocks the UI, and when it finishes the count of 2 ends the
                // run.
                Invoke(new Action(() =>
                {
                    downloadFinishCount++;
                    if (downloadFinishCount < downloadPath.Length)
                    {
                        Thread.Sleep(500);
                        DonwloadFile(downloadFinishCount);
                    }
                    else
                    {
                        this.downloadProgressBar.Maximum = 100;
                        this.downloadProgressBar.Value = 100;
                        this.downloadPercentLabel.Text = "100%";
                        this.downLoadButton.Enabled = true;
                        System.Windows.Forms.MessageBox.Show("Download Success", "Message");
                    }
                }));
            }
            catch (FirmwareDownloadException ex)
            {
                Invoke(new Action(() =>
                {
                    downloadPercentLabel.Text = "Error";
                    downLoadButton.Enabled = true;
                    MessageBox.Show("Fail,Because " + ex.Message, "Error");
                }));

            }
            catch (Exception)
            {
                Invoke(new Action(() =>
                {
                    downloadPercentLabel.Text = "Error";
                    downLoadButton.Enabled = true;
                    MessageBox.Show("Download Firmware Fail " , "Error");
                }));

            }
        }
        /// <summary>
        /// Paths for the current run, rebuilt on every Download click and indexed by
        /// downloadFinishCount.
        /// </summary>
        String[] downloadPath = null;
        /// <summary>
        /// Writes the address, speed index and break length into the device before any download
        /// starts; each validation failure shows a message and returns early.
        /// </summary>
        private void downLoadButton_Click(object sender, EventArgs e)
        {
            

            try
            {
                Configure config = new Configure();
                String newAddress = addressComboBox.Text;

                // A literal "Broadcast" is refused when the configuration allows only unicast
                // upgrades.
                if (newAddress == "Broadcast" && config.UpgradeModeIsUnicastOnly())
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Deivce Address", "Error");
                    return;
                }
                // The break length box is a drop-down list of "100" and "180", so Convert.ToByte
                // sees one of those; any exception in this block is reported as an invalid
                // address.
                String breaklength = cmb_breaklength.SelectedItem.ToString();
                if (downloadDevice.DownloadSpeedSelect != null)
                {
                    // Stores the selected index, not the speed value shown.
                    downloadDevice.DownloadSpeed = speedComboBox.SelectedIndex;
                }
                downloadDevice.SetDeviceAddress(newAddress);
                downloadDevice.BreakLength = Convert.ToByte(breaklength);

            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Invalid Deivce Address", "Error");
                return;
            }

            if (secondFileCheckBox.Checked)
            {
                downloadPath = new string[2];
                downloadPath[0] = filePath;
                downloadPath[1] = secondFilePath;
            }
            else
            {
                downloadPath = new string[1];
                downloadPath[0] = filePath;
            }

            try
            {
                // A failed check raises the timeout to SECOND_FILE_TIMEOUT when the device's own
                // timeout is lower, so 60 becomes 160; a passed check uses the device timeout. An
                // exception from the check is shown and aborts the run.
                if (!appProtocolImplement.CheckDownloadFile(downloadDevice, downloadPath))
                {
                    if (downloadDevice.DownloadTimeout < SECOND_FILE_TIMEOUT)
                    {
                        timeout = SECOND_FILE_TIMEOUT;
                    }
                }
                else
                {
                    timeout =  downloadDevice.DownloadTimeout;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Resetting the counter starts every run at file 0.
            downloadFinishCount = 0;
            DonwloadFile(downloadFinishCount);
        }

        /// <summary>
        /// Cancels the close while a run is under way, judged by Download being disabled with a
        /// file chosen; otherwise restores the address saved in the constructor.
        /// </summary>
        private void ClosingEventHandle(object sender, FormClosingEventArgs e)
        {
            if (!this.downLoadButton.Enabled && this.donwloadFileTextBox.Text.Length != 0)
            {
                e.Cancel = true;
            }
            else
            {
                downloadDevice.SetDeviceAddress(deviceAddress);
            }
        }

        /// <summary>
        /// Cancelling clears secondFilePath but leaves the old text in the box.
        /// </summary>
        private void secondBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = this.openFirmwareFileDialog.ShowDialog(this);
                if (result == DialogResult.OK && openFirmwareFileDialog.FileName.Length > 0)
                {
                    secondFilePath = openFirmwareFileDialog.FileName;
                    secondFileTextBox.Text = secondFilePath;
                }
                else
                {
                    secondFilePath = null;
                }
            }
            catch (Exception)
            {
            }
        }

        private void secondFileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            secondBrowseButton.Enabled = secondFileCheckBox.Checked;
        }

        /// <summary>
        /// Any address other than "Broadcast" locks send count at "3", which DonwloadFile reduces
        /// to 2.
        /// </summary>
        private void addressComboBox_TextChanged(object sender, EventArgs e)
        {
            if (addressComboBox.Text == "Broadcast")
            {
                cbSendCount.Enabled = true;
            }
            else
            {
                cbSendCount.Enabled = false;
                cbSendCount.SelectedIndex = 2;
            }
        }


        /// <summary>
        /// Releases the designer container when disposing, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The constructor's index choices depend on the item lists set here, and
        /// the Download button starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.donwloadFileTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.downLoadButton = new System.Windows.Forms.Button();
            this.openFirmwareFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.downloadPercentLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.addressComboBox = new System.Windows.Forms.ComboBox();
            this.secondFileCheckBox = new System.Windows.Forms.CheckBox();
            this.secondBrowseButton = new System.Windows.Forms.Button();
            this.secondFileTextBox = new System.Windows.Forms.TextBox();
            this.secondFileLabel = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.downloadFileLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.speedComboBox = new System.Windows.Forms.ComboBox();
            this.speedLabel = new System.Windows.Forms.Label();
            this.lbl_breaklength = new System.Windows.Forms.Label();
            this.cmb_breaklength = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSendCount = new System.Windows.Forms.ComboBox();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "File:";
            // 
            // donwloadFileTextBox
            // 
            this.donwloadFileTextBox.Location = new System.Drawing.Point(53, 93);
            this.donwloadFileTextBox.Name = "donwloadFileTextBox";
            this.donwloadFileTextBox.ReadOnly = true;
            this.donwloadFileTextBox.Size = new System.Drawing.Size(389, 21);
            this.donwloadFileTextBox.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(462, 93);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "Browse";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.Location = new System.Drawing.Point(53, 192);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(389, 21);
            this.downloadProgressBar.TabIndex = 3;
            // 
            // downLoadButton
            // 
            this.downLoadButton.Enabled = false;
            this.downLoadButton.Location = new System.Drawing.Point(462, 191);
            this.downLoadButton.Name = "downLoadButton";
            this.downLoadButton.Size = new System.Drawing.Size(75, 23);
            this.downLoadButton.TabIndex = 4;
            this.downLoadButton.Text = "Download";
            this.downLoadButton.UseVisualStyleBackColor = true;
            this.downLoadButton.Click += new System.EventHandler(this.downLoadButton_Click);
            // 
            // openFirmwareFileDialog
            // 
            this.openFirmwareFileDialog.FileName = "openFileDialog";
            // 
            // downloadPercentLabel
            // 
            this.downloadPercentLabel.AutoSize = true;
            this.downloadPercentLabel.Location = new System.Drawing.Point(14, 196);
            this.downloadPercentLabel.Name = "downloadPercentLabel";
            this.downloadPercentLabel.Size = new System.Drawing.Size(17, 12);
            this.downloadPercentLabel.TabIndex = 5;
            this.downloadPercentLabel.Text = "0%";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "Device Address:";
            // 
            // addressComboBox
            // 
            this.addressComboBox.FormattingEnabled = true;
            this.addressComboBox.Items.AddRange(new object[] {
            "Broadcast"});
            this.addressComboBox.Location = new System.Drawing.Point(116, 25);
            this.addressComboBox.Name = "addressComboBox";
            this.addressComboBox.Size = new System.Drawing.Size(121, 20);
            this.addressComboBox.TabIndex = 7;
            this.addressComboBox.TextChanged += new System.EventHandler(this.addressComboBox_TextChanged);
            // 
            // secondFileCheckBox
            // 
            this.secondFileCheckBox.AutoSize = true;
            this.secondFileCheckBox.Location = new System.Drawing.Point(14, 128);
            this.secondFileCheckBox.Name = "secondFileCheckBox";
            this.secondFileCheckBox.Size = new System.Drawing.Size(90, 16);
            this.secondFileCheckBox.TabIndex = 8;
            this.secondFileCheckBox.Text = "Second Chip";
            this.secondFileCheckBox.UseVisualStyleBackColor = true;
            this.secondFileCheckBox.CheckedChanged += new System.EventHandler(this.secondFileCheckBox_CheckedChanged);
            // 
            // secondBrowseButton
            // 
            this.secondBrowseButton.Location = new System.Drawing.Point(462, 150);
            this.secondBrowseButton.Name = "secondBrowseButton";
            this.secondBrowseButton.Size = new System.Drawing.Size(75, 23);
            this.secondBrowseButton.TabIndex = 11;
            this.secondBrowseButton.Text = "Browse";
            this.secondBrowseButton.UseVisualStyleBackColor = true;
            this.secondBrowseButton.Click += new System.EventHandler(this.secondBrowseButton_Click);
            // 
            // secondFileTextBox
            // 
            this.secondFileTextBox.Location = new System.Drawing.Point(53, 150);
            this.secondFileTextBox.Name = "secondFileTextBox";
            this.secondFileTextBox.ReadOnly = true;
            this.secondFileTextBox.Size = new System.Drawing.Size(389, 21);
            this.secondFileTextBox.TabIndex = 10;
            // 
            // secondFileLabel
            // 
            this.secondFileLabel.AutoSize = true;
            this.secondFileLabel.Location = new System.Drawing.Point(14, 153);
            this.secondFileLabel.Name = "secondFileLabel";
            this.secondFileLabel.Size = new System.Drawing.Size(35, 12);
            this.secondFileLabel.TabIndex = 9;
            this.secondFileLabel.Text = "File:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadFileLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 230);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(553, 22);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // downloadFileLabel
            // 
            this.downloadFileLabel.Name = "downloadFileLabel";
            this.downloadFileLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // speedComboBox
            // 
            this.speedComboBox.FormattingEnabled = true;
            this.speedComboBox.Location = new System.Drawing.Point(363, 27);
            this.speedComboBox.Name = "speedComboBox";
            this.speedComboBox.Size = new System.Drawing.Size(121, 20);
            this.speedComboBox.TabIndex = 13;
            // 
            // speedLabel
            // 
            this.speedLabel.AutoSize = true;
            this.speedLabel.Location = new System.Drawing.Point(281, 25);
            this.speedLabel.Name = "speedLabel";
            this.speedLabel.Size = new System.Drawing.Size(41, 12);
            this.speedLabel.TabIndex = 14;
            this.speedLabel.Text = "Speed:";
            // 
            // lbl_breaklength
            // 
            this.lbl_breaklength.AutoSize = true;
            this.lbl_breaklength.Location = new System.Drawing.Point(14, 60);
            this.lbl_breaklength.Name = "lbl_breaklength";
            this.lbl_breaklength.Size = new System.Drawing.Size(83, 12);
            this.lbl_breaklength.TabIndex = 18;
            this.lbl_breaklength.Text = "break Length:";
            // 
            // cmb_breaklength
            // 
            this.cmb_breaklength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_breaklength.FormattingEnabled = true;
            this.cmb_breaklength.Items.AddRange(new object[] {
            "100",
            "180"});
            this.cmb_breaklength.Location = new System.Drawing.Point(116, 57);
            this.cmb_breaklength.Name = "cmb_breaklength";
            this.cmb_breaklength.Size = new System.Drawing.Size(121, 20);
            this.cmb_breaklength.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(281, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "Send Count:";
            // 
            // cbSendCount
            // 
            this.cbSendCount.FormattingEnabled = true;
            this.cbSendCount.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cbSendCount.Location = new System.Drawing.Point(363, 62);
            this.cbSendCount.Name = "cbSendCount";
            this.cbSendCount.Size = new System.Drawing.Size(121, 20);
            this.cbSendCount.TabIndex = 21;
            this.cbSendCount.Text = "1";
            // 
            // FirmwareDownloadDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 252);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbSendCount);
            this.Controls.Add(this.lbl_breaklength);
            this.Controls.Add(this.cmb_breaklength);
            this.Controls.Add(this.speedLabel);
            this.Controls.Add(this.speedComboBox);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.secondBrowseButton);
            this.Controls.Add(this.secondFileTextBox);
            this.Controls.Add(this.secondFileLabel);
            this.Controls.Add(this.secondFileCheckBox);
            this.Controls.Add(this.addressComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.downloadPercentLabel);
            this.Controls.Add(this.downLoadButton);
            this.Controls.Add(this.downloadProgressBar);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.donwloadFileTextBox);
            this.Controls.Add(this.label1);
            this.Name = "FirmwareDownloadDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Firmware Download";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClosingEventHandle);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}

/*
 * Two event handlers let the DALI device panel read or write driver info over an already-open
 * serial port. Each one builds a marquee progress form, hands it to the protocol handle and starts
 * an async call. The callback reports the outcome through updateStatusFunc when it is set. On
 * failure it also shows an error box, closes the port and refreshes the device state. In every
 * case it stops and closes the progress form.
 */
using System.Windows.Forms;
using System;

using SmartKeyTool.ProtocolHandle;
using SmartKeyTool.Properties;

namespace SmartKeyTool
{
    public partial class DaliDeviceInfoPanel : DeviceInfoPanelControl
    {
        #region Read Driver Info
        private void ReadDriverInfo(object sender, EventArgs e)
        {
            // If the port is not open, the handler returns silently, with no message, no status
            // update and no progress form.
            if (daliProtocolDeviceHandle.IsOpenedSerialPort())
            {
                ProgressForm progressForm = new ProgressForm(DriverInfoTabPanel);

                progressForm.LabelText = "Read Driver Info";

                progressForm.IsMarquee = true;

                progressForm.DisableButton = false;

                // The form is handed to the protocol handle before the async call starts, so the
                // handle already holds it when the operation begins.
                daliProtocolDeviceHandle.ProgressFormInstance = progressForm;

                // The callback gets true for success and false for failure. The status text is
                // built from LabelText, so a successful read reports "Read Driver Info Success".
                daliProtocolDeviceHandle.ReadDriverInfoAsync(DriverInfoTabPanel, (result) =>
                {
                    if (result)
                    {
                        if (updateStatusFunc != null)
                        {
                            updateStatusFunc(progressForm.LabelText + " Success");
                        }
                    }
                    else
                    {
                        // The error dialog appears with or without updateStatusFunc.
                        if (updateStatusFunc != null)
                        {
                            updateStatusFunc(progressForm.LabelText + " Error");
                        }
                        MessageBox.Show(progressForm.LabelText + " Error", "Error");

                        // The port is closed before RefreshDeviceState, so the refresh sees the
                        // closed port. After an error the user must reopen the port before the
                        // IsOpenedSerialPort check lets another read or write run.
                        daliProtocolDeviceHandle.CloseSerialPort();

                        RefreshDeviceState();
                    }

                    // This runs after both outcomes: Stop is set before Close, so the form is told
                    // to stop before it is closed.
                    if (progressForm != null)
                    {
                        progressForm.Stop = true;

                        progressForm.Close();
                    }
                });
            }

        }
        #endregion

        #region Write Driver Info
        /// <summary>
        /// Mirrors ReadDriverInfo, with the same progress setup, status reporting and error path;
        /// only the label text and the async method differ.
        /// </summary>
        private void WriteDriverInfo(object sender, EventArgs e)
        {
            if (daliProtocolDeviceHandle.IsOpenedSerialPort())
            {
                ProgressForm progressForm = new ProgressForm(DriverInfoTabPanel);

                progressForm.LabelText = "Write Driver Info";

                progressForm.IsMarquee = true;

                progressForm.DisableButton = false;

                daliProtocolDeviceHandle.ProgressFormInstance = progressForm;

                daliProtocolDeviceHandle.WriteDriverInfoAsync(DriverInfoTabPanel, (result) =>
                {
                    if (result)
                    {
                        if (updateStatusFunc != null)
                        {
                            updateStatusFunc(progressForm.LabelText + " Success");
                        }
                    }
                    else
                    {
                        if (updateStatusFunc != null)
                        {
                            updateStatusFunc(progressForm.LabelText + " Error");
                        }
                        MessageBox.Show(progressForm.LabelText + " Error", "Error");

                        // As in the read path, a failed write leaves the port closed, so later
                        // driver-info actions are skipped until the port is reopened.
                        daliProtocolDeviceHandle.CloseSerialPort();

                        RefreshDeviceState();
                    }

                    if (progressForm != null)
                    {
                        progressForm.Stop = true;

                        progressForm.Close();
                    }
                });
            }
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SmartKeyTool.Help;
using Xunit;

namespace SmartKeyTool.Tests
{
    /// <summary>
    /// The main window's own jobs, worked from its tool strip against the stand-in box.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Reads a status strip label's current text through the window's private field of that
        /// name.
        /// </summary>
        private static string Status(MainForm window, string label)
        {
            return MainWindow.Field<ToolStripStatusLabel>(window, label).Text;
        }

        /// <summary>
        /// Closes a dialog after keeping its title, or the file a firmware download dialog was given.
        /// </summary>
        private static bool Note(Form dialog, List<string> messages)
        {
            // A firmware download dialog is recorded as its title plus the chosen file path and
            // closed here. Returning false stops FormRunner from recording it a second time.
            if (dialog is FirmwareDownloadDialog)
            {
                messages.Add(dialog.Text + ": " + MainWindow.Field<TextBox>(dialog, "donwloadFileTextBox").Text);
                dialog.Close();
                return false;
            }
            // Any other dialog is left to FormRunner, which records it and closes it.
            return true;
        }

        [Fact]
        public void BoxIsFoundAndItsVersionShown()
        {
            // A major version of two digits is newer than the minimum 2.03, so no update is asked for;
            // a port setting that does not read still finds the box.
            using (StandInBox box = new StandInBox("version=10.1"))
            {
                string[] labels = null;
                // Saves a port config, then rewrites the saved baud rate in Configure.dat beside
                // the program to a word that is not a number, so the window must start from a
                // setting it cannot parse.
                new Configure().SavePortConfig("COM9", 0, 256000, 8, 1);
                string file = Path.Combine(Application.StartupPath, "Configure.dat");
                File.WriteAllText(file, File.ReadAllText(file).Replace("baudrate=\"256000\"", "baudrate=\"fast\""));
                List<string> shown;
                try
                {
                    shown = MainWindow.Run(box, Configure.CommunicationProtocol.DaliProtocol, window =>
                    {
                        labels = new[] { Status(window, "ComStatusLabel"), Status(window, "smartKeyStatusLabel") };
                    });
                }
                finally
                {
                    // Restores a readable port setting even when Run throws, so later tests start
                    // from a file that parses.
                    new Configure().SavePortConfig("COM9", 0, 256000, 8, 1);
                }

                Assert.Equal(new[] { "COM9 Active", "Smart Key: 10.01" }, labels);
                Assert.Empty(shown);
            }
        }

        [Fact]
        public void OldBoxBringsTheUpdatePromptWithTheFirmwareBesideTheProgram()
        {
            using (StandInBox box = new StandInBox("version=1.05"))
            {
                List<string> shown = MainWindow.Run(box, Configure.CommunicationProtocol.DaliProtocol, window => { }, (dialog, messages) =>
                {
                    // Only the first message box is answered: its title is kept and OK is clicked,
                    // and returning false keeps FormRunner from also recording it. Every later
                    // dialog falls through to Note.
                    if (dialog.GetType().Name == "MessageBoxForm" && !messages.Any())
                    {
                        messages.Add(dialog.Text);
                        dialog.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick();
                        return false;
                    }
                    return Note(dialog, messages);
                });

                // The OK answer leads to the firmware download dialog, preset to the firmware file
                // in the program's folder.
                Assert.Equal(new[] { "Warning", "Tool Firmware Download: " + Path.Combine(Application.StartupPath, "Smart KeyFirmware.bin") }, shown);
            }
        }

        [Fact]
        public void AboutShowsTheVersionsAndStartsTheBoxUpdate()
        {
            using (StandInBox box = new StandInBox("version=2.19"))
            {
                List<string> shown = MainWindow.Run(box, Configure.CommunicationProtocol.DaliProtocol, window => MainWindow.Click(window, "about"), (dialog, messages) =>
                {
                    if (dialog is About)
                    {
                        // The label texts are sorted so the check does not hinge on control order.
                        // The update button then opens the firmware download dialog, which Note
                        // records with an empty file.
                        messages.AddRange(dialog.Controls.OfType<Label>().Select(label => label.Text).OrderBy(text => text));
                        dialog.Find<Button>("firmwareUpdateButton").PerformClick();
                        return false;
                    }
                    return Note(dialog, messages);
                });

                Assert.Equal(new[] { "Smart Key", "Smart Key Firmware Version: 2.19", "Tool Version: V2.19.7.7", "Tool Firmware Download: " }, shown);
            }
        }

        [Fact]
        public void SettingChangesTheBusAndThePanelAndTreeFollow()
        {
            using (StandInBox box = new StandInBox())
            {
                object panel = null;
                string[] tree = null;
                MainWindow.Run(box, Configure.CommunicationProtocol.DaliProtocol, window =>
                {
                    MainWindow.Click(window, "toolStripSettingButton");
                    panel = MainWindow.Field<DeviceInfoPanelControl>(window, "deviceInfoPanelControl");
                    tree = MainWindow.Field<TreeView>(window, "devicesTree").Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
                }, (dialog, messages) =>
                {
                    if (dialog is SettingForm)
                    {
                        // Picks the DMX bus and confirms. The script reads the panel and the tree
                        // only after the click on the setting button has returned.
                        MainWindow.Field<RadioButton>(dialog, "DmxRadioButton").Checked = true;
                        MainWindow.Field<Button>(dialog, "confirmbutton").PerformClick();
                        return false;
                    }
                    return true;
                });

                // The DMX bus brings the DMX panel, a tree holding only the Broadcast node, and
                // the choice saved to the configuration.
                Assert.IsType<DmxDevicePanel>(panel);
                Assert.Equal(new[] { "Broadcast" }, tree);
                Assert.Equal(Configure.CommunicationProtocol.DMXProtocol, new Configure().GetCommunicationProtocol());
            }
        }

        /// <summary>
        /// On each bus: the scan (none on the one-wire bus), a device selected, read, saved (the
        /// RDM device also saves to its EEPROM), and the firmware download opened for it.
        /// </summary>
        [Theory]
        [InlineData(Configure.CommunicationProtocol.DaliProtocol, "dali=6@0,8@1", "Led Device A1", "Read Parameter Success", "Update CLO and EnergyMeter Success", "Dali Device Firmware Download: ", null)]
        [InlineData(Configure.CommunicationProtocol.DMXProtocol, "rdm=454C00000001@9", "454C00000001", "Read All Paramters Success", "Write All Paramters Success", "DMX Driver Firmware Download: ", "rdm-454C00000001-eeprom.txt")]
        [InlineData(Configure.CommunicationProtocol.OneWireProtocol, "oneWire=21", "Broadcast", "Read All Paramters Success", "Write All Paramters Success", "0-10 V Driver Firmware Download: ", null)]
        public void ToolbarScansReadsSavesAndUpdates(Configure.CommunicationProtocol protocol, string devices, string node, string read, string saved, string download, string storedFile)
        {
            using (StandInBox box = new StandInBox(devices))
            {
                List<string> statuses = new List<string>();
                List<string> shown = MainWindow.Run(box, protocol, window =>
                {
                    // AnswerScan starts the scan dialog's search and lets it close once a message
                    // has come. On the one-wire bus Select then finds the Broadcast node.
                    MainWindow.Click(window, "toolScanButton");
                    MainWindow.Select(window, node);
                    MainWindow.Click(window, "ReadParameter");
                    // The status is read right after each click, so each entry is the text that
                    // this operation left.
                    statuses.Add(Status(window, "HandleStatusLabel"));
                    MainWindow.Click(window, "saveParemeter");
                    statuses.Add(Status(window, "HandleStatusLabel"));
                    MainWindow.Click(window, "firmwareUpgrade");
                }, (dialog, messages) => MainWindow.AnswerScan(dialog, messages) ?? Note(dialog, messages));

                Assert.Equal(new[] { read, saved }, statuses);
                // Note records the firmware download dialog last, so only the final entry is
                // checked; the earlier entries come from the scan.
                Assert.Equal(download, shown.Last());
                // Only the RDM row names a file, which its EEPROM save leaves in the box's folder.
                Assert.True(storedFile == null || File.Exists(Path.Combine(box.Dir, storedFile)));
            }
        }

        [Fact]
        public void BenchTestPassesItsFourChecks()
        {
            using (StandInBox box = new StandInBox("dali=6", "rdm=454C00000001", "oneWire=21"))
            {
                // TestForm runs directly under FormRunner, so the working folder is switched to
                // the box's here, as MainWindow.Run does for the main window, and put back in
                // finally.
                string folder = Environment.CurrentDirectory;
                Environment.CurrentDirectory = box.Dir;
                try
                {
                    string result = null;
                    List<string> shown = FormRunner.Run(() => new TestForm(), form =>
                    {
                        MainWindow.Field<Button>(form, "testButton").PerformClick();
                        result = MainWindow.Field<TextBox>(form, "resultTextBox").Text;
                    }, (form, messages) => result != null);

                    Assert.Equal(new[] { "Test:Pass" }, shown);
                    // Exactly four result lines must hold a pass or the 2.19 version; a line that
                    // holds both counts once.
                    Assert.Equal(4, result.Split('\n').Count(line => line.Contains("Pass") || line.Contains("Version: 2.19")));
                }
                finally
                {
                    Environment.CurrentDirectory = folder;
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SmartKeyTool.Help;
using SmartKeyTool.ProtocolHandle;
using Xunit;

namespace SmartKeyTool.Tests
{
    public class OneWireTests
    {
        /// <summary>
        /// The main window on the one-wire bus, with the driver read into its panel; the script
        /// gets the panel and the program's one-wire protocol.
        /// </summary>
        private static List<string> RunPanel(StandInBox box, Action<OneWireDevicePanel, OneWireProtocolImplement> script)
        {
            return MainWindow.Run(box, Configure.CommunicationProtocol.OneWireProtocol, window =>
            {
                // Reading first fills the panel, so fields a test leaves alone keep the values
                // that were read when it saves.
                MainWindow.Click(window, "ReadParameter");
                script(MainWindow.Field<OneWireDevicePanel>(window, "oneWireDevicePanel"), MainWindow.Field<OneWireProtocolImplement>(window, "OneWireProtocolImplement"));
            });
        }

        private static OneWireDeviceParameter Read(OneWireProtocolImplement oneWire)
        {
            // Fills a fresh parameter object through the protocol, so the checks see what the
            // protocol reads now rather than the panel's text boxes.
            OneWireDeviceParameter driver = new OneWireDeviceParameter();
            oneWire.InitOneWireDeviceParameter(driver);
            return driver;
        }

        [Fact]
        public void SavedColourTemperaturesReadBack()
        {
            using (StandInBox box = new StandInBox("oneWire=14"))
            {
                RunPanel(box, (panel, oneWire) =>
                {
                    panel.Find<TextBox>("physicalWarmestTextBox").Text = "2800";
                    panel.Find<TextBox>("ch2CurrentTextBox").Text = "500";
                    MainWindow.Click(panel, "saveParemeter");

                    OneWireDeviceParameter driver = Read(oneWire);
                    // The first channel's 700 was not edited here, so it is the current that was
                    // read in; only the second channel was changed to 500.
                    Assert.Equal(new[] { 700, 500 }, driver.Current);
                    Assert.Equal(2800, driver.CCTAttr.PhysicalWarmest);
                });
            }
        }

        [Fact]
        public void LogicCctShowsOnlyForTheDriverTypesThatEnableIt()
        {
            using (StandInBox box = new StandInBox("oneWire=21"))
            {
                RunPanel(box, (panel, oneWire) =>
                {
                    ComboBox driverType = panel.Find<ComboBox>("driverTypeComboBox");
                    driverType.SelectedIndex = 1;
                    GroupBox logic = panel.Find<GroupBox>("logicCCTGroupBox");
                    Assert.True(logic.Visible);

                    // Switching the type back shows that the group follows each change of
                    // selection, not only the value read in.
                    driverType.SelectedIndex = 0;
                    Assert.False(logic.Visible);
                });
            }
        }

        [Fact]
        public void SavedVoltageLimitReadsBack()
        {
            using (StandInBox box = new StandInBox("oneWire=20", "oneWireChannels=1"))
            {
                RunPanel(box, (panel, oneWire) =>
                {
                    panel.Find<TextBox>("maxVoltTextBox").Text = "8";
                    MainWindow.Click(panel, "saveParemeter");

                    OneWireDeviceParameter driver = Read(oneWire);
                    // The values are compared to one decimal place.
                    Assert.Equal(8.0, driver.UpperVoltageLimit, 1);
                });
            }
        }

        [Fact]
        public void CieTriangleIsSavedAndReadBack()
        {
            using (StandInBox box = new StandInBox("oneWire=13", "oneWireChannels=3"))
            {
                List<string> messages = RunPanel(box, (panel, oneWire) =>
                {
                    // Brings forward the tab page that holds groupBox1 before its coordinate
                    // fields are edited.
                    panel.Find<TabControl>("oneWireTabControl").SelectedTab = (TabPage)panel.Find<GroupBox>("groupBox1").Parent;
                    panel.Find<DomainUpDown>("redXDomainUpDown").Text = "0.68";
                    panel.Find<DomainUpDown>("greenYDomainUpDown").Text = "0.71";
                    MainWindow.Click(panel, "saveParemeter");

                    OneWireDeviceParameter driver = Read(oneWire);
                    // The values are compared to two decimal places, the precision typed in.
                    Assert.Equal(0.68, driver.CIE1931RValue.XCoordinate, 2);
                    Assert.Equal(0.71, driver.CIE1931GValue.YCoordinate, 2);
                });

                // Saving the triangle raised no dialog.
                Assert.Empty(messages);
            }
        }

        [Fact]
        public void CommandDialogShowsTheDriversReply()
        {
            using (StandInBox box = new StandInBox("oneWire=16", "oneWireVersion=3.07"))
            {
                List<string> shown = MainWindow.Run(box, Configure.CommunicationProtocol.OneWireProtocol, window =>
                {
                    ToolStripButton sendCommand = MainWindow.Field<ToolStripButton>(window, "sendCommandButton");
                    // The send command button must be available for this driver before it is
                    // clicked.
                    Assert.True(sendCommand.Available);
                    sendCommand.PerformClick();
                }, (dialog, messages) =>
                {
                    // The dialog is worked while it is open: a command is sent and the reply box's
                    // text is kept. Returning true then lets FormRunner record the dialog by its
                    // type name and title and close it.
                    if (dialog is OneWireCommandDlg)
                    {
                        dialog.Find<TextBox>("commandTextBox").Text = "20";
                        dialog.Find<Button>("sendButton").PerformClick();
                        messages.Add(dialog.Find<TextBox>("responeTextBox").Text);
                    }
                    return true;
                });

                // The second entry's title comes from a freshly built dialog, so the check follows
                // whatever title the dialog sets.
                Assert.Equal(new[] { "03 07 02 00 ", "OneWireCommandDlg: " + new OneWireCommandDlg(null).Text }, shown);
            }
        }

        [Fact]
        public void FirmwareUpgradeDeliversTheImage()
        {
            using (StandInBox box = new StandInBox("oneWire=20"))
            {
                // Talks to the box over a direct connection, with no window or UI thread involved.
                OneWireProtocolImplement oneWire = new OneWireProtocolImplement(box.Connect());
                OneWireDeviceParameter driver = Read(oneWire);
                // Builds a patterned 200-byte image in which values past 255 wrap in the byte
                // cast: i = 60 gives 302, stored as 46.
                byte[] image = Enumerable.Range(0, 200).Select(i => (byte)(i * 5 + 2)).ToArray();

                // Progress reports are ignored. The assertion expects the box's folder to hold the
                // delivered image, byte for byte, as onewire-firmware.bin.
                oneWire.DownloadFirmware(image, driver, 2, driver.DownloadTimeout, percent => { });

                Assert.Equal(image, File.ReadAllBytes(Path.Combine(box.Dir, "onewire-firmware.bin")));
            }
        }
    }
}

/*
 * Tests the DMX and RDM side against responders in a StandInBox, each given in the "rdm=" option
 * as a 12-digit UID, an @ and its DMX start address. Some tests call DmxRdmProtocolImplement or
 * the scan dialog directly; others drive the main window. Results are checked in the dialog's grid
 * and device dictionary, by reading the responder back, or in files the box writes to box.Dir,
 * such as dmx512.bin and received firmware images. Expected parameter values follow the defaults
 * the RdmDevice constructor puts in its store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartKeyTool.Help;
using SmartKeyTool.ProtocolHandle;
using Xunit;

namespace SmartKeyTool.Tests
{
    public class DmxTests
    {
        private static DmxRdmDeviceParameter Device(string uid)
        {
            // Parses the 12 hex digits two at a time into 6 UID bytes, so "454C00000002" gives 45
            // 4C 00 00 00 02; a shorter string makes Substring throw.
            return new DmxRdmDeviceParameter(Enumerable.Range(0, 6).Select(i => Convert.ToByte(uid.Substring(i * 2, 2), 16)).ToArray());
        }

        [Fact]
        public void AutoAddressGivesAddressesInChainOrder()
        {
            using (StandInBox box = new StandInBox("rdm=454C00000002@20,454C00000001@5"))
            {
                DmxRdmProtocolImplement dmx = new DmxRdmProtocolImplement(box.Connect());
                Dictionary<string, object> devices = new Dictionary<string, object>();

                FormRunner.Run(() => new DmxRdmDeivceAddressScanDialog(dmx, devices, null), dialog =>
                {
                    dialog.Find<CheckBox>("autoAddressCheckBox").Checked = true;
                    dialog.Find<Button>("searchButton").PerformClick();
                }, (dialog, messages) => messages.Count > 0);

                // The UID listed first gets address 1 and the next one starts 2 later at 3, the
                // footprint RdmDevice reports, whatever their old addresses 20 and 5; sorting the
                // strings keeps the check free of dictionary order.
                Assert.Equal(new[] { "454C00000001@3", "454C00000002@1" }, devices.Where(device => device.Key != "Broadcast")
                    .Select(device => device.Key + "@" + ((DmxRdmDeviceParameter)device.Value).DmxStartAddress).OrderBy(device => device));
            }
        }

        [Fact]
        public void ScanListsBroadcastFirstThenByDmxAddress()
        {
            using (StandInBox box = new StandInBox("rdm=454C00000001@20,454C00000002@5,454C00000003@9"))
            {
                List<string> tree = null;
                List<string> shown = MainWindow.Run(box, Configure.CommunicationProtocol.DMXProtocol, window =>
                {
                    MainWindow.Click(window, "toolScanButton");
                    tree = MainWindow.Field<TreeView>(window, "devicesTree").Nodes.Cast<TreeNode>().Select(node => node.Text).ToList();
                }, (dialog, messages) => MainWindow.AnswerScan(dialog, messages) ?? true);

                // Start addresses 5, 9 and 20 give the order 0002, 0003, 0001 after Broadcast.
                Assert.Equal(new[] { "Broadcast", "454C00000002", "454C00000003", "454C00000001" }, tree);
                Assert.Equal("Find 3 Devices", shown[0]);
            }
        }

        [Fact]
        public void ScanDialogSetsStartAddressesAndIdentifies()
        {
            using (StandInBox box = new StandInBox("rdm=454C00000001@20,454C00000002@5"))
            {
                DmxRdmProtocolImplement dmx = new DmxRdmProtocolImplement(box.Connect());
                Dictionary<string, object> devices = new Dictionary<string, object>();
                bool finished = false;
                List<string> results = new List<string>();

                FormRunner.Run(() => new DmxRdmDeivceAddressScanDialog(dmx, devices, null), dialog =>
                {
                    DataGridView grid = dialog.Find<DataGridView>("deviceGridView");
                    Label progress = dialog.Find<Label>("progressLabel");
                    dialog.Find<Button>("searchButton").PerformClick();
                    // The search is awaited through the progress label before the grid is read,
                    // where its rows are in start address order, 5 before 20.
                    FormRunner.WaitUntil(() => progress.Text.StartsWith("Find"));
                    Assert.Equal(new[] { "454C00000002", "454C00000001" }, grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value));

                    // Addresses more than 256 apart still sort lowest first.
                    grid.Rows[0].Cells["dmxAddressCBText"].Value = "300";
                    grid.Rows[1].Cells["dmxAddressCBText"].Value = "10";
                    // After setting, the rows are listed lowest address first again, 0001 at 10
                    // before 0002 at 300, as the results show.
                    dialog.Find<Button>("setAddressButton").PerformClick();
                    FormRunner.WaitUntil(() => progress.Text.StartsWith("Set Address"));
                    results.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value + "@" + row.Cells["dmxAddressCBText"].Value + " " + row.Cells["resultColumn"].Value));

                    DataGridViewRow identified = grid.Rows.Cast<DataGridViewRow>().First(row => (string)row.Cells[0].Value == "454C00000002");
                    identified.Cells["identifyColumn"].Value = true;
                    // OnCellContentClick is protected, so reflection raises it for the ticked
                    // identify cell, as a click on that checkbox would.
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["identifyColumn"].Index, identified.Index) });
                    FormRunner.WaitUntil(() => progress.Text == "Identify Success");
                    // This flag is what ends the dialog run, once identify has succeeded.
                    finished = true;
                }, (dialog, messages) => finished);

                Assert.Equal(new[] { "454C00000001@10 OK", "454C00000002@300 OK" }, results);
                Assert.Equal(new[] { "454C00000001", "454C00000002", "Broadcast" }, devices.Keys.OrderBy(key => key));
                DmxRdmDeviceParameter device = Device("454C00000002");
                // Reading the responder back shows that address 300 and identify reached it, not
                // only the grid.
                dmx.ReadDeviceInfo(device);
                dmx.ReadIdentify(device);
                Assert.Equal(300, device.DmxStartAddress);
                Assert.Equal(1, device.IdentifyDevice);
            }
        }

        [Fact]
        public void AllParametersAndSensorsAreRead()
        {
            using (StandInBox box = new StandInBox("rdm=454C00000001@12", "rdmVersion=V 000003.01"))
            {
                DmxRdmProtocolImplement dmx = new DmxRdmProtocolImplement(box.Connect());
                DmxRdmDeviceParameter device = Device("454C00000001");

                // One call reads every parameter; expectations follow the responder's store, such
                // as the label "Driver " plus the hex UID, power-on levels 254 and 128, coolest
                // 6500, and wait time 0x0BB8, which is 3000.
                dmx.ReadAllParamter(device);

                Assert.Equal(12, device.DmxStartAddress);
                Assert.StartsWith("V 000003.01", device.Version);
                Assert.StartsWith("Driver 454C00000001", device.DeviceLabel);
                // Descriptions are compared after trimming trailing NULs, which the read may leave
                // in fixed-length text.
                Assert.Equal(new[] { "2CH Dimmer", "2CH CCT" }, device.PersonalityDescription.Select(text => text.TrimEnd('\0')));
                Assert.Equal(new[] { "linear", "gamma", "log", "square" }, device.CurveDescriptionArray.Select(curve => curve.Description.TrimEnd('\0')));
                Assert.Equal(new[] { 700, 700 }, device.Current);
                Assert.Equal(new[] { 254, 128 }, device.PowerOnLevel);
                Assert.Equal(6500, device.CCTAttr.PhysicalCoolest);
                Assert.Equal(3000, device.SystemFailureLevelSetting.WaitTime);
                Assert.Equal(new[] { 85, 0, 0, 40 }, new[] { device.NTCValue, device.DaisyChainMode, device.BitControl, device.MinVBusVol });
                RdmSensor sensor = device.RdmSensorArray.Single();
                // Value, lowest and highest, 45, 20 and 60, come from the responder's sensor value
                // reply.
                Assert.Equal(new[] { 45, 20, 60, 0, 85 }, new[] { sensor.Value, sensor.LowestValue, sensor.HighestValue, sensor.MinValue, sensor.MaxValue });
                // A prefix of 0x7F, not supported, leaves the value as it is in amperes, volts and watts.
                Assert.Equal(new[] { "45 A", "45 V", "45 w" }, new[] { 0x05, 0x02, 0x0A }.Select(unit => new RdmSensor("", 0, unit, 0x7F, 45, 85, 0, 60, 20).ValueString));
            }
        }

        [Fact]
        public void SlidersReachTheBoxAsDmx512()
        {
            // A box with no responders is enough, since only the DMX values sent are checked.
            using (StandInBox box = new StandInBox())
            {
                string dmx512 = Path.Combine(box.Dir, "dmx512.bin");
                int[] sliders = { 1000, 800, 600, 400, 200, 0, 1000, 600 };
                // The slider range 0 to 1000 maps to 0 to 255: 800 × 255 / 1000 = 204, 600 gives
                // 153, 200 gives 51.
                byte[] expected = { 255, 204, 153, 102, 51, 0, 255, 153 };
                MainWindow.Run(box, Configure.CommunicationProtocol.DMXProtocol, window =>
                {
                    MainWindow.Select(window, "Broadcast");
                    DmxDevicePanel panel = MainWindow.Field<DmxDevicePanel>(window, "dmxDevicePanel");
                    panel.Find<NumericUpDown>("dmxAddressNumericUpDown").Value = 10;
                    for (int channel = 1; channel <= 8; channel++)
                    {
                        panel.Find<ElriMex.Controls.CustomSilder>("ch" + channel + "DimmingSilder").Value = sliders[channel - 1];
                    }
                    // Polls inside the window until the file holds all eight values from offset
                    // 10, the start address set above; the assertion after Run checks the final
                    // file again.
                    FormRunner.WaitUntil(() => File.Exists(dmx512) && File.ReadAllBytes(dmx512).Skip(10).Take(8).SequenceEqual(expected));
                });

                Assert.Equal(expected, File.ReadAllBytes(dmx512).Skip(10).Take(8));
            }
        }

        [Fact]
        public void FirmwareUpdateDeliversTheImage()
        {
            using (StandInBox box = new StandInBox("rdm=454C00000001@1,454C00000002@3"))
            {
                DmxRdmProtocolImplement dmx = new DmxRdmProtocolImplement(box.Connect());
                DmxRdmDeviceParameter device = Device("454C00000002");
                byte[] image = Enumerable.Range(0, 500).Select(i => (byte)(i * 3 + 1)).ToArray();

                dmx.DownloadFirmware(image, device, 2, device.DownloadTimeout, percent => { });

                // The box writes the whole image for 0002 only; 0001 on the same line gets no
                // file.
                Assert.Equal(image, File.ReadAllBytes(Path.Combine(box.Dir, "rdm-454C00000002-firmware.bin")));
                Assert.False(File.Exists(Path.Combine(box.Dir, "rdm-454C00000001-firmware.bin")));
            }
        }
    }
}

/*
 * Drives the DALI panel of the main window through its own controls against the DALI gear a
 * StandInBox provides, then checks the outcome on the status line or by reading the gear back
 * through the program's DaliProtocolImplement. Each test starts a box with a gear list, scans, and
 * selects a tree node by short address, such as "A1". It then edits controls and clicks buttons
 * through the helpers below. Protected event raisers and private fields are reached through
 * reflection, and buttons on tabs are clicked only after their tab is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartKeyTool.Help;
using SmartKeyTool.ProtocolHandle;
using Xunit;

namespace SmartKeyTool.Tests
{
    /// <summary>
    /// The DALI panel in the main window, driven as a user drives it, against the stand-in's DALI bus.
    /// </summary>
    public class DaliPanelTests
    {
        /// <summary>
        /// The main window on the DALI bus with the gear its scan found in the device tree; the
        /// script gets the panel, the program's DALI protocol and the status line's texts.
        /// </summary>
        private static void RunPanel(string gear, Action<DaliDeviceInfoPanel, DaliProtocolImplement, List<string>> script)
        {
            // The number after @ in each gear entry is the short address, as the Select of "A1"
            // and DaliTests.Device(1) for the entry 8@1 show.
            using (StandInBox box = new StandInBox("dali=" + gear))
            {
                // Any dialog for which AnswerScan gives null is answered true.
                MainWindow.Run(box, Configure.CommunicationProtocol.DaliProtocol, window =>
                {
                    // The scan runs first, so the gear is in the device tree before the script
                    // selects it by name.
                    MainWindow.Click(window, "toolScanButton");
                    script(MainWindow.Field<DaliDeviceInfoPanel>(window, "daliDeviceInfoPanel"), MainWindow.Field<DaliProtocolImplement>(window, "daliProtocolImplement"), MainWindow.Statuses(window));
                }, (dialog, messages) => MainWindow.AnswerScan(dialog, messages) ?? true);
            }
        }

        /// <summary>
        /// Opens the button's tab, as a user must, and clicks the button.
        /// </summary>
        private static void Click(Control panel, string name)
        {
            // Button.PerformClick raises Click only while the button can be selected, so its tab
            // page is made the selected tab first; the cast needs the button to sit directly on a
            // TabPage, or it throws InvalidCastException.
            Button button = panel.Find<Button>(name);
            panel.Find<TabControl>("DaliParameterTabControl").SelectedTab = (TabPage)button.Parent;
            button.PerformClick();
        }

        private static void ReleaseMouse(Control control)
        {
            // OnMouseUp is protected on Control, so reflection raises a left-button release at 0,0
            // on the control, ending a move as a user's drag would.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        [Fact]
        public void SelectedDeviceIsReadIntoTheControls()
        {
            RunPanel("6@0,8@1", (panel, dali, statuses) =>
            {
                // Selecting Broadcast must leave the status list empty, so the single status
                // asserted after A1 comes from reading that gear.
                MainWindow.Select(panel, "Broadcast");
                Assert.Empty(statuses);

                MainWindow.Select(panel, "A1");

                Assert.Equal(new[] { "Read Parameter Success" }, statuses);
                Assert.Equal(254, panel.Find<ComboBox>("maxLevelcomboBox").SelectedIndex);
                Assert.Equal("7", panel.Find<ComboBox>("fadeRatecomboBox").Text);
                Assert.False(panel.Find<CheckBox>("sceneCheckBox3").Checked);
                // Only two current boxes are filled for this gear; the third stays empty.
                Assert.Equal(new[] { "700", "700", "" }, new[] { "currentTextBox1", "currentTextBox2", "currentTextBox3" }.Select(name => panel.Find<TextBox>(name).Text));
                Assert.Equal("2702", panel.Find<TextBox>("PhysicalWarmTextBox").Text);
                Assert.Equal("Enable", panel.Find<ComboBox>("cmb_DaliBusPowerSupplyState").Text);
                Assert.Equal("100", panel.Find<TextBox>("txtCLOLev1").Text);
                Assert.Equal("4000", panel.Find<TextBox>("txtCLOHour2").Text);
                Assert.Equal("1.00", panel.Find<TextBox>("txtSetModule").Text);
            });
        }

        [Fact]
        public void ButtonsAndSlidersReachTheGear()
        {
            RunPanel("8@2", (panel, dali, statuses) =>
            {
                // The object only names short address 2; each level is read into it from the bus
                // after the action.
                DaliDeviceParameter gear = DaliTests.Device(2);
                MainWindow.Select(panel, "A2");

                // The status line is blanked first, so that the same status shows again.
                Func<Action, string, int> levelAfter = (action, status) =>
                {
                    MainWindow.Field<ToolStripStatusLabel>(panel.FindForm(), "HandleStatusLabel").Text = "";
                    action();
                    FormRunner.WaitUntil(() => statuses.LastOrDefault() == status);
                    // The level is queried from the gear, so each number returned is what the gear
                    // holds, not what the panel shows.
                    dali.QueryActualLevel(gear);
                    return gear.ActualLevel;
                };
                // Traced from off: off gives 0, min gives 1, up raises it to 9, down lowers it
                // back to 1, and the dimming slider at 128 gives 128.
                Assert.Equal(0, levelAfter(() => Click(panel, "offButton"), "Control Success"));
                Assert.Equal(1, levelAfter(() => Click(panel, "minButton"), "Control Success"));
                Assert.Equal(9, levelAfter(() => Click(panel, "upButton"), "Control Success"));
                Assert.Equal(1, levelAfter(() => Click(panel, "downButton"), "Control Success"));
                Assert.Equal(128, levelAfter(() => CustomSilderAt(panel, "daliDimmingSilder", 128), "Dimming Success"));
                levelAfter(() => CustomSilderAt(panel, "ctAdjustSlider", 3333), "Dimming Success");
                // 3333 on the colour slider reads back as 300, which is 1000000 / 3333 rounded
                // down, the kelvin to mirek conversion.
                Assert.Equal(300, dali.QueryTCValue(gear));
            });
        }

        private static void CustomSilderAt(Control panel, string name, int value)
        {
            ElriMex.Controls.CustomSilder slider = panel.Find<ElriMex.Controls.CustomSilder>(name);
            // Setting Value is followed by the mouse release, after which these tests wait for the
            // dimming status.
            slider.Value = value;
            ReleaseMouse(slider);
        }

        [Fact]
        public void SceneSaveWritesOnlyTheTickedScenes()
        {
            RunPanel("6@0", (panel, dali, statuses) =>
            {
                DaliDeviceParameter gear = DaliTests.Device(0);
                // Scene 5 is written through the protocol, so the panel's read must show 50 in
                // sceneComboBox5.
                dali.SetDaliScene(gear, 5, 50);
                MainWindow.Select(panel, "A0");
                Assert.Equal("50", panel.Find<ComboBox>("sceneComboBox5").Text);

                panel.Find<CheckBox>("sceneCheckBox5").Checked = false;
                panel.Find<CheckBox>("sceneCheckBox2").Checked = true;
                panel.Find<ComboBox>("sceneComboBox2").SelectedIndex = 77;
                Click(panel, "sceneSaveButton");

                dali.ReadDeviceScene(gear);
                // Scene 2 holds 77 from the ticked box, scene 5 keeps 50 although its box was
                // unticked before saving, and scene 6, never set, reads 0xFF, the DALI value for
                // no scene.
                Assert.Equal(new byte[] { 77, 50, 0xFF }, new[] { gear.GetScene(2), gear.GetScene(5), gear.GetScene(6) });
            });
        }

        [Fact]
        public void GroupSaveWritesTheTickedGroups()
        {
            RunPanel("6@0", (panel, dali, statuses) =>
            {
                DaliDeviceParameter gear = DaliTests.Device(0);
                MainWindow.Select(panel, "A0");

                panel.Find<CheckBox>("groupCheckBox3").Checked = true;
                panel.Find<CheckBox>("groupCheckBox12").Checked = true;
                Click(panel, "groupSaveButton");

                dali.ReadDaliDeviceGroup(gear);
                // Group 3 is bit 3 of GroupL, 0x08, and group 12 is bit 4 of GroupH, 0x10, since
                // GroupH holds groups 8 to 15.
                Assert.Equal(new byte[] { 0x10, 0x08 }, new[] { gear.GroupH, gear.GroupL });
            });
        }

        [Fact]
        public void ParameterSaveWritesLevelsAndTcLimits()
        {
            RunPanel("8@1", (panel, dali, statuses) =>
            {
                DaliDeviceParameter gear = DaliTests.Device(1);
                MainWindow.Select(panel, "A1");

                panel.Find<ComboBox>("maxLevelcomboBox").SelectedIndex = 200;
                panel.Find<ComboBox>("fadeRatecomboBox").SelectedIndex = 4;
                panel.Find<CheckBox>("warmestCheckBox").Checked = true;
                panel.Find<TextBox>("warmestTextBox").Text = "3000";
                Click(panel, "parameterSaveButton");

                dali.InitDaliDevicesParameter(gear);
                // Max level index 200 is stored as 200, while fade rate index 4 is stored as 5, so
                // the fade list is one off from the rate.
                Assert.Equal(new byte[] { 200, 5 }, new[] { gear.MaxLevel, gear.FadeRate });
                // The warmest limit of 3000 is stored as 333, which is 1000000 / 3000 in mirek;
                // the cool limit is left unedited.
                Assert.Equal(new[] { 333, 153 }, new[] { gear.TCWarmValue, gear.TCCoolValue });
            });
        }

        [Fact]
        public void CurrentSaveWritesCurrentsAndBusPower()
        {
            RunPanel("8@1", (panel, dali, statuses) =>
            {
                DaliDeviceParameter gear = DaliTests.Device(1);
                MainWindow.Select(panel, "A1");

                panel.Find<TextBox>("currentTextBox1").Text = "500";
                panel.Find<TextBox>("currentTextBox2").Text = "650";
                panel.Find<ComboBox>("cmb_DaliBusPowerSupplyState").SelectedIndex = 0;
                Click(panel, "saveCurrentButton");

                dali.InitDaliDevicesParameter(gear);
                // Currents come back as strings in gear.Current; the combo's first entry stores 0
                // as the bus power state.
                Assert.Equal(new[] { "500", "650" }, gear.Current);
                Assert.Equal(0, gear.DaliBusPowerSupplyState);
            });
        }

        [Fact]
        public void ResetWithDeleteClearsTheShortAddress()
        {
            RunPanel("6@4", (panel, dali, statuses) =>
            {
                MainWindow.Select(panel, "A4");

                panel.Find<CheckBox>("deleteCheckBox").Checked = true;
                Click(panel, "resetButton");

                Assert.Contains("Reset Success", statuses);
                // With deleteCheckBox ticked, address 4 no longer answers a query afterwards, so
                // QueryBallast gives PackageNull.
                Assert.Equal(ReceiveAppPackage.PackageAck.PackageNull, dali.QueryBallast(4).AckCode);
            });
        }

        [Fact]
        public void ToolbarSaveWritesCloAndCheckAll()
        {
            RunPanel("6@0", (panel, dali, statuses) =>
            {
                DaliDeviceParameter gear = DaliTests.Device(0);
                MainWindow.Select(panel, "A0");

                // An hour edited while a level box is empty leaves the schedule as it was.
                panel.Find<TextBox>("txtCLOLev3").Text = "";
                panel.Find<TextBox>("txtCLOHour3").Text = "9000";
                panel.Find<TextBox>("txtCLOLev3").Text = "102";
                // Hours past the 127500 that one byte holds are refused, not stored.
                panel.Find<TextBox>("txtCLOHour16").Text = "130000";
                // Hours are stored as steps of 500 in one byte, 255 steps being 127500: 60000
                // becomes 120 at CLOTimeList[15], and 9000 becomes 18 at index 2, the third row.
                panel.Find<TextBox>("txtCLOHour16").Text = "60000";
                panel.Find<TextBox>("txtCLOLev16").Text = "120";
                panel.Find<TextBox>("txtSetModule").Text = "2,5";
                // The toolbar's save writes the CLO schedule and CheckAll together; the gear is
                // then read back in full.
                MainWindow.Click(panel, "saveParemeter");

                dali.InitDaliDevicesParameter(gear);
                Assert.Equal(120, gear.DaliCpClo.CLOLevelList[15]);
                Assert.Equal(new byte[] { 18, 120 }, new[] { gear.DaliCpClo.CLOTimeList[2], gear.DaliCpClo.CLOTimeList[15] });
                Assert.Equal(150u, gear.DaliCpCheckAll.MSB);
            });
        }

        [Fact]
        public void DriverInfoIsReadAndWritten()
        {
            RunPanel("6@0", (panel, dali, statuses) =>
            {
                MainWindow.Select(panel, "A0");

                // The read fills eight boxes from the gear's driver info; only power and minimum
                // current rate are edited before writing.
                Click(panel, "btnReadDriverInfo");
                string[] boxes = { "txtDesignVersion", "txtDriverTypeNum", "txtFirmwareSerialNum", "txtDriverVersion", "txtMaxPower", "txtMaxCurrent", "txtOutputChannelNum", "txtMinOutputCurrentRate" };
                Assert.Equal(new[] { "1.02", "258", "12345678", "1.05", "40", "1050", "1", "10" }, boxes.Select(name => panel.Find<TextBox>(name).Text));
                panel.Find<TextBox>("txtMaxPower").Text = "75";
                panel.Find<TextBox>("txtMinOutputCurrentRate").Text = "20";
                Click(panel, "btnWriteDriverInfo");

                // The writes are checked in the raw memory bank reads: max power at byte 14 of the
                // read with 0x10, the minimum current rate at byte 10 of the read with 0x11.
                Assert.Equal(75, dali.ReadMemoryBank(0, 0x10)[14]);
                Assert.Equal(20, dali.ReadMemoryBank(0, 0x11)[10]);

                // A field that does not convert fails the write.
                panel.Find<TextBox>("txtMaxPower").Text = "high";
                Click(panel, "btnWriteDriverInfo");
                // Only statuses containing Driver Info are compared, in order, so the failed write
                // shows as a third status after the successful read and write.
                Assert.Equal(new[] { "Read Driver Info Success", "Write Driver Info Success", "Write Driver Info Error" }, statuses.Where(status => status.Contains("Driver Info")));
            });
        }

        [Fact]
        public void DeleteFromTheTreeMenuRemovesTheShortAddress()
        {
            RunPanel("6@2,6@5", (panel, dali, statuses) =>
            {
                TreeNode node = MainWindow.Node(panel, "A5");

                // OnNodeMouseClick is protected on TreeView; a right-button click on A5 opens the
                // panel's private context menu, which reflection then reads to check that it
                // shows.
                typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(node.TreeView, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 0, 0) });
                ContextMenuStrip menu = (ContextMenuStrip)panel.GetType().GetField("deviceContextMenuStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                Assert.True(menu.Visible);
                menu.Items[0].PerformClick();

                // The first menu item removes only the clicked gear: address 5 stops answering
                // while address 2 still answers.
                Assert.Equal(ReceiveAppPackage.PackageAck.PackageNull, dali.QueryBallast(5).AckCode);
                Assert.Equal(ReceiveAppPackage.PackageAck.PackageValid, dali.QueryBallast(2).AckCode);
            });
        }

        [Fact]
        public void AllDeviceVersionsAreShown()
        {
            // The daliVersion option sets the version the gear report, so both rows read 4.02.
            using (StandInBox box = new StandInBox("dali=6@0,8@1", "daliVersion=4.02"))
            {
                List<string> shown = MainWindow.Run(box, Configure.CommunicationProtocol.DaliProtocol, window =>
                {
                    MainWindow.Click(window, "toolScanButton");
                    TreeView tree = MainWindow.Field<TreeView>(window, "devicesTree");
                    tree.SelectedNode = tree.Nodes[1];
                    // OnDoubleClick is protected on Control, so reflection raises it on the tree
                    // with Nodes[1] selected before btnRead opens the version form.
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { EventArgs.Empty });
                    window.Find<Button>("btnRead").PerformClick();
                }, (dialog, messages) =>
                {
                    bool? scan = MainWindow.AnswerScan(dialog, messages);
                    if (scan.HasValue)
                    {
                        return scan.Value;
                    }
                    if (dialog is InfoReadForm)
                    {
                        // Each version row is recorded as its first column, a space and its second
                        // column, giving "0 4.02" and "1 4.02".
                        messages.AddRange(dialog.Find<ListView>("lvVersion").Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text));
                    }
                    return true;
                });

                Assert.Equal(new[] { "Find 2 Devices", "DaliAddressDialog: DALI Addressing", "0 4.02", "1 4.02", "InfoReadForm: DeviceVersion" }, shown);
            }
        }
    }
}

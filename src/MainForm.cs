/*
 * The main window of a serial-port lighting tool. On load and after the settings dialog it opens
 * the configured COM port, picks the DALI, DMX or one-wire device panel, and resets the device
 * list to a single "Broadcast" entry. A one-second timer polls for the key box until it reports a
 * firmware version; the flag `findSmartKey` then gates scanning, reading, saving and firmware
 * actions. The tree view's node texts are the keys of `deviceDictionary`, so every tree action
 * looks its parameter object up by node text. All protocol handlers share one MAC frame layer and
 * one serial port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SmartKeyTool.ProtocolHandle;
using SmartKeyTool.Help;
using SmartKeyTool.Dimming;

using System.Threading;

namespace SmartKeyTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shown in the window title and passed to the About dialog as the tool's own version.
        /// </summary>
        private const string version = "V2.19.7.7";
        System.IO.Ports.SerialPort serialPort = null;
        /// <summary>
        /// Shared frame layer. The DALI, one-wire, key-box and DMX handlers are all built on this
        /// one instance, so they all talk over the same port.
        /// </summary>
        MacProtocolFrameImplement macProtocolFrameImplement = null;
        DaliProtocolImplement daliProtocolImplement = null;
        OneWireProtocolImplement OneWireProtocolImplement = null;
        SmartKeyProtocolImplement smartKeyProtocolImplement = null;
        DmxRdmProtocolImplement dmxRdmProtocolImplement = null;

        /// <summary>
        /// Maps tree node text to a parameter object. Its type follows the active protocol:
        /// DaliDeviceParameter, DmxRdmDeviceParameter or OneWireDeviceParameter.
        /// </summary>
        Dictionary<string, object> deviceDictionary = new Dictionary<string, object>();

        DaliDeviceInfoPanel daliDeviceInfoPanel;
        OneWireDevicePanel oneWireDevicePanel;
        DmxDevicePanel dmxDevicePanel;

        /// <summary>
        /// The panel currently shown in `deviceInfoPanel`. It stays null until LoadParameter finds
        /// a port, so the null checks before use are needed.
        /// </summary>
        DeviceInfoPanelControl deviceInfoPanelControl;

        ContextMenuStrip contextMenuStrip = null;

        /// <summary>
        /// Reads the configured name on every access and falls back to "Smart Key" when Configure
        /// returns null.
        /// </summary>
        public string ToolName
        {
            get
            {
                Configure configure = new Configure();
                string toolName = configure.GetToolName();
                if (toolName == null)
                {
                    return "Smart Key";
                }
                else
                {
                    return toolName;
                }
            }
        }

        /// <summary>
        /// Set to true only by the timer callback after a version string comes back. Nothing in
        /// this class sets it back to false.
        /// </summary>
        bool findSmartKey = false;
        /// <summary>
        /// Holds the last version string read from the box. It stays null until then, and About
        /// receives that null.
        /// </summary>
        string firmwareVersion = null;

        /// <summary>
        /// InitializeComponent must run first so the timer, labels and tree exist before they are
        /// used.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            this.Text = String.Format("{0} Network {1}",ToolName, version);

            smartKeyStatusLabel.Text = ToolName + ":";

            // The frame layer is created without a port. LoadParameter later connects it to the
            // chosen serial port.
            macProtocolFrameImplement = new MacToolBoxProtocolImplement(null);
            daliProtocolImplement = new DaliProtocolImplement(macProtocolFrameImplement);
            smartKeyProtocolImplement = new SmartKeyProtocolImplement(macProtocolFrameImplement);
            OneWireProtocolImplement = new OneWireProtocolImplement(macProtocolFrameImplement);
            dmxRdmProtocolImplement = new DmxRdmProtocolImplement(macProtocolFrameImplement);

            // Each panel gets `updateStatus`, so it can write progress text into the right-hand
            // status label.
            oneWireDevicePanel = new OneWireDevicePanel(OneWireProtocolImplement, new Action<string>(updateStatus));
            daliDeviceInfoPanel = new DaliDeviceInfoPanel(daliProtocolImplement, new Action<string>(updateStatus));
            dmxDevicePanel = new DmxDevicePanel(dmxRdmProtocolImplement, new Action<string>(updateStatus));

            checkSmartKeyTimer.Start();

            DimmingValue.InitGammaCurve();

            // The dictionary is still empty here, so this only clears the tree.
            UpdateDeviceTreeView();

            // Hooked up last, after every handler exists.
            macProtocolFrameImplement.macProtocolPhyLayerStatusHandle = SerialPortStatusHandle;
        }

        MacProtocolFrameImplement.MacPhyLayerStatus macPhyLayerStatus = MacProtocolFrameImplement.MacPhyLayerStatus.Disconnect;
        /// <summary>
        /// Reports changes in the port's link state. A repeated status returns early, so the label
        /// and the panel only change on a real transition, for example Disconnect to a connected
        /// state.
        /// </summary>
        private void SerialPortStatusHandle(object handle, MacProtocolFrameImplement.MacPhyLayerStatus status)
        {
            if (macPhyLayerStatus == status)
            {
                return;
            }

            macPhyLayerStatus = status;

            // Invoke runs the label and panel update on the UI thread, whichever thread reports
            // the status.
            this.Invoke(new Action(() => {
                    string port = "COM Port";
                    if(serialPort != null)
                    {
                        port = serialPort.PortName;
                    }

                    if (macPhyLayerStatus == MacProtocolFrameImplement.MacPhyLayerStatus.Disconnect)
                    {
                        ComStatusLabel.Text = port + " Inactive";

                        if(deviceInfoPanelControl != null)
                        {
                            deviceInfoPanelControl.Enabled = false;
                        }
                    }
                    else
                    {
                        ComStatusLabel.Text = port + " Active";

                        if (deviceInfoPanelControl != null)
                        {
                            deviceInfoPanelControl.Enabled = true;
                        }
                    }
                }
            ));
        }

        /// <summary>
        /// Rebuilds the tree for DMX. The broadcast entry is taken out of a copy of the dictionary,
        /// the rest is sorted with DeviceListComareByDmxAddressAsc, and broadcast is put back at
        /// the top. The dictionary itself is not changed.
        /// </summary>
        private void UpdateDmxDeviceTreeView()
        {
            //Remove the broadcast device to 
            devicesTree.Nodes.Clear();

            List<KeyValuePair<string, object>> deviceList = deviceDictionary.ToList();

            // A placeholder with the key "null" means no broadcast entry was found, so nothing is
            // reinserted.
            KeyValuePair<string, object> broadcastKv = new KeyValuePair<string, object>("null", null);
            foreach (KeyValuePair<string, object> kv in deviceList)
            {
                DmxRdmDeviceParameter parameter = kv.Value as DmxRdmDeviceParameter;
                if (parameter.IsBroadcastDevice())
                {
                    // The item is removed from the list copy while looping over it. This is only
                    // allowed because the loop breaks right after.
                    deviceList.Remove(kv);
                    broadcastKv = kv;
                    break;
                }
            }

            deviceList.Sort(new DeviceListComareByDmxAddressAsc());

            if (broadcastKv.Key != "null")
            {
                deviceList.Insert(0, broadcastKv);
            }

            foreach (KeyValuePair<string, object> kv in deviceList)
            {
                TreeNode node = new TreeNode(kv.Key);
                devicesTree.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Adds one node per dictionary key, in the dictionary's own order. Node text equals the
        /// key, and later lookups depend on that.
        /// </summary>
        private void UpdateDeviceTreeView()
        {
            devicesTree.Nodes.Clear();

            foreach (KeyValuePair<string, object> kv in deviceDictionary)
            {
                TreeNode node = new TreeNode(kv.Key);
                devicesTree.Nodes.Add(node);
            }
        }

        /// <summary>
        /// LoadParameter clears `deviceInfoPanel` before adding one panel, so this loop normally
        /// reaches only the active panel.
        /// </summary>
        private void DisablePanelAction()
        {
            foreach (DeviceInfoPanelControl UC in deviceInfoPanel.Controls)
            {
                UC.DisablePanelFunction();
            }
        }

        /// <summary>
        /// The dialog is modal. After it closes, LoadParameter applies any new port or protocol
        /// choice.
        /// </summary>
        private void toolStripSettingButton_Click(object sender, EventArgs e)
        {
            SettingForm settingForm = new SettingForm();

            DisablePanelAction();

            settingForm.ShowDialog(this);

            LoadParameter(null, null);
        }

        /// <summary>
        /// Also runs as the form's Load handler. With no active port it only marks the port
        /// inactive; otherwise it connects at 256000 baud and swaps panels by protocol.
        /// </summary>
        private void LoadParameter(object sender, EventArgs e)
        {
            System.IO.Ports.SerialPort port = SerialPortHelp.GetActiveComPort();

            if (port == null)
            {
                ComStatusLabel.Text = "COM Port Inactive";
                if (deviceInfoPanelControl != null)
                {
                    deviceInfoPanelControl.Enabled = false;
                }
            }
            else
            {
                ComStatusLabel.Text = port.PortName + ":Active";

                serialPort = port;
                serialPort.BaudRate = 256000;
                macProtocolFrameImplement.Connect(serialPort);

                Configure configure = new Configure();
                // Send Command (OneWireCommandDlg) talks to the one-wire driver.
                sendCommandButton.Visible = configure.GetCommunicationProtocol() == Configure.CommunicationProtocol.OneWireProtocol;
                // Each branch rebuilds only when its panel is not already shown. Reloading with
                // the same protocol keeps the devices already scanned.
                if (configure.GetCommunicationProtocol() == Configure.CommunicationProtocol.OneWireProtocol)
                {
                    dmxDevicePanel.Enabled = false;
                    if (!deviceInfoPanel.Controls.Contains(oneWireDevicePanel))
                    {
                        deviceInfoPanel.Controls.Clear();
                        deviceInfoPanel.Controls.Add(oneWireDevicePanel);

                        deviceDictionary.Clear();
                        deviceInfoPanelControl = oneWireDevicePanel;
                        deviceDictionary.Add("Broadcast", new OneWireDeviceParameter());
                        UpdateDeviceTreeView();
                    }
                }
                else if (configure.GetCommunicationProtocol() == Configure.CommunicationProtocol.DMXProtocol)
                {
                    dmxDevicePanel.Enabled = true;
                    if (!deviceInfoPanel.Controls.Contains(dmxDevicePanel))
                    {
                        deviceInfoPanel.Controls.Clear();
                        deviceInfoPanel.Controls.Add(dmxDevicePanel);

                        deviceDictionary.Clear();
                        deviceInfoPanelControl = dmxDevicePanel;
                        // The DMX broadcast entry is built from six bytes of 255.
                        deviceDictionary.Add("Broadcast", new DmxRdmDeviceParameter(new byte[] { 255, 255, 255, 255, 255, 255 }));
                        UpdateDeviceTreeView();
                    }
                }
                else
                {
                    dmxDevicePanel.Enabled = false;
                    if (!deviceInfoPanel.Controls.Contains(daliDeviceInfoPanel))
                    {
                        deviceInfoPanel.Controls.Clear();
                        deviceInfoPanel.Controls.Add(daliDeviceInfoPanel);
                        deviceInfoPanelControl = daliDeviceInfoPanel;
                        // The context menu field is assigned only in the DALI branch.
                        contextMenuStrip = daliContextMenuStrip;

                        deviceDictionary.Clear();
                        deviceDictionary.Add("Broadcast", new DaliDeviceParameter((byte)255, DaliDeviceParameter.DaliDeviceParameterType.broadcastType));
                        UpdateDeviceTreeView();
                    }
                }

                // Even with a port open, the panel stays disabled until the key box has answered
                // the version query.
                if (deviceInfoPanelControl != null)
                {
                    deviceInfoPanelControl.Enabled = findSmartKey;
                }
            }
        }

        /// <summary>
        /// Timer tick, every 1000 ms. If the port check fails, the timer stays enabled and polling
        /// goes on; the panel's enabled state just follows `findSmartKey`.
        /// </summary>
        private void CheckSmartKeyTimerEvent(object sender, EventArgs e)
        {
            if (!macProtocolFrameImplement.CheckConnect(serialPort))
            {
                this.Invoke(new Action(() =>
                {
                    deviceInfoPanel.Enabled = findSmartKey;
                }));

                return;
            }

            Func<string> getVersion = new Func<string>(smartKeyProtocolImplement.GetDeviceVersion);
            // The version query runs on a worker thread. The callback must go through Invoke
            // before it touches any control. An exception from EndInvoke or from the UI work
            // turns the timer back on, so the box is asked again on the next tick.
            getVersion.BeginInvoke(ar => {
                try
                {
                    string result = getVersion.EndInvoke(ar);
                    this.Invoke(new Action(() =>
                    {
                        if (result == null)
                        {
                            checkSmartKeyTimer.Enabled = true;
                        }
                        else
                        {
                            smartKeyStatusLabel.Text = ToolName + ": " + result;
                            firmwareVersion = result;

                            Configure configure = new Configure();

                            findSmartKey = true;

                            deviceInfoPanel.Enabled = findSmartKey;
                            if (deviceInfoPanelControl != null)
                            {
                                deviceInfoPanelControl.Enabled = findSmartKey;
                            }

                            // Versions compare part by part as numbers, so "10.01" is newer than
                            // "2.03".
                            if (new Version(result).CompareTo(new Version(configure.GetSmartKeyMinVersion())) < 0)
                            {
                                DialogResult ret = MessageBox.Show("Need update " + ToolName + " version to V" + configure.GetSmartKeyMinVersion(), "Warning", MessageBoxButtons.OKCancel);

                                if (ret == DialogResult.OK)
                                {
                                    // For example, with the default name the file is "Smart
                                    // KeyFirmware.bin" in the application's start folder.
                                    String fileName = ToolName + "Firmware.bin";
                                    String path = System.IO.Path.Combine(Application.StartupPath, fileName);

                                    FirmwareDownloadDialog downloadDialog = new FirmwareDownloadDialog(
                                        smartKeyProtocolImplement, new SmartKeyDeviceParameter(), path);

                                    downloadDialog.ShowDialog(this);

                                    checkSmartKeyTimer.Enabled = true;
                                }
                            }
                        }
                    }));
                }
                catch (Exception)
                {
                    if (!this.IsDisposed)
                    {
                        this.Invoke(new Action(() => checkSmartKeyTimer.Enabled = true));
                    }
                }

            }, null);

            // The timer is switched off as soon as the version query has been started, so ticks
            // cannot pile up while one query is still running. The callback turns it back on only
            // when no version came back, after a failed query or after a firmware download. Once a
            // version is read and no update is chosen, polling stays off.
            checkSmartKeyTimer.Enabled = false;
        }

        /// <summary>
        /// The callback handed to the device panels. It replaces the status label text.
        /// </summary>
        private void updateStatus(string text)
        {
            HandleStatusLabel.Text = text;
        }

        /// <summary>
        /// Opens the DALI or DMX address scan dialog, and that dialog fills `deviceDictionary`. The
        /// tree is rebuilt afterwards, and the DMX view puts broadcast first. When the one-wire
        /// panel is active, neither branch matches and nothing happens.
        /// </summary>
        private void toolScanButton_Click(object sender, EventArgs e)
        {
            if (findSmartKey)
            {
                if (deviceInfoPanel.Controls.Contains(daliDeviceInfoPanel))
                {
                    DaliAddressDialog daliAddressDialog = new DaliAddressDialog(daliProtocolImplement, deviceDictionary, null);
                    daliAddressDialog.ShowDialog(this);

                    UpdateDeviceTreeView();
                }
                else if (deviceInfoPanel.Controls.Contains(dmxDevicePanel))
                {
                    DisablePanelAction();

                    DmxRdmDeivceAddressScanDialog dmxAddressScanDialog = new DmxRdmDeivceAddressScanDialog(dmxRdmProtocolImplement, deviceDictionary, null);
                    dmxAddressScanDialog.ShowDialog(this);
                    UpdateDmxDeviceTreeView();
                }
            }
            else
            {
                //Timeout, can not find Smart or DimMate device.
                if (!findSmartKey)
                {
                    ShowSmartKeyNotConnectWarningDlg();
                }
            }
        }

        /// <summary>
        /// Loads the selected node's parameter into the active panel. With no selection it uses the
        /// first node; with an empty tree it does nothing. `refresh` is true from the Read button
        /// and false on tree selection.
        /// </summary>
        private void SetSelectParameter(bool refresh)
        {
            if (!findSmartKey)
            {
                ShowSmartKeyNotConnectWarningDlg();
            }
            else
            {
                TreeNode treeNode = devicesTree.SelectedNode;
                if (treeNode == null)
                {
                    if (devicesTree.Nodes.Count == 0)
                    {
                        return;
                    }
                    treeNode = devicesTree.Nodes[0];
                }

                string key = treeNode.Text;
                // A node text that is not a key in the dictionary is skipped without a message.
                if (deviceDictionary.ContainsKey(key))
                {
                    object parameter = deviceDictionary[key];

                    if (findSmartKey)
                    {
                        deviceInfoPanel.Enabled = findSmartKey;
                        deviceInfoPanelControl.Enabled = findSmartKey;
                        deviceInfoPanelControl.SetPanelParameter(parameter, refresh);
                    }
                }
            }
        }


        /// <summary>
        /// AfterSelect handler. It stays silent while no key box has been found, unlike Read, which
        /// shows a warning.
        /// </summary>
        private void SelectDeviceTreeNode(object sender, TreeViewEventArgs e)
        {
            if (!findSmartKey)
            {
                return;
            }

            SetSelectParameter(false);
        }

        private void ShowSmartKeyNotConnectWarningDlg()
        {
            MessageBox.Show("Can not find the " + ToolName + " device", "Warning!");
        }

        /// <summary>
        /// Panel actions are disabled before the active panel starts its own firmware update.
        /// </summary>
        private void firmwareUpgrade_Click(object sender, EventArgs e)
        {
            if (!findSmartKey)
            {
                ShowSmartKeyNotConnectWarningDlg();
            }
            else
            {
                DisablePanelAction();
                deviceInfoPanelControl.UpdateFirmware();
            }
        }

        /// <summary>
        /// Reads with refresh set to true, so the panel asks the device instead of only showing
        /// stored values.
        /// </summary>
        private void ReadParameter_Click(object sender, EventArgs e)
        {
            deviceInfoPanel.Enabled = findSmartKey;
            SetSelectParameter(true);
        }

        private void AboutButton_Click(object sender, EventArgs e)
        {
            About dlg = new About(firmwareVersion, version, ToolName);
            dlg.ShowDialog(this);

            if (dlg.FirmwareDownload)
            {
                // Unlike the update offered by the timer, no file path is passed here. Afterwards
                // the timer is turned back on so the box's version is read again.
                FirmwareDownloadDialog downloadDialog = new FirmwareDownloadDialog(
                     smartKeyProtocolImplement, new SmartKeyDeviceParameter(), null);

                downloadDialog.ShowDialog(this);

                checkSmartKeyTimer.Enabled = true;
            }
        }

        //Intentify the node which be right click, then pop menu strip
        private void devicesTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode treeNode = e.Node;
                string key = treeNode.Text;

                if (deviceDictionary.ContainsKey(key))
                {
                    object parameter = deviceDictionary[key];
                    if (findSmartKey)
                    {
                        deviceInfoPanelControl.ShowTreeNodeContextMenu((Control)sender, e.Node, parameter);
                    }
                }
            }
        }

        /// <summary>
        /// Falls back to the "Broadcast" key when nothing is selected. The lookup only decides
        /// whether the save runs; SaveAllParameter gets no parameter.
        /// </summary>
        private void saveParemeter_Click(object sender, EventArgs e)
        {
            if (!findSmartKey)
            {
                ShowSmartKeyNotConnectWarningDlg();
            }
            else
            {
                TreeNode treeNode = devicesTree.SelectedNode;

                string key = "Broadcast";
                if (treeNode != null)
                {
                    key = treeNode.Text;
                }

                if (deviceDictionary.ContainsKey(key))
                {
                    object parameter = deviceDictionary[key];

                    if (findSmartKey)
                    {
                        deviceInfoPanelControl.SaveAllParameter();
                    }
                }
            }
        }

        /// <summary>
        /// The button is only visible in one-wire mode, because LoadParameter sets its Visible flag
        /// from the configured protocol.
        /// </summary>
        private void sendCommandButton_Click(object sender, EventArgs e)
        {
            OneWireCommandDlg dlg = new OneWireCommandDlg(OneWireProtocolImplement);
            dlg.ShowDialog();
        }

        /// <summary>
        /// DoubleClick handler. It does the same as the AfterSelect overload above.
        /// </summary>
        private void SelectDeviceTreeNode(object sender, EventArgs e)
        {
            if (!findSmartKey)
            {
                return;
            }

            SetSelectParameter(false);
        }

        /// <summary>
        /// Reads the number after the last "A" in each node text. "Device A12" gives 12.
        /// "Broadcast" has no capital A, so it is skipped. An "A" at position 0 is skipped as well.
        /// </summary>
        public List<byte> GetAddressList()
        {
            List<byte> addressList = new List<byte>();
            if (devicesTree.Nodes.Count > 0)
            {
                foreach (TreeNode node in devicesTree.Nodes)
                {
                    string key = node.Text;
                    if (key != null && key != String.Empty)
                    {
                        //"Device A078"
                        int index = key.LastIndexOf("A");
                        if (index > 0)
                        {
                            string addr = key.Substring(index + 1);

                            int address = 0;
                            // Only values 0 to 63 are accepted. "Device A078" parses to 78, so the
                            // message is shown and the loop stops. The addresses collected before
                            // it are still returned.
                            if (Int32.TryParse(addr, out address) && address < 64)
                            {
                                addressList.Add((byte)address);
                            }
                            else
                            {
                                MessageBox.Show("Address error: " + key);
                                break;
                            }
                        }
                    }
                }
            }

            return addressList;
        }
    }
}

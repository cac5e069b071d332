/*
 * A WinForms dialog that runs RDM discovery, start-address writes and identify switching on
 * thread-pool threads. It starts each one with a delegate's BeginInvoke, so the protocol code and
 * its callbacks run off the UI thread. Every callback that touches controls goes through Invoke.
 * The busy and abort flags are the state shared between the two sides. A search must begin by
 * clearing the dictionary and adding the Broadcast entry, because the finished message subtracts
 * that one entry from the count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using SmartKeyTool.ProtocolHandle;

namespace SmartKeyTool
{
    /// <summary>
    /// RDM discovery, the DMX counterpart of DaliAddressDialog: it fills the shared device
    /// dictionary with "Broadcast" and one entry per device found, keyed by its UID, and lists the
    /// devices. Start addresses edited in the list are written with Set Address, and a device's
    /// Identify box switches its identify on and off.
    /// </summary>
    public partial class DmxRdmDeivceAddressScanDialog : Form
    {
        private DmxRdmProtocolImplement dmxRdmProtocolImplement;
        private Dictionary<string, object> deviceDictionary;
        private Action<string> updateStatus;
        /// <summary>
        /// Set on the UI thread and read on the search thread through the callbacks' return value;
        /// volatile makes the worker see the new value.
        /// </summary>
        private volatile bool abort;
        /// <summary>
        /// True from the start of a search or write until FinishBusy. Identify clicks and closing
        /// are refused while it is set, and a click on the search button then means "abort".
        /// </summary>
        private bool busy;

        public DmxRdmDeivceAddressScanDialog(DmxRdmProtocolImplement dmxRdmProtocolImplement, Dictionary<string, object> deviceDictionary, Action<string> updateStatus = null)
        {
            InitializeComponent();
            this.dmxRdmProtocolImplement = dmxRdmProtocolImplement;
            this.deviceDictionary = deviceDictionary;
            this.updateStatus = updateStatus;
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            // A second click during a search only raises the abort flag; AutoAddressDevices
            // receives it as the return value of its next progress or found callback.
            if (busy)
            {
                abort = true;
                return;
            }
            abort = false;
            SetBusy(true, "Abort");
            deviceDictionary.Clear();
            // Added first, so SearchFinishCallback's Count - 1 counts found devices only.
            deviceDictionary.Add("Broadcast", new DmxRdmDeviceParameter(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }));
            deviceGridView.Rows.Clear();
            Action<Func<ulong, bool>, Func<DmxRdmDeviceParameter, bool>, bool> search = dmxRdmProtocolImplement.AutoAddressDevices;
            // The checkbox is read here on the UI thread; AutoAddressDevices, the two callbacks it
            // calls and SearchFinishCallback all run on a pool thread.
            search.BeginInvoke(SearchProcessCallback, DeviceFoundCallback, autoAddressCheckBox.Checked, SearchFinishCallback, null);
        }

        /// <summary>
        /// Shows the upper bound of the UID range being searched; returns the abort flag.
        /// </summary>
        private bool SearchProcessCallback(ulong upperBound)
        {
            // X12 pads to twelve hex digits, e.g. 0x1234 shows as 000000001234; Invoke blocks the
            // search until the label is updated.
            Invoke(new Action(() => progressLabel.Text = "Search " + upperBound.ToString("X12") + "   Found " + deviceGridView.Rows.Count));
            return abort;
        }

        private bool DeviceFoundCallback(DmxRdmDeviceParameter device)
        {
            Invoke(new Action(() =>
            {
                // The indexer replaces an entry for a UID already present, where Add would throw.
                deviceDictionary[device.GetDeviceAddress()] = device;
                // Values follow the grid's column order; the empty string fills the result column
                // that Set Address later writes.
                int index = deviceGridView.Rows.Add(device.GetDeviceAddress(), device.DeviceLabel, device.Version,
                    device.CurrentPersonality, device.DmxStartAddress, device.FootPrint, device.IdentifyDevice > 0, "");
                // The Tag keeps the parameter object, so the set-address, identify and written
                // callbacks find the device from its row.
                deviceGridView.Rows[index].Tag = device;
            }));
            return abort;
        }

        private void SearchFinishCallback(IAsyncResult ir)
        {
            string message;
            try
            {
                AsyncResult result = (AsyncResult)ir;
                Action<Func<ulong, bool>, Func<DmxRdmDeviceParameter, bool>, bool> search = (Action<Func<ulong, bool>, Func<DmxRdmDeviceParameter, bool>, bool>)result.AsyncDelegate;
                // EndInvoke rethrows an exception from AutoAddressDevices, which turns the message
                // into "Search Error".
                search.EndInvoke(ir);
                // E.g. Broadcast plus three devices gives "Find 3 Devices".
                message = "Find " + (deviceDictionary.Count - 1) + " Devices";
            }
            catch (Exception)
            {
                message = "Search Error";
            }
            Invoke(new Action(() =>
            {
                // FinishBusy clears busy, which lets the dialog close again.
                FinishBusy(message);
                if (updateStatus != null)
                {
                    updateStatus(message);
                }
                MessageBox.Show(message, "Message");
            }));
        }

        /// <summary>
        /// Writes the start address of every listed device and marks each row with the result.
        /// </summary>
        private void setAddressButton_Click(object sender, EventArgs e)
        {
            List<DmxRdmDeviceParameter> devices = new List<DmxRdmDeviceParameter>();
            foreach (DataGridViewRow row in deviceGridView.Rows)
            {
                DmxRdmDeviceParameter device = (DmxRdmDeviceParameter)row.Tag;
                // The typed address is stored in the device object before the write;
                // Convert.ToInt32 gives 0 for an empty (null) cell and throws for non-numeric
                // text, before anything is sent.
                device.DmxStartAddress = Convert.ToInt32(row.Cells["dmxAddressCBText"].Value);
                row.Cells["resultColumn"].Value = "";
                devices.Add(device);
            }
            SetBusy(true, "Search");
            Action<List<DmxRdmDeviceParameter>, Action<DmxRdmDeviceParameter, bool>> write = dmxRdmProtocolImplement.WriteDmxStartAddress;
            write.BeginInvoke(devices, AddressWrittenCallback, WriteFinishCallback, null);
        }

        private void AddressWrittenCallback(DmxRdmDeviceParameter device, bool success)
        {
            Invoke(new Action(() =>
            {
                // Rows are matched by reference to the Tag object passed back by
                // WriteDmxStartAddress.
                DataGridViewRow row = deviceGridView.Rows.Cast<DataGridViewRow>().First(r => r.Tag == device);
                row.Cells["dmxAddressCBText"].Value = device.DmxStartAddress;
                row.Cells["resultColumn"].Value = success ? "OK" : "Fail";
            }));
        }

        private void WriteFinishCallback(IAsyncResult ir)
        {
            // Stays a success unless EndInvoke throws; a device that fails shows "Fail" in its row
            // without changing this message.
            string message = "Set Address Success";
            try
            {
                AsyncResult result = (AsyncResult)ir;
                Action<List<DmxRdmDeviceParameter>, Action<DmxRdmDeviceParameter, bool>> write = (Action<List<DmxRdmDeviceParameter>, Action<DmxRdmDeviceParameter, bool>>)result.AsyncDelegate;
                write.EndInvoke(ir);
            }
            catch (Exception)
            {
                message = "Set Address Error";
            }
            Invoke(new Action(() => FinishBusy(message)));
        }

        /// <summary>
        /// A tick in the Identify column switches the device's identify on, a clear switches it off.
        /// </summary>
        private void deviceGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header; clicks in other columns are ignored.
            if (busy || e.RowIndex < 0 || deviceGridView.Columns[e.ColumnIndex].Name != "identifyColumn")
            {
                return;
            }
            // Without the commit, the checkbox cell would still hold the value from before this
            // click.
            deviceGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            DataGridViewRow row = deviceGridView.Rows[e.RowIndex];
            DmxRdmDeviceParameter device = (DmxRdmDeviceParameter)row.Tag;
            device.IdentifyDevice = Convert.ToBoolean(row.Cells[e.ColumnIndex].Value) ? 1 : 0;
            Action<DmxRdmDeviceParameter> identify = dmxRdmProtocolImplement.WirteIdentifyDevice;
            // The outcome reaches progressLabel through IdentifyFinishCallback; busy is not set
            // for an identify.
            identify.BeginInvoke(device, IdentifyFinishCallback, null);
        }

        private void IdentifyFinishCallback(IAsyncResult ir)
        {
            string message = "Identify Success";
            try
            {
                AsyncResult result = (AsyncResult)ir;
                Action<DmxRdmDeviceParameter> identify = (Action<DmxRdmDeviceParameter>)result.AsyncDelegate;
                identify.EndInvoke(ir);
            }
            catch (Exception)
            {
                message = "Identify Error";
            }
            Invoke(new Action(() => progressLabel.Text = message));
        }

        /// <summary>
        /// Ends a search or an address write: sorts the list by DMX address and shows the result.
        /// </summary>
        private void FinishBusy(string message)
        {
            deviceGridView.Sort(new GridReadOnlyeComare());
            progressLabel.Text = message;
            SetBusy(false, "Search");
        }

        private void SetBusy(bool isBusy, string searchText)
        {
            // The search button reads "Abort" during a search; setAddressButton and the checkbox
            // are disabled for as long as busy is set.
            busy = isBusy;
            searchButton.Text = searchText;
            setAddressButton.Enabled = !isBusy;
            autoAddressCheckBox.Enabled = !isBusy;
        }

        /// <summary>
        /// Closing is refused while the bus is in use, since the callbacks Invoke on the dialog.
        /// </summary>
        private void ClosingEventHandle(object sender, FormClosingEventArgs e)
        {
            if (busy)
            {
                e.Cancel = true;
            }
        }
    }
}

/*
 * Reads and writes the driver info in memory banks 16 and 17 of the device that selectedDevice
 * returns, moving values between those banks and named text boxes. The blocking bank reads and
 * writes run on a thread-pool delegate, while the caller's thread waits in ShowProgress.
 * Completion goes back to the UI thread through driverInfoPanel.Invoke, which fills the text boxes
 * or reports success to the callback. ProgressFormInstance must be set before either async call,
 * or no dialog appears and the call returns at once. Operate mode 0xFF is set before any bank 17
 * access and reset to 0 afterwards.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using SmartKeyTool.ProtocolHandle;

namespace SmartKeyTool
{
    /// <summary>
    /// Reads and writes the driver info of the DALI device shown in the panel: its memory banks
    /// 16 (hardware version, firmware type, serial number, firmware version, maximum power) and 17
    /// (maximum current, channel count, minimum current and its rate), shown in the text boxes of
    /// the driver info tab. Offset 2 of each bank is the lock byte, 0x55 when read-only.
    /// </summary>
    public class DaliProtocolDeviceHandle
    {
        private const byte DRIVER_INFO_BANK = 0x10;
        private const byte CURRENT_INFO_BANK = 0x11;
        private const byte READ_ONLY = 0x55;

        private DaliProtocolImplement daliProtocolImplement;
        private Func<DaliDeviceParameter> selectedDevice;

        public DaliProtocolDeviceHandle(DaliProtocolImplement daliProtocolImplement, Func<DaliDeviceParameter> selectedDevice)
        {
            this.daliProtocolImplement = daliProtocolImplement;
            this.selectedDevice = selectedDevice;
        }

        /// <summary>
        /// shown while a read or write runs; the callback closes it
        /// </summary>
        public ProgressForm ProgressFormInstance { get; set; }

        public bool IsOpenedSerialPort()
        {
            return daliProtocolImplement.MacProtocolFrameHandler.CheckConnect(null);
        }

        public void CloseSerialPort()
        {
            daliProtocolImplement.MacProtocolFrameHandler.Disconnect(null);
        }

        /// <summary>
        /// Reads the driver info into the driver info controls; callback gets the result on the UI thread.
        /// </summary>
        public void ReadDriverInfoAsync(Control driverInfoPanel, Action<bool> callback)
        {
            Func<DaliDeviceParameter, DaliProtocolDriverInfo> read = ReadDriverInfo;
            // The device is picked on the calling thread, before the background work starts.
            DaliDeviceParameter device = selectedDevice();
            read.BeginInvoke(device, ir =>
            {
                DaliProtocolDriverInfo driverInfo = null;
                // Any exception from the read leaves driverInfo null, and the callback then
                // receives false. For example, a bank array shorter than 15 bytes makes an index
                // throw.
                try
                {
                    driverInfo = read.EndInvoke(ir);
                }
                catch (Exception)
                {
                }
                // Text boxes may only be touched on the UI thread, so the result is marshalled
                // there.
                driverInfoPanel.Invoke(new Action(() =>
                {
                    if (driverInfo != null)
                    {
                        ShowDriverInfo(driverInfoPanel, driverInfo);
                    }
                    callback(driverInfo != null);
                }));
            }, null);
            // When ProgressFormInstance is set, this blocks in a modal dialog until that form is
            // closed.
            ShowProgress();
        }

        /// <summary>
        /// Writes the driver info from the driver info controls; callback gets the result on the UI thread.
        /// </summary>
        public void WriteDriverInfoAsync(Control driverInfoPanel, Action<bool> callback)
        {
            Action<DaliDeviceParameter, string[]> write = WriteDriverInfo;
            DaliDeviceParameter device = selectedDevice();
            // TakeDriverInfo runs here on the calling thread, so the background write only ever
            // sees strings.
            write.BeginInvoke(device, TakeDriverInfo(driverInfoPanel), ir =>
            {
                // WriteDriverInfo returns nothing, so success means no exception. That includes
                // parse errors: Convert throws FormatException or OverflowException on bad text.
                bool result = true;
                try
                {
                    write.EndInvoke(ir);
                }
                catch (Exception)
                {
                    result = false;
                }
                driverInfoPanel.Invoke(new Action(() => callback(result)));
            }, null);
            ShowProgress();
        }

        private void ShowProgress()
        {
            if (ProgressFormInstance != null)
            {
                ProgressFormInstance.ShowDialog();
            }
        }

        private DaliProtocolDriverInfo ReadDriverInfo(DaliDeviceParameter device)
        {
            byte shortAddress = (byte)device.ShortAddress;
            byte[] bank16 = daliProtocolImplement.ReadMemoryBank(shortAddress, DRIVER_INFO_BANK);
            // Bank 17 is read only while operate mode 0xFF is set, and mode 0 is restored straight
            // after.
            daliProtocolImplement.SetDeviceOperateMode(device, 0xFF);
            byte[] bank17 = daliProtocolImplement.ReadMemoryBank(shortAddress, CURRENT_INFO_BANK);
            daliProtocolImplement.SetDeviceOperateMode(device, 0);
            DaliProtocolDriverInfo driverInfo = new DaliProtocolDriverInfo();
            driverInfo.Bank16IsReadonly = bank16[2] == READ_ONLY;
            // Minor part is zero-padded: bytes 1 and 5 give "1.05".
            driverInfo.DesignVersion = bank16[3] + "." + bank16[4].ToString("D2");
            // Big-endian 16-bit value: bytes 0x01, 0x2C give 300.
            driverInfo.DriverTypeNum = (bank16[5] << 8 | bank16[6]).ToString();
            // BitConverter reads offsets 7 to 10 in machine order, and NetworkToHostOrder reorders
            // them so that offset 7 is most significant. For example, 00 00 01 00 gives 256. The
            // uint cast keeps values with the top bit set positive.
            driverInfo.FirmwareSerialNum = ((uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(bank16, 7))).ToString();
            driverInfo.DriverVersion = bank16[11] + "." + bank16[12].ToString("D2");
            driverInfo.MaxPower = bank16[13] << 8 | bank16[14];
            driverInfo.Bank17IsReadonly = bank17[2] == READ_ONLY;
            driverInfo.MaxCurrent = bank17[5] << 8 | bank17[6];
            driverInfo.OutputChannelNum = bank17[7];
            driverInfo.MinOutputCurrentRate = bank17[10];
            return driverInfo;
        }

        /// <summary>
        /// Converts the texts of the driver info controls, in TakeDriverInfo's order: bank16 goes
        /// to offsets 3 to 14; bank17 holds the maximum current and channel count for offsets 5 to
        /// 7 and the minimum current rate for offset 10.
        /// </summary>
        private void WriteDriverInfo(DaliDeviceParameter device, string[] driverInfo)
        {
            // Split gives "1.05" as "1" and "05", which Convert.ToByte turns into 1 and 5, so the
            // "D2" display round-trips. Text without a dot makes the [1] index throw.
            string[] designVersion = driverInfo[0].Split('.');
            // ToUInt16 limits the type to 0 through 65535 and throws above that.
            int driverType = Convert.ToUInt16(driverInfo[1]);
            // Inverse of the read: the uint is reinterpreted as int and put into network order, so
            // serialNum[0] is the most significant byte.
            byte[] serialNum = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)Convert.ToUInt32(driverInfo[2])));
            string[] driverVersion = driverInfo[3].Split('.');
            int maxPower = Convert.ToInt32(driverInfo[4]);
            int maxCurrent = Convert.ToInt32(driverInfo[5]);
            // Index i of this array is written to bank offset i + 3, so serialNum[0] lands at
            // offset 7, matching the read layout.
            byte[] bank16 = new byte[]
            {
                Convert.ToByte(designVersion[0]), Convert.ToByte(designVersion[1]), (byte)(driverType >> 8), (byte)driverType,
                serialNum[0], serialNum[1], serialNum[2], serialNum[3],
                Convert.ToByte(driverVersion[0]), Convert.ToByte(driverVersion[1]), (byte)(maxPower >> 8), (byte)maxPower,
            };
            // Packs two separate ranges: the first three bytes go to offsets 5 to 7 and the last
            // byte to offset 10. Offsets 8 and 9 are not written.
            byte[] bank17 = new byte[] { (byte)(maxCurrent >> 8), (byte)maxCurrent, Convert.ToByte(driverInfo[6]), Convert.ToByte(driverInfo[7]) };
            daliProtocolImplement.WriteMemBank(device, DRIVER_INFO_BANK, 3, bank16, 0, bank16.Length);
            daliProtocolImplement.SetDeviceOperateMode(device, 0xFF);
            daliProtocolImplement.WriteMemBank(device, CURRENT_INFO_BANK, 5, bank17, 0, 3);
            daliProtocolImplement.WriteMemBank(device, CURRENT_INFO_BANK, 10, bank17, 3, 1);
            // Runs while mode 0xFF is still set, after both banks are written.
            daliProtocolImplement.SavePersistMode(device);
            daliProtocolImplement.SetDeviceOperateMode(device, 0);
        }

        private static void ShowDriverInfo(Control driverInfoPanel, DaliProtocolDriverInfo driverInfo)
        {
            Box(driverInfoPanel, "txtDesignVersion").Text = driverInfo.DesignVersion;
            Box(driverInfoPanel, "txtDriverTypeNum").Text = driverInfo.DriverTypeNum;
            Box(driverInfoPanel, "txtFirmwareSerialNum").Text = driverInfo.FirmwareSerialNum;
            Box(driverInfoPanel, "txtDriverVersion").Text = driverInfo.DriverVersion;
            Box(driverInfoPanel, "txtMaxPower").Text = driverInfo.MaxPower.ToString();
            Box(driverInfoPanel, "txtMaxCurrent").Text = driverInfo.MaxCurrent.ToString();
            Box(driverInfoPanel, "txtOutputChannelNum").Text = driverInfo.OutputChannelNum.ToString();
            Box(driverInfoPanel, "txtMinOutputCurrentRate").Text = driverInfo.MinOutputCurrentRate.ToString();
        }

        private static string[] TakeDriverInfo(Control driverInfoPanel)
        {
            string[] names = { "txtDesignVersion", "txtDriverTypeNum", "txtFirmwareSerialNum", "txtDriverVersion",
                "txtMaxPower", "txtMaxCurrent", "txtOutputChannelNum", "txtMinOutputCurrentRate" };
            // The order of names fixes the indexes 0 to 7 that WriteDriverInfo expects, and Trim
            // drops spaces a user may type around a value.
            return names.Select(name => Box(driverInfoPanel, name).Text.Trim()).ToArray();
        }

        private static TextBox Box(Control driverInfoPanel, string name)
        {
            // The search covers all nested controls. Indexing [0] throws when no control has this
            // name, and the cast throws if the control is not a TextBox.
            return (TextBox)driverInfoPanel.Controls.Find(name, true)[0];
        }
    }
}

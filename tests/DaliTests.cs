using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SmartKeyTool.ProtocolHandle;
using Xunit;

namespace SmartKeyTool.Tests
{
    public class DaliTests
    {
        internal static DaliDeviceParameter Device(byte shortAddress)
        {
            return new DaliDeviceParameter(shortAddress, DaliDeviceParameter.DaliDeviceParameterType.unicastType);
        }

        /// <summary>
        /// The address dialog on the gear, searching the unaddressed gear or all gear; the device
        /// dictionary it fills.
        /// </summary>
        private static Dictionary<string, object> Search(string gear, string choice)
        {
            using (StandInBox box = new StandInBox("dali=" + gear))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());
                Dictionary<string, object> deviceDictionary = new Dictionary<string, object>();

                List<string> messages = FormRunner.Run(() => new DaliAddressDialog(dali, deviceDictionary, null), dialog =>
                {
                    dialog.Find<RadioButton>(choice).Checked = true;
                    dialog.Find<Button>("searchButton").PerformClick();
                }, (dialog, shown) => shown.Count > 0);

                Assert.Equal(new[] { "Find " + (deviceDictionary.Count - 1) + " Devices" }, messages);
                return deviceDictionary;
            }
        }

        [Fact]
        public void SearchUnaddressedKeepsAddressesAndGivesTheLowestFree()
        {
            Dictionary<string, object> deviceDictionary = Search("6@5,6,8", "unAddressRadioButton");

            Assert.Equal(new[] { "Broadcast", "Led Device A0", "Led Device A1", "Led Device A5" }, deviceDictionary.Keys.OrderBy(key => key));
            Assert.Single(deviceDictionary.Values.Cast<DaliDeviceParameter>(), device => device.DeviceType == 8);
        }

        [Fact]
        public void SearchAllGivesEveryGearANewAddress()
        {
            Dictionary<string, object> deviceDictionary = Search("6@7,8@9,6", "addressRadioButton");

            Assert.Equal(new[] { "Broadcast", "Led Device A0", "Led Device A1", "Led Device A2" }, deviceDictionary.Keys.OrderBy(key => key));
        }

        [Fact]
        public void FirmwareUpgradeDeliversTheImageToTheDevice()
        {
            using (StandInBox box = new StandInBox("dali=6@3,6@4"))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());
                DaliDeviceParameter device = Device(3);
                device.DownloadSpeed = 1;
                byte[] image = Enumerable.Range(0, 300).Select(i => (byte)(i * 13 + 1)).ToArray();

                dali.DownloadFirmware(image, device, 2, device.DownloadTimeout, percent => { });

                Assert.Equal(image, File.ReadAllBytes(Path.Combine(box.Dir, "dali-3-firmware.bin")));
                Assert.False(File.Exists(Path.Combine(box.Dir, "dali-4-firmware.bin")));
                dali.QueryActualLevel(device);
                Assert.Equal(254, device.ActualLevel);
            }
        }
    }
}

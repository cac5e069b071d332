/*
 * Tests the DALI protocol and the address dialog directly against the box, without the main
 * window. They cover searches that hand out short addresses and the interval checks in
 * DaliCpCommon. They also cover round trips that write a value, read it into a fresh parameter
 * object and compare. Device builds the unicast parameter object these calls address.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SmartKeyTool.Help;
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

                // The search ends without touching a control off the UI thread.
                Control.CheckForIllegalCrossThreadCalls = true;
                List<string> messages;
                try
                {
                    // The dialog run ends as soon as any message has been shown.
                    messages = FormRunner.Run(() => new DaliAddressDialog(dali, deviceDictionary, null), dialog =>
                    {
                        dialog.Find<RadioButton>(choice).Checked = true;
                        dialog.Find<Button>("searchButton").PerformClick();
                    }, (dialog, shown) => shown.Count > 0);
                }
                finally
                {
                    // The flag is static and process-wide, so it is reset in finally whatever the
                    // search does, keeping it from other tests.
                    Control.CheckForIllegalCrossThreadCalls = false;
                }

                // The dictionary also holds the Broadcast entry, so the count found is one less
                // than its size.
                Assert.Equal(new[] { "Find " + (deviceDictionary.Count - 1) + " Devices" }, messages);
                return deviceDictionary;
            }
        }

        [Fact]
        public void SearchUnaddressedKeepsAddressesAndGivesTheLowestFree()
        {
            // The gear at 5 keeps its address, the two unaddressed gear get the lowest free
            // addresses 0 and 1, and exactly one of them has device type 8.
            Dictionary<string, object> deviceDictionary = Search("6@5,6,8", "unAddressRadioButton");

            Assert.Equal(new[] { "Broadcast", "Led Device A0", "Led Device A1", "Led Device A5" }, deviceDictionary.Keys.OrderBy(key => key));
            Assert.Single(deviceDictionary.Values.Cast<DaliDeviceParameter>(), device => device.DeviceType == 8);
        }

        [Fact]
        public void SearchAllGivesEveryGearANewAddress()
        {
            // All three are numbered from 0, whatever their old addresses 7 and 9.
            Dictionary<string, object> deviceDictionary = Search("6@7,8@9,6", "addressRadioButton");

            Assert.Equal(new[] { "Broadcast", "Led Device A0", "Led Device A1", "Led Device A2" }, deviceDictionary.Keys.OrderBy(key => key));
        }

        /// <summary>
        /// A value that must stay below or above another by an interval of 5, against 10.
        /// </summary>
        [Theory]
        [InlineData("<", "6", false)]
        [InlineData("<", "5", true)]
        [InlineData("<=", "7", false)]
        [InlineData(">", "14", false)]
        [InlineData(">", "15", true)]
        public void ValidationKeepsTheIntervalFromTheComparedValue(string compare, string value, bool valid)
        {
            // With 10 compared and an interval of 5: below needs 5 or less, so 6 fails; above
            // needs 15 or more, so 14 fails; 7 fails for <=; all three validators must agree.
            TextBox compared = new TextBox { Text = "10" };
            Assert.Equal(valid, DaliCpCommon.ValidateNumber(true, true, 0, 100, new TextBox { Text = value }, compared, compare, 5));
            Assert.Equal(valid, DaliCpCommon.ValidateNumber(true, true, 0, 100, new TextBox { Text = value }, compared, compare, 5, 1));
            Assert.Equal(valid, DaliCpCommon.ValidateDecimal(true, true, 0, 100, new TextBox { Text = value }, compared, compare, 5));
        }

        [Fact]
        public void DimmingCurveAndFastFadeTimeAreStored()
        {
            using (StandInBox box = new StandInBox("dali=6@0"))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());
                DaliDeviceParameter device = Device(0);
                device.DimmingCurve = 1;
                device.FastFadeTime = 12;

                dali.SetDimmingCurve(device);
                dali.SetFastFadeTime(device);

                // A fresh object is read into, so the asserted values come from the gear and not
                // from the object written.
                DaliDeviceParameter read = Device(0);
                dali.QueryDimmingCurve(read);
                dali.QueryFastFadeTime(read);
                Assert.Equal(new byte[] { 1, 12 }, new[] { read.DimmingCurve, read.FastFadeTime });
            }
        }

        [Fact]
        public void FirmwareUpgradeDeliversTheImageToTheDevice()
        {
            using (StandInBox box = new StandInBox("dali=6@3,6@4"))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());
                DaliDeviceParameter device = Device(3);
                device.DownloadSpeed = 1;
                // The byte cast wraps each value modulo 256, so the 300 bytes vary; at i = 20, 261
                // becomes 5.
                byte[] image = Enumerable.Range(0, 300).Select(i => (byte)(i * 13 + 1)).ToArray();

                dali.DownloadFirmware(image, device, 2, device.DownloadTimeout, percent => { });

                // Only gear 3 gets the image, which the box saves as dali-3-firmware.bin; gear 4
                // gets no file, and gear 3 reads level 254 afterwards.
                Assert.Equal(image, File.ReadAllBytes(Path.Combine(box.Dir, "dali-3-firmware.bin")));
                Assert.False(File.Exists(Path.Combine(box.Dir, "dali-4-firmware.bin")));
                dali.QueryActualLevel(device);
                Assert.Equal(254, device.ActualLevel);
            }
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Linq;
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

        private static List<int> Scan(DaliProtocolImplement dali, bool searchAll)
        {
            List<int> found = new List<int>();
            if (searchAll)
            {
                dali.DeleteAllAddressedDevices(null);
            }
            dali.QueryAddressedDevices((device, step, maxStep) =>
            {
                if (device != null)
                {
                    found.Add(device.ShortAddress);
                }
                return false;
            });
            dali.AutoAddressDevices(searchAll, null, device =>
            {
                found.Add(device.ShortAddress);
                return false;
            });
            return found;
        }

        [Fact]
        public void SearchUnaddressedKeepsAddressesAndAddressesTheRest()
        {
            using (StandInBox box = new StandInBox("dali=6@0,6@1,8@3,6,6"))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());

                List<int> found = Scan(dali, false);

                Assert.Equal(new[] { 0, 1, 3, 2, 4 }, found);
                Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Scan(dali, false).OrderBy(a => a));
            }
        }

        [Fact]
        public void SearchAllGivesEveryGearANewAddress()
        {
            using (StandInBox box = new StandInBox("dali=6@7,8@9,6"))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());

                Assert.Equal(new[] { 0, 1, 2 }, Scan(dali, true).OrderBy(a => a));
                Assert.Equal(new[] { 0, 1, 2 }, Scan(dali, false).OrderBy(a => a));
            }
        }

        [Fact]
        public void AddressDialogFillsTheDeviceDictionary()
        {
            using (StandInBox box = new StandInBox("dali=6@1,6,8"))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());
                Dictionary<string, object> deviceDictionary = new Dictionary<string, object>();

                List<string> messages = FormRunner.Run(() => new DaliAddressDialog(dali, deviceDictionary, null),
                    dialog => dialog.Find<System.Windows.Forms.Button>("searchButton").PerformClick(),
                    (dialog, shown) => shown.Count > 0);

                Assert.Equal(new[] { "Find 3 Devices" }, messages);
                Assert.Equal(new[] { "Broadcast", "Led Device A0", "Led Device A1", "Led Device A2" }, deviceDictionary.Keys.OrderBy(key => key));
                Assert.Single(deviceDictionary.Values.Cast<DaliDeviceParameter>(), device => device.DeviceType == 8);
            }
        }

        [Fact]
        public void DeviceReadFillsEveryParameter()
        {
            using (StandInBox box = new StandInBox("dali=6@0,8@1", "daliVersion=2.07"))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());
                DaliDeviceParameter led = Device(0);
                DaliDeviceParameter tc = Device(1);

                dali.InitDaliDevicesParameter(led);
                dali.InitDaliDevicesParameter(tc);

                Assert.Equal("2.07", led.DeviceVerion);
                Assert.Equal(new byte[] { 6, 254, 254, 1, 254, 254, 0, 7, 0, 0 }, new[] { led.DeviceType, led.ActualLevel, led.MaxLevel, led.MinLevel, led.PowerOnLevel, led.SystemFailLevel, led.FadeTime, led.FadeRate, led.DimmingCurve, led.FastFadeTime });
                Assert.Equal(0xFF, led.GetScene(5));
                Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF }, new[] { led.RandomHNum, led.RandomMNum, led.RandomLNum });
                Assert.Equal(new[] { "700" }, led.Current);
                Assert.Equal(new[] { "1050" }, led.MaxCurrent);
                Assert.Equal(60u, led.DaliCpCheckAll.MSB);
                Assert.Equal(100, led.DaliCpClo.CLOLevelList[0]);
                Assert.Equal(1, led.DaliBusPowerSupplyState);
                Assert.Equal(8, tc.DeviceType);
                Assert.Equal(2, tc.ColorType);
                Assert.Equal(2, tc.ChannelNum);
                Assert.Equal(new[] { 250, 153, 370, 153, 370, 250, 250 }, new[] { tc.TCValue, tc.TCCoolValue, tc.TCWarmValue, tc.TCPhysicalCoolValue, tc.TCPhysicalWarmValue, tc.TCPowerOnValue, tc.TCSystemFailValue });
            }
        }

        [Fact]
        public void ControlCommandsChangeTheLevelAndTc()
        {
            using (StandInBox box = new StandInBox("dali=8@2"))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());
                DaliDeviceParameter tc = Device(2);

                dali.OffCommand(tc);
                dali.QueryActualLevel(tc);
                Assert.Equal(0, tc.ActualLevel);
                dali.MinCommand(tc);
                dali.UpCommand(tc);
                dali.QueryActualLevel(tc);
                Assert.Equal(9, tc.ActualLevel);
                dali.DownCommand(tc);
                dali.QueryActualLevel(tc);
                Assert.Equal(1, tc.ActualLevel);
                dali.SendDimmingCommand(tc, 128);
                dali.QueryActualLevel(tc);
                Assert.Equal(128, tc.ActualLevel);
                dali.SendCTCommand(tc, 300);
                Assert.Equal(300, dali.QueryTCValue(tc));
            }
        }

        [Fact]
        public void SavedParametersReadBack()
        {
            using (StandInBox box = new StandInBox("dali=8@4"))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());
                DaliDeviceParameter tc = Device(4);
                dali.InitDaliDevicesParameter(tc);
                tc.SetScene(3, 77);
                tc.SetScene(4, 0xFF);
                tc.GroupH = 0x81;
                tc.GroupL = 0x02;
                tc.MaxLevel = 200;
                tc.MinLevel = 20;
                tc.PowerOnLevel = 150;
                tc.SystemFailLevel = 100;
                tc.FadeTime = 3;
                tc.FadeRate = 9;
                tc.TCPowerOnValue = 200;
                tc.TCSystemFailValue = 333;
                tc.TCCoolValue = 160;
                tc.TCWarmValue = 350;
                tc.DaliBusPowerSupplyState = 0;
                tc.DaliCpCheckAll.MSB = 1234;
                tc.DaliCpClo.CLOLevelList[15] = 90;

                dali.SaveAllScene(tc, 0x0018);
                dali.SetDaliGroup(tc);
                dali.WriteBasicParameter(tc);
                dali.WriteDeivceCurrent(tc, new[] { "500", "600" });
                dali.SaveCLOAndEnergyMeter(tc);
                DaliDeviceParameter read = Device(4);
                dali.InitDaliDevicesParameter(read);

                Assert.Equal(new byte[] { 77, 0xFF }, new[] { read.GetScene(3), read.GetScene(4) });
                Assert.Equal(new byte[] { 0x81, 0x02 }, new[] { read.GroupH, read.GroupL });
                Assert.Equal(new byte[] { 200, 20, 150, 100, 3, 9 }, new[] { read.MaxLevel, read.MinLevel, read.PowerOnLevel, read.SystemFailLevel, read.FadeTime, read.FadeRate });
                Assert.Equal(new[] { 200, 333, 160, 350 }, new[] { read.TCPowerOnValue, read.TCSystemFailValue, read.TCCoolValue, read.TCWarmValue });
                Assert.Equal(new[] { "500", "600" }, read.Current);
                Assert.Equal(0, read.DaliBusPowerSupplyState);
                Assert.Equal(1234u, read.DaliCpCheckAll.MSB);
                Assert.Equal(90, read.DaliCpClo.CLOLevelList[15]);
            }
        }

        [Fact]
        public void ResetRestoresDefaultsAndMayDeleteTheAddress()
        {
            using (StandInBox box = new StandInBox("dali=6@5,6@6"))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());
                DaliDeviceParameter kept = Device(5);
                DaliDeviceParameter deleted = Device(6);
                kept.MaxLevel = deleted.MaxLevel = 100;
                dali.StoreMaxLevel(kept);
                dali.StoreMaxLevel(deleted);

                dali.ResetDaliDevice(kept, false);
                dali.ResetDaliDevice(deleted, true);

                dali.QueryMaxLevel(kept);
                Assert.Equal(254, kept.MaxLevel);
                Assert.Equal(ReceiveAppPackage.PackageAck.PackageNull, dali.QueryBallast(6).AckCode);
                Assert.Equal(new[] { 5 }, Scan(dali, false).Take(1));
            }
        }

        [Fact]
        public void VersionsOfAllDevicesAreRead()
        {
            using (StandInBox box = new StandInBox("dali=6@0,8@2", "daliVersion=3.10"))
            {
                DaliProtocolImplement dali = new DaliProtocolImplement(box.Connect());
                List<string> versions = new List<string>();

                dali.ReadDaliDeviceVersion(new List<byte> { 0, 2 }, versions);

                Assert.Equal(new[] { "3.10", "3.10" }, versions);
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

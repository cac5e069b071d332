/*
 * Tests drive SmartKeyProtocolImplement over a serial link to a box. SmartKeyBoxTests start the
 * box through its script, optionally with settings, and check the version answer and the firmware
 * image the box writes into its folder. FramingTests open only the terminal pair, read the exact
 * bytes the program sends at the box end and write the reply by hand. Each test disposes its box,
 * which releases the port, the process and the folder. The assembly attribute makes all tests run
 * one after another.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SmartKeyTool.ProtocolHandle;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartKeyTool.Tests
{
    public class SmartKeyBoxTests
    {
        [Fact]
        public void SilentBoxHasNoVersion()
        {
            // The single setting is passed to the box script as one quoted argument, and with it
            // the device version must come back null.
            using (StandInBox box = new StandInBox("version="))
            {
                SmartKeyProtocolImplement smartKey = new SmartKeyProtocolImplement(box.Connect());

                Assert.Null(smartKey.GetDeviceVersion());
            }
        }

        [Fact]
        public void FirmwareDownloadDeliversTheWholeImage()
        {
            using (StandInBox box = new StandInBox())
            {
                SmartKeyProtocolImplement smartKey = new SmartKeyProtocolImplement(box.Connect());
                // Each byte is i*7 truncated to 8 bits, so i=40 gives 280, stored as 24, and the
                // 1000 bytes are not one repeated value.
                byte[] image = Enumerable.Range(0, 1000).Select(i => (byte)(i * 7)).ToArray();
                SmartKeyDeviceParameter tool = new SmartKeyDeviceParameter();
                // This starts at -1, so the final assertion fails if the progress callback is
                // never called.
                int lastPercent = -1;

                // The callback keeps only the last reported percent, and the download must end by
                // reporting 100.
                smartKey.DownloadFirmware(image, tool, 2, tool.DownloadTimeout, percent => lastPercent = percent);

                Assert.Equal(image, File.ReadAllBytes(Path.Combine(box.Dir, "smartkey-firmware.bin")));
                Assert.Equal(100, lastPercent);
            }
        }
    }

    public class FramingTests
    {
        private static readonly byte[] VersionRequest = { 0x00, 0x00, 0xF1 };

        [Theory]
        [InlineData("00aa5502f102135d", "0213")]
        [InlineData("5502f102135e", null)]
        public async Task ReplyIsTakenOnlyWithItsChecksum(string reply, string expectedPackage)
        {
            using (StandInBox box = new StandInBox(true))
            {
                SmartKeyProtocolImplement smartKey = new SmartKeyProtocolImplement(box.Connect());

                // The call runs on a worker thread because it waits up to 500 for a reply while
                // the test has to answer at the box end.
                Task<ReceiveAppPackage> answer = Task.Run(() => smartKey.SendOrReceivePackage(VersionRequest, 500, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd));
                // Reading exactly these bytes proves the framed request went out before any reply
                // is written.
                Assert.Equal(Hex("aa0000f19b"), box.ReadBoxEnd(5));
                box.WriteBoxEnd(Hex(reply));

                ReceiveAppPackage package = await answer;
                // A rejected reply must give PackageNull with a null Package, and an accepted one
                // must give PackageValid with the package bytes.
                Assert.Equal(expectedPackage == null ? ReceiveAppPackage.PackageAck.PackageNull : ReceiveAppPackage.PackageAck.PackageValid, package.AckCode);
                Assert.Equal(expectedPackage == null ? null : Hex(expectedPackage), package.Package);
            }
        }

        [Fact]
        public async Task EmptyAcknowledgementIsValid()
        {
            using (StandInBox box = new StandInBox(true))
            {
                SmartKeyProtocolImplement smartKey = new SmartKeyProtocolImplement(box.Connect());

                Task download = Task.Run(() => smartKey.SendDownloadFirmwareInfor(new SmartKeyDeviceParameter(), new byte[] { 0, 0, 0, 0x96 }, 0, 0));
                Assert.Equal(Hex("aa0004020000009646"), box.ReadBoxEnd(9));
                box.WriteBoxEnd(Hex("55000257"));

                await download;
            }
        }

        [Fact]
        public void UpgradeFramesEndInCrc16()
        {
            using (StandInBox box = new StandInBox(true))
            {
                MacToolBoxProtocolImplement mac = box.Connect();

                // This test calls the frame layer directly, without SmartKeyProtocolImplement, and
                // compares the whole frame that reaches the box end.
                mac.SendProtocolFrame(Hex("0002bc0001"), MacProtocolFrameImplement.MacFrameType.LEDCodeUpgradeCmd);
                Assert.Equal(Hex("aa0002bc0001fd11"), box.ReadBoxEnd(8));
            }
        }

        /// <summary>
        /// Each pair of hex digits, in either case, becomes one byte, and an odd final digit is
        /// dropped, so "0a1" gives { 0x0a }.
        /// </summary>
        private static byte[] Hex(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }
    }
}

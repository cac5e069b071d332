// Stand-in for the Smart Key adapter box: the one driver on its one-wire bus. Settings:
// oneWire=TYPE (hex, one of 10 11 12 13 14 15 16 20 21 30 31; default 21), oneWireChannels
// (default 2), oneWireMaxCurrent in mA (default 1050), oneWireVersion=MAJOR.MINOR (default 1.12).
// Each read command answers from the driver's store and each write stores its data under the
// paired read; commands its type does not have get no reply, and the old types (10-13, 20, 30)
// answer only while the box's power output (0xF5) is on. It takes a firmware download (BA enter,
// B9 size, BC blocks, BB exit, BD reset), written as STATE_DIR/onewire-firmware.bin once whole.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SmartKeyBox
{
    public partial class Box
    {
        /// <summary>
        /// write command to the read command that answers what it wrote
        /// </summary>
        private static readonly Dictionary<byte, byte> OneWireWrites = new Dictionary<byte, byte>
        {
            { 0x11, 0x16 }, { 0x13, 0x18 }, { 0x14, 0x19 }, { 0xDA, 0xDB }, { 0x15, 0x1A }, { 0xB8, 0xB9 }, { 0x1F, 0x1E },
            { 0x21, 0x24 }, { 0x27, 0x28 }, { 0xD4, 0xD5 }, { 0xD8, 0xD9 }, { 0xD6, 0xD7 }, { 0xDC, 0xDD }, { 0xC5, 0xC6 },
            { 0xC7, 0xC8 }, { 0x90, 0x91 }, { 0x25, 0x26 }, { 0xB4, 0xB5 }, { 0xC3, 0xC4 }, { 0xB2, 0xB3 },
        };

        /// <summary>
        /// the read commands of each type beside the sniff, current, curve, NTC and version reads
        /// </summary>
        private static readonly Dictionary<int, byte[]> OneWireTypeReads = new Dictionary<int, byte[]>
        {
            { 0x10, new byte[] { 0xB9, 0x19 } },
            { 0x11, new byte[] { 0x19, 0x28 } },
            { 0x12, new byte[] { 0x19, 0x1E, 0x28 } },
            { 0x13, new byte[] { 0x19, 0x91 } },
            { 0x14, new byte[] { 0xB9, 0x19, 0x28, 0xC6, 0xD5, 0xC8 } },
            { 0x15, new byte[] { 0xB9, 0x19, 0x28, 0xD5, 0xC8 } },
            { 0x16, new byte[] { 0xB9 } },
            { 0x20, new byte[] { 0x19, 0x24 } },
            { 0x21, new byte[] { 0xB9, 0xDB, 0x24, 0x28, 0xD9, 0xD5, 0xD7, 0xDD, 0xC8 } },
            { 0x30, new byte[] { 0x19, 0x26, 0xB5 } },
            { 0x31, new byte[] { 0xB9, 0xC4, 0xB3, 0x28, 0xD5, 0x26, 0x19, 0xC8 } },
        };

        private static readonly int[] OldOneWireTypes = { 0x10, 0x11, 0x12, 0x13, 0x20, 0x30 };

        private Dictionary<int, byte[]> oneWireStore;
        private bool oneWireInBoot;
        private readonly FirmwareImage oneWireFirmware = new FirmwareImage(0xB9, 0xBC, 0xBB);

        private int OneWireType
        {
            get { return Convert.ToInt32(Setting("oneWire", "21"), 16); }
        }

        private int OneWireChannels
        {
            get { return int.Parse(Setting("oneWireChannels", "2")); }
        }

        /// <summary>
        /// the driver's store by read command; a channel's current is under 0x16 + 0x100 * channel
        /// </summary>
        private Dictionary<int, byte[]> OneWireStore
        {
            get
            {
                if (oneWireStore == null)
                {
                    int type = OneWireType;
                    string[] version = Setting("oneWireVersion", "1.12").Split('.');
                    oneWireStore = new Dictionary<int, byte[]>
                    {
                        { 0x18, new byte[] { 0 } },
                        { 0x19, new byte[] { 1 } },
                        { 0x1A, new byte[] { 85 } },
                        { 0x20, new[] { byte.Parse(version[0]), byte.Parse(version[1]), (byte)2, (byte)0 } },
                        { 0xB9, new[] { (byte)type, (byte)(type == 0x10 || type == 0x21 ? 1 : 0) } },
                        { 0xDB, new byte[] { 0x00, 0x0A } },
                        { 0x1E, new byte[] { 1 } },
                        { 0x24, type == 0x20 ? new byte[] { 0x00, 0xCA, 0x07, 0xE4 } : new byte[] { 0x00, 0x0A, 0x00, 0x64 } },
                        { 0x28, new byte[] { 0x19, 0x64, 0x0A, 0x8C } },
                        { 0xD5, new byte[] { 0x17, 0x70, 0x0B, 0xB8 } },
                        { 0xD9, new byte[] { 0x00, 0x64, 0x03, 0xE8 } },
                        { 0xD7, new byte[] { 0x80 } },
                        { 0xDD, new byte[] { 10, 20 } },
                        { 0xC6, new byte[] { 1 } },
                        { 0xC8, new byte[] { 0 } },
                        { 0x91, new byte[] { 0xA3, 0xD7, 0x54, 0x7A, 0x4C, 0xCC, 0x99, 0x99, 0x26, 0x66, 0x0F, 0x5C } },
                        { 0x26, new byte[] { 0x00, 0x01 } },
                        { 0xB5, new byte[] { 0 } },
                        { 0xC4, Enumerable.Repeat((byte)128, OneWireChannels).ToArray() },
                        { 0xB3, Enumerable.Repeat((byte)1, OneWireChannels).Concat(Enumerable.Repeat((byte)128, OneWireChannels)).Concat(new byte[] { 0x0B, 0xB8 }).ToArray() },
                    };
                    for (int channel = 1; channel <= OneWireChannels; channel++)
                    {
                        oneWireStore[0x16 + 0x100 * channel] = new byte[] { 0x02, 0xBC };
                    }
                }
                return oneWireStore;
            }
        }

        private void HandleOneWireRequest(byte address, byte command, byte[] data)
        {
            if (HandleOneWireUpgrade(command, data))
            {
                return;
            }
            int type = OneWireType;
            if (!PowerOutput && OldOneWireTypes.Contains(type))
            {
                return;
            }
            byte[] reads = new byte[] { 0x1B, 0x16, 0x18, 0x1A, 0x20 }.Concat(OneWireTypeReads[type]).ToArray();
            byte read;
            if (OneWireWrites.TryGetValue(command, out read) && reads.Contains(read))
            {
                OneWireStore[read == 0x16 ? 0x16 + 0x100 * address : read] = data;
                Reply(command);
            }
            else if (command == 0xE0 && !OldOneWireTypes.Contains(type))
            {
                Reply(command);
            }
            else if (command == 0x1B)
            {
                int maxCurrent = int.Parse(Setting("oneWireMaxCurrent", "1050"));
                Reply(command, (byte)OneWireChannels, (byte)type, (byte)(maxCurrent >> 8), (byte)maxCurrent, OneWireStore[0x18][0]);
            }
            else if (reads.Contains(command))
            {
                byte[] value;
                if (OneWireStore.TryGetValue(command == 0x16 ? 0x16 + 0x100 * address : command, out value))
                {
                    Reply(command, command == 0x1A ? value.Take(1).ToArray() : value);
                }
            }
        }

        /// <summary>
        /// the firmware download; in its boot loader the driver answers whatever the power output
        /// </summary>
        private bool HandleOneWireUpgrade(byte command, byte[] data)
        {
            switch (command)
            {
                case 0xBA:
                    oneWireInBoot = true;
                    break;
                case 0xBD:
                    oneWireInBoot = false;
                    break;
                default:
                    if (!oneWireInBoot || (command == 0xB9 && data.Length != 4) || !oneWireFirmware.Take(command, data, StatePath("onewire-firmware.bin")))
                    {
                        return false;
                    }
                    if (command == 0xBC)
                    {
                        Reply(command, data[0], data[1]);
                        return true;
                    }
                    break;
            }
            Reply(command, 0x00);
            return true;
        }
    }
}

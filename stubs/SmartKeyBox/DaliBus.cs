// Stand-in for the Smart Key adapter box: its DALI bus. Settings: dali=TYPE[@SHORT],... the
// gear on the bus, each of device type 6 (LED) or 8 (Tc), with a short address or none (default
// 6,6,8); daliVersion=MAJOR.MINOR, their firmware version (default 1.05). DALI frames
// (AA 01 04 72 00 flag A B) are answered 55 00 72 (no answer), 55 01 72 b (one backward byte) or
// 55 02 72 00 00 (several gear at once). The gear's firmware upgrade frames (0x3E-0x43) reach the
// gear in their boot loader at the box's DALI download baud; an image that is whole lands in
// STATE_DIR/dali-SHORT-firmware.bin.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SmartKeyBox
{
    public partial class Box
    {
        private const byte SEND_DALI_CMD = 0x72;
        private static readonly byte[] DaliUpgradeCommands = { 0x3E, 0x3F, 0x41, 0x42, 0x43 };

        private List<DaliGear> daliGear;
        private readonly Random random = new Random();
        private int searchAddress = 0xFFFFFF;
        private int enabledType = -1;
        private int lastExtendedFrame = -1;
        private int lastExtendedType = -1;

        private List<DaliGear> Gear
        {
            get
            {
                if (daliGear == null)
                {
                    string version = Setting("daliVersion", "1.05");
                    daliGear = SettingEntries("dali", "6,6,8").Select(parts =>
                        new DaliGear(byte.Parse(parts[0]), parts.Length > 1 ? byte.Parse(parts[1]) : DaliGear.MASK, version)).ToList();
                }
                return daliGear;
            }
        }

        /// <summary>
        /// one forward frame A B on the bus; the answer as the box gives it
        /// </summary>
        private void HandleDaliFrame(byte a, byte b)
        {
            List<byte> answers = new List<byte>();
            List<DaliGear> running = Gear.Where(gear => !gear.InBoot).ToList();
            int frame = a << 8 | b;
            bool special = (a & 0xE1) == 0xA1 || (a & 0xE1) == 0xC1;
            if (special)
            {
                lastExtendedFrame = -1;
                // ENABLE DEVICE TYPE holds only for the command right after it.
                if (a != 0xC1)
                {
                    enabledType = -1;
                }
                answers.AddRange(SpecialCommand(running, a, b).Where(answer => answer.HasValue).Select(answer => answer.Value));
            }
            else if ((a & 0x01) == 0)
            {
                lastExtendedFrame = -1;
                running.Where(gear => gear.Matches(a)).ToList().ForEach(gear => gear.DirectArcPower(b));
            }
            else
            {
                int type = enabledType;
                if (b >= 0xE0)
                {
                    if (type < 0 && frame == lastExtendedFrame)
                    {
                        type = lastExtendedType;
                    }
                    enabledType = -1;
                    lastExtendedFrame = frame;
                    lastExtendedType = type;
                }
                else
                {
                    lastExtendedFrame = -1;
                }
                foreach (DaliGear gear in running.Where(gear => gear.Matches(a)))
                {
                    byte? answer = gear.Command(b, type);
                    if (answer.HasValue)
                    {
                        answers.Add(answer.Value);
                    }
                }
            }
            if (answers.Count == 0)
            {
                Reply(SEND_DALI_CMD);
            }
            else if (answers.Count == 1)
            {
                Reply(SEND_DALI_CMD, answers[0]);
            }
            else
            {
                Reply(SEND_DALI_CMD, 0x00, 0x00);
            }
        }

        private IEnumerable<byte?> SpecialCommand(List<DaliGear> running, byte a, byte b)
        {
            List<DaliGear> selected = running.Where(gear => gear.Initialised && gear.RandomAddress == searchAddress).ToList();
            switch (a)
            {
                case 0xA1:
                    running.ForEach(gear => gear.Initialised = gear.Withdrawn = false);
                    break;
                case 0xA3:
                    running.ForEach(gear => gear.Dtr0 = b);
                    break;
                case 0xA5:
                    // Gear stay initialised until TERMINATE or another INITIALISE, and INITIALISE
                    // here, like RANDOMISE below, acts on its first frame. DALI gear leave the
                    // initialisation state by themselves after 15 minutes, and they act on these
                    // two commands only when the frame comes twice within 100 ms.
                    foreach (DaliGear gear in running.Where(gear => b == 0x00 || (b == 0xFF && gear.ShortAddress == DaliGear.MASK) || ((b & 0x81) == 0x01 && gear.ShortAddress == b >> 1)))
                    {
                        gear.Initialised = true;
                        gear.Withdrawn = false;
                    }
                    break;
                case 0xA7:
                    foreach (DaliGear gear in running.Where(gear => gear.Initialised))
                    {
                        do
                        {
                            // Each initialised gear redraws until no other gear on the bus holds
                            // the same random address. Real DALI gear draw theirs independently,
                            // so two of them may end up with one address.
                            gear.RandomAddress = random.Next(1, 0x1000000);
                        }
                        while (Gear.Count(other => other.RandomAddress == gear.RandomAddress) > 1);
                    }
                    break;
                case 0xA9:
                    return running.Where(gear => gear.Initialised && !gear.Withdrawn && gear.RandomAddress <= searchAddress).Select(gear => (byte?)DaliGear.MASK);
                case 0xAB:
                    selected.ForEach(gear => gear.Withdrawn = true);
                    break;
                case 0xB1:
                    searchAddress = (searchAddress & 0x00FFFF) | b << 16;
                    break;
                case 0xB3:
                    searchAddress = (searchAddress & 0xFF00FF) | b << 8;
                    break;
                case 0xB5:
                    searchAddress = (searchAddress & 0xFFFF00) | b;
                    break;
                case 0xB7:
                    if (b == DaliGear.MASK || (b & 0x81) == 0x01)
                    {
                        selected.ForEach(gear => gear.ShortAddress = b == DaliGear.MASK ? DaliGear.MASK : (byte)(b >> 1));
                    }
                    break;
                case 0xBB:
                    return selected.Select(gear => (byte?)(gear.ShortAddress == DaliGear.MASK ? DaliGear.MASK : gear.ShortAddress << 1 | 1));
                case 0xC1:
                    enabledType = b;
                    break;
                case 0xC3:
                    running.ForEach(gear => gear.Dtr1 = b);
                    break;
                case 0xC5:
                    running.ForEach(gear => gear.Dtr2 = b);
                    break;
                case 0xC7:
                    return running.Select(gear => gear.WriteMemoryLocation(b)).ToList();
                case 0xD3:
                    running.ForEach(gear => gear.UpgradeRequested = gear.Matches((byte)(b | 1)));
                    break;
                case 0xDB:
                    foreach (DaliGear gear in running.Where(gear => gear.UpgradeRequested && gear.Matches((byte)(b | 1))))
                    {
                        gear.InBoot = true;
                        gear.BootBaud = 4800;
                        gear.ExitRequested = false;
                    }
                    break;
            }
            return Enumerable.Empty<byte?>();
        }

        /// <summary>
        /// a firmware upgrade frame for the gear in their boot loader, at app address SHORT, 64 or 0xFF (all)
        /// </summary>
        private void HandleDaliUpgradeRequest(byte address, byte command, byte[] data)
        {
            List<DaliGear> targets = Gear.Where(gear => gear.InBoot && gear.BootBaud == DaliDownloadBaud
                && (command == 0x42 || address == 64 || address == 0xFF || address == gear.ShortAddress)).ToList();
            if (targets.Count == 0)
            {
                return;
            }
            foreach (DaliGear gear in targets)
            {
                string path = StatePath("dali-" + gear.ShortAddress + "-firmware.bin");
                switch (command)
                {
                    case 0x42:
                        gear.BootBaud = data[0] << 8 | data[1];
                        break;
                    case 0x3E:
                        gear.ExitRequested = true;
                        break;
                    case 0x41:
                        gear.BootBaud = 4800;
                        if (gear.ExitRequested)
                        {
                            gear.InBoot = false;
                            gear.Firmware.Take(command, data, path);
                        }
                        break;
                    default:
                        gear.Firmware.Take(command, data, path);
                        break;
                }
            }
            switch (command)
            {
                case 0x43:
                    Reply(command, 0x00, 0x00);
                    break;
                case 0x3F:
                    Reply(command, data[0], data[1]);
                    break;
                default:
                    Reply(command, 0x00);
                    break;
            }
        }
    }
}

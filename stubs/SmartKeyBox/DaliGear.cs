// Stand-in for the Smart Key adapter box: one DALI control gear on its DALI bus, an LED gear
// (device type 6) or a colour-temperature gear (device type 8, Tc). It keeps its own state and
// answers as DALI gear do; the bus (DaliBus.cs) hands it the forward frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SmartKeyBox
{
    public class DaliGear
    {
        public const byte MASK = 0xFF;

        public byte ShortAddress = MASK;
        public readonly byte DeviceType;
        public int RandomAddress = 0xFFFFFF;
        public bool Initialised;
        public bool Withdrawn;
        public byte Dtr0, Dtr1, Dtr2;
        public byte ActualLevel, MaxLevel, MinLevel, PowerOnLevel, FailureLevel, FadeTime, FadeRate;
        public byte OperatingMode, DimmingCurve, FastFadeTime;
        public byte[] Scenes = new byte[16];
        public int Groups;
        public bool WriteEnabled;
        public readonly Dictionary<byte, byte[]> MemoryBanks = new Dictionary<byte, byte[]>();

        /// <summary>
        /// colour temperatures in mirek; TemporaryTc is MASK until SET TEMPORARY Tc
        /// </summary>
        public int Tc, TemporaryTc, CoolestTc, WarmestTc, PhysicalCoolestTc, PhysicalWarmestTc, PowerOnTc, FailureTc;
        private int lastLevelTc;

        /// <summary>
        /// firmware upgrade: the gear is in its boot loader, at this DALI baud
        /// </summary>
        public bool UpgradeRequested;
        public bool InBoot;
        public int BootBaud;
        public bool ExitRequested;
        public readonly FirmwareImage Firmware = new FirmwareImage(0x43, 0x3F, 0x41);

        public DaliGear(byte deviceType, byte shortAddress, string version)
        {
            DeviceType = deviceType;
            ShortAddress = shortAddress;
            string[] parts = version.Split('.');
            byte channels = (byte)(deviceType == 8 ? 2 : 1);
            MemoryBanks[0x00] = Bank(0x1A, 9, byte.Parse(parts[0]), byte.Parse(parts[1]));
            MemoryBanks[0x10] = Bank(14, 3, 1, 2, 0x01, 0x02, 0x00, 0xBC, 0x61, 0x4E, byte.Parse(parts[0]), byte.Parse(parts[1]), 0x00, 40);
            MemoryBanks[0x11] = Bank(10, 5, 0x04, 0x1A, channels, 0x00, 0x96, 10);
            MemoryBanks[0x12] = Bank(2 + 2 * channels, 3, Enumerable.Repeat(new byte[] { 0x02, 0xBC }, channels).SelectMany(b => b).ToArray());
            MemoryBanks[0x13] = Bank(10, 3, 0x1F, 10, 20, 30, 0, 0, 0, 60);
            MemoryBanks[0x14] = Bank(34, 3, Enumerable.Range(0, 32).Select(i => (byte)(i < 16 ? 100 + i : (i - 16) * 8)).ToArray());
            MemoryBanks[0x1A] = Bank(39, 39, 0x01);
            Reset();
        }

        /// <summary>
        /// a memory bank whose last location is lastLocation, with values from offset on
        /// </summary>
        private static byte[] Bank(int lastLocation, int offset, params byte[] values)
        {
            byte[] bank = new byte[lastLocation + 1];
            bank[0] = (byte)lastLocation;
            values.CopyTo(bank, offset);
            return bank;
        }

        /// <summary>
        /// the reset values of DALI gear; the short address and the memory banks stay
        /// </summary>
        public void Reset()
        {
            ActualLevel = MaxLevel = PowerOnLevel = FailureLevel = 254;
            MinLevel = 1;
            FadeTime = 0;
            FadeRate = 7;
            DimmingCurve = 0;
            FastFadeTime = 0;
            OperatingMode = 0;
            RandomAddress = 0xFFFFFF;
            Groups = 0;
            for (int i = 0; i < Scenes.Length; i++)
            {
                Scenes[i] = MASK;
            }
            Tc = PowerOnTc = FailureTc = 250;
            TemporaryTc = MASK << 8 | MASK;
            CoolestTc = PhysicalCoolestTc = 153;
            WarmestTc = PhysicalWarmestTc = 370;
        }

        public bool Matches(byte address)
        {
            if (address >= 0xFE)
            {
                return true;
            }
            // Only short addresses and the 0xFE/0xFF broadcast match. A group address 100GGGGS
            // shifts to 64-79, which no short address reaches, so group commands reach no gear
            // here whatever Groups holds. Likewise 0xFC/0xFD do not act as the DALI-2 broadcast to
            // gear without a short address.
            return ShortAddress == address >> 1;
        }

        /// <summary>
        /// direct arc power: 0 is off, MASK stops a fade, other levels stay within min and max
        /// </summary>
        public void DirectArcPower(byte level)
        {
            if (level != MASK)
            {
                // The level is set at once here, whereas DALI gear fade to it over their fade
                // time.
                ActualLevel = level == 0 ? (byte)0 : Math.Max(MinLevel, Math.Min(MaxLevel, level));
            }
        }

        /// <summary>
        /// an addressed command; enabledType is the device type enabled for an extended command
        /// </summary>
        public byte? Command(byte opcode, int enabledType)
        {
            if (opcode != 0x81)
            {
                WriteEnabled = false;
            }
            if (opcode >= 0xE0)
            {
                return enabledType == DeviceType ? ExtendedCommand(opcode) : null;
            }
            // UP and DOWN jump at once by the steps a fade at FadeRate covers in 200 ms, whereas
            // DALI gear move there gradually. For example, FadeRate 7 gives 506 / 11.31 * 0.2 =
            // 8.9, so 8 steps.
            int steps = Math.Max(1, (int)(506 / Math.Pow(Math.Sqrt(2), FadeRate) * 0.2));
            // Configuration commands here, such as RESET (0x20), 0x23, the 0x2A-0x2F settings and
            // 0x80, act on their first frame. DALI gear carry them out only when the same frame
            // comes twice within 100 ms.
            switch (opcode)
            {
                case 0x00: ActualLevel = 0; return null;
                case 0x01: if (ActualLevel != 0) ActualLevel = (byte)Math.Min(MaxLevel, ActualLevel + steps); return null;
                case 0x02: if (ActualLevel != 0) ActualLevel = (byte)Math.Max(MinLevel, ActualLevel - steps); return null;
                case 0x05: ActualLevel = MaxLevel; return null;
                case 0x06: ActualLevel = MinLevel; return null;
                case 0x20: Reset(); return null;
                case 0x22: return null;
                case 0x23: OperatingMode = Dtr0; return null;
                case 0x2A: MaxLevel = Math.Max(MinLevel, Dtr0 == MASK ? (byte)254 : Dtr0); return null;
                case 0x2B: MinLevel = Math.Min(MaxLevel, Math.Max((byte)1, Dtr0)); return null;
                case 0x2C: FailureLevel = Dtr0; FailureTc = TemporaryOr(FailureTc); return null;
                case 0x2D: PowerOnLevel = Dtr0; PowerOnTc = TemporaryOr(PowerOnTc); return null;
                case 0x2E: FadeTime = Math.Min(Dtr0, (byte)15); return null;
                case 0x2F: FadeRate = Math.Max((byte)1, Math.Min(Dtr0, (byte)15)); return null;
                case 0x80: if (Dtr0 == MASK || (Dtr0 & 0x81) == 0x01) ShortAddress = Dtr0 == MASK ? MASK : (byte)(Dtr0 >> 1); return null;
                case 0x81: WriteEnabled = true; return null;
                case 0x91: return MASK;
                case 0x98: return Dtr0;
                case 0x99: return DeviceType;
                case 0xA0: return ActualLevel;
                case 0xA1: return MaxLevel;
                case 0xA2: return MinLevel;
                case 0xA3: lastLevelTc = PowerOnTc; return PowerOnLevel;
                case 0xA4: lastLevelTc = FailureTc; return FailureLevel;
                case 0xA5: return (byte)(FadeTime << 4 | FadeRate);
                case 0xC0: return (byte)Groups;
                case 0xC1: return (byte)(Groups >> 8);
                case 0xC2: return (byte)(RandomAddress >> 16);
                case 0xC3: return (byte)(RandomAddress >> 8);
                case 0xC4: return (byte)RandomAddress;
                case 0xC5: return ReadMemoryLocation();
            }
            if (opcode >= 0x40 && opcode <= 0x4F)
            {
                Scenes[opcode - 0x40] = Dtr0;
            }
            else if (opcode >= 0x50 && opcode <= 0x5F)
            {
                Scenes[opcode - 0x50] = MASK;
            }
            else if (opcode >= 0x60 && opcode <= 0x6F)
            {
                Groups |= 1 << (opcode - 0x60);
            }
            else if (opcode >= 0x70 && opcode <= 0x7F)
            {
                Groups &= ~(1 << (opcode - 0x70));
            }
            else if (opcode >= 0xB0 && opcode <= 0xBF)
            {
                return Scenes[opcode - 0xB0];
            }
            // Opcodes not handled above, among them QUERY STATUS (0x90), get no answer here,
            // whereas DALI gear answer them.
            return null;
        }

        private int TemporaryOr(int tc)
        {
            return DeviceType == 8 && TemporaryTc != 0xFFFF ? TemporaryTc : tc;
        }

        /// <summary>
        /// device type 6: dimming curve and fast fade time; device type 8: Tc
        /// </summary>
        private byte? ExtendedCommand(byte opcode)
        {
            int dtr = Dtr1 << 8 | Dtr0;
            switch (opcode)
            {
                case 0xE3: if (Dtr0 <= 1) DimmingCurve = Dtr0; return null;
                case 0xE4: if (Dtr0 <= 27) FastFadeTime = Dtr0; return null;
                case 0xEE: return DimmingCurve;
                case 0xFD: return FastFadeTime;
                case 0xE7: TemporaryTc = dtr; return null;
                case 0xE2:
                    if (TemporaryTc != 0xFFFF)
                    {
                        Tc = Math.Max(CoolestTc, Math.Min(WarmestTc, TemporaryTc));
                        TemporaryTc = 0xFFFF;
                    }
                    return null;
                case 0xF2:
                    switch (Dtr2)
                    {
                        case 0: CoolestTc = dtr; break;
                        case 1: WarmestTc = dtr; break;
                        case 2: PhysicalCoolestTc = dtr; break;
                        case 3: PhysicalWarmestTc = dtr; break;
                    }
                    return null;
                case 0xF9: return 0x02;
                case 0xFA:
                    int value;
                    switch (Dtr0)
                    {
                        case 0x02: value = Tc; break;
                        case 0x80: value = CoolestTc; break;
                        case 0x81: value = PhysicalCoolestTc; break;
                        case 0x82: value = WarmestTc; break;
                        case 0x83: value = PhysicalWarmestTc; break;
                        case 0xE2: value = lastLevelTc; break;
                        default: return null;
                    }
                    Dtr0 = (byte)value;
                    return (byte)(value >> 8);
            }
            return null;
        }

        /// <summary>
        /// READ MEMORY LOCATION: the byte at DTR1 (bank), DTR0 (offset); DTR0 moves on
        /// </summary>
        private byte? ReadMemoryLocation()
        {
            byte[] bank;
            if (!MemoryBanks.TryGetValue(Dtr1, out bank) || Dtr0 >= bank.Length)
            {
                return null;
            }
            return bank[Dtr0++];
        }

        /// <summary>
        /// WRITE MEMORY LOCATION: stores the byte at DTR1, DTR0 while writing is enabled and answers it
        /// </summary>
        public byte? WriteMemoryLocation(byte value)
        {
            byte[] bank;
            if (!WriteEnabled || Dtr1 == 0 || !MemoryBanks.TryGetValue(Dtr1, out bank) || Dtr0 >= bank.Length || Dtr0 < 2)
            {
                return null;
            }
            bank[Dtr0++] = value;
            return value;
        }
    }
}

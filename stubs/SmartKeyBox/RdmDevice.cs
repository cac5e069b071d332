// Stand-in for the Smart Key adapter box: one RDM responder behind it, an LED driver with two
// channels. It keeps its parameters in its own store: a GET answers from the store, a SET
// writes to it; GET 0xE187 saves the store as STATE_DIR/rdm-UID-eeprom.txt. It also takes a
// firmware update (start code DF), written as STATE_DIR/rdm-UID-firmware.bin once whole.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SmartKeyBox
{
    public class RdmDevice
    {
        public readonly byte[] Uid;
        public bool Muted;
        public int DmxStartAddress;
        public int Personality = 1;
        public int Curve = 1;
        public int ResponseTime = 1;
        /// <summary>
        /// the firmware update PIDs: FFD2 image size, FFD3 block (frame number first), FFD1 exit
        /// </summary>
        public readonly FirmwareImage Firmware = new FirmwareImage(0xFFD2, 0xFFD3, 0xFFD1);

        private static readonly string[] PersonalityNames = { "2CH Dimmer", "2CH CCT" };
        private static readonly string[] CurveNames = { "linear", "gamma", "log", "square" };
        private static readonly string[] ResponseTimeNames = { "fast", "normal", "slow" };

        /// <summary>
        /// the parameters whose GET answers what their SET wrote, by PID
        /// </summary>
        public readonly Dictionary<int, byte[]> Store = new Dictionary<int, byte[]>();
        private readonly int[] current = { 700, 700 };

        public RdmDevice(byte[] uid, int dmxStartAddress, string version)
        {
            Uid = uid;
            DmxStartAddress = dmxStartAddress;
            Store[0x0082] = Encoding.ASCII.GetBytes("Driver " + Hex(uid));
            Store[0x0081] = Encoding.ASCII.GetBytes("Stand-in");
            Store[0x0080] = Encoding.ASCII.GetBytes("RDM LED Driver");
            Store[0x00C0] = Encoding.ASCII.GetBytes(version);
            Store[0xEE21] = Encoding.ASCII.GetBytes("V 000001.00");
            Store[0x0050] = Pids(0x0341, 0x0343, 0x0345, 0x00E0, 0x00E1, 0x00F0, 0x0082, 0x1000, 0x0200, 0x0201);
            Store[0xE186] = Pids(0xE181, 0xE182, 0xE183, 0xE059, 0xE054, 0xE157, 0xEE06, 0xEE0B, 0xEE22, 0xE170);
            Store[0x1000] = new byte[] { 0 };
            Store[0x0341] = new byte[] { 0, 10, 0, 10, 1 };
            Store[0xE181] = new byte[] { 254, 128 };
            Store[0xE182] = Pids(6500, 2700, 6000, 3000);
            Store[0xE183] = new byte[] { 0 };
            Store[0xE059] = new byte[] { 0 };
            Store[0xE054] = new byte[] { 0 };
            Store[0xE157] = new byte[] { 85 };
            Store[0xEE06] = new byte[] { 2, 0x10, 0x04, 0x1A };
            Store[0xEE0B] = new byte[] { 1, 1, 128, 128, 0x0B, 0xB8 };
            Store[0xEE22] = new byte[] { 0x0F, 0xA0 };
        }

        /// <summary>
        /// the bytes as hex digits, two a byte
        /// </summary>
        public static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        private static byte[] Pids(params int[] values)
        {
            return values.SelectMany(value => new[] { (byte)(value >> 8), (byte)value }).ToArray();
        }

        public int Footprint
        {
            get { return 2; }
        }

        /// <summary>
        /// GET: the parameter data, or null for a NACK
        /// </summary>
        public byte[] Get(int pid, byte[] data)
        {
            switch (pid)
            {
                case 0x0060:
                    return new byte[] { 1, 0, 0x01, 0x02, 0x01, 0x00, 0, 0, 0, 1, 0, (byte)Footprint, (byte)Personality, (byte)PersonalityNames.Length, (byte)(DmxStartAddress >> 8), (byte)DmxStartAddress, 0, 0, 1 };
                case 0x00F0:
                    return Pids(DmxStartAddress);
                case 0x00E0:
                    return new[] { (byte)Personality, (byte)PersonalityNames.Length };
                case 0x00E1:
                    return Description(data[0], PersonalityNames, new byte[] { 0, (byte)Footprint });
                case 0x0343:
                    return new[] { (byte)Curve, (byte)CurveNames.Length };
                case 0x0344:
                    return Description(data[0], CurveNames, new byte[0]);
                case 0x0345:
                    return new[] { (byte)ResponseTime, (byte)ResponseTimeNames.Length };
                case 0x0346:
                    return Description(data[0], ResponseTimeNames, new byte[0]);
                case 0x0200:
                    return data[0] != 0 ? null : new byte[] { 0, 0x00, 0x01, 0x00, 0xFF, 0xD8, 0x00, 0x7D, 0x00, 0x00, 0x00, 0x55, 0x01 }.Concat(Encoding.ASCII.GetBytes("Temperature")).ToArray();
                case 0x0201:
                    return data[0] != 0 ? null : new byte[] { 0, 0x00, 45, 0x00, 20, 0x00, 60, 0x00, 45 };
                case 0xE170:
                    return data[0] < current.Length ? Pids(current[data[0]]) : null;
                case 0xE187:
                    return new byte[0];
            }
            byte[] value;
            return Store.TryGetValue(pid, out value) ? value : null;
        }

        private static byte[] Description(int number, string[] names, byte[] extra)
        {
            return number >= 1 && number <= names.Length ? new[] { (byte)number }.Concat(extra).Concat(Encoding.ASCII.GetBytes(names[number - 1])).ToArray() : null;
        }

        /// <summary>
        /// SET: false for a NACK
        /// </summary>
        public bool Set(int pid, byte[] data)
        {
            switch (pid)
            {
                case 0x00F0:
                    DmxStartAddress = data[0] << 8 | data[1];
                    return true;
                case 0x00E0:
                    Personality = data[0];
                    return true;
                case 0x0343:
                    Curve = data[0];
                    return true;
                case 0x0345:
                    ResponseTime = data[0];
                    return true;
                case 0xE170:
                    current[data[0]] = data[1] << 8 | data[2];
                    return true;
                case 0xE026:
                    Store[pid] = data;
                    return true;
            }
            if (!Store.ContainsKey(pid) || pid == 0x0050 || pid == 0xE186 || pid == 0xEE06)
            {
                return false;
            }
            Store[pid] = data;
            return true;
        }

        /// <summary>
        /// the store as it is saved: one PID=HEX line each, start address, personality, curve and
        /// response time included
        /// </summary>
        public string Saved()
        {
            Dictionary<int, byte[]> saved = new Dictionary<int, byte[]>(Store);
            saved[0x00F0] = Get(0x00F0, null);
            saved[0x00E0] = Get(0x00E0, null);
            saved[0x0343] = Get(0x0343, null);
            saved[0x0345] = Get(0x0345, null);
            saved[0xE170] = current.SelectMany(value => Pids(value)).ToArray();
            return string.Join("\n", saved.OrderBy(p => p.Key).Select(p => p.Key.ToString("X4") + "=" + Hex(p.Value))) + "\n";
        }
    }
}

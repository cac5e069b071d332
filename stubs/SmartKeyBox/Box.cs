// Stand-in for the Smart Key adapter box (a device): it sits on the far end of a socat
// pseudo-terminal pair and answers the frames of MacToolBoxProtocolImplement from its own
// state. Requests are AA addr L cmd data checksum (or CRC16) and 99 DMX/RDM frames; replies are
// 55 L cmd data checksum. Usage: SmartKeyBox.exe PTY STATE_DIR [key=value ...]
// Settings: version=MAJOR.MINOR, the version the box reports (empty: it stays silent).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SmartKeyBox
{
    public partial class Box
    {
        private const byte REQUEST_HEADER = 0xAA;
        private const byte RDM_REQUEST_HEADER = 0x99;
        private const byte REPLY_HEADER = 0x55;

        /// <summary>
        /// commands whose frames end in a CRC16 instead of a checksum: DALI and one-wire firmware content
        /// </summary>
        private static readonly byte[] CrcCommands = { 0x3F, 0xBC };

        private readonly Dictionary<string, string> settings;
        private readonly string stateDir;
        private readonly List<byte> received = new List<byte>();
        private Stream output;

        public Box(Dictionary<string, string> settings, string stateDir)
        {
            this.settings = settings;
            this.stateDir = stateDir;
        }

        public static int Main(string[] args)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            foreach (string arg in args.Skip(2))
            {
                int split = arg.IndexOf('=');
                settings[arg.Substring(0, split)] = arg.Substring(split + 1);
            }
            // A throwaway box takes a version request and a DALI query first, so that their code
            // is compiled before the program's first frames, which it must answer within 30 ms.
            byte[] warmUp = { 0xAA, 0x00, 0x00, 0xF1, 0x9B, 0xAA, 0x01, 0x04, 0x72, 0x00, 0x00, 0x01, 0xA0, 0xC2 };
            new Box(settings, args[1]).Run(new MemoryStream(warmUp), Stream.Null);
            Box box = new Box(settings, args[1]);
            using (Stream input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (Stream output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                File.WriteAllText(Path.Combine(args[1], "ready"), "");
                box.Run(input, output);
            }
            return 0;
        }

        public string Setting(string key, string defaultValue)
        {
            string value;
            return settings.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>
        /// the entries of a list setting (ENTRY[@VALUE],...), each split at '@'
        /// </summary>
        public IEnumerable<string[]> SettingEntries(string key, string defaultValue)
        {
            return Setting(key, defaultValue).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(entry => entry.Split('@'));
        }

        public void Run(Stream input, Stream output)
        {
            this.output = output;
            byte[] buffer = new byte[1024];
            int count;
            while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                received.AddRange(buffer.Take(count));
                byte[] frame;
                while ((frame = TakeFrame()) != null)
                {
                    if (frame[0] == REQUEST_HEADER)
                    {
                        HandleRequest(frame[1], frame[3], frame.Skip(4).Take(frame[2]).ToArray());
                    }
                    else
                    {
                        HandleDmxRdmFrame(frame[1], frame[6], frame.Skip(7).Take(frame.Length - 8).ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// the next whole frame with a valid checksum or CRC; bytes that start no frame are skipped
        /// </summary>
        private byte[] TakeFrame()
        {
            while (received.Count >= 4)
            {
                bool crc = false;
                int length = 0;
                if (received[0] == REQUEST_HEADER)
                {
                    crc = CrcCommands.Contains(received[3]);
                    length = received[2] + (crc ? 6 : 5);
                }
                else if (received[0] == RDM_REQUEST_HEADER)
                {
                    length = ((received[2] << 8) | received[3]) + 8;
                }
                if (length > 0)
                {
                    if (received.Count < length)
                    {
                        return null;
                    }
                    byte[] frame = received.Take(length).ToArray();
                    if (crc ? Crc16(frame, length - 2) == (frame[length - 2] | (frame[length - 1] << 8)) : Sum(frame, length - 1) == frame[length - 1])
                    {
                        received.RemoveRange(0, length);
                        return frame;
                    }
                }
                received.RemoveAt(0);
            }
            return null;
        }

        /// <summary>
        /// one AA request: the box's own commands, the rest go to its buses
        /// </summary>
        private void HandleRequest(byte address, byte command, byte[] data)
        {
            if (!HandleBoxCommand(command, data))
            {
                HandleBusRequest(address, command, data);
            }
        }

        /// <summary>
        /// reply 55 L cmd data checksum
        /// </summary>
        public void Reply(byte command, params byte[] data)
        {
            byte[] frame = new byte[data.Length + 4];
            frame[0] = REPLY_HEADER;
            frame[1] = (byte)data.Length;
            frame[2] = command;
            data.CopyTo(frame, 3);
            frame[frame.Length - 1] = Sum(frame, frame.Length - 1);
            output.Write(frame, 0, frame.Length);
            output.Flush();
        }

        public string StatePath(string name)
        {
            return Path.Combine(stateDir, name);
        }

        private static byte Sum(byte[] bytes, int length)
        {
            return (byte)bytes.Take(length).Sum(b => b);
        }

        /// <summary>
        /// CRC-16, polynomial 0x1021, initial value 0, bit by bit
        /// </summary>
        private static int Crc16(byte[] bytes, int length)
        {
            int crc = 0;
            for (int i = 0; i < length; i++)
            {
                crc ^= bytes[i] << 8;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
                }
            }
            return crc;
        }
    }
}

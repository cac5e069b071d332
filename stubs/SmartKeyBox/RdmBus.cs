// Stand-in for the Smart Key adapter box: its DMX512/RDM line. Settings: rdm=UID[@ADDRESS],...
// the responders (12 hex digits each, DMX start address default 1; default
// 454C00000001@1,454C00000002@3); rdmVersion, their software version label (default
// V 000002.20). RDM requests (99 01 ... 81 00 brk packet cs) are answered 55 L 81 00 packet:
// discovery with the encoded 24-byte reply (bytes that fail to decode when several answer), a
// GET or SET with an ACK or NACK, nothing on the line with 55 01 81 00. DMX512 frames
// (99 FF ...) get no reply; their slots are kept in STATE_DIR/dmx512.bin.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SmartKeyBox
{
    public partial class Box
    {
        private const byte SEND_DMX_RDM_CMD = 0x81;
        private static readonly byte[] BroadcastUid = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

        private List<RdmDevice> rdmDevices;

        private List<RdmDevice> RdmDevices
        {
            get
            {
                if (rdmDevices == null)
                {
                    string version = Setting("rdmVersion", "V 000002.20");
                    rdmDevices = SettingEntries("rdm", "454C00000001@1,454C00000002@3").Select(parts =>
                    {
                        byte[] uid = Enumerable.Range(0, 6).Select(i => Convert.ToByte(parts[0].Substring(i * 2, 2), 16)).ToArray();
                        return new RdmDevice(uid, parts.Length > 1 ? int.Parse(parts[1]) : 1, version);
                    }).ToList();
                }
                return rdmDevices;
            }
        }

        private void HandleDmxRdmFrame(byte address, byte breakLength, byte[] content)
        {
            if (address == 0xFF)
            {
                File.WriteAllBytes(StatePath("dmx512.bin"), content);
                return;
            }
            // Only the start code and a length of at least 26 bytes are checked; neither the
            // message length byte nor the checksum is. RDM responders discard a request whose
            // checksum does not match.
            if (content.Length < 26 || (content[0] != 0xCC && content[0] != 0xDF))
            {
                Reply(SEND_DMX_RDM_CMD, 0x00);
                return;
            }
            byte[] destination = content.Skip(3).Take(6).ToArray();
            byte commandClass = content[20];
            int pid = content[21] << 8 | content[22];
            byte[] data = content.Skip(24).Take(content[23]).ToArray();
            bool broadcast = destination.SequenceEqual(BroadcastUid);
            List<RdmDevice> targets = RdmDevices.Where(device => broadcast || device.Uid.SequenceEqual(destination)).ToList();

            if (content[0] == 0xCC && commandClass == 0x10 && pid == 0x0001)
            {
                Discover(data);
                return;
            }
            if (content[0] == 0xCC && commandClass == 0x10)
            {
                targets.ForEach(device => device.Muted = pid == 0x0002);
                if (broadcast || targets.Count == 0)
                {
                    Reply(SEND_DMX_RDM_CMD, 0x00);
                }
                else
                {
                    RdmReply(content, targets[0], 0x00, new byte[] { 0x00, 0x00 });
                }
                return;
            }
            if (content[0] == 0xDF)
            {
                foreach (RdmDevice device in targets)
                {
                    device.Firmware.Take(pid, data, StatePath("rdm-" + RdmDevice.Hex(device.Uid) + "-firmware.bin"));
                }
                if (broadcast || targets.Count == 0)
                {
                    Reply(SEND_DMX_RDM_CMD, 0x00);
                }
                else
                {
                    RdmReply(content, targets[0], 0x00, pid == 0xFFD3 ? data.Take(2).ToArray() : new byte[0]);
                }
                return;
            }

            if (commandClass == 0x30 && pid == 0xE184 && data.Length > 1 && data[1] == 0x01)
            {
                int next = 1;
                foreach (RdmDevice device in RdmDevices)
                {
                    device.DmxStartAddress = next;
                    next += device.Footprint;
                }
            }
            List<KeyValuePair<RdmDevice, byte[]>> answers = new List<KeyValuePair<RdmDevice, byte[]>>();
            foreach (RdmDevice device in targets)
            {
                byte[] answer;
                if (commandClass == 0x20)
                {
                    answer = pid == 0xF001 ? device.Uid : device.Get(pid, data);
                    if (pid == 0xE187)
                    {
                        File.WriteAllText(StatePath("rdm-" + RdmDevice.Hex(device.Uid) + "-eeprom.txt"), device.Saved());
                    }
                }
                else
                {
                    answer = device.Set(pid, data) ? new byte[0] : null;
                }
                answers.Add(new KeyValuePair<RdmDevice, byte[]>(device, answer));
            }
            // A GET or SET sent to the broadcast UID is answered here when only one responder is
            // set up. RDM responders give no response to broadcast requests other than discovery.
            if (answers.Count == 1)
            {
                byte[] answer = answers[0].Value;
                RdmReply(content, answers[0].Key, (byte)(answer == null ? 0x02 : 0x00), answer ?? new byte[] { 0x00, 0x00 });
            }
            else if (answers.Count > 1 && commandClass == 0x20)
            {
                Reply(SEND_DMX_RDM_CMD, Enumerable.Repeat((byte)0xFF, 27).ToArray());
            }
            else
            {
                Reply(SEND_DMX_RDM_CMD, 0x00);
            }
        }

        /// <summary>
        /// DISC_UNIQUE_BRANCH: the unmuted devices whose UID lies within lower..upper answer
        /// </summary>
        private void Discover(byte[] data)
        {
            ulong lower = ToUid(data, 0);
            ulong upper = ToUid(data, 6);
            List<RdmDevice> answering = RdmDevices.Where(device => !device.Muted && ToUid(device.Uid, 0) >= lower && ToUid(device.Uid, 0) <= upper).ToList();
            if (answering.Count == 0)
            {
                Reply(SEND_DMX_RDM_CMD, 0x00);
                return;
            }
            List<byte> encoded = new List<byte> { 0x00, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xAA };
            foreach (byte b in answering[0].Uid)
            {
                encoded.Add((byte)(b | 0xAA));
                encoded.Add((byte)(b | 0x55));
            }
            int checksum = encoded.Skip(9).Sum(b => b);
            if (answering.Count > 1)
            {
                checksum++;
            }
            encoded.AddRange(new[] { (byte)(checksum >> 8 | 0xAA), (byte)(checksum >> 8 | 0x55), (byte)(checksum | 0xAA), (byte)(checksum | 0x55) });
            Reply(SEND_DMX_RDM_CMD, encoded.ToArray());
        }

        /// <summary>
        /// an RDM response to the request: CC + 1, the request's TN and PID, from the device
        /// </summary>
        private void RdmReply(byte[] request, RdmDevice device, byte responseType, byte[] data)
        {
            List<byte> packet = new List<byte> { request[0], 0x01, (byte)(24 + data.Length) };
            packet.AddRange(request.Skip(9).Take(6));
            packet.AddRange(device.Uid);
            packet.AddRange(new byte[] { request[15], responseType, 0x00, request[18], request[19], (byte)(request[20] + 1), request[21], request[22], (byte)data.Length });
            packet.AddRange(data);
            int checksum = packet.Sum(b => b);
            packet.Add((byte)(checksum >> 8));
            packet.Add((byte)checksum);
            packet.Insert(0, 0x00);
            Reply(SEND_DMX_RDM_CMD, packet.ToArray());
        }

        private static ulong ToUid(byte[] bytes, int offset)
        {
            return bytes.Skip(offset).Take(6).Aggregate(0UL, (uid, b) => uid << 8 | b);
        }
    }
}

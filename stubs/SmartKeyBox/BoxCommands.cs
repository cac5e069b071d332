// Stand-in for the Smart Key adapter box: the box's own commands. Version 0xF1, the box's
// firmware download 0x01-0x04 (the image lands in STATE_DIR/smartkey-firmware.bin once it is
// whole), and the bus settings: 0xF2 DALI download baud, 0xF3 one-wire baud, 0xF4 RDM reply wait
// (no reply), 0xF5 power output.
namespace SmartKeyBox
{
    public partial class Box
    {
        private readonly FirmwareImage firmware = new FirmwareImage(0x02, 0x03, 0x04);

        public int DaliDownloadBaud { get; private set; }
        public int OneWireBaud { get; private set; }
        public int RdmReplyWait { get; private set; }
        public bool PowerOutput { get; private set; }

        private bool HandleBoxCommand(byte command, byte[] data)
        {
            switch (command)
            {
                case 0xF1:
                    string version = Setting("version", "2.19");
                    if (version.Length > 0)
                    {
                        string[] parts = version.Split('.');
                        Reply(command, byte.Parse(parts[0]), byte.Parse(parts[1]));
                    }
                    return true;
                case 0x01:
                    break;
                case 0xF2:
                    DaliDownloadBaud = (data[0] << 8) | data[1];
                    break;
                case 0xF3:
                    OneWireBaud = (data[0] << 8) | data[1];
                    break;
                case 0xF4:
                    RdmReplyWait = (data[0] << 8) | data[1];
                    return true;
                case 0xF5:
                    PowerOutput = data[0] != 0;
                    break;
                default:
                    if (!firmware.Take(command, data, StatePath("smartkey-firmware.bin")))
                    {
                        return false;
                    }
                    break;
            }
            Reply(command, 0x00);
            return true;
        }
    }
}

/*
 * Implements the SmartKey side of a firmware-update protocol. Each command override packs a
 * one-byte command code with target 0x00 through PackApplicationPackage and exchanges it through
 * SendOrReceivePackage, always using the LEDCodeCmd frame type. Entering and leaving update mode
 * ignore the reply. Sending the firmware info and each content frame throws CommunicationException
 * unless a PackageValid acknowledgement comes back. The package size is fixed at 60, frame
 * numbering starts at 0, and the timeout and repeat arguments passed in are replaced by this
 * class's own timeout constants.
 */
namespace SmartKeyTool.ProtocolHandle

{
    public class SmartKeyProtocolImplement : AppProtocolImplement

    {

        /// <summary>
        /// Command codes carried in the application package; 0xf1 reads the firmware version.
        /// </summary>
        private const byte ENTER_UPDATING = 0x01;

        private const byte DOWNLOAD_FIRMWARE_INFO = 0x02;

        private const byte DOWNLOAD_FIRMWARE_CONTENT = 0x03;

        private const byte EXIT_UPDATING=0x04;

        private const byte QUERY_FIRMWARE_VERSION=0x05;

        private const byte QUERY_FIRMWARE_ID=0x06;

        /// <summary>
        /// Target byte for every update command; GetDeviceVersion passes the same value as a
        /// literal 0.
        /// </summary>
        private const byte TARGET_ADDRESS_FF = 0x00;

        private const byte SMART_KEY_VERSION_READ = 0xf1;



        /// <summary>
        /// Wait passed to SendOrReceivePackage for the version read; the firmware commands use the
        /// longer 2000.
        /// </summary>
        private const int SMART_KEY_READ_TIMEOUT = 30;

        private const int SMART_KEY_FIRMWARE_DOWNLOAD_TIMEOUT = 2000;



        public SmartKeyProtocolImplement(MacProtocolFrameImplement handle)

            : base(handle)

        {

            

        }



        public override int GetDownloadFirmwarePackageSize()

        {

            return 60;

        }



        /// <summary>
        /// Returns 60 whatever the device, reply or frame number, so the packet size never changes
        /// during a download.
        /// </summary>
        public override int GetDownloadFirmwarePackageNewSize(DeviceParameter downloadDevice, ReceiveAppPackage receivePackage, int sendFrame)

        {

            return 60;

        }



        public override int DownloadStartFrameNum()

        {

            return 0;

        }



        public override void EnterDownloadFirmwareMode(DeviceParameter downloadDevice, byte[] frame, int timeout, int repeat)

        {

            byte[] package = PackApplicationPackage(TARGET_ADDRESS_FF, ENTER_UPDATING, null);



            // The reply is not checked, so a missing or rejected acknowledgement does not stop the
            // caller.
            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, SMART_KEY_FIRMWARE_DOWNLOAD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 0);

        }



        public override void ExitDownloadFirmwareMode(DeviceParameter downloadDevice, int timeout, int repeat)

        {

            byte[] package = PackApplicationPackage(TARGET_ADDRESS_FF, EXIT_UPDATING, null);



            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, SMART_KEY_FIRMWARE_DOWNLOAD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 0);

        }



        public override void SendDownloadFirmwareInfor(DeviceParameter downloadDevice, byte[] firmwareInfor, int timeout, int repeat)

        {

            byte[] package = PackApplicationPackage(TARGET_ADDRESS_FF, DOWNLOAD_FIRMWARE_INFO, firmwareInfor);



            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, SMART_KEY_FIRMWARE_DOWNLOAD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 0);



            // A null reply and any ack code other than PackageValid are both treated as failure.
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)

            {

                throw new CommunicationException("download fimware infor fail");

            }

        }



        public override ReceiveAppPackage SendUpgradeFirmwareFrame(DeviceParameter downloadDevice, int frameNum, byte[] firmwareContent, int timeout, int repeat)

        {

            // frameNum is not packed; only the content bytes are sent.
            byte[] package = PackApplicationPackage(TARGET_ADDRESS_FF, DOWNLOAD_FIRMWARE_CONTENT, firmwareContent);



            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, SMART_KEY_FIRMWARE_DOWNLOAD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 0);



            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)

            {

                throw new CommunicationException("download firmware content error");

            }



            return receivePackage;

        }



        public override bool SendPackage(byte[] content, MacProtocolFrameImplement.MacFrameType macFrameType)

        {

            // The macFrameType argument is ignored and every send uses LEDCodeCmd; ReceivePackage
            // does the same when receiving.
            return MacProtocolFrameHandler.SendProtocolFrame(content, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd);

        }



        public override ReceiveAppPackage ReceivePackage(int timeout, MacProtocolFrameImplement.MacFrameType macFrameType)

        {

            return MacProtocolFrameHandler.ReceiveProtocolFrame(timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd);

        }



        public override bool CheckDownloadResponse(DeviceParameter downloadDevice, ReceiveAppPackage receivePackage, int sendFrame)

        {

            // Always accepts, because SendUpgradeFirmwareFrame already throws on a bad
            // acknowledgement.
            return true;

        }



        public override string GetDeviceVersion()

        {

            byte[] package = PackApplicationPackage(0, SMART_KEY_VERSION_READ, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, SMART_KEY_READ_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 0);

            // Without a valid reply the method returns null instead of throwing.
            if (receivePackage != null && receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid)

            {

                // Package[0] is the major number and Package[1] the minor; minors below 10 get a
                // leading zero, so bytes 1 and 5 give "1.05" and bytes 2 and 12 give "2.12".
                if (receivePackage.Package[1] < 10)

                {

                    return receivePackage.Package[0].ToString() + ".0" + receivePackage.Package[1].ToString();
                }

                else
                    return receivePackage.Package[0].ToString() + "." + receivePackage.Package[1].ToString();

            }

            else

                return null;
        }

    }

}

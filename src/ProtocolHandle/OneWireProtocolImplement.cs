/*
 * Drives a one-wire device by building application packages from a target address, a one-byte
 * command and optional content with PackApplicationPackage, sending each through
 * SendOrReceivePackage, and then either throwing CommunicationException or copying the reply bytes
 * into a OneWireDeviceParameter. Multi-byte fields travel big-endian in both directions, converted
 * with IPAddress.NetworkToHostOrder/HostToNetworkOrder or with explicit shifts.
 * InitOneWireDeviceParameter sets 1200 baud and runs the sniff first, because the channel count,
 * device type and Current array it fills decide which reads follow. WriteAllParameter replays a
 * queue of write actions and then sends the sync command for some device types. The firmware
 * methods switch baud rate, enter upgrade mode, send info and content frames, check replies and
 * reset the device on exit, while a private enablePower flag carries the last working voltage
 * state from one sniff to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using SmartKeyTool.Dimming;

namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// Each device setting gets its own read or write command. Every command goes to TARGET_ADDRESS
    /// except three kinds: SendCommand, which takes its address from the caller, and the two
    /// per-channel current commands, which address channel index plus one. Outside the firmware
    /// overrides, every request uses NORMAL_CMD_TIMEOUT and DEFAULT_RETRY_NUM. The firmware
    /// overrides take timeout and retry count from their caller.
    /// </summary>
    public class OneWireProtocolImplement : AppProtocolImplement
    {
        /// <summary>
        ///  1-wire protocol target address default value
        /// </summary>
        private const byte TARGET_ADDRESS = 0;

        /// <summary>
        ///  1-wire normal command timeout : ms
        /// </summary>
        private const int NORMAL_CMD_TIMEOUT = 1100;

        /// <summary>
        /// sniff driver command
        /// </summary>
        private const byte SNIFF_DRIVER_CMD = 0x1B;

        /// <summary>
        /// change baud command 
        /// </summary>
        private const byte CHANGE_BAUD_CMD = 0xF3;

        /// <summary>
        /// enable and disable 0-10V (ADC pin voltage) voltage command
        /// </summary>
        private const byte VOLTAGE_ENABLE_CMD = 0xF5;

        /// <summary>
        /// firmware download response frame content,burn failed
        /// </summary>
        private const byte WRITE_FIRMWARE_CONTENT_FAIL_CMD = 0xBE;

        /// <summary>
        /// 1-wire protocol automatically follow the restore command, restore the default number of times 
        /// </summary>
        private const byte DEFAULT_RETRY_NUM = 3;

        /// <summary>
        /// read current command ( Cause of heat )
        /// </summary>
        private const byte READ_CURRENT_CMD = 0x16;

        /// <summary>
        /// read brightness  command
        /// </summary>
        private const byte READ_LEVEL_CMD = 0x17;

        /// <summary>
        /// read dimming curve  command
        /// </summary>
        private const byte READ_CURVE_CMD = 0x18;

        /// <summary>
        /// read minimum brightness level command
        /// </summary>
        private const byte READ_MIN_LEVEL_CMD = 0x19;

        /// <summary>
        /// read temperature command
        /// </summary>
        private const byte READ_NTC_CMD = 0x1A;

        /// <summary>
        /// read address number command
        /// </summary>
        private const byte READ_ADDRESS_NUM_CMD = 0x1E;

        /// <summary>
        /// read 0-10 v voltage ADC limit high and low value command
        /// </summary>
        private const byte READ_0_10_V_LIMIT_CMD = 0x24;

        /// <summary>
        /// read dmx address command
        /// </summary>
        private const byte READ_DMX_ADDRESS_CMD = 0x26;

        /// <summary>
        /// read warm and cold value
        /// </summary>
        private const byte READ_WARM_AND_COLD_READ = 0x28;

        /// <summary>
        ///  read version value, include FW and HW value
        /// </summary>
        private const byte READ_DRIVER_VERSION = 0x20;

        /// <summary>
        /// read failure level value
        /// </summary>
        private const byte READ_FAILURE_LEVEL = 0xB0 + 3;

        /// <summary>
        /// read driver type value
        /// </summary>
        private const byte READ_DRIVER_TYPE = 0xB8 + 1;

        /// <summary>
        /// read power on level value
        /// </summary>
        private const byte READ_POWER_ON_LEVEL = 0xC4;

        /// <summary>
        /// read intensity radio value
        /// </summary>
        private const byte READ_INTENSITY_RADIO = 0xD6 + 1;//215

        /// <summary>
        /// read logic warm and cold value
        /// </summary>
        private const byte READ_LOGIC_WARM_AND_COLD_READ = 0xD5;

        /// <summary>
        /// read warm and cold value
        /// </summary>
        private const byte READ_WARM_AND_COLD_LEVEL_READ = 0xD9;

        /// <summary>
        /// read minimum brightness level for new command
        /// </summary>
        private const byte READ_MIN_LEVEL_NEW_CMD = 0xDB;

        /// <summary>
        /// read fade time command
        /// </summary>
        private const byte READ_FADE_TIME_CMD = 0xDD;

        /// <summary>
        /// read power enable command
        /// </summary>
        private const byte READ_POWER_OUTPUT_ENABLE = 0xC6;
        
        /// <summary>
        /// read CIE XY Triangle command
        /// </summary>
        private const byte READ_CIE_XY_TRIANGLE = 0x91;

        /// <summary>
        /// read Dmx Fade Time command
        /// </summary>
        private const byte READ_DMX_FADE_TIME = 0xB5;

        /// <summary>
        /// read AUX_ENABLE command
        /// </summary>
        private const byte READ_AUX_ENABLE = 0xC8;
        
        /// <summary>
        /// write current (Cause of heat)  command
        /// </summary>
        private const byte WRITE_CHANNEL_CURRENT = 0x11;

        /// <summary>
        /// write dimming value command
        /// </summary>
        private const byte WRITE_DIMMING_VALUE = 0x12;

        /// <summary>
        /// write dimming curve command
        /// </summary>
        private const byte WRITE_DIMMING_CURVE = 0x13;

        /// <summary>
        /// write minimum brightness level command
        /// </summary>
        private const byte WRITE_MIN_LEVEL = 0x14;

        /// <summary>
        /// write temperature command
        /// </summary>
        private const byte WRITE_NTC_TEMPERATURE = 0x15;

        /// <summary>
        ///  write address number command
        /// </summary>
        private const byte WRITE_ADDRESS_NUM_CMD = 0x1F;

        /// <summary>
        /// write 0-10 v voltage command
        /// </summary>
        private const byte WRITE_0_10V_VOLT_VALUE = 0x21;

        /// <summary>
        /// write dmx address command
        /// </summary>
        private const byte WRITE_DMX_ADDRESS_CMD = 0x25;

        /// <summary>
        /// write warm and cold value
        /// </summary>
        private const byte WRITE_CCT_VALUE = 0x27;

        /// <summary>
        /// write failure level command
        /// </summary>
        private const byte WRITE_FAILURE_LEVEL = 0xB0 + 2;//178

        /// <summary>
        /// write driver type command 
        /// </summary>
        private const byte WRITE_DRIVER_TYPE = 0xB8;//184

        /// <summary>
        /// write power on level command
        /// </summary>
        private const byte WRITE_POWER_ON_LEVEL = 0xC3;//195

        /// <summary>
        /// write warm and cold logic value
        /// </summary>
        private const byte WRITE_CCT_LOGIC_VALUE = 0xD4;//212

        /// <summary>
        /// write dim to warm level 
        /// </summary>
        private const byte WRITE_DIM_TO_WARM_LEVEL = 0xD8;//216

        /// <summary>
        /// write intensity radio command
        /// </summary>
        private const byte WRITE_INTENSITY_RADIO = 0xD6;//214

        /// <summary>
        /// write minimum brightness level for new command
        /// </summary>
        private const byte WRITE_MIN_LEVEL_NEW_CMD = 0xDA;

        /// <summary>
        /// write fade time command
        /// </summary>
        private const byte WRITE_FADE_TIME_CMD = 0xDC;

        /// <summary>
        /// write power enable command
        /// </summary>
        private const byte WRITE_POWER_OUTPUT_ENABLE = 0xC5;

        /// <summary>
        /// write CIE XY Triangle command
        /// </summary>
        private const byte WRITE_CIE_XY_TRIANGLE = 0x90;

        /// <summary>
        /// write Dmx Fade Time command
        /// </summary>
        private const byte WRITE_DMX_FADE_TIME = 0xB4;

        /// <summary>
        /// write AUX_ENABLE command
        /// </summary>
        private const byte WRITE_AUX_ENABLE = 0xC7;
        
        /// <summary>
        /// physical synchronize eeprom command
        /// </summary>
        private const byte SYNC_WRITE_EE = 0xE0;//224

        /// <summary>
        ///  enter firmware upgrade mode command
        /// </summary>
        private const byte ENTER_UPGRADE_MODE = 0xBA;

        /// <summary>
        ///  exit firmware upgrade mode command
        /// </summary>
        private const byte EXIT_UPGRADE_MODE = 0xBB;

        /// <summary>
        /// lamp of the firmware upgrade version frame
        /// </summary>
        private const byte WRITE_FIRMWARE_INFO_CMD = 0xB9;

        /// <summary>
        /// firmware content frame
        /// </summary>
        private const byte WRITE_FIRMWARE_CONTENT_CMD = 0xBC;

        /// <summary>
        /// reset
        /// </summary>
        private const byte UPDATA_RESET = 0xBD;

        /// <summary>
        /// value 10
        /// </summary>
        private const Int32 VALUE_10 = 10;

        /// <summary>
        /// value 70
        /// </summary>
        private const Int32 VALUE_70 = 70;

        /// <summary>
        /// When true, SendSniffDriverCmd applies the remembered voltage state before sniffing. If
        /// the device does not answer, it toggles that state and tries once more. When false, a
        /// failed sniff throws at once and the voltage is not touched.
        /// </summary>
        public bool AutoEnablePower { get; set; }


        /// <summary>
        /// Holds the last 0-10V voltage state chosen by the sniff logic. The value survives between
        /// calls, so after a toggled attempt succeeds, the next sniff starts from that working
        /// state. It is also forced to true whenever the sniffed device reports
        /// NeedEnableSmartKeyPower.
        /// </summary>
        private bool enablePower = false;//判断锂笔开关标志位

        /// <summary>
        /// constructs
        /// </summary>
        /// <param name="handle"></param>
        public OneWireProtocolImplement(MacProtocolFrameImplement handle)
            : base(handle)
        {
            // Automatic voltage handling starts switched on, so sniffing manages the voltage
            // unless a caller turns this off.
            AutoEnablePower = true;
        }

        /// <summary>
        /// enable and disable 0-10V(ADC pin voltage) voltage
        /// </summary>
        /// <param name="enable">true enable ,false disable</param>
        public bool EnableVoltage(bool enable)
        {
            // The command carries a single content byte: 0x01 to enable and 0x00 to disable.
            byte enableVoltage = 0x00;
            if (enable)
            {
                enableVoltage = 0x01;
            }
            else
            {
                enableVoltage = 0x00;
            }

            byte[] package = PackApplicationPackage(TARGET_ADDRESS, VOLTAGE_ENABLE_CMD, new byte[] { enableVoltage });
            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            // A missing or invalid reply returns false instead of throwing. Every caller in this
            // class ignores the result, so a rejected voltage change does not by itself stop the
            // surrounding operation.
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {

                return false;
            }
            return true;
        }

        /// <summary>
        /// Change the baud rate
        /// </summary>
        /// <param name="baud">The baud rate of the data transmission</param>
        public void ChangeBaudRate(ushort baud)
        {
            // BitConverter gives little-endian bytes on Windows, so baudBytes[1] is the high byte.
            // Swapping puts the high byte first. 1200 = 0x04B0 is sent as 04 B0, and 19200 =
            // 0x4B00 as 4B 00.
            byte[] baudBytes = BitConverter.GetBytes(baud);
            byte[] package = PackApplicationPackage(TARGET_ADDRESS, CHANGE_BAUD_CMD, new byte[] { baudBytes[1], baudBytes[0] });
            // The reply is stored but not examined, so an unanswered or rejected baud change
            // raises nothing here and the caller carries on.
            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);

        }

        /// <summary>
        /// Sends a command
        /// </summary>
        /// <param name="address">address</param>
        /// <param name="command">command</param>
        /// <param name="content">sends the data</param>
        /// <returns>dialog box is consistent with the return value</returns>
        public ReceiveAppPackage SendCommand(byte address, byte command, byte[] content)
        {
            // The caller chooses the address and content freely. The reply comes back as is; other
            // methods here treat it as possibly null or carrying a non-valid AckCode, so callers
            // must check both.
            byte[] package = PackApplicationPackage(address, command, content);
            return SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
        }

        /// <summary>
        /// Sniff device type
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, inquiry equipment type, the result of the type of parameters on the inside in order to achieve</param>
        public void SendSniffDriverCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = SNIFF_DRIVER_CMD;
            // The sniff request carries two zero content bytes. The package is built once and
            // reused for the retry below.
            byte[] content = new byte[2];
            byte[] package = PackApplicationPackage(address, command, content);
            //敲击函数前是否先开启电路判断标志位
            if (AutoEnablePower)
            {
                // The remembered state is reapplied before the first attempt, so a toggle that
                // worked in an earlier call is used straight away.
                EnableVoltage(enablePower);
            }

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            // A missing or invalid reply leads to at most one extra attempt. That attempt flips
            // the voltage state, waits 20 ms and resends the same package.
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                // Without automatic power handling, nothing is toggled and the first failure
                // surfaces immediately.
                if (!AutoEnablePower)
                {
                    throw new CommunicationException("sniff communication exception");
                }
                //上面状态不正常则改变循环状态
                enablePower = !enablePower;
                // The toggled state is sent to the device, followed by a 20 ms pause before the
                // same sniff package goes out again.
                EnableVoltage(enablePower);
                Thread.Sleep(20);
                //改变标志位后再次读取，如若还不正确则改回标志位继续按原来状态，捕捉异常
                receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
                if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
                {
                    // The flag is flipped back before throwing, so the next sniff applies the
                    // state this call started with.
                    enablePower = !enablePower;
                    throw new CommunicationException("sniff communication exception");
                }
            }
           
            // Reply layout: byte 0 is the channel count, byte 1 the device type, bytes 2-3 a
            // big-endian maximum current, byte 4 the dimming curve. At least five bytes are
            // needed. A shorter reply throws partway through, after some of these fields are
            // already stored.
            oneWireDeviceParameter.ChannleNumber = receivePackage.Package[0];
            oneWireDeviceParameter.DeviceType = receivePackage.Package[1];

            // When the parameters report that the supply is needed, the voltage is switched on and
            // the flag is set to true, whichever state answered the sniff.
            if (oneWireDeviceParameter.NeedEnableSmartKeyPower)
            {
                enablePower = true;
                EnableVoltage(enablePower);
                Thread.Sleep(20);
            }
            // Example: bytes 2-3 of 01 F4 give 500, which becomes the maximum for every channel.
            short c = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(receivePackage.Package, 2));
            // Both arrays are reallocated to the new channel count. Earlier values are discarded,
            // and Current holds zeros until ReadCurrentCmd fills it.
            oneWireDeviceParameter.MaxCurrent = new int[oneWireDeviceParameter.ChannleNumber];
            oneWireDeviceParameter.Current = new int[oneWireDeviceParameter.ChannleNumber];
            for (int i = 0; i < oneWireDeviceParameter.ChannleNumber; i++)
            {
                oneWireDeviceParameter.MaxCurrent[i] = c;
            }

            // This curve value is provisional: InitOneWireDeviceParameter overwrites it straight
            // after with ReadCurveCmd.
            oneWireDeviceParameter.DimmingCurve = receivePackage.Package[4];
        }

        /// <summary>
        /// read intensity radio
        /// </summary>
        /// <param name="oneWireDeviceParameter"> 1-wire device parameters</param>>
        public void ReadIntensityRadio(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] package = PackApplicationPackage(TARGET_ADDRESS, READ_INTENSITY_RADIO /*215*/, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read intensity radio exception");
            }

            // Integer scaling maps 0..255 to 0..100, rounding down: 255 gives 100, 128 gives 50
            // and 2 gives 0. WriteIntensityRadio scales back, so a setting of 50 is sent as 128
            // and reads back as 50.
            int level = receivePackage.Package[0] * 100 / 255;//255 whole light  0  total darkness
            // CCTAttr is created on demand, so the value can be stored even when no CCT read has
            // run before.
            if (oneWireDeviceParameter.CCTAttr == null)
            {
                oneWireDeviceParameter.CCTAttr = new ColorTemperaturAttr();
            }
            oneWireDeviceParameter.CCTAttr.IntensityRadio = level;
        }

        /// <summary>
        /// read power On Level
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void ReadPowerOnLevel(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] package = PackApplicationPackage(TARGET_ADDRESS, READ_POWER_ON_LEVEL, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read power on level exception");
            }
            // One level is stored per reply byte, in order. The array length comes from the reply,
            // not from ChannleNumber, and an empty reply leaves an empty array. WritePowerOnLevel
            // sends the same number of bytes back.
            oneWireDeviceParameter.PowerOnLevel = new int[receivePackage.Package.Length];
            for (int i = 0; i < receivePackage.Package.Length; i++)
            {
                oneWireDeviceParameter.PowerOnLevel[i] = receivePackage.Package[i];
            }
        }

        /// <summary>
        /// read failure level
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void ReadFailureLevel(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] package = PackApplicationPackage(TARGET_ADDRESS, READ_FAILURE_LEVEL, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read failure level exception");
            }
            // At least four bytes are required: one action, one level and the two wait-time bytes.
            if (receivePackage.Package.Length < 4)
            {
                throw new MacReceiveFrameException("read System Failure level response error");
            }

            //数据长度
            int length = (receivePackage.Package.Length - 2) / 2;
            // The reply lists all actions first, then all levels, then a big-endian two-byte wait
            // time. Example with 10 bytes: length is (10 - 2) / 2 = 4, so actions are bytes 0-3,
            // levels bytes 4-7 and the wait time bytes 8-9. With an odd length such as 7, length
            // is 2, the wait time comes from bytes 5-6, and byte 4 is skipped. A fresh
            // SystemFailureLevel replaces any earlier setting.
            oneWireDeviceParameter.SystemFailureLevelSetting = new SystemFailureLevel();
            oneWireDeviceParameter.SystemFailureLevelSetting.Action = new int[length];
            oneWireDeviceParameter.SystemFailureLevelSetting.Level = new int[length];
            for (int i = 0; i < length; i++)
            {
                oneWireDeviceParameter.SystemFailureLevelSetting.Level[i] = receivePackage.Package[i + length];
                oneWireDeviceParameter.SystemFailureLevelSetting.Action[i] = receivePackage.Package[i];
            }
            //最后两位为系统失败等待时间
            oneWireDeviceParameter.SystemFailureLevelSetting.WaitTime = (UInt16)(IPAddress.NetworkToHostOrder(BitConverter.ToInt16(receivePackage.Package, receivePackage.Package.Length - 2)));
        }

        /// <summary>
        /// read dmx address value
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void ReadDMXAddress(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] package = PackApplicationPackage(TARGET_ADDRESS, READ_DMX_ADDRESS_CMD, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read intensity radio exception");
            }
            // Bytes 0-1 are a big-endian address, so 01 00 reads as 256. WriteDmxAddress sends the
            // value back in the same byte order. A reply shorter than two bytes throws from
            // BitConverter.
            short address = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(receivePackage.Package, 0));
            oneWireDeviceParameter.DmxAddress = address;
        }

        /// <summary>
        /// read CIE Triangle
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void ReadCIETriangle(OneWireDeviceParameter oneWireDeviceParameter)
        {
            //00 01 02 03 04 05 06 07 08 09 0a 0b
            //red x y ；green x y; blue x y
            byte[] package = PackApplicationPackage(TARGET_ADDRESS, READ_CIE_XY_TRIANGLE, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {

                throw new CommunicationException("read cie xy exception");
            }
            //6个坐标数据有一个没有读到，则所有数据都读不到
            if (receivePackage.Package.Length != 12)
            {
                // Exactly 12 bytes are required. Any other length throws before a coordinate is
                // stored, so the three points are replaced together or not at all.
                throw new CommunicationException("read cie xy exception wrong length");
            }
            // Each byte pair is a big-endian 16-bit value. It passes through a signed short and is
            // cast back to ushort, so values above 32767 keep their bit pattern: bytes 80 00
            // become 32768. The same red, green, blue order is what WriteCIETriangle sends.
            short redX = IPAddress.NetworkToHostOrder(((short)BitConverter.ToUInt16(receivePackage.Package, 0)));
            short redY = IPAddress.NetworkToHostOrder(((short)BitConverter.ToUInt16(receivePackage.Package, 2)));
            short greenX = IPAddress.NetworkToHostOrder(((short)BitConverter.ToUInt16(receivePackage.Package, 4)));
            short greenY = IPAddress.NetworkToHostOrder(((short)BitConverter.ToUInt16(receivePackage.Package, 6)));
            short blueX = IPAddress.NetworkToHostOrder(((short)BitConverter.ToUInt16(receivePackage.Package, 8)));
            short blueY = IPAddress.NetworkToHostOrder(((short)BitConverter.ToUInt16(receivePackage.Package, 10)));
            oneWireDeviceParameter.CIE1931RValue = new CIE1931RGBAttr((ushort)redX, (ushort)redY);
            oneWireDeviceParameter.CIE1931GValue = new CIE1931RGBAttr((ushort)greenX, (ushort)greenY);
            oneWireDeviceParameter.CIE1931BValue = new CIE1931RGBAttr((ushort)blueX, (ushort)blueY);
        }

        /// <summary>
        /// read Power Enable value
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void ReadPowerEnable(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] package = PackApplicationPackage(TARGET_ADDRESS, READ_POWER_OUTPUT_ENABLE, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            // A failed or missing reply is not an error here; the output is marked UnSupport, and
            // WritePowerEnable then sends nothing. For a valid reply, 0x00 means Disable and any
            // other byte means Enable.
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                oneWireDeviceParameter.PowerOutput = OneWireDeviceParameter.PowerOutputType.UnSupport;
            }
            else if (receivePackage.Package[0] == 0x00)
                oneWireDeviceParameter.PowerOutput = OneWireDeviceParameter.PowerOutputType.Disable;
            else
                oneWireDeviceParameter.PowerOutput = OneWireDeviceParameter.PowerOutputType.Enable;

        }

        /// <summary>
        /// read AUX enable
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void ReadAuxEnable(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] package = PackApplicationPackage(TARGET_ADDRESS, READ_AUX_ENABLE, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            // Failure handling matches ReadPowerEnable, but the byte is read the other way round:
            // 0x00 maps to Enable and any non-zero byte to Disable. WriteAuxEnable encodes it the
            // same way.
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                oneWireDeviceParameter.AuxOutput = OneWireDeviceParameter.AuxOutputType.UnSupport;
            }
            else if (receivePackage.Package[0] == 0x00)
                oneWireDeviceParameter.AuxOutput = OneWireDeviceParameter.AuxOutputType.Enable;
            else
                oneWireDeviceParameter.AuxOutput = OneWireDeviceParameter.AuxOutputType.Disable;

        }

        /// <summary>
        /// read dmx fade time value
        /// </summary>
        ///  <param name="oneWireDeviceParameter">1 - wire device parameters</param>
        public void ReadDmxFadeTime(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] package = PackApplicationPackage(TARGET_ADDRESS, READ_DMX_FADE_TIME, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            // A failed read stores -1 instead of throwing. A valid reply contributes only byte 0,
            // so stored values otherwise stay in 0..255.
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                oneWireDeviceParameter.DmxFadeTime = -1;
            }
            else
                oneWireDeviceParameter.DmxFadeTime = receivePackage.Package[0];
        }

        /// <summary>
        /// read the current
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void ReadCurrentCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {
            // The loop runs over ChannleNumber and writes into Current, so SendSniffDriverCmd must
            // run first to set the count and allocate Current with that length.
            for (int i = 0; i < oneWireDeviceParameter.ChannleNumber; i++)
            {
                // Each channel is addressed individually, starting from 1: index 0 goes to address
                // 1 and index 2 to address 3. A failure on any channel throws, leaving the earlier
                // channels already updated.
                byte address = (byte)(i + 1);
                byte command = READ_CURRENT_CMD;

                byte[] package = PackApplicationPackage(address, command, null);

                ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
                if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
                {
                    throw new CommunicationException("read current communication exception");
                }
                // The current is big-endian: 00 C8 reads as 200.
                short c = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(receivePackage.Package, 0));
                oneWireDeviceParameter.Current[i] = c;
            }
        }

        /// <summary>
        /// read the dimming fade time value
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadFadeTimeCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_FADE_TIME_CMD;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read current communication exception");
            }

            // Each reply byte becomes one fade time entry, and an empty reply sets FadeTime to
            // null rather than to an empty array. WriteFadeTimeCmd sends only when exactly two
            // entries are present, so a reply of any other length is read but never written back.
            int count = receivePackage.Package.Length;
            if (count != 0)
            {
                oneWireDeviceParameter.FadeTime = new int[count];
                for (int i = 0; i < count; i++)
                {
                    oneWireDeviceParameter.FadeTime[i] = receivePackage.Package[i];
                }
            }
            else
            {
                oneWireDeviceParameter.FadeTime = null;
            }
        }

        /// <summary>
        /// read dimming value
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadLevelCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_LEVEL_CMD;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read level communication exception");
            }

            // This reply carries the dimming curve in byte 0 and the level in byte 1, so calling
            // this method also overwrites DimmingCurve.
            oneWireDeviceParameter.DimmingCurve = receivePackage.Package[0];
            oneWireDeviceParameter.Level = receivePackage.Package[1];

        }

        /// <summary>
        /// read minimum brightness level (two byte) value
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadMinLevelNewCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_MIN_LEVEL_NEW_CMD;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package,
                NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read min level communication exception");
            }

            // Two big-endian bytes are assembled by shift and OR: 01 F4 gives (1 << 8) | 0xF4 =
            // 500. WriteMinLevelNewCmd splits the value the same way.
            oneWireDeviceParameter.MinLevel = receivePackage.Package[0];
            oneWireDeviceParameter.MinLevel <<= 8;
            oneWireDeviceParameter.MinLevel |= receivePackage.Package[1];
        }

        /// <summary>
        /// read minimum brightness level (one byte) value
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadMinLevelCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_MIN_LEVEL_CMD;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package,
                NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read min level communication exception");
            }

            // The one-byte form stores 0..255. The two-byte form is used for
            // MIXER_SMART_KEY_6V_12V both during initialisation and in WriteMinLevel.
            oneWireDeviceParameter.MinLevel = receivePackage.Package[0];
        }

        /// <summary>
        /// read dimming curve value
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadCurveCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_CURVE_CMD;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read level communication exception");
            }
            // Byte 0 replaces the curve value that the sniff reply stored.
            oneWireDeviceParameter.DimmingCurve = receivePackage.Package[0];
        }

        /// <summary>
        /// read temperature value
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadNTCCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_NTC_CMD;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read NTC communication exception");
            }
            // Only byte 0 is kept. WriteNTCTemperature later sends this value back as its first
            // content byte.
            oneWireDeviceParameter.NTCValue = receivePackage.Package[0];
        }

        /// <summary>
        /// read dali driver type
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadDaliDriverType(OneWireDeviceParameter oneWireDeviceParameter)
        {

            byte address = TARGET_ADDRESS;
            // This uses the same command as ReadAddressNumCmd, but treats byte 0 as a one-based
            // driver type.
            byte command = READ_ADDRESS_NUM_CMD;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read dali driver type exception");
            }
            // Only 1..3 are accepted, and they are stored zero-based (1 becomes 0, 3 becomes 2).
            // Any other byte throws ArgumentException, which InitOneWireDeviceParameter does not
            // catch for LOGIC_TRIANGLE_SMART_KEY. WriteDriverType adds the 1 back and sends the
            // value with the write address-number command.
            if (receivePackage.Package[0] <= 3 && receivePackage.Package[0] > 0)
            {
                oneWireDeviceParameter.DriverType = receivePackage.Package[0] - 1;
            }
            else
            {
                throw new ArgumentException("Dali driver type wrong");

            }
        }

        /// <summary>
        /// read driver type 
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadDriverType(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_DRIVER_TYPE;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read driver type exception");
            }
            // DriverCollection must already be set, because its length bounds the accepted values.
            // DriverType is reset to 0 only after a valid reply, so a byte outside the range
            // yields 0, while a communication failure leaves the previous value in place.
            int driverListLength = oneWireDeviceParameter.DriverCollection.Length;
            oneWireDeviceParameter.DriverType = 0x00;
            // Byte 0 is kept unchanged in OldDeviceType so WriteDriverType can echo it back for
            // most device types.
            oneWireDeviceParameter.OldDeviceType = receivePackage.Package[0];
            // MIXER_SMART_KEY_6V_12V and MASTER_RGBW_SMART_KEY_IC report a one-based index,
            // accepted as 1..Length and stored minus one. Every other type reports a zero-based
            // index, accepted as 0..Length-1. Example with three drivers: a mixer reply of 3 gives
            // DriverType 2, while another type replying 3 is out of range and stays 0.
            if (oneWireDeviceParameter.DeviceType == DeviceTypeConstant.MIXER_SMART_KEY_6V_12V)
            {
                if (receivePackage.Package[1] <= driverListLength && receivePackage.Package[1] > 0)
                {
                    oneWireDeviceParameter.DriverType = receivePackage.Package[1] - 1;
                }
            }
            else if (oneWireDeviceParameter.DeviceType == DeviceTypeConstant.MASTER_RGBW_SMART_KEY_IC)
            {
                if (receivePackage.Package[1] <= driverListLength && receivePackage.Package[1] > 0)
                {
                    oneWireDeviceParameter.DriverType = receivePackage.Package[1] - 1;
                }
            }
            else
            {
                if (receivePackage.Package[1] < driverListLength && receivePackage.Package[1] >= 0)
                {
                    oneWireDeviceParameter.DriverType = receivePackage.Package[1];
                }
            }
        }

        /// <summary>
        /// read internal firmware version number HW version
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadVersion(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_DRIVER_VERSION;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read NTC communication exception");
            }
            // A reply shorter than two bytes throws here, before anything is stored.
            short c = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(receivePackage.Package, 0));

            //硬件版本为空返回0， 解析为00
            if (receivePackage.Package.Length == 0x04 && receivePackage.Package[2] != 0x00)
            {
                // With exactly four bytes and a non-zero byte 2, the string shows two versions
                // separated by two spaces: 02 03 01 00 gives "2.03  1.00". Otherwise only bytes
                // 0-1 are shown, so 01 05 gives "1.05". The minor part is padded to two digits by
                // the "D2" format.
                oneWireDeviceParameter.FirmwareVersionString = receivePackage.Package[0].ToString() + "." + receivePackage.Package[1].ToString("D2")

                    + "  "
                        + receivePackage.Package[2].ToString() + "." + receivePackage.Package[3].ToString("D2");
            }
            else
            {
                oneWireDeviceParameter.FirmwareVersionString = receivePackage.Package[0].ToString() + "." + receivePackage.Package[1].ToString("D2");
            }
            // The raw reply is copied, so FirmwareVersion keeps every byte whichever string form
            // was chosen.
            oneWireDeviceParameter.FirmwareVersion = new byte[receivePackage.Package.Length];
            Array.Copy(receivePackage.Package, 0, oneWireDeviceParameter.FirmwareVersion, 0, receivePackage.Package.Length);
        }

        /// <summary>
        /// read the driver's version through ReadVersion
        /// </summary>
        public override string GetDeviceVersion()
        {
            // A throwaway parameter object is used, so none of the caller's stored parameters
            // change. Errors from ReadVersion propagate to the caller.
            OneWireDeviceParameter oneWireDeviceParameter = new OneWireDeviceParameter();
            ReadVersion(oneWireDeviceParameter);
            return oneWireDeviceParameter.FirmwareVersionString;
        }

        /// <summary>
        /// read driver address
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadAddressNumCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {

            byte address = TARGET_ADDRESS;
            byte command = READ_ADDRESS_NUM_CMD;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read NTC communication exception");
            }
            // Only byte 0 is stored. ReadDaliDriverType sends the same command but interprets the
            // byte as a driver type instead.
            oneWireDeviceParameter.AddressNumber = receivePackage.Package[0];
        }

        /// <summary>
        /// read 0-10 v voltage ADC input upper and lower limits
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void Read0To10VLimitValueCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_0_10_V_LIMIT_CMD;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read 0-10V Limit Value Error exception");
            }
            // The reply holds two big-endian 16-bit values: the lower limit at bytes 0-1 and the
            // upper limit at bytes 2-3. Write0_10VVoltageLimit sends them in the same order. A
            // reply of two or three bytes stores the lower limit and then throws on the upper one.
            int offset = 0;
            oneWireDeviceParameter.LowerVoltageADCLimit = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(receivePackage.Package, offset));
            offset += 2;
            oneWireDeviceParameter.UpperVoltageADCLimit = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(receivePackage.Package, offset));
        }

        /// <summary>
        /// read Physical warmest and physical coolest value
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadPhyWarmestAndPhyCoolest(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_WARM_AND_COLD_READ;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            // On failure, any existing physical values are set to -1 before throwing, so
            // WritePhysicalCCT refuses to write them back. If CCTAttr is null, nothing is created
            // in this case.
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                //读取失败则给属性对象赋值为-1
                if (oneWireDeviceParameter.CCTAttr != null)
                {
                    oneWireDeviceParameter.CCTAttr.PhysicalCoolest = -1;
                    oneWireDeviceParameter.CCTAttr.PhysicalWarmest = -1;
                }
                //抛异常
                throw new CommunicationException("read Phy warmest and coolest value error exception");
            }
            int offset = 0;
            // Coolest comes first in the reply and warmest second, both big-endian, which is the
            // same order WritePhysicalCCT sends.
            short phyCoolest = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(receivePackage.Package, offset));
            offset += 2;
            short phyWarmest = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(receivePackage.Package, offset));

            if (oneWireDeviceParameter.CCTAttr == null)
            {
                oneWireDeviceParameter.CCTAttr = new ColorTemperaturAttr();
            }
            oneWireDeviceParameter.CCTAttr.PhysicalCoolest = phyCoolest;
            oneWireDeviceParameter.CCTAttr.PhysicalWarmest = phyWarmest;
        }

        /// <summary>
        /// read Logic warmest and logic coolest value
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadLogicWarmestAndLogicCoolest(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_LOGIC_WARM_AND_COLD_READ;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            // Failure handling matches the physical reader: existing logic values become -1, which
            // WriteLogicCCT then rejects.
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                //读取失败则给属性对象赋值为-1
                if (oneWireDeviceParameter.CCTAttr != null)
                {
                    oneWireDeviceParameter.CCTAttr.LogicCoolest = -1;
                    oneWireDeviceParameter.CCTAttr.LogicWarmest = -1;
                }
                //抛异常
                throw new CommunicationException("read Logic warmest and coolest value error exception");
            }
            int offset = 0;
            // The layout matches the physical pair, with coolest in bytes 0-1 and warmest in bytes
            // 2-3. The values stored are the logic ones, despite the local names.
            short phyCoolest = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(receivePackage.Package, offset));
            offset += 2;
            short phyWarmest = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(receivePackage.Package, offset));

            if (oneWireDeviceParameter.CCTAttr == null)
            {
                oneWireDeviceParameter.CCTAttr = new ColorTemperaturAttr();
            }
            oneWireDeviceParameter.CCTAttr.LogicCoolest = phyCoolest;
            oneWireDeviceParameter.CCTAttr.LogicWarmest = phyWarmest;
        }


        //Warmest and Coolest Level
        /// <summary>
        /// read warmest and coolest level value
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void ReadWarmestAndCoolestLevel(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = READ_WARM_AND_COLD_LEVEL_READ;

            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            // On failure, existing levels become -1 before throwing, which WriteDimToWarmLevel
            // rejects.
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                //读取失败则给属性对象赋值为-1
                if (oneWireDeviceParameter.CCTAttr != null)
                {
                    oneWireDeviceParameter.CCTAttr.WarmestLevel = -1;
                    oneWireDeviceParameter.CCTAttr.CoolestLevel = -1;
                }
                //抛异常
                throw new CommunicationException("read Logic warmest and coolest level error exception");
            }
            if (oneWireDeviceParameter.CCTAttr == null)
            {
                oneWireDeviceParameter.CCTAttr = new ColorTemperaturAttr();
            }
            // Here warmest comes first: bytes 0-1 are the warmest level and bytes 2-3 the coolest,
            // each big-endian, so 03 E8 00 64 gives 1000 and 100. WriteDimToWarmLevel uses the
            // same order.
            oneWireDeviceParameter.CCTAttr.WarmestLevel = receivePackage.Package[0];
            oneWireDeviceParameter.CCTAttr.WarmestLevel <<= 8;
            oneWireDeviceParameter.CCTAttr.WarmestLevel |= receivePackage.Package[1];
            oneWireDeviceParameter.CCTAttr.CoolestLevel = receivePackage.Package[2];
            oneWireDeviceParameter.CCTAttr.CoolestLevel <<= 8;
            oneWireDeviceParameter.CCTAttr.CoolestLevel |= receivePackage.Package[3];
        }

        /// <summary>
        /// write the current (Cause of heat) parameter
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        /// <param name="channel">passage</param>
        public void WriteChannelCurrent(OneWireDeviceParameter oneWireDeviceParameter, int channel)
        {
            // A channel at or above ChannleNumber throws ArgumentException before anything is
            // sent.
            if (channel >= oneWireDeviceParameter.ChannleNumber)
            {
                throw new ArgumentException("Wrong Channel Number " + channel);
            }
            // The stored current is cast to Int16 and sent big-endian, so 200 goes out as 00 C8,
            // the form ReadCurrentCmd parses.
            byte[] current = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)oneWireDeviceParameter.Current[channel]));

            // Channels use the same one-based addressing as ReadCurrentCmd.
            byte channelAddress = (byte)(channel + 1);
            byte command = WRITE_CHANNEL_CURRENT;
            byte[] package = PackApplicationPackage(channelAddress, command, current);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(
                package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write Channel Current Exception");
            }
        }

        /// <summary>
        /// write the CIE x y triangle
        /// </summary>
        public void WriteCIETriangle(OneWireDeviceParameter oneWireDeviceParameter)
        {
            // The six coordinate arrays go to offsets 0, 2, 4, 6, 8 and 10 of a 12-byte buffer.
            // That is the red, green, blue x/y order ReadCIETriangle parses, and each array is
            // expected to fit its two-byte slot.
            byte[] redX = oneWireDeviceParameter.CIE1931RValue.GetUShortArrayValueFromXCoordinate();
            byte[] redY = oneWireDeviceParameter.CIE1931RValue.GetUShortArrayValueFromYCoordinate();

            byte[] greenX = oneWireDeviceParameter.CIE1931GValue.GetUShortArrayValueFromXCoordinate();
            byte[] greenY = oneWireDeviceParameter.CIE1931GValue.GetUShortArrayValueFromYCoordinate();

            byte[] blueX = oneWireDeviceParameter.CIE1931BValue.GetUShortArrayValueFromXCoordinate();
            byte[] blueY = oneWireDeviceParameter.CIE1931BValue.GetUShortArrayValueFromYCoordinate();
            byte[] sendBytes = new byte[12];
            Array.Copy(redX, 0, sendBytes, 0, redX.Length);
            Array.Copy(redY, 0, sendBytes, 2, redY.Length);
            Array.Copy(greenX, 0, sendBytes, 4, greenX.Length);
            Array.Copy(greenY, 0, sendBytes, 6, greenY.Length);
            Array.Copy(blueX, 0, sendBytes, 8, blueX.Length);
            Array.Copy(blueY, 0, sendBytes, 10, blueY.Length);

            byte address = TARGET_ADDRESS;
            byte command = WRITE_CIE_XY_TRIANGLE;
            byte[] package = PackApplicationPackage(address, command, sendBytes);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(
                package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            // A missing or invalid acknowledgement throws, so the caller learns the triangle was
            // not stored.
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write CIE XY Triangle Exception");
            }

        }

        /// <summary>
        /// write all channel current (Cause of heat)parameter
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>
        public void WriteAllChannelCurrent(OneWireDeviceParameter oneWireDeviceParameter)
        {
            // Channels are written one after another. The first failure throws, and the remaining
            // channels are not sent.
            for (int i = 0; i < oneWireDeviceParameter.ChannleNumber; i++)
            {
                WriteChannelCurrent(oneWireDeviceParameter, i);
            }
        }

        /// <summary>
        /// write the intensity radio
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void WriteIntensityRadio(OneWireDeviceParameter oneWireDeviceParameter)
        {
            // Settings above 100 are clamped, and the clamp is written back into CCTAttr, so the
            // caller's object changes too.
            if (oneWireDeviceParameter.CCTAttr.IntensityRadio > 100)
            {
                oneWireDeviceParameter.CCTAttr.IntensityRadio = 100;
            }
            // The percentage is scaled to 0..255 and rounded by adding 0.5, after which the byte
            // cast truncates. For example, 50 gives 127.5 + 0.5 = 128, and 100 gives 255.5, which
            // the next check caps at 255.
            double percent = (double)oneWireDeviceParameter.CCTAttr.IntensityRadio;
            percent = percent * 255 / 100;
            percent += 0.5;

            if (percent > 255)
            {
                percent = 255;
            }
            // A setting of 0 still passes: it becomes 0.5 and is sent as 0. Only a negative
            // setting reaches the exception, for example -1, which gives -2.55 + 0.5 = -2.05.
            if (percent > 255 || percent <= 0)
            {
                throw new ArgumentException("Invalid Radio Parameter");
            }
            byte address = TARGET_ADDRESS;
            byte command = WRITE_INTENSITY_RADIO;
            byte[] package = PackApplicationPackage(address, command, new byte[] { (byte)percent });

            ReceiveAppPackage receivePackage = SendOrReceivePackage(
                package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write intensity radio Exception");
            }
        }

        /// <summary>
        /// write power output parameters 
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void WritePowerEnable(OneWireDeviceParameter oneWireDeviceParameter)
        {
            // UnSupport, which ReadPowerEnable stores after a failed read, means nothing is sent
            // and no error is raised.
            if (oneWireDeviceParameter.PowerOutput == OneWireDeviceParameter.PowerOutputType.UnSupport)
            {
                return;
            }
            byte enable;
            // Disable sends 0x00. Enable, or any other value apart from UnSupport, sends 0x01.
            if (oneWireDeviceParameter.PowerOutput == OneWireDeviceParameter.PowerOutputType.Disable)
            {
                enable = 0x00;
            }
            else
            {
                enable = 0x01;
            }
            byte address = TARGET_ADDRESS;
            byte command = WRITE_POWER_OUTPUT_ENABLE;

            byte[] package = PackApplicationPackage(address, command, new byte[] { enable });

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write power output enable  Exception");
            }
        }

        /// <summary>
        /// write dmx fade time parameters 
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void WriteDmxFade(OneWireDeviceParameter oneWireDeviceParameter)
        {
            // Nothing is sent, and no error is raised, when SupportDmxFadeTime is false.
            if (!oneWireDeviceParameter.SupportDmxFadeTime)
            {
                return;
            }
            // Convert.ToByte is range-checked. A value outside 0..255, including the -1 that
            // ReadDmxFadeTime stores after a failed read, throws OverflowException here instead of
            // being sent.
            byte enable = Convert.ToByte(oneWireDeviceParameter.DmxFadeTime);

            byte address = TARGET_ADDRESS;
            byte command = WRITE_DMX_FADE_TIME;

            byte[] package = PackApplicationPackage(address, command, new byte[] { enable });

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write dmx fade time  Exception");
            }
        }

        /// <summary>
        /// write AUX_ENABLE parameters 
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void WriteAuxEnable(OneWireDeviceParameter oneWireDeviceParameter)
        {
            if (oneWireDeviceParameter.AuxOutput == OneWireDeviceParameter.AuxOutputType.UnSupport)
            {
                return;
            }
            byte enable;
            // This is the reverse of the power output encoding, matching ReadAuxEnable: Enable
            // sends 0x00 and Disable sends 0x01. UnSupport has already returned above.
            if (oneWireDeviceParameter.AuxOutput == OneWireDeviceParameter.AuxOutputType.Enable)
            {
                enable = 0x00;
            }
            else
            {
                enable = 0x01;
            }
            byte address = TARGET_ADDRESS;
            byte command = WRITE_AUX_ENABLE;

            byte[] package = PackApplicationPackage(address, command, new byte[] { enable });

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write power output enable  Exception");
            }
        }

        /// <summary>
        /// write the dimming curve parameters
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void WriteDimmingCurve(OneWireDeviceParameter oneWireDeviceParameter)
        {
            // The curve is cast to one byte, so values above 255 keep only their low eight bits.
            byte level = (byte)oneWireDeviceParameter.DimmingCurve;
            byte address = TARGET_ADDRESS;
            byte command = WRITE_DIMMING_CURVE;
            byte[] package = PackApplicationPackage(address, command, new byte[] { level });

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write Dimming Curve Exception");
            }
        }

        /// <summary>
        /// Modify the drive type
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>
        public void WriteDriverType(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte level = (byte)oneWireDeviceParameter.DimmingCurve;
            // With at most one driver in DriverCollection, the method returns without sending
            // anything and without an error.
            if (oneWireDeviceParameter.DriverCollection.Length <= 1)
            {
                return;
            }

            byte[] package;
            int driverType;
            // LOGIC_TRIANGLE_SMART_KEY uses the write address-number command with a one-based
            // value, the counterpart of ReadDaliDriverType. DriverType 0 is therefore sent as 1.
            if (oneWireDeviceParameter.DeviceType == DeviceTypeConstant.LOGIC_TRIANGLE_SMART_KEY)
            {
                driverType = oneWireDeviceParameter.DriverType + 1;
                package = PackApplicationPackage(TARGET_ADDRESS, WRITE_ADDRESS_NUM_CMD, new byte[] { (byte)driverType });
            }
            else if (oneWireDeviceParameter.DeviceType == DeviceTypeConstant.MIXER_SMART_KEY_6V_12V)
            {
                // The mixer sends a fixed 0x20 first byte, followed by the one-based driver type.
                driverType = oneWireDeviceParameter.DriverType + 1;
                package = PackApplicationPackage(TARGET_ADDRESS, WRITE_DRIVER_TYPE, new byte[] { 0x20, (byte)driverType });
            }
            else if (oneWireDeviceParameter.DeviceType == DeviceTypeConstant.MASTER_RGBW_SMART_KEY_IC)
            {
                // This type echoes OldDeviceType as ReadDriverType stored it and adds one to the
                // type, undoing the minus one applied on reading.
                driverType = oneWireDeviceParameter.DriverType + 1;
                package = PackApplicationPackage(TARGET_ADDRESS, WRITE_DRIVER_TYPE, new byte[] { (byte)oneWireDeviceParameter.OldDeviceType, (byte)driverType });
            }
            else
            {
                // Every other type sends the zero-based index unchanged, after OldDeviceType.
                // ReadDriverType should therefore have run first; otherwise OldDeviceType is
                // whatever the object already held.
                driverType = oneWireDeviceParameter.DriverType;
                package = PackApplicationPackage(TARGET_ADDRESS, WRITE_DRIVER_TYPE, new byte[] { (byte)oneWireDeviceParameter.OldDeviceType, (byte)driverType });
            }

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write drive type Exception");
            }
        }

        /// <summary>
        /// write the minimum brightness level
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void WriteMinLevel(OneWireDeviceParameter oneWireDeviceParameter)
        {
            // MIXER_SMART_KEY_6V_12V takes the two-byte form, matching the read done for it during
            // initialisation.
            if (oneWireDeviceParameter.DeviceType == DeviceTypeConstant.MIXER_SMART_KEY_6V_12V)
            {
                WriteMinLevelNewCmd(oneWireDeviceParameter);
                return;
            }
            // Other devices get one byte. The cast keeps the low eight bits, so 300 would be sent
            // as 44.
            byte level = (byte)oneWireDeviceParameter.MinLevel;
            byte address = TARGET_ADDRESS;
            byte command = WRITE_MIN_LEVEL;
            byte[] package = PackApplicationPackage(address, command, new byte[] { level });

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write Min Level Exception");
            }

        }

        /// <summary>
        /// write DMX address parameter
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void WriteDmxAddress(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] dmxAddress = new byte[2];
            // The address is split high byte first by shifting: 512 becomes 02 00, the layout
            // ReadDMXAddress parses.
            dmxAddress[0] = (byte)(oneWireDeviceParameter.DmxAddress >> 8); dmxAddress[1] = (byte)(oneWireDeviceParameter.DmxAddress);

            byte address = TARGET_ADDRESS;
            byte command = WRITE_DMX_ADDRESS_CMD;
            byte[] package = PackApplicationPackage(address, command, dmxAddress);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write dmx Address Exception");
            }
        }

        /// <summary>
        /// sync EE
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void WriteSyncEE(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte address = TARGET_ADDRESS;
            byte command = SYNC_WRITE_EE;

            // The command has no content. WriteAllParameter sends it once after the queued writes,
            // for device types outside its exclusion list.
            byte[] package = PackApplicationPackage(address, command, null);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("SYNC EE Exception");
            }
        }

        /// <summary>
        /// write the minimum brightness level 2 byte
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void WriteMinLevelNewCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {
            int minLevel = oneWireDeviceParameter.MinLevel;
            byte address = TARGET_ADDRESS;
            byte command = WRITE_MIN_LEVEL_NEW_CMD;
            // The level goes high byte first: 500 is sent as 01 F4, the inverse of
            // ReadMinLevelNewCmd. Bits above the low sixteen are dropped.
            byte[] package = PackApplicationPackage(address, command, new byte[] { (byte)(minLevel >> 8), (byte)(minLevel) });

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write Min Level Exception");
            }

        }

        /// <summary>
        /// write power on level
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void WritePowerOnLevel(OneWireDeviceParameter oneWireDeviceParameter)
        {

            // One byte is sent per stored level, in order, so the content length follows
            // PowerOnLevel as ReadPowerOnLevel filled it. Each value keeps only its low eight
            // bits.
            byte[] sendBytes = new byte[oneWireDeviceParameter.PowerOnLevel.Length];
            for (int i = 0; i < sendBytes.Length; i++)
            {
                sendBytes[i] = (byte)oneWireDeviceParameter.PowerOnLevel[i];
            }

            byte address = TARGET_ADDRESS;
            byte command = WRITE_POWER_ON_LEVEL;
            byte[] package = PackApplicationPackage(address, command, sendBytes);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write Power On Level Exception");
            }
        }

        /// <summary>
        /// write System Failure Level
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void WriteFailureLevel(OneWireDeviceParameter oneWireDeviceParameter)
        {
            // Without a SystemFailureLevelSetting, the method returns without sending and without
            // an error.
            if (oneWireDeviceParameter.SystemFailureLevelSetting == null)
            {
                return;
            }

            // The buffer holds two bytes per action/level pair plus two for the wait time, the
            // layout ReadFailureLevel parses. Example with four pairs: 4 * 2 + 2 = 10 bytes, with
            // actions at 0-3, levels at 4-7 and the wait time at 8-9.
            byte[] sendBytes = new byte[oneWireDeviceParameter.SystemFailureLevelSetting.Level.Length * 2 + 2];
            int offset = 0;
            for (int i = 0; i < oneWireDeviceParameter.SystemFailureLevelSetting.Action.Length; i++)
            {
                sendBytes[offset++] = (byte)oneWireDeviceParameter.SystemFailureLevelSetting.Action[i];
            }
            for (int i = 0; i < oneWireDeviceParameter.SystemFailureLevelSetting.Level.Length; i++)
            {
                sendBytes[offset++] = (byte)(oneWireDeviceParameter.SystemFailureLevelSetting.Level[i]);
            }

            // The wait time goes high byte first: 300 becomes 01 2C.
            sendBytes[offset++] = (byte)(oneWireDeviceParameter.SystemFailureLevelSetting.WaitTime >> 8);
            sendBytes[offset++] = (byte)(oneWireDeviceParameter.SystemFailureLevelSetting.WaitTime);
            byte address = TARGET_ADDRESS;
            byte command = WRITE_FAILURE_LEVEL;
            byte[] package = PackApplicationPackage(address, command, sendBytes);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write failure Level Exception");
            }
        }

        /// <summary>
        /// write the dimming fade time
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void WriteFadeTimeCmd(OneWireDeviceParameter oneWireDeviceParameter)
        {
            int minLevel = oneWireDeviceParameter.MinLevel;
            // Only a two-entry FadeTime is written, and each entry is truncated to one byte. Null
            // or any other length returns without sending and without an error.
            if (oneWireDeviceParameter.FadeTime == null || oneWireDeviceParameter.FadeTime.Length != 2)
            {
                return;
            }

            byte address = TARGET_ADDRESS;
            byte command = WRITE_FADE_TIME_CMD;
            byte[] package = PackApplicationPackage(address, command,
                new byte[] { (byte)oneWireDeviceParameter.FadeTime[0], (byte)oneWireDeviceParameter.FadeTime[1] });

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write fade Exception");
            }

        }

        /// <summary>
        /// write the physical warmest and physical coolest parameters
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void WritePhysicalCCT(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] sendBytes = new byte[4];
            // Null attributes or a negative value throw ArgumentException before anything is sent.
            // Because -1 is what the CCT readers leave after a failed read, a failed read cannot
            // be written back as data.
            if (oneWireDeviceParameter.CCTAttr == null)
            {
                throw new ArgumentException("Physical CCT Value is null");
            }
            if (oneWireDeviceParameter.CCTAttr.PhysicalWarmest < 0 ||
                oneWireDeviceParameter.CCTAttr.PhysicalCoolest < 0)
            {
                throw new ArgumentException("Physical CCT Value is Wrong");
            }

            // Coolest is sent before warmest, each high byte first, so 6500 goes out as 19 64.
            sendBytes[0] = (byte)(oneWireDeviceParameter.CCTAttr.PhysicalCoolest >> 8);
            sendBytes[1] = (byte)(oneWireDeviceParameter.CCTAttr.PhysicalCoolest);
            sendBytes[2] = (byte)(oneWireDeviceParameter.CCTAttr.PhysicalWarmest >> 8);
            sendBytes[3] = (byte)(oneWireDeviceParameter.CCTAttr.PhysicalWarmest);
            byte address = TARGET_ADDRESS;
            byte command = WRITE_CCT_VALUE;
            byte[] package = PackApplicationPackage(address, command, sendBytes);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write Physical Exception");
            }
        }

        /// <summary>
        /// write the logic warm and logic cold parameter
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void WriteLogicCCT(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] sendBytes = new byte[4];
            // The checks and the coolest-then-warmest layout match WritePhysicalCCT, applied to
            // the logic pair and sent with the logic command.
            if (oneWireDeviceParameter.CCTAttr == null)
            {
                throw new ArgumentException("Logical CCT Value is null");
            }
            if (oneWireDeviceParameter.CCTAttr.LogicWarmest < 0 ||
                oneWireDeviceParameter.CCTAttr.LogicCoolest < 0)
            {
                throw new ArgumentException("Logical CCT Value is Wrong");
            }

            sendBytes[0] = (byte)(oneWireDeviceParameter.CCTAttr.LogicCoolest >> 8);
            sendBytes[1] = (byte)(oneWireDeviceParameter.CCTAttr.LogicCoolest);
            sendBytes[2] = (byte)(oneWireDeviceParameter.CCTAttr.LogicWarmest >> 8);
            sendBytes[3] = (byte)(oneWireDeviceParameter.CCTAttr.LogicWarmest);
            byte address = TARGET_ADDRESS;
            byte command = WRITE_CCT_LOGIC_VALUE;
            byte[] package = PackApplicationPackage(address, command, sendBytes);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write Loical CCT Value Exception");
            }
        }

        /// <summary>
        /// write warmest and coolest levels
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void WriteDimToWarmLevel(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] sendBytes = new byte[4];
            if (oneWireDeviceParameter.CCTAttr == null)
            {
                throw new ArgumentException("Logical Dim to Warm Level is null");
            }
            // Negative levels are rejected, such as the -1 left by a failed
            // ReadWarmestAndCoolestLevel.
            if (oneWireDeviceParameter.CCTAttr.WarmestLevel < 0 ||
                oneWireDeviceParameter.CCTAttr.CoolestLevel < 0)
            {
                throw new ArgumentException("Logical Dim to Warm Value is Wrong");
            }

            // Warmest is sent before coolest, unlike the CCT writers, matching the layout
            // ReadWarmestAndCoolestLevel parses.
            sendBytes[0] = (byte)(oneWireDeviceParameter.CCTAttr.WarmestLevel >> 8);
            sendBytes[1] = (byte)(oneWireDeviceParameter.CCTAttr.WarmestLevel);
            sendBytes[2] = (byte)(oneWireDeviceParameter.CCTAttr.CoolestLevel >> 8);
            sendBytes[3] = (byte)(oneWireDeviceParameter.CCTAttr.CoolestLevel);
            byte address = TARGET_ADDRESS;
            byte command = WRITE_DIM_TO_WARM_LEVEL;
            byte[] package = PackApplicationPackage(address, command, sendBytes);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write Dim to Warm Value Exception");
            }
        }

        /// <summary>
        /// write the temperature parameters
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void WriteNTCTemperature(OneWireDeviceParameter oneWireDeviceParameter)
        {
            // Three bytes are sent: the temperature itself, the mapped value for a lower
            // temperature, then the mapped value for the set temperature. Both mapped values are
            // divided by 4 before the byte cast.
            byte ntc = (byte)oneWireDeviceParameter.NTCValue;

            byte[] sendBytes = new byte[3];
            sendBytes[0] = ntc;
            var setTemperature = ntc;
            var setValue = (byte)(DimmingValue.GetNtcVMapByT(setTemperature) / 4);
            // The lower temperature is the set value minus 10 * value / 70, in integer arithmetic:
            // 70 gives 70 - 700 / 70 = 60, and 100 gives 100 - 1000 / 70 = 100 - 14 = 86.
            var lowerTemperature = ntc - VALUE_10 * ntc / VALUE_70;
            var lowerValue = (byte)(DimmingValue.GetNtcVMapByT(lowerTemperature) / 4);

            sendBytes[1] = lowerValue;
            sendBytes[2] = setValue;

            byte address = TARGET_ADDRESS;
            byte command = WRITE_NTC_TEMPERATURE;
            byte[] package = PackApplicationPackage(address, command, sendBytes);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write NTC Temperature Exception");
            }
        }

        /// <summary>
        /// write 0-10 v voltage upper and lower limits
        /// </summary>
        /// <param name="oneWireDeviceParameter">device parameters, used to communicate with hardware parameter storage</param>
        public void Write0_10VVoltageLimit(OneWireDeviceParameter oneWireDeviceParameter)
        {
            byte[] sendBytes = new byte[4];
            int i = 0;

            // Each limit is cast to short, swapped to big-endian and split into two bytes, lower
            // limit first. A lower limit of 100 becomes 00 64 and an upper limit of 1000 becomes
            // 03 E8.
            byte[] lowerADC = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)(oneWireDeviceParameter.LowerVoltageADCLimit)));
            sendBytes[i++] = lowerADC[0];
            sendBytes[i++] = lowerADC[1];

            byte[] upperADC = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)(oneWireDeviceParameter.UpperVoltageADCLimit)));
            sendBytes[i++] = upperADC[0];
            sendBytes[i++] = upperADC[1];

            byte address = TARGET_ADDRESS;
            byte command = WRITE_0_10V_VOLT_VALUE;
            byte[] package = PackApplicationPackage(address, command, sendBytes);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, NORMAL_CMD_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, DEFAULT_RETRY_NUM);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("Write 0 - 10 V Voltage Exception");
            }
        }

        /// <summary>
        /// write parameters
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        /// <param name="saveActionQueue">save buffer</param>
        public void WriteAllParameter(OneWireDeviceParameter oneWireDeviceParameter, Queue<Action<OneWireDeviceParameter>> saveActionQueue)
        {
            // Enumerating the Queue runs every action in insertion order without dequeuing, so the
            // same queue can be replayed. The actions must not add to or remove from the queue, or
            // enumeration throws InvalidOperationException. An exception from any action stops the
            // loop and skips the sync below.
            foreach (var item in saveActionQueue)
            {
                item.Invoke(oneWireDeviceParameter);
            }
            // The listed device types get no sync command. Every other type gets WriteSyncEE once,
            // after all actions have succeeded.
            switch (oneWireDeviceParameter.DeviceType)
            {
                case DeviceTypeConstant.MASTER_RGBW_SMART_KEY_IC:
                case DeviceTypeConstant.TRIANGLE_SMART_KEY:
                case DeviceTypeConstant.LOGIC_TRIANGLE_SMART_KEY:
                case DeviceTypeConstant.MASTER_SMART_KEY:
                case DeviceTypeConstant.PWM_SMART_KEY:
                case DeviceTypeConstant.DMX_SMART_KEY:
                    break;
                default:
                    WriteSyncEE(oneWireDeviceParameter);
                    break;
            }
        }

        /// <summary>
        /// read all device parameters from the hardware
        /// </summary>
        /// <param name="oneWireDeviceParameter">1 - wire device parameters</param>>
        public void InitOneWireDeviceParameter(OneWireDeviceParameter oneWireDeviceParameter)
        {
            // The baud rate is set to 1200 before any other command; ExitDownloadFirmwareMode also
            // returns to this rate.
            ChangeBaudRate(1200);
            // The sniff must come first. It sets ChannleNumber, DeviceType and the Current array,
            // which ReadCurrentCmd and the device-type switch below depend on.
            SendSniffDriverCmd(oneWireDeviceParameter);
            ReadCurrentCmd(oneWireDeviceParameter);
            ReadCurveCmd(oneWireDeviceParameter);
            ReadNTCCmd(oneWireDeviceParameter);
            ReadVersion(oneWireDeviceParameter);
            // These optional reads are gated by SupportAuxOutput and SupportDmxFadeTime. A bad
            // reply in either is recorded as UnSupport or -1 rather than thrown.
            if (oneWireDeviceParameter.SupportAuxOutput)
            {
                ReadAuxEnable(oneWireDeviceParameter);
            }
            if (oneWireDeviceParameter.SupportDmxFadeTime)
            {
                ReadDmxFadeTime(oneWireDeviceParameter);
            }
            // Each device type reads its own set of parameters. Several types wrap ReadDriverType
            // in an empty catch, so a failure there leaves DriverType and OldDeviceType at their
            // earlier values and initialisation continues. Reads outside a try block propagate
            // their exceptions to the caller.
            switch (oneWireDeviceParameter.DeviceType)
            {

                // PWM devices read the one-byte minimum level and the 0-10V ADC limits.
                case DeviceTypeConstant.PWM_SMART_KEY:
                    ReadMinLevelCmd(oneWireDeviceParameter);
                    Read0To10VLimitValueCmd(oneWireDeviceParameter);

                    break;

                case DeviceTypeConstant.MIXER_SMART_KEY_6V_12V:

                    // A driver-type failure is ignored for the mixer. The reads after this block
                    // run unprotected, so any one of them can abort initialisation.
                    try
                    {
                        ReadDriverType(oneWireDeviceParameter);

                    }
                    catch (Exception)
                    {
                    }
                    // The mixer uses the two-byte minimum level, matching the form WriteMinLevel
                    // sends for it.
                    ReadMinLevelNewCmd(oneWireDeviceParameter);
                    Read0To10VLimitValueCmd(oneWireDeviceParameter);


                    ReadPhyWarmestAndPhyCoolest(oneWireDeviceParameter);
                    ReadWarmestAndCoolestLevel(oneWireDeviceParameter);
                    ReadLogicWarmestAndLogicCoolest(oneWireDeviceParameter);
                    ReadIntensityRadio(oneWireDeviceParameter);
                    ReadFadeTimeCmd(oneWireDeviceParameter);

                    break;

                // ReadPowerEnable records UnSupport instead of throwing on a bad reply. The
                // minimum-level and CCT reads in this case can still abort initialisation.
                case DeviceTypeConstant.CCT_PWM_SMART_KEY:
                    try
                    {
                        ReadDriverType(oneWireDeviceParameter);

                    }
                    catch (Exception)
                    {
                    }
                    ReadMinLevelCmd(oneWireDeviceParameter);
                    ReadPhyWarmestAndPhyCoolest(oneWireDeviceParameter);
                    ReadPowerEnable(oneWireDeviceParameter);

                    ReadLogicWarmestAndLogicCoolest(oneWireDeviceParameter);
                    break;

                case DeviceTypeConstant.LOGIC_CCT_PWM_SMART_KEY:
                    try
                    {
                        ReadDriverType(oneWireDeviceParameter);

                    }
                    catch (Exception)
                    {
                    }
                    ReadMinLevelCmd(oneWireDeviceParameter);
                    ReadPhyWarmestAndPhyCoolest(oneWireDeviceParameter);
                    ReadLogicWarmestAndLogicCoolest(oneWireDeviceParameter);

                    break;

                // Only the driver type is tried, and its failure is ignored, so this type reads no
                // minimum level at all.
                case DeviceTypeConstant.SPIDER_SMART_KEY_OLD_CURRENT:
                    try
                    {
                        ReadDriverType(oneWireDeviceParameter);
                    }
                    catch (Exception)
                    {
                    }
                    break;

                case DeviceTypeConstant.TRIANGLE_SMART_KEY:
                    ReadMinLevelCmd(oneWireDeviceParameter);
                    ReadPhyWarmestAndPhyCoolest(oneWireDeviceParameter);
                    break;

                case DeviceTypeConstant.LOGIC_TRIANGLE_SMART_KEY:
                    ReadMinLevelCmd(oneWireDeviceParameter);
                    ReadDaliDriverType(oneWireDeviceParameter);
                    ReadPhyWarmestAndPhyCoolest(oneWireDeviceParameter);
                    break;

                // ReadCIETriangle requires a 12-byte reply, so a device answering with any other
                // length stops initialisation here.
                case DeviceTypeConstant.MASTER_SMART_KEY:
                    ReadMinLevelCmd(oneWireDeviceParameter);
                    ReadCIETriangle(oneWireDeviceParameter);
                    break;
                case DeviceTypeConstant.DMX_SMART_KEY:
                    ReadMinLevelCmd(oneWireDeviceParameter);
                    ReadDMXAddress(oneWireDeviceParameter);
                    break;

                case DeviceTypeConstant.SPIDER_SMART_KEY_HIGH_CURRENT:
                    // Six reads share one try block, so the first failure silently skips the rest.
                    // Only ReadMinLevelCmd, which runs afterwards, can still throw.
                    try
                    {
                        //读取驱动类型
                        ReadDriverType(oneWireDeviceParameter);
                        ReadPowerOnLevel(oneWireDeviceParameter);
                        ReadFailureLevel(oneWireDeviceParameter);
                        //增加读取恒压驱动的色温参数
                        ReadPhyWarmestAndPhyCoolest(oneWireDeviceParameter);
                        ReadLogicWarmestAndLogicCoolest(oneWireDeviceParameter);
                        ReadDMXAddress(oneWireDeviceParameter);

                    }
                    catch (Exception)
                    {
                    }
                    ReadMinLevelCmd(oneWireDeviceParameter);
                    break;


                case DeviceTypeConstant.MASTER_RGBW_SMART_KEY_IC:
                    try
                    {
                        ReadDriverType(oneWireDeviceParameter);
                    }
                    catch (Exception)
                    {
                    }
                    ReadMinLevelCmd(oneWireDeviceParameter);
                    break;

                // Types not listed above read only the one-byte minimum level.
                default:
                    ReadMinLevelCmd(oneWireDeviceParameter);
                    break;


            }
        }

        /// <summary>
        /// enter the download firmware mode
        /// </summary>
        /// <param name="downloadDevice">download equipment</param>
        /// <param name="frame">acknowledgement frame</param>
        /// <param name="timeout">acknowledge timeout</param>
        /// <param name="repeat">retry count</param>
        public override void EnterDownloadFirmwareMode(DeviceParameter downloadDevice, byte[] frame, int timeout, int repeat = 0)
        {
            // The loop makes two passes. The first (counter 2) sets 1200 baud, the second (counter
            // 1) sets 19200, and the loop ends at 0. Each pass waits 500 ms, sends the
            // enter-upgrade command with the caller's timeout and retry count, waits another 500
            // ms, and sends it again with one retry, so each pass takes at least a second plus
            // reply waits.
            int enterUpgradeModeRetryNum = 2;
            // The 0-10V voltage is switched off before anything else, and the result of that call
            // is not checked.
            EnableVoltage(false);
            while (enterUpgradeModeRetryNum != 0)
            {
                if (enterUpgradeModeRetryNum == 1)
                {
                    ChangeBaudRate(19200);
                }
                else
                {
                    ChangeBaudRate(1200);
                }
                enterUpgradeModeRetryNum--;

                byte address = TARGET_ADDRESS;
                byte command = UPDATA_RESET;

                byte[] package = PackApplicationPackage(address, command, null);
                Thread.Sleep(500);
                command = ENTER_UPGRADE_MODE;
                package = PackApplicationPackage(address, command, null);
                // Replies from both sends are overwritten without inspection, so the replies
                // themselves never cause this method to raise an error.
                ReceiveAppPackage receivePackage = SendOrReceivePackage(
                    package, timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, repeat);
                Thread.Sleep(500);
                receivePackage = SendOrReceivePackage(package, timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 1);
            }
        }

        /// <summary>
        /// send firmware information
        /// </summary>
        /// <param name="downloadDevice">download equipment</param>
        /// <param name="firmwareInfor">lamp firmware version information:10 bytes</param>
        /// <param name="timeout">acknowledge timeout</param>
        /// <param name="repeat">retry count</param>
        public override void SendDownloadFirmwareInfor(DeviceParameter downloadDevice, byte[] firmwareInfor, int timeout, int repeat = 0)
        {
            byte address = TARGET_ADDRESS;
            byte command = WRITE_FIRMWARE_INFO_CMD;

            byte[] package = PackApplicationPackage(address, command, firmwareInfor);
            // The voltage is switched off after the package is built and before it is sent.
            EnableVoltage(false);

            ReceiveAppPackage receivePackage = SendOrReceivePackage(
                package, timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, repeat);

            // Unlike entering upgrade mode, a missing or invalid reply here throws.
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
                throw new CommunicationException("send download firmware infor exception");
        }

        /// <summary>
        /// exit the download firmware mode
        /// </summary>
        /// <param name="downloadDevice">download equipment</param>
        /// <param name="timeout">acknowledge timeout</param>
        /// <param name="repeat">retry count</param>
        public override void ExitDownloadFirmwareMode(DeviceParameter downloadDevice, int timeout, int repeat = 0)
        {
            byte address = TARGET_ADDRESS;
            byte command = EXIT_UPGRADE_MODE;

            byte[] package = PackApplicationPackage(address, command, null);



            // The method sends the exit command, waits 50 ms, sends the reset command, then
            // returns to 1200 baud. Neither reply is checked, so it completes even if the device
            // did not answer.
            ReceiveAppPackage receivePackage = SendOrReceivePackage(
                package, timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, repeat);
            Thread.Sleep(50);
            command = UPDATA_RESET;

            package = PackApplicationPackage(address, command, null);


            receivePackage = SendOrReceivePackage(
                package, timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, repeat);

            // This restores the rate that InitOneWireDeviceParameter uses, undoing the 19200 set
            // on the second entry pass.
            ChangeBaudRate(1200);
        }

        /// <summary>
        /// component after receiving acknowledgement of the next frame of data
        /// </summary>
        /// <param name="downloadDevice">download equipment</param>
        /// <param name="receivePackage">reply a package</param>
        /// <param name="sendFrame">the current transmitted frame</param>
        /// <returns>size of the next frame in bytes</returns>
        public override int GetDownloadFirmwarePackageNewSize(DeviceParameter downloadDevice, ReceiveAppPackage receivePackage, int sendFrame)
        {
            // A null payload or a two-byte reply selects 32-byte frames (0x20). Any other reply
            // selects 64-byte frames (0x40).
            if (receivePackage.Package == null || receivePackage.Package.Length == 0x02)
            {
                return 0x20;
            }

            return 0x40;
        }

        /// <summary>
        /// check whether the response package command is upgrade package
        /// </summary>
        /// <param name="downloadDevice">download equipment</param>
        /// <param name="receivePackage">reply a package</param>
        /// <returns>received data download commands in response to the true</returns>
        public override bool CheckDownloadResonseCommand(DeviceParameter downloadDevice, ReceiveAppPackage receivePackage)
        {
            // A reply carrying the failure command always throws FirmwareDownloadException, and
            // any other command returns true, so the method either succeeds or throws.
            if (receivePackage.command == WRITE_FIRMWARE_CONTENT_FAIL_CMD)
            {
                // BitConverter reads the first two payload bytes in host order. On a little-endian
                // host, 0xFAFF therefore matches a payload starting FF FA.
                UInt16 result = BitConverter.ToUInt16(receivePackage.Package, 0);
                if (result == 0xFEFF)
                {
                    throw new FirmwareDownloadException("this firmware file is same with the device firmware");
                }
                else if (result == 0xFEFF)
                {
                    throw new FirmwareDownloadException("lost frame error");
                }
                else if (result == 0xFAFF)
                {
                    throw new FirmwareDownloadException("write flash error");
                }
                else
                {
                    throw new FirmwareDownloadException("download Error");
                }
            }

            return true;
        }


        /// <summary>
        /// send firmware content data package
        /// </summary>
        /// <param name="downloadDevice">download equipment</param>
        /// <param name="frameNum">the firmware content frame in the number of each frame</param>
        /// <param name="content">frame content</param>
        /// <param name="timeout">acknowledge timeout</param>
        /// <param name="repeat">retry count</param>
        /// <returns>dialog box is consistent with the return value</returns>
        public override ReceiveAppPackage SendUpgradeFirmwareFrame(DeviceParameter downloadDevice, int frameNum, byte[] content, int timeout, int repeat = 0)
        {
            byte[] package = PackApplicationPackage(TARGET_ADDRESS, WRITE_FIRMWARE_CONTENT_CMD, content);

            // Frame 1 always waits 2000 ms, whatever timeout was passed. Later frames use the
            // caller's timeout.
            if (frameNum == 1)
                timeout = 2000;

            // This is the only send in the class that uses LEDCodeUpgradeCmd instead of
            // LEDCodeCmd.
            ReceiveAppPackage receivePackage = SendOrReceivePackage(package, timeout,
                MacProtocolFrameImplement.MacFrameType.LEDCodeUpgradeCmd, repeat);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
                throw new CommunicationException("send upgrade firmware frame content exception");
            // The validated reply is returned so its command and payload can be checked, for
            // example by CheckDownloadResonseCommand.
            return receivePackage;
        }

        /// <summary>
        /// The content is passed straight to the MAC frame handler, and its result is returned
        /// unchanged.
        /// </summary>
        public override bool SendPackage(byte[] content, MacProtocolFrameImplement.MacFrameType macFrameType)
        {
            return MacProtocolFrameHandler.SendProtocolFrame(content, macFrameType);
        }

        /// <summary>
        /// One frame is received from the MAC handler. For every frame type except
        /// LEDCodeUpgradeCmd, the method then pauses 20 ms before returning, so only upgrade frames
        /// come back without that delay.
        /// </summary>
        public override ReceiveAppPackage ReceivePackage(int timeout, MacProtocolFrameImplement.MacFrameType macFrameType)
        {
            var receivePackage = this.MacProtocolFrameHandler.ReceiveProtocolFrame(timeout, macFrameType);

            if (macFrameType != MacProtocolFrameImplement.MacFrameType.LEDCodeUpgradeCmd)
            {
                Thread.Sleep(20);
            }
            return receivePackage;
        }
    }
}

/*
 * Speaks DMX512 and RDM to lighting devices through the MAC-layer handle given to the base class.
 * It keeps one 513-byte DMX buffer for dimming, builds and checks RDM frames, and wraps each
 * parameter read or write in a send, validate and decode cycle. Most GET and SET methods follow
 * one path: BuildRdmFrame assembles the frame and stamps the shared transaction counter,
 * SendOrReceivePackage exchanges it, AnalyseRdmResponseFrame checks checksum, response type and
 * PID, and the method decodes the data into a DmxRdmDeviceParameter. Many reads depend on fields
 * that earlier reads fill, so ReadAllParamter fixes their order. Discovery unmutes all devices and
 * then binary-splits the 48-bit UID space, muting and reading each device that answers cleanly,
 * while the firmware download methods switch the link timeout through ChangeTimeoutCmd.
 */
#region  使用声明
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.IO;
using System.Text;
using System.Configuration;
using System.Threading;
using System.Collections;
using System.Net;


#endregion


namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// DMX&RDM 协议
    /// 
    /// </summary>
    public class DmxRdmProtocolImplement : AppProtocolImplement
    {
        #region  常对数私有变量量声明



        /// <summary>
        /// RDM response packet
        /// </summary>
        private const byte PORT_ID_OR_RESPONSE_TYPE = 0x01;

        /// <summary>
        /// 默认的 RDM package  的重发次数
        /// </summary>
        private const byte RDM_DEFAULT_RETRY_NUM = 3;

        /// <summary>
        /// 一般通信等待超时时间
        /// </summary>
        private const byte NORMAL_COMMAND_TIMEOUT = 55;
        /// <summary>
        /// Timeout value that AutoAddressDevices hands to ChangeTimeoutCmd before discovery starts.
        /// ExitDownloadFirmwareMode restores the same number, 35, as a literal after
        /// EnterDownloadFirmwareMode has raised the timeout to 1500 for a firmware download.
        /// </summary>
        private const byte SMARTKEY_NORMAL_COMMAND_TIMEOUT = 35;
        /// <summary>
        /// 更改RDM超时时间不需要回复包命令
        /// </summary>
        private const byte CHANGE_RDM_TIMEOUT_CMD = 0xF4;


        /// <summary>
        /// RDM Package Command Class 
        /// Discovery command
        /// </summary>
        private const byte DISCOVERY_COMMAND = 0x10;

        /// <summary>
        /// RDM Package Command Class
        /// Update command
        /// </summary>
        private const byte UPDATE_COMMAND = 0x10;

        /// <summary>
        /// RDM Package Command Class
        /// Discovery command response
        /// </summary>
        private const byte DISCOVERY_COMMAND_RESPONSE = 0x11;

        /// <summary>
        /// RDM Package Command Class
        /// Get command
        /// </summary>
        private const byte GET_COMMAND = 0x20;


        /// <summary>
        /// RDM Package Command Class
        /// Get command response
        /// </summary>
        private const byte GET_COMMAND_RESPONSE = 0x21;

        /// <summary>
        /// RDM Package Command Class
        /// </summary>
        private const byte SET_COMMAND = 0x30;



        /// <summary>
        /// RDM Package Command Class
        /// </summary>
        private const byte SET_COMMAND_RESPONSE = 0x31;

        /// <summary>
        /// RDM Package Response Type
        /// Ack
        /// </summary>
        private const byte RESPONSE_TYPE_ACK = 0x00;

        /// <summary>
        /// RDM Package Response Type
        /// Ack timer
        /// </summary>
        private const byte RESPONSE_TYPE_ACK_TIMER = 0x01;

        /// <summary>
        /// RDM Package Response Type
        /// Nack Reason
        /// </summary>
        private const byte RESPONSE_TYPE_NACK_REASON = 0x02;

        /// <summary>
        /// RDM Package Response type
        /// Ack overflow
        /// </summary>
        private const byte RESPONSE_TYPE_ACK_OVERFLOW = 0x03;



        /// <summary>
        /// 发现蒙版
        /// </summary>
        private const ushort DISC_UNIQUE_BRANCH = 0x0001;

        /// <summary>
        /// Mute discovered device 
        /// </summary>
        private const ushort DISC_MUTE = 0x0002;


        /// <summary>
        /// Un_Mute discovered device
        /// </summary>
        private const ushort DISC_UN_MUTE = 0x0003;

        /// <summary>
        /// Proxied devices
        /// </summary>
        private const ushort PROXIED_DEVICES = 0x0010;

        /// <summary>
        /// Proxied device count
        /// </summary>
        private const ushort PROXIED_DEVICE_COUNT = 0x0011;

        /// <summary>
        /// Comms status
        /// </summary>
        private const ushort COMMS_STATUS = 0x0015;

        /// <summary>
        /// Queued message 
        /// </summary>
        private const ushort QUEUED_MESSAGE = 0x0020;

        /// <summary>
        /// Status messages
        /// </summary>
        private const ushort STATUS_MESSAGES = 0x0030;

        /// <summary>
        /// Status id description
        /// </summary>
        private const ushort STATUS_ID_DESCRIPTION = 0x0031;

        /// <summary>
        /// Clear status id
        /// </summary>
        private const ushort CLEAR_STATUS_ID = 0x0032;

        /// <summary>
        /// Sub device status report threshold
        /// </summary>
        private const ushort SUB_DEVICE_STATUS_REPORT_THRESHOLD = 0x0033;

        /// <summary>
        /// 支持的参数
        /// </summary>
        private const ushort SUPPORTED_PARAMETERS = 0x0050;

        /// <summary>
        /// 参数描述
        /// </summary>
        private const ushort PARAMETER_DESCRIPTION = 0x0051;




        /// <summary>
        /// 设备信息
        /// </summary>
        private const ushort DEVICE_INFO = 0x0060;

        /// <summary>
        /// Product detail id list
        /// </summary>
        private const ushort PRODUCT_DETAIL_ID_LIST = 0x0070;

        /// <summary>
        /// 设备型号描述
        /// </summary>
        private const ushort DEVICE_MODEL_DESCRIPTION = 0x0080;


        /// <summary>
        /// manufacturer label
        /// </summary>
        private const ushort MANUFACTURER_LABEL = 0x0081;

        /// <summary>
        /// 设备标签
        /// </summary>
        private const ushort DEVICE_LABEL = 0x0082;

        /// <summary>
        /// 出厂设置
        /// </summary>
        private const ushort FACTORY_DEFAULTS = 0x0090;


        /// <summary>
        /// 语言支持 以ISO语言代码配置
        /// </summary>
        private const ushort LANGUAGE_CAPABILITIES = 0x00A0;

        /// <summary>
        /// 设备语法
        /// </summary>
        private const ushort LANGUAGE = 0x00B0;


        /// <summary>
        /// 设备版本信息 软件版本
        /// </summary>
        private const ushort SOFTWARE_VERSION_LABEL = 0x00C0;

        /// <summary>
        /// Boot software version id
        /// </summary>
        private const ushort BOOT_SOFTWARE_VERSION_ID = 0x00C1;

        /// <summary>
        /// Boot software version label
        /// </summary>
        private const ushort BOOT_SOFTWARE_VERSION_LABEL = 0x00C2;

        /// <summary>
        /// 复位
        /// </summary>
        private const ushort RESET_DEVICE = 0x1001;

        /// <summary>
        /// 全零开光
        /// </summary>
        private const ushort IDENTIFY_DEVICE = 0x1000;

        /// <summary>
        /// Power state
        /// </summary>
        private const ushort POWER_STATE = 0x1010;

        /// <summary>
        /// Perform self test
        /// </summary>
        private const ushort PERFORM_SELFTEST = 0x1020;

        /// <summary>
        /// Self test description
        /// </summary>
        private const ushort SELF_TEST_DESCRIPTION = 0x1021;

        /// <summary>
        /// Capture preset
        /// </summary>
        private const ushort CAPTURE_PRESET = 0x1030;

        /// <summary>
        /// Preset playback
        /// </summary>
        private const ushort PRESET_PLAYBACK = 0x1031;



        /// <summary>
        /// DMX
        /// </summary>
        private const ushort DMX_PERSONALITY_DESCRIPTION = 0x00E1;

        /// <summary>
        /// DMX
        /// </summary>
        private const ushort DMX_PERSONALITY = 0x00E0;

        /// <summary>
        /// dmx 512 通道
        /// </summary>
        private const ushort DMX_START_ADDRESS = 0x00F0;

        /// <summary>
        /// Slot info
        /// </summary>
        private const ushort SLOT_INFO = 0x0120;

        /// <summary>
        /// Slot description
        /// </summary>
        private const ushort SLOT_DESCRIPTION = 0x0121;

        /// <summary>
        /// Default slot value
        /// </summary>
        private const ushort DEFAULT_SLOT_VALUE = 0x0122;

        /// <summary>
        /// 信号丢失模式
        /// </summary>
        private const ushort DMX_FAIL_MODE = 0x0141;

        /// <summary>
        /// 传感器
        /// </summary>
        private const ushort SENSOR_DEFINITION = 0x0200;

        /// <summary>
        /// 传感器
        /// </summary>
        private const ushort SENSOR_VALUE = 0x0201;

        /// <summary>
        /// Record sensors
        /// </summary>
        private const ushort RECORD_SENSORS = 0x0202;

        /// <summary>
        /// 延时 时间分常数
        /// </summary>
        private const ushort FADE_TIME = 0x0345;

        /// <summary>
        /// 渐变时间描述
        /// </summary>
        private const ushort FADE_TIME_DESCRIPTION = 0x0346;

        /// <summary>
        /// 曲线类型
        /// </summary>
        private const ushort CURVE = 0x0343;

        /// <summary>
        /// 曲线描述
        /// </summary>
        private const ushort CURVE_DESCRIPTION = 0x0344;

        /// <summary>
        /// Device hours
        /// </summary>
        private const ushort DEVICE_HOURS = 0x0400;

        /// <summary>
        /// Lamp hours
        /// </summary>
        private const ushort LAMP_HOURS = 0x0401;

        /// <summary>
        /// Lamp strikes
        /// </summary>
        private const ushort LAMP_STRIKES = 0x0402;

        /// <summary>
        /// Lamp state
        /// </summary>
        private const ushort LAMP_STATE = 0x0403;

        /// <summary>
        /// Lamp on mode
        /// </summary>
        private const ushort LAMP_ON_MODE = 0x0404;

        /// <summary>
        /// Device power cycles
        /// </summary>
        private const ushort DEVICE_POWER_CYCLES = 0x0405;

        /// <summary>
        /// Display invert
        /// </summary>
        private const ushort DISPLAY_INVERT = 0x0500;

        /// <summary>
        /// Display level
        /// </summary>
        private const ushort DISPLAY_LEVEL = 0x0501;

        /// <summary>
        /// Pan invert
        /// </summary>
        private const ushort PAN_INVERT = 0x0600;

        /// <summary>
        /// Tilt invert
        /// </summary>
        private const ushort TILT_INVERT = 0x0601;

        /// <summary>
        /// Pan tilt swap
        /// </summary>
        private const ushort PAN_TILT_SWAP = 0x0602;

        /// <summary>
        /// Real time clock
        /// </summary>
        private const ushort REAL_TIME_CLOCK = 0x0603;

        /// <summary>
        /// Manufacture test
        /// </summary>
        private const ushort MANUFACTURE_TEST = 0xF001;

        /// <summary>
        /// Bit Control 命令
        /// </summary>
        private const ushort BIT_CONTROL_SETTING = 0xE183;

        /// <summary>
        /// Power On Level 命令
        /// </summary>
        private const ushort POWER_ON_LEVEL_SETTING = 0xE181;

        /// <summary>
        /// Scene level
        /// </summary>
        private const ushort SCENE_LEVEL = 0xEE01;

        /// <summary>
        /// Show set
        /// </summary>
        private const ushort SHOW_SET = 0xEE02;

        /// <summary>
        /// Show down
        /// </summary>
        private const ushort SHOW_DOWN = 0xEE03;

        /// <summary>
        /// Show play
        /// </summary>
        private const ushort SHOW_PLAY = 0xEE04;

        /// <summary>
        /// Restore default value
        /// </summary>
        private const ushort RESTORE_DEF_VALUE = 0xEE05;


        /// <summary>
        /// 广播指令
        /// </summary>
        private const ushort RDM_SNIFF = 0xEE06;

        /// <summary>
        /// Read scene number
        /// </summary>
        private const ushort READ_SCENE_NUM = 0xEE07;

        /// <summary>
        /// Loop set
        /// </summary>
        private const ushort LOOP_SET = 0xEE08;

        /// <summary>
        /// Simulate scene
        /// </summary>
        private const ushort SIMULATE_SCENE = 0xEE09;

        /// <summary>
        /// Setting data
        /// </summary>
        private const ushort SETTING_DATA = 0xEE0A;

        /// <summary>
        /// Self defined show number
        /// </summary>
        private const ushort SELF_DEF_SHOW_NUM = 0xEE10;

        /// <summary>
        /// Simulate scene number
        /// </summary>
        private const ushort SIMULATE_SCENE_NUM = 0xEE11;

        /// <summary>
        /// Read device min level
        /// </summary>
        private const ushort MINIMUM_LEVEL = 0x0341;


        /// <summary>
        /// Set system failure level
        /// </summary>
        private const ushort SYSTEM_FAILURE_LEVEL_SETTING = 0xEE0B;

        /// <summary>
        /// Read daisy chain mode
        /// </summary>
        private const ushort DAISY_CHAIN_MODE = 0xE059;

        /// <summary>
        /// Read slave count
        /// </summary>
        private const ushort DAISYCHAIN_CLUSTER_MODE2_SLAVE_COUNT = 0xE054;

        /// <summary>
        /// Temperature sensor multiplier
        /// </summary>
        private const ushort TEMP_SENSOR_MULTIPLIER = 0xE155;

        /// <summary>
        /// Temperature sensor signed offset
        /// </summary>
        private const ushort TEMP_SENSOR_SIGNED_OFFEST = 0xE156;

        /// <summary>
        /// Read ntc value
        /// </summary>
        private const ushort THERMAL_THROTTLING_TEMP = 0xE157;

        /// <summary>
        /// CCT Profile setting
        /// </summary>
        private const ushort CCT_PROFILE_SETTING = 0xE182;

        /// <summary>
        /// Read manufacturer command
        /// </summary>
        private const ushort READ_MANUFACTURER_CMD = 0xE186;

        /// <summary>
        /// Save EEPROM
        /// </summary>
        private const ushort SAVE_EEPROM = 0xE187;

        /// <summary>
        /// auto discovery
        /// </summary>
        private const ushort AUTO_ADJUST_D_COMMAND = 0xEE13;

        /// <summary>
        /// Read SAP number
        /// </summary>
        private const ushort READ_SAP_NUMBER_COMMAND = 0xEE12;

        /// <summary>
        /// 最小母线电压
        /// </summary>
        private const ushort SETTING_MIN_VBUS_VOL = 0xEE22;


        /// <summary>
        /// Read 1788 chip version
        /// </summary>
        private const ushort READ_1788_CHIP_VERSION = 0xEE21;

        /// <summary>
        /// Show 序号
        /// </summary>
        private const ushort SHOW_INDEX = 0xE001;

        /// <summary>
        /// 读防抖数值
        /// </summary>
        private const ushort TIMEOUT_FOR_SHOW = 0xE003;

        /// <summary>
        /// 8位模式16位模式
        /// </summary>
        private const ushort BITS_8_OR_16 = 0xE004;

        /// <summary>
        /// Show 运行和停止状态
        /// </summary>
        private const ushort SHOW_RUNNING_OR_STOPPED = 0xE005;
        #region RGBCCT

        /// <summary>
        /// R通路预错倍率
        /// </summary>
        private const ushort PRESCALE_R = 0xE020;

        /// <summary>
        /// G通路预错倍率
        /// </summary>
        private const ushort PRESCALE_G = 0xE021;

        /// <summary>
        /// B通路预错倍率
        /// </summary>
        private const ushort PRESCALE_B = 0xE022;

        /// <summary>
        /// W通路预错倍率
        /// </summary>
        private const ushort PRESCALE_W = 0xE023;

        /// <summary>
        /// 渐变时间 倍率
        /// </summary>
        private const ushort FADE_TIME_SCALE = 0xE024;

        /// <summary>
        /// 等待时间 倍率
        /// </summary>
        private const ushort WAIT_TIME_SCALE = 0xE025;

        /// <summary>
        /// RGBW 预置倍率
        /// </summary>
        private const ushort PRESCALE_RGBW = 0xE026;
        #endregion


        /// <summary>
        /// 切换模式
        /// </summary>
        private const ushort SWITCH_MODE = 0xE006;


        /// <summary>
        /// 切换另一个show
        /// </summary>
        private const ushort SWITCH_ALTERNATIVE_SHOW = 0xE008;

        /// <summary>
        /// 主调光值
        /// </summary>
        private const ushort MASTER_DIMMER_VALUE = 0xE009;


        /// <summary>
        /// Group count
        /// </summary>
        private const ushort GROUP_COUNT = 0xE052;


        /// <summary>
        /// Interpoloation
        /// </summary>
        const ushort INTERPOLATION = 0xE055;

        /// <summary>
        /// Group scaling
        /// </summary>
        private const ushort GROUP_R_SCALING = 0xE060;

        /// <summary>
        /// Group scaling
        /// </summary>
        private const ushort GROUP_G_SCALING = 0xE061;

        /// <summary>
        /// Group scaling
        /// </summary>
        private const ushort GROUP_B_SCALING = 0xE062;


        /// <summary>
        /// Group scaling
        /// </summary>
        private const ushort GROUP_W_SCALING = 0xE063;

        /// <summary>
        /// Group channel mapping
        /// </summary>
        private const ushort GROUP_R_CHANNEL_MAPPING = 0xE080;

        /// <summary>
        /// Group channel mapping
        /// </summary>
        private const ushort GROUP_G_CHANNEL_MAPPING = 0xE081;

        /// <summary>
        /// Group channel mapping
        /// </summary>
        private const ushort GROUP_B_CHANNEL_MAPPING = 0xE082;


        /// <summary>
        /// Group channel mapping
        /// </summary>
        private const ushort GROUP_W_CHANNEL_MAPPING = 0xE083;

        /// <summary>
        /// Power scaling
        /// </summary>
        private const ushort POWER_SCALING = 0xE167;

 

        /// <summary>
        /// current setting in output
        /// </summary>
        private const ushort CURRENT_SETTING_OUTPUT = 0xE170;

        /// <summary>
        /// AUTO ADDRESS SETTING 
        /// </summary>
        private const ushort AUTO_ADDRESS_SETTING = 0xE184;


        /// <summary>
        /// Read/write manufacturer label
        /// </summary>
        private const ushort READ_WRITE_MANUF_LAB = 0xEE15;

        /// <summary>
        /// Read/write device model description
        /// </summary>
        private const ushort READ_WRITE_DEV_MOD_DESC = 0xEE16;

        /// <summary>
        /// reset the uid
        /// </summary>
        private const ushort RESRT_UID = 0xEE17;


        /// <summary>
        /// Read/write device model id
        /// </summary>
        private const ushort READ_WRITE_DEVICE_MODEL_ID = 0xEE18;


        /// <summary>
        /// Read UID
        /// </summary>
        private const ushort READ_UID_CMD = 0xF001;



        /// <summary>
        /// updata command
        /// </summary>
        private const ushort RDM_UPDATA = 0xFFD0;

        /// <summary>
        /// exit updata command
        /// </summary>
        private const ushort RDM_EXIT_UPDATA = 0xFFd1;


        /// <summary>
        /// start up download send updata information
        /// </summary>
        private const ushort RDM_SEND_UPDATA_INFOR = 0xFFd2;
        /// <summary>
        /// start up download send content 
        /// </summary>
        private const ushort RDM_SEND_UPDATA_CONTENT  = 0xFFd3;

        /// <summary>
        /// start up download send content 
        /// </summary>
        private const ushort RDM_SEND_RESET_UPDATA = 0xFFd4;

        /// <summary>
        /// RDM 默认的重试次数 
        /// </summary>
        private const int NORMAL_REPEAT = 1;

        #endregion

        #region  数据成员

        /// <summary>
        /// DMX 1101 frame
        /// </summary>
        private byte[] dmx512Frame = new byte[513];

        /// <summary>
        /// 等待设备正常插入的事件，
        /// </summary>
        private AutoResetEvent waitNewCommand = new AutoResetEvent(false);

        /// <summary>
        /// 参数设置器发送的数据包源 UID
        /// </summary>
        byte[] SOURCE_UID = new byte[6] { 0x03, 0x03, 0xFF, 0xFF, 0xFF, 0xFF };

        /// <summary>
        /// Stamped into byte 15 of every frame BuildRdmFrame builds and then incremented. Being a
        /// byte, it wraps from 255 back to 0. It is shared by every request this instance sends,
        /// including discovery, EEPROM-save and firmware frames, so consecutive frames always carry
        /// different numbers until the wrap.
        /// </summary>
        private byte transactionNumber = 0;
       
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="handle">mac协议句柄</param>
        public DmxRdmProtocolImplement(MacProtocolFrameImplement handle)
            : base(handle)
        {
        }


        #region  DMX命令
        /// <summary>
        /// 发送DMX512帧
        /// </summary>      
        public void SendDmx512DimmingFrame()
        {

            // Sends the whole 513-byte buffer, slot 0 included, with a timeout value of 50 and no
            // retries. The buffer keeps its levels between calls, so any channel that
            // BuildDmx512DimmingFrame did not rewrite goes out with its previous level.
            // AutoAddressDevices calls this ten times in a row during auto addressing.
            this.SendOrReceivePackage(this.dmx512Frame, 50,
                MacProtocolFrameImplement.MacFrameType.Dmx512Cmd, 0);
        }

        /// <summary>
        /// 获取Dmx512通路值
        /// </summary>
        /// <param name="startAddress">通路地址</param>
        /// <returns></returns>
        public byte GetDmx512ChannelLevel(int startAddress)
        {
            // Reads straight from the frame buffer, where index 0 holds the start code, so address
            // 1 is the first channel. An address outside 0 to 512 throws IndexOutOfRangeException
            // rather than returning a default.
            return dmx512Frame[startAddress];
        }

        /// <summary>
        /// 组合Dmx512调光 frame
        /// </summary>
        /// <param name="startAddress"> start address</param>
        /// <param name="dimmingValue">node dimming values (0 lights off - 255 lights full)</param>
        public void BuildDmx512DimmingFrame(int startAddress, byte[] dimmingValue)
        {
            // Slot 0 is the DMX start code. Forcing it to zero marks the buffer as a standard
            // dimmer frame on every build, whatever was stored there before.
            dmx512Frame[0] = 0;
            int endAddress = startAddress + dimmingValue.Length;
            // The last index written is endAddress - 1, so endAddress may be at most 513. For
            // example, start 510 with 3 values writes slots 510 to 512 and passes, while 4 values
            // give 514 and throw. Only the upper end is checked here; a negative start makes
            // Array.Copy throw instead.
            if (endAddress > 513)
            {
                throw new ArgumentException("wrong dimming paramter");
            }
            // Only the given slots change, and every other slot keeps its earlier level.
            Array.Copy(dimmingValue, 0, dmx512Frame, startAddress, dimmingValue.Length);

        }
        #endregion

        #region RDM 命令

        /// <summary>
        /// build rdm frame
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        /// <param name="commandClass"></param>
        /// <param name="parameterID"></param>
        /// <param name="content"></param>
        /// <param name="startCode"></param>
        /// <param name="subDevice"></param>
        /// <returns></returns>
        public byte[] BuildRdmFrame(DmxRdmDeviceParameter dmxRdmDeviceParameter, byte commandClass, int parameterID, byte[] content = null, byte startCode = 0xcc, int subDevice = 0)
        {
            // A frame is 26 bytes plus its parameter data: 24 header bytes and 2 checksum bytes.
            // The message-length byte counts everything but the checksum. For example, 2 data
            // bytes give a 28-byte frame whose length byte is 26.
            byte[] retFrame = null;
            int framePara = 0;
            if (content != null && content.Length > 0)
            {
                retFrame = new byte[26 + content.Length];
                framePara = 24 + content.Length;
            }
            else
            {
                retFrame = new byte[26];
                framePara = 24;
            }
            int index = 0;
            // The header follows the RDM layout: start code, sub start code 0x01, message length,
            // the destination UID at bytes 3 to 8, then the fixed SOURCE_UID at bytes 9 to 14.
            // AnalyseRdmResponseFrame reads replies at the same offsets. RdmUid is expected to
            // hold six bytes so that the rest of the header lands at those offsets.
            retFrame[index++] = startCode;
            retFrame[index++] = 0x01;
            retFrame[index++] = (byte)framePara;
            Array.Copy(dmxRdmDeviceParameter.RdmUid, 0, retFrame, index, dmxRdmDeviceParameter.RdmUid.Length);
            index += dmxRdmDeviceParameter.RdmUid.Length;
            Array.Copy(SOURCE_UID, 0, retFrame, index, SOURCE_UID.Length);
            index += SOURCE_UID.Length;
            // Byte 15 takes the current transaction number, and the post-increment advances it for
            // the next frame.
            retFrame[index++] = transactionNumber++;
            // Byte 16 is the port ID, 0x01 here, and byte 17 the message count, 0. Bytes 18 and 19
            // hold the sub-device, high byte first.
            retFrame[index++] = 0x01;
            retFrame[index++] = 0x00;
            retFrame[index++] = (byte)(subDevice >> 8);
            retFrame[index++] = (byte)subDevice;
            // Byte 20 is the command class, and bytes 21 and 22 hold the parameter ID high byte
            // first; for example, 0x0082 becomes 0x00 0x82.
            retFrame[index++] = commandClass;
            retFrame[index++] = (byte)(parameterID >> 8);
            retFrame[index++] = (byte)parameterID;
            // A null content gets data length 0. An empty but non-null array takes the other
            // branch, which also writes length 0 and copies nothing.
            if (content == null)
            {
                retFrame[index++] = 0x00;
            }
            else
            {
                // A 231-byte frame carries 205 data bytes, the most accepted. Content of 206 bytes
                // makes a 232-byte frame and throws before anything is sent.
                if (retFrame.Length <= 231)
                {
                    retFrame[index++] = (byte)content.Length;
                    Array.Copy(content, 0, retFrame, index, content.Length);
                    index += content.Length;

                }
                else
                {
                    throw new ArgumentException("RDM parameter length is more than 231");
                }
            }
            // The checksum is the 16-bit sum of every byte before it. The two checksum slots are
            // still zero, so including them in Sum adds nothing. The cast keeps the low 16 bits,
            // and on a little-endian host GetBytes puts the high byte at index 1, so the sum goes
            // out high byte first; for example, 0x0A3F is sent as 0x0A 0x3F.
            byte[] checkSumByte = BitConverter.GetBytes((short)retFrame.Sum(p => p));
            retFrame[index++] = checkSumByte[1];
            retFrame[index++] = checkSumByte[0];
            return retFrame;
        }

        /// <summary>
        /// 分析回复rdm response帧并　获取其中的 parameter data, will throw message
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="parameterID"></param>
        /// <param name="startCode"></param>
        /// <param name="subDevice"></param>
        /// <returns></returns>
        public byte[] AnalyseRdmResponseFrame(byte[] frame, int parameterID, byte startCode = 0xcc, int subDevice = 0)
        {
            // Overload for callers that need only the parameter data; the responder UID is decoded
            // and then discarded.
            byte[] dummyBuff = null;
            return AnalyseRdmResponseFrame(frame, parameterID, out dummyBuff, startCode, subDevice);
        }

        /// <summary>
        /// 分析回复rdm response帧并　获取其中的 parameter data, will throw message
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="parameterID"></param>
        /// <param name="startCode"></param>
        /// <param name="subDevice"></param>
        /// <returns></returns>
        public byte[] AnalyseRdmResponseFrame(byte[] frame, int parameterID, out byte[] sourceUId, byte startCode = 0xcc, int subDevice = 0)
        {
            // Every failed check throws, and nothing returns a failure value. A null frame means
            // no reply reached this layer and is reported as CommunicationException naming the PID
            // in hex. The other checks throw ArgumentException, CommunicationException or
            // RdmException, so any caller that does not catch them ends at the first bad reply.
            byte[] retBuff = null;
            if (frame == null)
            {
                throw new CommunicationException(String.Format("PID {0:X4} not respond", parameterID));
            }
            if (frame[0] != startCode)
            {
                throw new ArgumentException("Not Rdm Package, Start Code  isn't correct " + frame[0]);
            }
            // 26 bytes is the smallest frame, the size BuildRdmFrame produces when there is no
            // data: header, data-length byte at index 23, and two checksum bytes. The
            // message-length byte at index 2 is only checked against 24, not against the actual
            // frame length.
            if (frame.Length < 26)
            {
                throw new CommunicationException("Rdm length is wrong.  " + frame.Length);
            }
            byte packageSize = frame[2];
            if (packageSize < 24)
            {
                throw new ArgumentException("Rdm message length is wrong.  " + packageSize);
            }
            // The checksum is recomputed over every byte but the last two and compared with the
            // big-endian value stored in those two. Ushort arithmetic wraps at 65536 in the same
            // way as the 16-bit cast in BuildRdmFrame.
            ushort calcCheckSum = 0;
            for (int index = 0; index < frame.Length - 2; index++)
            {
                calcCheckSum += frame[index];
            }
            ushort checkSum = frame[frame.Length - 2];
            checkSum <<= 8;
            checkSum |= frame[frame.Length - 1];
            if (checkSum != calcCheckSum)
            {
                throw new ArgumentException("RDM package wrong check sum");
            }
            // The responder's UID is taken from the source field at bytes 9 to 14, where the
            // request carried SOURCE_UID.
            sourceUId = new byte[6];
            Array.Copy(frame, 9, sourceUId, 0, 6);
            // Byte 16 is the response type. Any value but ACK (0) throws RdmException with that
            // value cast to AckError, so ACK_TIMER, NACK_REASON and ACK_OVERFLOW replies all end
            // the call as errors.
            if (frame[16] != 0)
            {
                throw new RdmException((RdmException.AckError)(frame[16]));
            }
            // On a little-endian host, compare[1] is the high byte, matched against byte 21, and
            // compare[0] is the low byte, matched against byte 22. For example, PID 0x00F0 needs
            // 0x00 then 0xF0. The command class at byte 20 is not examined, so a reply with any
            // command class passes.
            byte[] compare = BitConverter.GetBytes((ushort)parameterID);
            if (compare[1] != frame[21] || compare[0] != frame[22])
            {
                throw new ArgumentException("Wrong RDM Parameter ID");
            }
            // A zero data length returns null rather than an empty array, which is why callers
            // test for null. The length is taken from byte 23 as sent, and the data is copied from
            // index 24 onward.
            byte paraLength = frame[23];
            if (paraLength != 0)
            {
                retBuff = new byte[paraLength];
                Array.Copy(frame, 24, retBuff, 0, paraLength);
            }
            return retBuff;
        }

        /// <summary>
        /// 分析回复rdm 自动搜索response
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        public bool AnalyseRdmDiscoverResponseFrame(byte[] frame, out byte[] sourceUid)
        {
            // Returns false instead of throwing for every malformed reply, so discovery treats
            // collisions and noise as no clean answer. A null frame gives false with a null UID.
            sourceUid = null;
            if (frame == null)
            {
                return false;
            }
            // Only a 24-byte reply is accepted: seven 0xFE preamble bytes, the 0xAA separator,
            // twelve encoded UID bytes and four encoded checksum bytes. A reply with a shorter
            // preamble is rejected here.
            if (frame.Length != 24)
            {
                return false;
            }
            for (int i = 0; i < 7; i++)
            {
                if (frame[i] != 0xfe)
                {
                    return false;
                }
            }
            if (frame[7] != 0xaa)
            {
                return false;
            }
            // Each UID byte arrives as two bytes: one carries its bits under mask 0x55 and the
            // other under mask 0xAA, following RDM discovery encoding. ORing the masked pair
            // restores the byte. For example, the pair 0xFB, 0xAE gives 0x51 | 0xAA = 0xFB. The
            // checksum sums the encoded bytes, not the decoded ones.
            ushort calcCheckSum = 0;
            sourceUid = new byte[6];
            int j = 0;
            for (int index = 8; index < 20; index += 2)
            {
                calcCheckSum += frame[index];
                int oneByte = frame[index] & 0x55;
                calcCheckSum += frame[index + 1];
                oneByte |= frame[index + 1] & 0xaa;
                sourceUid[j++] = (byte)oneByte;
            }
            // The checksum is decoded the same way from bytes 20 to 23, high byte first. Each
            // frame byte is at most 0xFF, so masking it with 0xff55 and 0xffaa leaves the same
            // bits as 0x55 and 0xaa.
            int checkSum = frame[20] & 0x55;
            checkSum |= frame[21] & 0xaa;
            checkSum <<= 8;
            checkSum |= frame[22] & 0xff55;
            checkSum |= frame[23] & 0xffaa;
            // The comparison is against the sum of the twelve encoded UID bytes. sourceUid is
            // already filled even when this returns false.
            if (checkSum != calcCheckSum)
            {
                return false;
            }
            return true;
        }
        #region GET 命令

        /// <summary>
        /// 读取制造商参数
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadManufactureCommand(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Reads the manufacturer label with a timeout value of 55, the number
            // NORMAL_COMMAND_TIMEOUT also holds, and up to RDM_DEFAULT_RETRY_NUM retries.
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, MANUFACTURER_LABEL, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, 55, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            // A missing or invalid transport reply throws here, and a malformed RDM reply throws
            // from AnalyseRdmResponseFrame. Either ends the caller's sequence, for example the
            // rest of ReadAllParamter.
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  read  manufacture label command");
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, MANUFACTURER_LABEL, out sourceUid, 0xcc, 0);
            // No parameter data is read as an empty label.
            if (content == null)
            {
                dmxRdmDeviceParameter.ManufacturerLabel = "";
            }
            else
            {
                // The buffer is one byte longer than the data, so the string ends in a NUL
                // character after the label text; for example, "ABC" becomes "ABC\0".
                byte[] textBytes = new byte[content.Length + 1];
                Array.Copy(content, 0, textBytes, 0, content.Length);
                dmxRdmDeviceParameter.ManufacturerLabel = Encoding.ASCII.GetString(textBytes);
            }

        }

        /// <summary>
        /// 读取RDM UID
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        /// <returns></returns>
        public byte[] ReadRdmUid(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Unlike most readers, this returns null instead of throwing when no valid reply
            // arrives. Exceptions from AnalyseRdmResponseFrame still propagate.
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, READ_UID_CMD, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                return null;
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, READ_UID_CMD, out sourceUid, 0xcc, 0);
            if (content == null)
            {
                return null;
            }
            // The result is the responder's UID from the reply header, not the parameter data. The
            // data only has to be non-empty for the UID to be returned.
            return sourceUid;
        }

        /// <summary>
        /// 读菊链模式
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public int ReadDaisyChainMode(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, DAISY_CHAIN_MODE, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            // -1 marks the mode as unknown, both in the parameter object and in the return value.
            // It is used for a missing reply and for empty data.
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                dmxRdmDeviceParameter.DaisyChainMode = -1;
                return -1;
            }
            byte[] sourceUId;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, DAISY_CHAIN_MODE, out sourceUId, 0xcc, 0);
            if (content == null)
            {
                dmxRdmDeviceParameter.DaisyChainMode = -1;
                return -1;
            }
            // Modes above 3 are mapped to 0 before storing, so a reported 7 reads back as 0. The
            // response array itself is changed.
            if (content[0] > 3)
            {
                content[0] = 0;
            }
            dmxRdmDeviceParameter.DaisyChainMode = content[0];
            return content[0];
        }

        /// <summary>
        /// 读NTC值
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public int ReadNTCValue(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, THERMAL_THROTTLING_TEMP, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                dmxRdmDeviceParameter.NTCValue = -1;
                return -1;
            }
            byte[] sourceUId;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, THERMAL_THROTTLING_TEMP, out sourceUId, 0xcc, 0);
            if (content == null)
            {
                dmxRdmDeviceParameter.NTCValue = -1;
                return -1;
            }
            // As with the daisy-chain reader, -1 in NTCValue means unread. Only the first data
            // byte is used, as an unsigned value from 0 to 255.
            dmxRdmDeviceParameter.NTCValue = content[0];
            return content[0];
        }
        /// <summary>
        /// 读开光
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public int ReadIdentify(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, IDENTIFY_DEVICE, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                dmxRdmDeviceParameter.IdentifyDevice = -1;
                return -1;
            }
            byte[] sourceUId;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, IDENTIFY_DEVICE, out sourceUId, 0xcc, 0);
            if (content == null)
            {
                dmxRdmDeviceParameter.IdentifyDevice = -1;
                return -1;
            }
            // Stores the first data byte of IDENTIFY_DEVICE. Discovery calls this for each device
            // it finds and ignores any exception it raises.
            dmxRdmDeviceParameter.IdentifyDevice = content[0];
            return content[0];
        }




        /// <summary>
        /// 读slavecount
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public int ReadSlaveCountMode(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, DAISYCHAIN_CLUSTER_MODE2_SLAVE_COUNT, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                dmxRdmDeviceParameter.SlaveCount = -1;
                return -1;
            }
            byte[] sourceUId;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, DAISYCHAIN_CLUSTER_MODE2_SLAVE_COUNT, out sourceUId, 0xcc, 0);
            if (content == null)
            {
                dmxRdmDeviceParameter.SlaveCount = -1;
                return -1;
            }
            // Counts above 32 are capped at 32; for example, 40 is stored and returned as 32.
            if (content[0] > 32)
            {
                content[0] = 32;
            }
            dmxRdmDeviceParameter.SlaveCount = content[0];
            return content[0];
        }



        /// <summary>
        /// 读1788 chip 版本
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public string Read1788Version(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Returns null when there is no valid reply or no data, so ReadFirmwareVersion falls
            // back to the main version alone.
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, READ_1788_CHIP_VERSION, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                return null;
            }
            byte[] sourceUId;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, READ_1788_CHIP_VERSION, out sourceUId, 0xcc, 0);
            if (content == null)
            {
                return null;
            }

            // As in the label readers, the extra byte leaves a trailing NUL character in the
            // returned string.
            byte[] textBytes = new byte[content.Length + 1];
            Array.Copy(content, 0, textBytes, 0, content.Length);
            return Encoding.ASCII.GetString(textBytes);

        }

        /// <summary>
        /// 读device info 里面的版本信息和manufacture label 也能读出版本信息
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadFirmwareVersion(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, SOFTWARE_VERSION_LABEL, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                // A missing reply throws MacReceiveFrameException and stops the caller's sequence.
                throw new MacReceiveFrameException("fail  read  manufacture label command");
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, SOFTWARE_VERSION_LABEL, out sourceUid, 0xcc, 0);
            if (content == null)
            {
                dmxRdmDeviceParameter.Version = "";
            }
            else
            {
                // The label is cut at the first zero byte, or kept whole when there is none; for
                // example, "V1.2\0\0" gives "V1.2".
                int i = 0;
                for (; i < content.Length; i++)
                {
                    if (content[i] == 0)
                    {
                        break;
                    }
                }
                int validLength = i;
                byte[] textBytes = new byte[validLength];
                Array.Copy(content, 0, textBytes, 0, validLength);
                string version = Encoding.ASCII.GetString(textBytes);
                // A second request fetches the 1788 chip version, and any exception in this block
                // is swallowed so the main version is still stored. The combined text is passed to
                // string.Format as the format string. Any failure in reading or formatting falls
                // back to the main version alone.
                try
                {
                    string version1788 = Read1788Version(dmxRdmDeviceParameter);
                    if (version1788 != null)
                    {
                        dmxRdmDeviceParameter.Version = string.Format(version + " " + version1788);
                    }
                    else
                    {
                        dmxRdmDeviceParameter.Version = version;
                    }
                }
                catch (Exception ex)
                {
                    dmxRdmDeviceParameter.Version = version;
                }
                // CheckDownloadFile compares this field against a version string, so it holds the
                // main label without the 1788 suffix.
                dmxRdmDeviceParameter.MainChipVersion = version;
            }

        }



        /// <summary>
        /// 读位控制设置
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadBitControl(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, BIT_CONTROL_SETTING, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  read bit control");
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, BIT_CONTROL_SETTING, out sourceUid, 0xcc, 0);
            // Empty data counts as a failure here instead of a default value. Only the first byte
            // is stored.
            if (content == null || content.Length == 0)
            {
                throw new MacReceiveFrameException("fail  read bit control");
            }
            dmxRdmDeviceParameter.BitControl = content[0];
        }

        /// <summary>
        /// 读上电亮度
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadPowerOnLevel(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
          

            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, POWER_ON_LEVEL_SETTING, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  read power on level");
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, POWER_ON_LEVEL_SETTING, out sourceUid, 0xcc, 0);
            if (content == null || content.Length == 0)
            {
                throw new MacReceiveFrameException("read power on level response error");
            }
            // Each data byte becomes one level, so the array length equals the number of bytes
            // returned; for example, 4 bytes give 4 levels.
            dmxRdmDeviceParameter.PowerOnLevel = new int[content.Length];
            for (int i = 0; i < content.Length; i++)
            {
                dmxRdmDeviceParameter.PowerOnLevel[i] = content[i] ;
            }
        }


        /// <summary>
        /// 读系统错误水平
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadSystemFailureLevel(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, SYSTEM_FAILURE_LEVEL_SETTING, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail read System Failure level");
            }
            byte[] sourceUid;
           
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, SYSTEM_FAILURE_LEVEL_SETTING, out sourceUid, 0xcc, 0);
            // At least four bytes are required, which is the size for a single channel: one
            // action, one level and the two-byte wait time.
            if (content == null || content.Length < 4)
            {
                throw new MacReceiveFrameException("read System Failure level response error");

            }
            // For device type 0x30, the channel count comes from the reply length. The data is N
            // actions, N levels, then a big-endian wait time. For example, 6 bytes give N = 2,
            // with actions at 0 and 1, levels at 2 and 3, and the wait time at 4 and 5.
            if (dmxRdmDeviceParameter.DeviceType == 0x30)
            {
                int channelCount = (content.Length - 2) / 2;
                dmxRdmDeviceParameter.SystemFailureLevelSetting = new SystemFailureLevel();
                dmxRdmDeviceParameter.SystemFailureLevelSetting.Action = new int[channelCount];
                dmxRdmDeviceParameter.SystemFailureLevelSetting.Level = new int[channelCount];
                for (int i = 0; i < channelCount; i++)
                {
                    dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[i] = content[i + channelCount];
                    dmxRdmDeviceParameter.SystemFailureLevelSetting.Action[i] = content[i];
                }
                // NetworkToHostOrder turns the big-endian pair into a host value; for example,
                // 0x01 0x2C gives 300.
                dmxRdmDeviceParameter.SystemFailureLevelSetting.WaitTime = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(content, content.Length - 2));
            }
            else
            {
                // Other device types take N from ChannelNum, which RDMSniff fills, and
                // ReadAllParamter calls RDMSniff first for that reason. The reply must then hold
                // at least 2N + 2 bytes, and the wait time is read at offset 2N.
                int channelCount = dmxRdmDeviceParameter.ChannelNum;
                dmxRdmDeviceParameter.SystemFailureLevelSetting = new SystemFailureLevel();
                dmxRdmDeviceParameter.SystemFailureLevelSetting.Action = new int[channelCount];
                dmxRdmDeviceParameter.SystemFailureLevelSetting.Level = new int[channelCount];
                for (int i = 0; i < channelCount; i++)
                {
                    dmxRdmDeviceParameter.SystemFailureLevelSetting.Action[i] = content[i];
                    dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[i] = content[i + channelCount];
                }
                dmxRdmDeviceParameter.SystemFailureLevelSetting.WaitTime = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(content, channelCount * 2));
            }
        }



        /// <summary>
        /// 读色温计算属性
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadCCTProfile(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, CCT_PROFILE_SETTING, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  read  cct profile");
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, CCT_PROFILE_SETTING, out sourceUid, 0xcc, 0);
            // Exactly eight bytes are required: four big-endian signed 16-bit values in the order
            // physical coolest, physical warmest, logic coolest, logic warmest. WriteCCTProfile
            // sends them in the same order.
            if (content == null || content.Length != 8)
            {
                throw new MacReceiveFrameException("cct profile response error");
            }
            dmxRdmDeviceParameter.CCTAttr = new ColorTemperaturAttr();
            int index = 0;
            // For example, the bytes 0x19 0x64 give 6500.
            short value = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(content, index));
            dmxRdmDeviceParameter.CCTAttr.PhysicalCoolest = value;
            index += 2;
            value = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(content, index));
            dmxRdmDeviceParameter.CCTAttr.PhysicalWarmest = value;
            index += 2;
            value = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(content, index));
            dmxRdmDeviceParameter.CCTAttr.LogicCoolest = value;
            index += 2;
            value = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(content, index));
            dmxRdmDeviceParameter.CCTAttr.LogicWarmest = value;
        }

        /// <summary>
        /// 检测设备是否支持某扩展参数
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public bool SupportManufactureParameter(DmxRdmDeviceParameter dmxRdmDeviceParameter, ushort pid)
        {
            // ManufactureSupportParamter is null when its read failed. Iterating null throws
            // NullReferenceException, which is caught and reported as unsupported, so a device
            // whose list could not be read is treated as supporting no manufacturer PIDs.
            try
            {
                foreach (ushort id in dmxRdmDeviceParameter.ManufactureSupportParamter)
                {
                    if (id == pid)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// 检测设备是否支持某标准ID参数
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public bool SupportStandardParameter(DmxRdmDeviceParameter dmxRdmDeviceParameter, ushort pid)
        {
            // Same null-as-unsupported handling as SupportManufactureParameter, applied to the
            // standard PID list.
            try
            {
                foreach (ushort id in dmxRdmDeviceParameter.StandardSupportParameter)
                {
                    if (id == pid)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return false;
        }


        /// <summary>
        /// 读曲线
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadCurve(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, CURVE, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            // Only a missing or invalid first reply throws. Everything after it, including
            // analysis errors, is caught below and resets the curve data.
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  read  curve label command");
            }
            try
            {
                byte[] sourceUid;
                byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, CURVE, out sourceUid, 0xcc, 0);
                if (content == null)
                {
                    dmxRdmDeviceParameter.CurveCount = 0;
                    dmxRdmDeviceParameter.CurveDescriptionArray = null;
                    return;
                }
                // Byte 0 is the current curve and byte 1 is the number of curves.
                dmxRdmDeviceParameter.CurveCount = content[1];
                dmxRdmDeviceParameter.CurrentCurve = content[0];
                if (dmxRdmDeviceParameter.CurveCount == 0)
                {
                    dmxRdmDeviceParameter.CurveDescriptionArray = null;
                    return;
                }
                dmxRdmDeviceParameter.CurveDescriptionArray = new CurveDescription[dmxRdmDeviceParameter.CurveCount];
                for (int i = 0; i < dmxRdmDeviceParameter.CurveCount; i++)
                {
                    int curveNumber = i + 1;
                    // Descriptions are requested by 1-based curve number; for example, the third
                    // curve is requested with 3.
                    sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, CURVE_DESCRIPTION, new byte[] { (byte)(i + 1) }, 0xcc, 0);
                    receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
                    dmxRdmDeviceParameter.CurveDescriptionArray[i] = new CurveDescription();
                    // A missing description falls back to the zero-based index as text while
                    // CurveNumber stays 1-based, so curve 1 is shown as "0".
                    if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
                    {
                        dmxRdmDeviceParameter.CurveDescriptionArray[i].Description = i.ToString();
                        dmxRdmDeviceParameter.CurveDescriptionArray[i].CurveNumber = curveNumber;
                        continue;
                    }
                    content = AnalyseRdmResponseFrame(receivePackage.Package, CURVE_DESCRIPTION, out sourceUid, 0xcc, 0);
                    if (content == null)
                    {
                        dmxRdmDeviceParameter.CurveDescriptionArray[i].Description = i.ToString();
                        dmxRdmDeviceParameter.CurveDescriptionArray[i].CurveNumber = curveNumber;
                    }
                    else
                    {
                        // The first data byte echoes the curve number and is skipped. The buffer
                        // is one byte longer than the text, which leaves a trailing NUL character.
                        int desLength = content.Length - 1;
                        byte[] desByte = new byte[desLength + 1];
                        Array.Copy(content, 1, desByte, 0, desLength);
                        dmxRdmDeviceParameter.CurveDescriptionArray[i].Description = Encoding.ASCII.GetString(desByte);
                        dmxRdmDeviceParameter.CurveDescriptionArray[i].CurveNumber = curveNumber;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception, including an RDM NACK for a single description, discards all
                // curve data, not just the failing entry.
                dmxRdmDeviceParameter.CurveCount = 0;
                dmxRdmDeviceParameter.CurveDescriptionArray = null;
            }
        }


        /// <summary>
        /// 读渐变时间
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadFadeTime(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, FADE_TIME, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            // Unlike most readers, a missing reply here is not an error: -1 and a null description
            // list mark fade time as unavailable.
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                dmxRdmDeviceParameter.DmxFadeTime = -1;
                dmxRdmDeviceParameter.DmxFadeTimeDesc = null;
                return;
            }
            try
            {
                byte[] sourceUid;
                byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, FADE_TIME, out sourceUid, 0xcc, 0);
                if (content == null)
                {
                    dmxRdmDeviceParameter.DmxFadeTime = -1;
                    dmxRdmDeviceParameter.DmxFadeTimeDesc = null;
                    return;
                }
                // Byte 0 is the device's fade-time index, stored one lower so that it counts from
                // 0; for example, a device value of 3 is kept as 2. WriteFadeTime adds the 1 back.
                // Byte 1 is the number of fade-time options.
                int count = content[1];
                dmxRdmDeviceParameter.DmxFadeTime = content[0] - 1;
                if (count == 0)
                {
                    dmxRdmDeviceParameter.DmxFadeTimeDesc = null;
                    return;
                }
                dmxRdmDeviceParameter.DmxFadeTimeDesc = new string[count];
                for (int i = 0; i < count; i++)
                {
                    // 0x0346 is the FADE_TIME_DESCRIPTION value. Each option is requested with its
                    // 1-based index.
                    sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, 0x0346, new byte[] { (byte)(i + 1) }, 0xcc, 0);
                    receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
                    if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
                    {
                        // One missing description drops the whole list, while the fade time
                        // already read stays set.
                        dmxRdmDeviceParameter.DmxFadeTimeDesc = null;
                        return;
                    }
                    content = AnalyseRdmResponseFrame(receivePackage.Package, 0x0346, out sourceUid, 0xcc, 0);
                    if (content == null)
                    {
                        dmxRdmDeviceParameter.DmxFadeTimeDesc = null;
                        return;
                    }
                    // The first data byte echoes the index and is skipped, and a trailing NUL
                    // character remains on the text.
                    int desLength = content.Length - 1;
                    byte[] desByte = new byte[desLength + 1];
                    Array.Copy(content, 1, desByte, 0, desLength);
                    dmxRdmDeviceParameter.DmxFadeTimeDesc[i] = Encoding.ASCII.GetString(desByte);
                }
            }
            catch (Exception ex)
            {
                dmxRdmDeviceParameter.DmxFadeTime = -1;
                dmxRdmDeviceParameter.DmxFadeTimeDesc = null;
            }
        }

        /// <summary>
        /// 读设备描述
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadDeviceDescription(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, DEVICE_MODEL_DESCRIPTION, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  read  device description command");
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, DEVICE_MODEL_DESCRIPTION, out sourceUid, 0xcc, 0);
            // No data gives an empty description. Otherwise the text keeps one trailing NUL
            // character, as in the manufacturer label.
            if (content == null)
            {
                dmxRdmDeviceParameter.DeviceModelDescription = "";
            }
            else
            {
                byte[] textBytes = new byte[content.Length + 1];
                Array.Copy(content, 0, textBytes, 0, content.Length);
                dmxRdmDeviceParameter.DeviceModelDescription = Encoding.ASCII.GetString(textBytes);
            }
        }

        /// <summary>
        /// 读设备标签
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadDeviceLabel(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, DEVICE_LABEL, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  read  device label command");
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, DEVICE_LABEL, out sourceUid, 0xcc, 0);
            // No data gives an empty label. Otherwise the text ends in one NUL character, and a
            // label read here and written back unchanged carries that byte to the device.
            if (content == null)
            {
                dmxRdmDeviceParameter.DeviceLabel = "";
            }
            else
            {
                byte[] textBytes = new byte[content.Length + 1];
                Array.Copy(content, 0, textBytes, 0, content.Length);
                dmxRdmDeviceParameter.DeviceLabel = Encoding.ASCII.GetString(textBytes);
            }
        }

        /// <summary>
        /// 支持的标准ID
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadStandardSupportParameters(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, SUPPORTED_PARAMETERS, null, 0xcc, 0);
            // Uses a timeout value of 150 instead of 55, longer than the single-value reads.
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, 150, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  read  Support Parameter");
            }

            byte[] sourceUid;
            byte[] content = null;
            // If AnalyseRdmResponseFrame throws, content is still null, so the list is cleared and
            // the method returns. SupportStandardParameter then reports every PID as unsupported.
            try
            {
                content = AnalyseRdmResponseFrame(receivePackage.Package, SUPPORTED_PARAMETERS, out sourceUid, 0xcc, 0);
            }
            catch (Exception ex)
            {
                if (content == null)
                {
                    dmxRdmDeviceParameter.StandardSupportParameter = null;
                    return;
                }
            }

            // The data is a run of big-endian 16-bit PIDs, and an odd trailing byte is dropped.
            // ToUInt16 reads in host order, NetworkToHostOrder swaps the bytes, and the cast back
            // to ushort keeps the bits; for example, 0x03 0x41 becomes 0x0341.
            int count = content.Length / 2;
            dmxRdmDeviceParameter.StandardSupportParameter = new ushort[count];
            for (int i = 0; i < count; i++)
            {
                dmxRdmDeviceParameter.StandardSupportParameter[i] = (ushort)IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(content, i * 2));
            }
        }




        /// <summary>
        /// 读制造商支持命令
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadManufactureSupportedParameters(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, READ_MANUFACTURER_CMD, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, 150, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            // A missing reply clears the list instead of throwing. A device without manufacturer
            // parameters therefore passes through ReadAllParamter with every manufacturer feature
            // treated as unsupported.
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                dmxRdmDeviceParameter.ManufactureSupportParamter = null;
                return;
            }
            byte[] sourceUid;
            byte[] content = null;
            try
            {
                content = AnalyseRdmResponseFrame(receivePackage.Package, READ_MANUFACTURER_CMD, out sourceUid, 0xcc, 0);
            }
            catch (Exception ex)
            {
                if (content == null)
                {
                    dmxRdmDeviceParameter.ManufactureSupportParamter = null;
                    return;
                }
            }
            // Parsed like the standard list: pairs of big-endian bytes, with an odd trailing byte
            // ignored.
            int count = content.Length / 2;
            dmxRdmDeviceParameter.ManufactureSupportParamter = new ushort[count];
            for (int i = 0; i < count; i++)
            {
                dmxRdmDeviceParameter.ManufactureSupportParamter[i] = (ushort)IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(content, i * 2));
            }
        }



        /// <summary>
        /// 读dmx模式
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadPersonality(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, DMX_PERSONALITY, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                // The personality fields are zeroed before throwing, so no stale values remain.
                dmxRdmDeviceParameter.PersonalityNo = 0;
                dmxRdmDeviceParameter.CurrentPersonality = 0;
                throw new MacReceiveFrameException("fail  read  personality");
            }
            byte[] sourceUId;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, DMX_PERSONALITY, out sourceUId, 0xcc, 0);
            if (content == null)
            {
                dmxRdmDeviceParameter.PersonalityNo = 0;
                dmxRdmDeviceParameter.CurrentPersonality = 0;
                return;
            }
            // Byte 0 is the current personality and byte 1 the number of personalities. With zero
            // personalities, PersonalityDescription is left as it was.
            dmxRdmDeviceParameter.CurrentPersonality = content[0];
            dmxRdmDeviceParameter.PersonalityNo = content[1];

            if (dmxRdmDeviceParameter.PersonalityNo == 0)
            {
                return;
            }

            dmxRdmDeviceParameter.PersonalityDescription = new string[dmxRdmDeviceParameter.PersonalityNo];
            for (int i = 1; i <= dmxRdmDeviceParameter.PersonalityNo; i++)
            {
                // Personalities are numbered from 1 and stored at index i - 1.
                sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, DMX_PERSONALITY_DESCRIPTION, new byte[] { (byte)i }, 0xcc, 0);
                receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
                if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
                {
                    // Unlike curves and fade times, one missing description throws and leaves the
                    // later entries unfilled.
                    throw new MacReceiveFrameException("fail  read  personality description " + i);
                }
                content = AnalyseRdmResponseFrame(receivePackage.Package, DMX_PERSONALITY_DESCRIPTION, out sourceUId, 0xcc, 0);
                if (content == null)
                {
                    dmxRdmDeviceParameter.PersonalityDescription[i - 1] = i.ToString();
                    continue;
                }
                // Description data starts with the personality number and a two-byte slot count,
                // so the text begins at byte 3. The buffer holds content.Length + 1 bytes, so four
                // zero bytes follow the text and become NUL characters.
                byte[] textBytes = new byte[content.Length + 1];
                Array.Copy(content, 3, textBytes, 0, content.Length - 3);
                dmxRdmDeviceParameter.PersonalityDescription[i - 1] = Encoding.ASCII.GetString(textBytes);
            }
        }


        /// <summary>
        /// 读MaxCurrent和devicetype
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void RDMSniff(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
             // This manufacturer PID is read with GET. Its reply fills ChannelNum and DeviceType,
             // which ReadSystemFailureLevel, WriteSystemFailureLevel and ReadAllParamter rely on.
             byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, RDM_SNIFF, null, 0xcc, 0);
             ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
             if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
             {
                 dmxRdmDeviceParameter.MaxCurrent = null;
                 dmxRdmDeviceParameter.Current = null;
                 throw new MacReceiveFrameException("fail  rdm sniff infor command");
             }
             byte[] sourceUid;
             byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, RDM_SNIFF, out sourceUid, 0xcc, 0);
             if (content == null)
             {
                 // No data clears both current arrays but leaves ChannelNum and DeviceType
                 // unchanged.
                 dmxRdmDeviceParameter.MaxCurrent = null;
                 dmxRdmDeviceParameter.Current = null;
                 return;
             }
             // Byte 0 is the channel count and byte 1 the device type. Bytes 2 and 3 are one
             // big-endian current that is copied to every channel; for example, 2 channels with
             // 0x01 0xF4 give MaxCurrent {500, 500}.
             byte channelNumber = content[0];
             dmxRdmDeviceParameter.ChannelNum = Convert.ToInt16( channelNumber);
             dmxRdmDeviceParameter.DeviceType = content[1];
             dmxRdmDeviceParameter.MaxCurrent = new int[channelNumber];
             short curVal = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(content, 2));
             for (int i = 0; i < channelNumber; i++)
              {
                  dmxRdmDeviceParameter.MaxCurrent[i] = curVal;
              }

        }

        /// <summary>
        /// 读minvbus
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public bool ReadMinVBusVol(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
         
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, SETTING_MIN_VBUS_VOL, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            // No valid reply returns false and stores 0. No data throws, which ReadAllParamter
            // catches and also records as 0.
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                dmxRdmDeviceParameter.MinVBusVol = 0;
                return false;
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, SETTING_MIN_VBUS_VOL, out sourceUid, 0xcc, 0);
            if (content == null)
            {
                throw new MacReceiveFrameException("fail  read min V bus voltage command");
            }

            // Reversing the two bytes before ToInt16 reads the big-endian value on a little-endian
            // host; for example, 0x0F 0xA0 becomes 4000.
            short maxvbusvol = BitConverter.ToInt16(content.Reverse().ToArray(),0);
            // Only a two-byte value from 3000 to 6000 is kept, divided by 100 with integer
            // division: 4000 becomes 40, and 4050 also becomes 40. WriteMinVBusVol multiplies by
            // 100 again, so the last two digits are lost on a round trip.
            if (content != null && content.Length == 2 && maxvbusvol >= 3000 && maxvbusvol <= 6000)
            {
                dmxRdmDeviceParameter.MinVBusVol = maxvbusvol / 100;
                return true;
            }
            else {
                dmxRdmDeviceParameter.MinVBusVol =0;
                return false;
            }
        
        }




        /// <summary>
        /// 读输出电流 分通路回复
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadCurrent(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // The channel count comes from MaxCurrent, which RDMSniff fills. Without it the method
            // returns and leaves Current unchanged.
            if (dmxRdmDeviceParameter.MaxCurrent == null || dmxRdmDeviceParameter.MaxCurrent.Length == 0)
            {
                return;
            }

            int channelNumber = dmxRdmDeviceParameter.MaxCurrent.Length;
            dmxRdmDeviceParameter.Current = new int[channelNumber];
            for (int i = 0; i < channelNumber; i++)
            {
                // Each channel is queried separately, with its zero-based index as a single data
                // byte. Any failure throws, leaving Current filled only for the channels read so
                // far.
                byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, CURRENT_SETTING_OUTPUT, new byte[] { (byte)i }, 0xcc, 0);
                ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
                if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
                {
                    throw new MacReceiveFrameException("fail  read current command");
                }
                byte[] sourceUid;
                byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, CURRENT_SETTING_OUTPUT, out sourceUid, 0xcc, 0);
                if (content == null)
                {
                    throw new MacReceiveFrameException("fail  read current command");
                }
                // The first two data bytes are a big-endian current read as a signed short; for
                // example, 0x01 0x5E gives 350.
                dmxRdmDeviceParameter.Current[i] = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(content, 0));
            }
        }



        /// <summary>
        /// 读设备信息
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadDeviceInfo(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {

            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, DEVICE_INFO, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  read  read device infor command");
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, DEVICE_INFO, out sourceUid, 0xcc, 0);
            // No data sets SensorCount to 0 and leaves every other field unchanged, so
            // ReadSensorInfo reads no sensors.
            if (content == null)
            {
                dmxRdmDeviceParameter.SensorCount = 0;
                return;
            }
            // Offsets follow the RDM DEVICE_INFO layout: bytes 2-3 model ID, 10-11 DMX footprint,
            // 12 current personality, 13 personality count, 14-15 start address, 18 sensor count.
            // Protocol version, category, software version and sub-device count are skipped. Each
            // 16-bit field is built high byte first; for example, start address bytes 0x01 0x00
            // give 256.
            dmxRdmDeviceParameter.DeviceModelId = content[2];
            dmxRdmDeviceParameter.DeviceModelId <<= 8;
            dmxRdmDeviceParameter.DeviceModelId |= content[3];
            dmxRdmDeviceParameter.FootPrint = content[10];
            dmxRdmDeviceParameter.FootPrint <<= 8;
            dmxRdmDeviceParameter.FootPrint |= content[11];
            dmxRdmDeviceParameter.CurrentPersonality = content[12];
            dmxRdmDeviceParameter.PersonalityNo = content[13];
            dmxRdmDeviceParameter.DmxStartAddress = content[14];
            dmxRdmDeviceParameter.DmxStartAddress <<= 8;
            dmxRdmDeviceParameter.DmxStartAddress |= content[15];
            dmxRdmDeviceParameter.SensorCount = content[18];

        }

        /// <summary>
        /// 读最小亮度
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadMinLevel(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, MINIMUM_LEVEL, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                dmxRdmDeviceParameter.MinLevel = -1;
                throw new MacReceiveFrameException("fail  read  read min level");
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, MINIMUM_LEVEL, out sourceUid, 0xcc, 0);
            if (content == null)
            {
                dmxRdmDeviceParameter.MinLevel = -1;
                return;
            }
            // Only the first two data bytes are read, as a big-endian short, although
            // WriteMinLevel sends five.
            dmxRdmDeviceParameter.MinLevel = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(content, 0));
        }

        /// <summary>
        /// 读传感器信息
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadSensorInfo(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Device info is read again first so that SensorCount is current. The loop then
            // indexes RdmSensorArray by sensor number from 0.
            ReadDeviceInfo(dmxRdmDeviceParameter);
            for (int i = 0; i < dmxRdmDeviceParameter.SensorCount; i++)
            {
                byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, SENSOR_DEFINITION, new byte[] { (byte)i }, 0xcc, 0);
                ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
                if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
                {
                    // A failed sensor leaves a null entry and the loop moves on. Exceptions from
                    // AnalyseRdmResponseFrame are not caught and end the whole method.
                    dmxRdmDeviceParameter.RdmSensorArray[i] = null;
                    continue;
                }
                byte[] sourceUid;
                byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, SENSOR_DEFINITION, out sourceUid, 0xcc, 0);
                if (content == null)
                {
                    dmxRdmDeviceParameter.RdmSensorArray[i] = null;
                    continue;
                }
                // The definition has 13 fixed bytes: number, type, unit, prefix, four big-endian
                // 16-bit range values and a recorded-value support byte. The description follows
                // them. A shorter reply drops this sensor.
                int bufferLength = content.Length - 13;
                if (bufferLength < 0)
                {
                    dmxRdmDeviceParameter.RdmSensorArray[i] = null;
                    continue;
                }
                int type = content[1];
                int unit = content[2];
                int prefix = content[3];
                // Values are combined without sign extension, so 0xFF 0xF6 gives 65526 rather than
                // -10. The same holds for the present, lowest and highest values read below.
                int rangeMinimum = content[4];
                rangeMinimum <<= 8;
                rangeMinimum |= content[5];
                int rangeMaximum = content[6];
                rangeMaximum <<= 8;
                rangeMaximum |= content[7];
                int normalMinimum = content[8];
                normalMinimum <<= 8;
                normalMinimum |= content[9];
                int normalMaximum = content[10];
                normalMaximum <<= 8;
                normalMaximum |= content[11];
                string description = null;
                if (bufferLength == 0)
                {
                    description = "";
                }
                else
                {
                    // The buffer is one byte longer than the text, which leaves a trailing NUL
                    // character as in the label readers.
                    byte[] desBuffer = new byte[bufferLength + 1];
                    Array.Copy(content, 13, desBuffer, 0, bufferLength);
                    description = Encoding.ASCII.GetString(desBuffer);
                }
                // The current value comes from a second request, and the sensor is stored only if
                // both requests succeed.
                sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, SENSOR_VALUE, new byte[] { (byte)i }, 0xcc, 0);
                receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
                if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
                {
                    dmxRdmDeviceParameter.RdmSensorArray[i] = null;
                    continue;
                }
                content = AnalyseRdmResponseFrame(receivePackage.Package, SENSOR_VALUE, out sourceUid, 0xcc, 0);
                if (content == null)
                {
                    dmxRdmDeviceParameter.RdmSensorArray[i] = null;
                    continue;
                }
                // Value data is byte 0 for the sensor number, then present, lowest and highest
                // values as high-byte-first pairs. The recorded value after them is not read.
                int presentValue = content[1];
                presentValue <<= 8;
                presentValue |= content[2];
                int lowestValue = content[3];
                lowestValue <<= 8;
                lowestValue |= content[4];
                int highestValue = content[5];
                highestValue <<= 8;
                highestValue |= content[6];

                // The constructor takes normal maximum before normal minimum, and highest before
                // lowest.
                RdmSensor sensor = new RdmSensor(description, type, unit, prefix, presentValue, normalMaximum, normalMinimum, highestValue, lowestValue);

                dmxRdmDeviceParameter.RdmSensorArray[i] = sensor;
            }
        }



        /// <summary>
        /// 读信号丢失
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadLossOfSignalDelayAndLevel(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, DMX_FAIL_MODE, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  read  read device infor command");
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, DMX_FAIL_MODE, out sourceUid, 0xcc, 0);
            if (content == null)
            {
                // No data stores 0 for both values instead of a -1 marker.
                dmxRdmDeviceParameter.LossOfSignalDelay = 0;
                dmxRdmDeviceParameter.LossOfSignalLevel = 0;
            }
            else
            {
                // Data bytes 2 and 3 hold the delay, high byte first, and byte 6 holds the level.
                // Bytes 0-1 and 4-5 are the fields that WriteILossOfSignalDelayAndLevle fills with
                // 0x0000 and 0xFFFF. For example, 0x00 0x3C gives a delay of 60.
                int highByte = content[2];
                int lowByte = content[3];
                dmxRdmDeviceParameter.LossOfSignalDelay = highByte << 8 | lowByte;
                dmxRdmDeviceParameter.LossOfSignalLevel = content[6];
            }
        }

        /// <summary>
        /// 读上电亮度
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadPowerOnLevelForISeries(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Same request and decoding as ReadPowerOnLevel: one level per returned byte, with
            // empty data treated as an error.
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, POWER_ON_LEVEL_SETTING, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, RDM_DEFAULT_RETRY_NUM);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  read power on level");
            }
            byte[] sourceUid;
            byte[] content = AnalyseRdmResponseFrame(receivePackage.Package, POWER_ON_LEVEL_SETTING, out sourceUid, 0xcc, 0);
            if (content == null || content.Length == 0)
            {
                throw new MacReceiveFrameException("read power on level response error");
            }
            dmxRdmDeviceParameter.PowerOnLevel = new int[content.Length];
            for (int i = 0; i < content.Length; i++)
            {
                dmxRdmDeviceParameter.PowerOnLevel[i] = content[i] ;
            }
        }

        /// <summary>
        /// 读全部参数
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void ReadAllParamter(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
           

            // Device info comes first because later steps use its results, PersonalityNo in
            // particular. Exceptions from the unguarded reads propagate and skip every later step,
            // leaving the parameter object partly updated.
            ReadDeviceInfo(dmxRdmDeviceParameter);
            // Both supported-parameter lists are read before any SupportManufactureParameter or
            // SupportStandardParameter check below, because those checks search these lists.
            ReadStandardSupportParameters(dmxRdmDeviceParameter);
            ReadManufactureSupportedParameters(dmxRdmDeviceParameter);
            ReadManufactureCommand(dmxRdmDeviceParameter);
            ReadFirmwareVersion(dmxRdmDeviceParameter);
            ReadDeviceDescription(dmxRdmDeviceParameter);
            ReadDeviceLabel(dmxRdmDeviceParameter);


            // ReadSensorInfo sends its own DEVICE_INFO request before reading sensors.
            ReadSensorInfo(dmxRdmDeviceParameter);
            ReadCurve(dmxRdmDeviceParameter);
            ReadFadeTime(dmxRdmDeviceParameter);



            // PersonalityNo comes from the device-info reply, so a device without personalities
            // skips the personality requests.
            if (dmxRdmDeviceParameter.PersonalityNo != 0)
            {
                ReadPersonality(dmxRdmDeviceParameter);
            }

            if (SupportManufactureParameter(dmxRdmDeviceParameter, CCT_PROFILE_SETTING))
            {
                ReadCCTProfile(dmxRdmDeviceParameter);
            }

            if (SupportManufactureParameter(dmxRdmDeviceParameter, POWER_ON_LEVEL_SETTING))
            {
                ReadPowerOnLevel(dmxRdmDeviceParameter);
            }
            else
            {
                dmxRdmDeviceParameter.PowerOnLevel = null;
            }


            // RDMSniff runs before ReadCurrent and before ReadSystemFailureLevel because it sets
            // MaxCurrent, ChannelNum and DeviceType. Any failure in this block clears the current
            // arrays, and the sequence continues.
            try
            {
                RDMSniff(dmxRdmDeviceParameter);
                if (dmxRdmDeviceParameter.MaxCurrent != null)
                {
                    ReadCurrent(dmxRdmDeviceParameter);
                }
                // Loss-of-signal settings are read only for a single-channel device of type 0x30.
                if (dmxRdmDeviceParameter.ChannelNum == 1 && dmxRdmDeviceParameter.DeviceType == 0x30)
                {
                    ReadLossOfSignalDelayAndLevel(dmxRdmDeviceParameter);
                }

            }
            catch (Exception ex)
            {
                dmxRdmDeviceParameter.MaxCurrent = null;
                dmxRdmDeviceParameter.Current = null;
            }


            if (SupportManufactureParameter(dmxRdmDeviceParameter, SYSTEM_FAILURE_LEVEL_SETTING))
            {
                ReadSystemFailureLevel(dmxRdmDeviceParameter);

            }
            else
            {
                dmxRdmDeviceParameter.SystemFailureLevelSetting = null;
            }




            // MINIMUM_LEVEL is a standard PID, so it is looked up in the standard list; the checks
            // around it use manufacturer PIDs. Each unsupported feature gets a marker value, -1 or
            // null, instead of a request.
            if (SupportStandardParameter(dmxRdmDeviceParameter, MINIMUM_LEVEL))
            {
                ReadMinLevel(dmxRdmDeviceParameter);
            }
            else
            {
                dmxRdmDeviceParameter.MinLevel = -1;
            }
            // Daisy-chain mode and slave count share one support check, on DAISY_CHAIN_MODE.
            if (SupportManufactureParameter(dmxRdmDeviceParameter, DAISY_CHAIN_MODE))
            {
                ReadDaisyChainMode(dmxRdmDeviceParameter);
                ReadSlaveCountMode(dmxRdmDeviceParameter);
            }
            else
            {
                dmxRdmDeviceParameter.DaisyChainMode = -1;
                dmxRdmDeviceParameter.SlaveCount = -1;
            }
            if (SupportManufactureParameter(dmxRdmDeviceParameter, BIT_CONTROL_SETTING))
            {
                ReadBitControl(dmxRdmDeviceParameter);
            }
            else
            {
                dmxRdmDeviceParameter.BitControl = -1;
            }

            if (SupportManufactureParameter(dmxRdmDeviceParameter, THERMAL_THROTTLING_TEMP))
            {
                ReadNTCValue(dmxRdmDeviceParameter);
            }
            else
            {
                dmxRdmDeviceParameter.NTCValue = -1;
            }

            // The minimum bus voltage is read without a support check. Its failure is caught and
            // recorded as 0.
            try
            {
                ReadMinVBusVol(dmxRdmDeviceParameter);
            }
            catch (Exception ex)
            {
                dmxRdmDeviceParameter.MinVBusVol = 0;
            }

        }

        #endregion



        #region SET COMMAND
       
        /// <summary>
        /// 写设备标签
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteDeviceLabel(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            string label = dmxRdmDeviceParameter.DeviceLabel;
            byte[] textBytes = null;
            // A null label is sent as a single space rather than as empty data.
            if (label == null)
            {
                textBytes = new byte[] { 0x20 };
            }
            else
            {
                textBytes = Encoding.ASCII.GetBytes(label);
            }
            byte[] content = null;
            int validLength = 0;
            // The label is cut to 32 bytes; for example, a 40-character label is sent as its first
            // 32 bytes. ASCII encoding has already turned non-ASCII characters into '?'.
            if (textBytes.Length > 32)
            {
                validLength = 32;
            }
            else
            {
                validLength = textBytes.Length;
            }
            content = new byte[validLength];
            Array.Copy(textBytes, 0, content, 0, validLength);
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, DEVICE_LABEL, content, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, DEVICE_LABEL);
            // After the 30 ms pause inside WriteParameter, labels over 16 bytes wait a further 100
            // ms.
            if (validLength > 16)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 写开关光
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WirteIdentifyDevice(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            int identify = dmxRdmDeviceParameter.IdentifyDevice;
            byte[] identifyByte = null;
            // Any positive value turns identify on with 1, and 0 turns it off. A negative value,
            // such as the -1 left by a failed ReadIdentify, leaves identifyByte null and sends the
            // SET with no data.
            if (identify > 0)
            {
                identifyByte = new byte[] { 1 };
            }
            else if (identify == 0)
            {
                identifyByte = new byte[] { 0 };
            }

            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, IDENTIFY_DEVICE, identifyByte, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, IDENTIFY_DEVICE);
        }

        /// <summary>
        /// 写起始dmx地址
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteDmxStartAddress(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            int dmxStartAddress = dmxRdmDeviceParameter.DmxStartAddress;
            // Addresses above 512, the last index of the 513-byte DMX buffer, are rejected before
            // sending, and no lower bound is checked here. The address goes out high byte first,
            // so 300 is sent as 0x01 0x2C.
            if (dmxStartAddress > dmx512Frame.Length - 1)
            {
                throw new ArgumentException("wrong start dmx address");
            }
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, DMX_START_ADDRESS, new byte[] { (byte)(dmxStartAddress >> 8), (byte)(dmxStartAddress) }, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, DMX_START_ADDRESS);
        }

        /// <summary>
        /// 写起始dmx地址
        /// </summary>
        /// <param name="dmxRdmDeviceList"></param>
        /// <param name="processHandle"></param>
        public void WriteDmxStartAddress(List<DmxRdmDeviceParameter> dmxRdmDeviceList, Action<DmxRdmDeviceParameter, bool> processHandle)
        {

            // Each device is written and then read back through DEVICE_INFO, which overwrites
            // DmxStartAddress. The saved local value is compared with what the device now reports,
            // and the callback gets false on a mismatch. An exception from either call stops the
            // loop for the remaining devices.
            foreach (DmxRdmDeviceParameter item in dmxRdmDeviceList)
            {
                int dmxStartAddress = item.DmxStartAddress;
                WriteDmxStartAddress(item);
                ReadDeviceInfo(item);
                if (dmxStartAddress != item.DmxStartAddress)
                {
                    processHandle(item, false);
                    continue;
                }
                processHandle(item, true);
            }
        }

        /// <summary>
        /// 写所有参数
        /// </summary>
        /// <param name="dmxRdmDeviceList"></param>
        /// <param name="processHandle"></param>
        /// <param name="saveActionQueue"></param>
        public void WriteAllParameter(List<DmxRdmDeviceParameter> dmxRdmDeviceList, Action<DmxRdmDeviceParameter, string> processHandle, Queue<Action<DmxRdmDeviceParameter>> saveActionQueue)
        {
            DmxRdmDeviceParameter dmxRdmDeviceParameter = null;
            foreach (DmxRdmDeviceParameter item in dmxRdmDeviceList)
            {
                dmxRdmDeviceParameter = item;
                // Every queued action runs for every device in list order. The queue is
                // enumerated, not dequeued, so the same actions apply to each device. The callback
                // then gets a null message for that device. An exception from any action stops the
                // loop.
                foreach (Action<DmxRdmDeviceParameter> action in saveActionQueue)
                {
                    action(dmxRdmDeviceParameter);
                }
                processHandle(dmxRdmDeviceParameter, null);
            }
        }

        /// <summary>
        /// 写菊链模式
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteDaisyChain(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            int daisyChainMode = dmxRdmDeviceParameter.DaisyChainMode;
            // The mode is sent as its low byte only; for example, the -1 marker from a failed read
            // becomes 0xFF.
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, DAISY_CHAIN_MODE, new byte[] { (byte)daisyChainMode }, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, DAISY_CHAIN_MODE);
        }

        /// <summary>
        /// 写级联模式
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteSlaveCount(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            int slaveCount = dmxRdmDeviceParameter.SlaveCount;
            // The slave count is sent as a single byte, so values from ReadSlaveCountMode, capped
            // at 32, fit unchanged.
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, DAISYCHAIN_CLUSTER_MODE2_SLAVE_COUNT, new byte[] { (byte)slaveCount }, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, DAISYCHAIN_CLUSTER_MODE2_SLAVE_COUNT);
        }

        /// <summary>
        /// 写设备温度警告水平
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteNtcValue(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            int ntcValue = dmxRdmDeviceParameter.NTCValue;
            // Sent as the low byte of NTCValue, matching the single unsigned byte ReadNTCValue
            // reads.
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, THERMAL_THROTTLING_TEMP, new byte[] { (byte)ntcValue }, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, THERMAL_THROTTLING_TEMP);
        }

        /// <summary>
        /// 写位控制
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteBitControl(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            int bitControlMode = dmxRdmDeviceParameter.BitControl;
            // Sent as the low byte of BitControl, mirroring ReadBitControl, which stores only the
            // first data byte.
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, BIT_CONTROL_SETTING, new byte[] { (byte)bitControlMode }, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, BIT_CONTROL_SETTING);
        }

        /// <summary>
        /// 写电流
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteCurrentSetting(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // One SET is sent per channel, in channel order, with the zero-based channel index
            // followed by the current high byte first; for example, channel 1 at 350 sends 0x01
            // 0x01 0x5E. A failed channel throws, and the later channels are not written.
            for (int i = 0; i < dmxRdmDeviceParameter.Current.Length; i++)
            {
                byte[] targetCurrent = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)dmxRdmDeviceParameter.Current[i]));
                byte[] content = new byte[3] { (byte)i, targetCurrent[0], targetCurrent[1] };
                byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, CURRENT_SETTING_OUTPUT, content, 0xcc, 0);
                ReceiveAppPackage receivePackage = WriteParameter(sendFrame, CURRENT_SETTING_OUTPUT);
            }
        }

        /// <summary>
        /// 写上电亮度
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WritePowerOnLevel(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Each level is cut to its low byte, so the array length sets the data length. Up to
            // 205 levels fit in one frame.
            byte[] content = new byte[dmxRdmDeviceParameter.PowerOnLevel.Length];
            for (int i = 0; i < content.Length; i++)
            {
                content[i] = (byte)(dmxRdmDeviceParameter.PowerOnLevel[i] );
            }
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, POWER_ON_LEVEL_SETTING, content, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, POWER_ON_LEVEL_SETTING);
        }

        /// <summary>
        /// 写渐变时间
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteFadeTime(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Adds back the 1 that ReadFadeTime removed, so a stored 2 is sent as 3.
            // Convert.ToByte throws OverflowException outside 0 to 255, so a stored value below -1
            // fails before anything is sent.
            byte fadeTime = Convert.ToByte(dmxRdmDeviceParameter.DmxFadeTime + 1);
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, FADE_TIME, new byte[] { fadeTime }, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, FADE_TIME);
        }

        /// <summary>
        /// 写色温计算参数
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteCCTProfile(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Four 16-bit values are written high byte first, in the order ReadCCTProfile reads
            // them; for example, 2700 is sent as 0x0A 0x8C.
            byte[] content = new byte[8];
            int index = 0;
            content[index++] = (byte)(dmxRdmDeviceParameter.CCTAttr.PhysicalCoolest >> 8);
            content[index++] = (byte)dmxRdmDeviceParameter.CCTAttr.PhysicalCoolest;
            content[index++] = (byte)(dmxRdmDeviceParameter.CCTAttr.PhysicalWarmest >> 8);
            content[index++] = (byte)dmxRdmDeviceParameter.CCTAttr.PhysicalWarmest;
            content[index++] = (byte)(dmxRdmDeviceParameter.CCTAttr.LogicCoolest >> 8);
            content[index++] = (byte)dmxRdmDeviceParameter.CCTAttr.LogicCoolest;
            content[index++] = (byte)(dmxRdmDeviceParameter.CCTAttr.LogicWarmest >> 8);
            content[index++] = (byte)dmxRdmDeviceParameter.CCTAttr.LogicWarmest;
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, CCT_PROFILE_SETTING, content, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, CCT_PROFILE_SETTING);
        }

        /// <summary>
        /// 写系统错误水平
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteSystemFailureLevel(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            byte[] content;
            // The layout mirrors ReadSystemFailureLevel: all actions, then all levels, then the
            // wait time high byte first; for example, 2 channels with a wait of 1000 end in 0x03
            // 0xE8. For type 0x30 the buffer size follows Level.Length, and for other types it
            // follows ChannelNum, with Action and Level expected to hold that many entries each.
            if (dmxRdmDeviceParameter.DeviceType == 0x30)
            {
                content = new byte[dmxRdmDeviceParameter.SystemFailureLevelSetting.Level.Length * 2 + 2];
                int index = 0;
                for (int i = 0; i < dmxRdmDeviceParameter.SystemFailureLevelSetting.Action.Length; i++)
                {
                    content[index++] = (byte)(dmxRdmDeviceParameter.SystemFailureLevelSetting.Action[i]);
                }
                for (int i = 0; i < dmxRdmDeviceParameter.SystemFailureLevelSetting.Level.Length; i++)
                {
                    content[index++] = (byte)dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[i];
                }
                content[index++] = (byte)(dmxRdmDeviceParameter.SystemFailureLevelSetting.WaitTime >> 8);
                content[index++] = (byte)(dmxRdmDeviceParameter.SystemFailureLevelSetting.WaitTime);
                byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, SYSTEM_FAILURE_LEVEL_SETTING, content, 0xcc, 0);
                ReceiveAppPackage receivePackage = WriteParameter(sendFrame, SYSTEM_FAILURE_LEVEL_SETTING);

            }
            else
            {
                int channelcount = dmxRdmDeviceParameter.ChannelNum;
                content = new byte[channelcount * 2 + 2];
                int index = 0;
                for (int i = 0; i < dmxRdmDeviceParameter.SystemFailureLevelSetting.Action.Length; i++)
                {
                    content[index++] = (byte)(dmxRdmDeviceParameter.SystemFailureLevelSetting.Action[i]);
                }
                for (int i = 0; i < dmxRdmDeviceParameter.SystemFailureLevelSetting.Level.Length; i++)
                {
                    content[index++] = (byte)(dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[i]);
                }
                content[index++] = (byte)(dmxRdmDeviceParameter.SystemFailureLevelSetting.WaitTime >> 8);
                content[index++] = (byte)(dmxRdmDeviceParameter.SystemFailureLevelSetting.WaitTime);
                byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, SYSTEM_FAILURE_LEVEL_SETTING, content, 0xcc, 0);
                ReceiveAppPackage receivePackage = WriteParameter(sendFrame, SYSTEM_FAILURE_LEVEL_SETTING);
            }
        }

        /// <summary>
        /// 写dmx模式
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WritePersonality(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // The current personality goes out as one byte, in the same 1-based numbering
            // ReadPersonality stored from byte 0.
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, DMX_PERSONALITY, new byte[] { (byte)dmxRdmDeviceParameter.CurrentPersonality }, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, DMX_PERSONALITY);
        }

        /// <summary>
        /// 写最小亮度
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteMinLevel(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Five data bytes: the minimum level twice, each time as a 16-bit field with the high
            // byte fixed at 0 and the low byte of MinLevel, then a final 0x01. MinLevel 300 is
            // sent as 0x00 0x2C in both fields. ReadMinLevel reads back only the first pair.
            byte[] content = new byte[5];
        
            content[0] = 0;
            content[1] = (byte)dmxRdmDeviceParameter.MinLevel;
            content[2] = 0;
            content[3] = (byte)dmxRdmDeviceParameter.MinLevel;
            content[4] = (byte)0x01;
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, MINIMUM_LEVEL, content, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, MINIMUM_LEVEL);
        }

        /// <summary>
        /// 写预置倍率
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WritePrescale(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Errors are swallowed, and the 500 ms pause in finally runs either way.
            // EnterDownloadFirmwareMode calls this first, so a device that rejects the prescale
            // write does not stop the download.
            try
            {
                //单参数修改发包
                byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, PRESCALE_RGBW, new byte[] { dmxRdmDeviceParameter.Prescale }, 0xcc, 0);
                ReceiveAppPackage receivePackage = WriteParameter(sendFrame, PRESCALE_RGBW);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// 写曲线
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteCurve(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            int curveNumber = dmxRdmDeviceParameter.CurrentCurve;
            // The current curve number is sent as one byte, as ReadCurve stored it from byte 0.
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, CURVE, new byte[] { (byte)curveNumber }, 0xcc, 0);
            WriteParameter(sendFrame, CURVE);
        }

        /// <summary>
        ///信号丢失
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteILossOfSignalDelayAndLevle(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Seven bytes: 0x0000, the delay high byte first, 0xFFFF, then the level.
            // ReadLossOfSignalDelayAndLevel reads the delay from bytes 2-3 and the level from byte
            // 6 of this same layout.
            byte[] content = new byte[7];
            content[0] = 0;
            content[1] = 0;
            content[2] = (byte)(dmxRdmDeviceParameter.LossOfSignalDelay >> 8);
            content[3] = (byte)(dmxRdmDeviceParameter.LossOfSignalDelay);
            content[4] = 0xff;
            content[5] = 0xff;
            content[6] = (byte)(dmxRdmDeviceParameter.LossOfSignalLevel);
            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, DMX_FAIL_MODE, content, 0xcc, 0);
            ReceiveAppPackage receivePackage = WriteParameter(sendFrame, DMX_FAIL_MODE);
        }

        /// <summary>
        /// 写min vbus
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void WriteMinVBusVol(DmxRdmDeviceParameter dmxRdmDeviceParameter) {
         

            byte[] content = new byte[2];
            // Multiplies by 100 and sends the result high byte first; for example, 40 becomes
            // 4000, sent as 0x0F 0xA0. A product above 32767 wraps in the Int16 cast.
            int value = dmxRdmDeviceParameter.MinVBusVol * 100;
            byte[] valueBytes = BitConverter.GetBytes((Int16)value);
            content[0] = valueBytes[1];
            content[1] = valueBytes[0];

            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, SET_COMMAND, SETTING_MIN_VBUS_VOL, content, 0xcc, 0);
            WriteParameter(sendFrame, SETTING_MIN_VBUS_VOL);
        
        }

        /// <summary>
        /// Shared tail of the SET writers. It does one exchange and throws MacReceiveFrameException
        /// naming the PID in hex when no valid reply arrives. It then calls
        /// AnalyseRdmResponseFrame, so a NACK, bad checksum or wrong PID also throws.
        /// </summary>
        private ReceiveAppPackage WriteParameter(byte[] content, int parameterID, int timeout = NORMAL_COMMAND_TIMEOUT, int sleepTime = 30, int repeat = NORMAL_REPEAT)
        {
            // The exchange uses NORMAL_COMMAND_TIMEOUT and the repeat count, which defaults to
            // NORMAL_REPEAT.
            ReceiveAppPackage receivePackage = SendOrReceivePackage(content, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, repeat);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException(String.Format("fail  write {0:X4} command", parameterID));

            }
            content = AnalyseRdmResponseFrame(receivePackage.Package, parameterID, 0xcc, 0);
            // The sleepTime pause, 30 ms by default, runs only after a successful write and spaces
            // out consecutive SETs.
            Thread.Sleep(sleepTime);
            return receivePackage;
        }




        #endregion

        #endregion

        #region 辅助函数

        /// <summary>
        /// 写所有参数
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        /// <param name="saveActionQueue"></param>
        public void WriteAllParameter(DmxRdmDeviceParameter dmxRdmDeviceParameter, Queue<Action<DmxRdmDeviceParameter>> saveActionQueue)
        {
            // Actions run in queue order, and their exceptions propagate and skip the save. Only a
            // failure of the EEPROM save at the end is swallowed.
            foreach (Action<DmxRdmDeviceParameter> item in saveActionQueue)
            {
                item(dmxRdmDeviceParameter);
            }
            try
            {
                SendSaveEEPROM(dmxRdmDeviceParameter);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 发送保存到 EEPROM
        /// </summary>
        /// <param name="dmxRdmDeviceParameter"></param>
        public void SendSaveEEPROM(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {

            // The save is requested with the GET command class and no retries. A missing reply
            // throws, and a present reply is validated like any other.
            byte[] sendFrame = this.BuildRdmFrame(dmxRdmDeviceParameter, GET_COMMAND, SAVE_EEPROM, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = this.SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd
                , 0);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                throw new MacReceiveFrameException("fail  send save eeprom command");
            }
            this.AnalyseRdmResponseFrame(receivePackage.Package, SAVE_EEPROM, 0xcc, 0);
        }

        /// <summary>
        /// 发送读设备UID命令
        /// </summary>
        public void SendReadDeviceCommand(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Sent with the DISCOVERY_COMMAND class and start code 0xdf, but the reply is checked
            // against 0xcc. With no valid reply, only a non-broadcast target throws. On success,
            // RdmUid is replaced by the responder's UID from the reply header.
            byte[] sendFrame = this.BuildRdmFrame(dmxRdmDeviceParameter, DISCOVERY_COMMAND, READ_UID_CMD, null, 0xdf, 0);
            ReceiveAppPackage receivePackage = this.SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT,
                MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, 0);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                if (dmxRdmDeviceParameter.IsBroadcastDevice() == false)
                {
                    throw new MacReceiveFrameException("fail  send mute device command");
                }
            }
            else
            {
                byte[] sourceUid;
                this.AnalyseRdmResponseFrame(receivePackage.Package, READ_UID_CMD, out sourceUid, 0xcc, 0);
                dmxRdmDeviceParameter.RdmUid = sourceUid;
            }


        }

        /// <summary>
        /// 发送蒙蔽设备命令
        /// </summary>
        public bool SendMuteDeviceCommand(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // 0x10 and 0x0002 are the DISCOVERY_COMMAND and DISC_MUTE values. Three retries are
            // allowed. For a broadcast target, a missing reply counts as success. The method
            // returns true or throws; it never returns false.
            byte[] sendFrame = this.BuildRdmFrame(dmxRdmDeviceParameter, 0x10, 0x0002, null, 0xcc, 0);
            ReceiveAppPackage receivePackage = this.SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT,
                MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, 3);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                if (dmxRdmDeviceParameter.IsBroadcastDevice() == false)
                {
                    throw new MacReceiveFrameException("fail  send mute device command");
                }
                else
                {
                    return true;
                }
            }
            this.AnalyseRdmResponseFrame(receivePackage.Package, 0x0002, 0xcc, 0);
            return true;
        }

        /// <summary>
        /// 发送解mute 命令
        /// </summary>
        public void SendUnMuteDeviceCommand(DmxRdmDeviceParameter dmxRdmDeviceParameter)
        {
            // Uses the default start code 0xcc. A reply, when one arrives, is not analysed, so
            // only a missing reply to a non-broadcast target raises an error. AutoAddressDevices
            // sends this before every search so that previously muted devices answer again.
            byte[] sendFrame = this.BuildRdmFrame(dmxRdmDeviceParameter, DISCOVERY_COMMAND, DISC_UN_MUTE, null);
            ReceiveAppPackage receivePackage = this.SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT,
                MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, 3);
            if (receivePackage == null || receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
            {
                if (dmxRdmDeviceParameter.IsBroadcastDevice() == false)
                {
                    throw new MacReceiveFrameException("fail  send unmute device command");
                }
            }
        }

        /// <summary>
        /// 发送自动寻址命令
        /// </summary>
        public void SendAutoAddressCommand(DmxRdmDeviceParameter dmxRdmDeviceParameter, byte[] content)
        {
            // Sends a frame the caller has already built, with three retries, and ignores the
            // reply. AutoAddressDevices builds the AUTO_ADDRESS_SETTING frames it passes here.
            SendOrReceivePackage(content, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMNormalCmd, 3);
        }

        /// <summary>
        /// 发送搜索设备命令
        /// </summary>
        /// <param name="upperAddress">最大搜索范围</param>
        /// <param name="lowerAddress">最小搜索范围</param>
        /// <returns>搜索返回的应答</returns>
        public ReceiveAppPackage SendDiscoverDeviceCommand(DmxRdmDeviceParameter dmxRdmDeviceParameter, ulong upperAddress, ulong lowerAddress)
        {

            // The DISC_UNIQUE_BRANCH data is the lower bound, then the upper bound, each as six
            // big-endian bytes. On a little-endian host GetBytes gives eight little-endian bytes;
            // reversing them makes them big-endian, and skipping the first two drops the top 16
            // bits, which a 48-bit bound leaves zero. For example, 0xFFFFFFFFFFFF becomes FF FF FF
            // FF FF FF.
            byte[] uidRange = new byte[12];
            byte[] lowerValue = BitConverter.GetBytes(lowerAddress);
            byte[] upperValue = BitConverter.GetBytes(upperAddress);
            Array.Reverse(lowerValue);
            Array.Reverse(upperValue);
            Array.Copy(lowerValue, 2, uidRange, 0, 6);
            Array.Copy(upperValue, 2, uidRange, 6, 6);

            byte[] sendFrame = BuildRdmFrame(dmxRdmDeviceParameter, DISCOVERY_COMMAND, DISC_UNIQUE_BRANCH, uidRange, 0xcc, 0);
            // Sent as an RDMSearchCmd with no retries. The raw package is returned for
            // AnalyseRdmDiscoverResponseFrame, and retrying is left to SearchingRdmDevice.
            ReceiveAppPackage receivePackage = SendOrReceivePackage(sendFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.RDMSearchCmd, 0);
            return receivePackage;
        }

        /// <summary>
        /// 新建DmxRdm装置
        /// </summary>
        private DmxRdmDeviceParameter NewDmxRdmDevice(byte[] sourceUid)
        {
            DmxRdmDeviceParameter rdmDevice = new DmxRdmDeviceParameter(sourceUid);

            return rdmDevice;
        }




        /// <summary>
        /// 搜索设备,USED IN AUTO DISCOVER, 4 RECURSION
        /// </summary>
        /// <param name="upperAddress"></param>
        /// <param name="lowerAddress"></param>
        /// <returns></returns>
        private bool SearchingRdmDevice(ulong upperAddress, ulong lowerAddress, Func<ulong, bool> processCallback, Func<DmxRdmDeviceParameter, bool> searchAddressCallback)
        {
            // Discovery frames are built from a parameter object created with a null UID, separate
            // from the devices that get created for replies.
            DmxRdmDeviceParameter discoveryDevice = new DmxRdmDeviceParameter(null);
            DmxRdmDeviceParameter newDevice = null;
            bool ret = false;
            int retryCount = 3;
            byte[] sourceUid = null;
            UInt64 midAddress = 0;
            bool abortFlag = false;
            // Up to three attempts are made. No package, or a valid ack carrying no data, counts
            // as silence and is retried. Any other reply ends the loop, even one that fails to
            // decode, because a garbled reply still means at least one device in the range
            // answered.
            while (retryCount > 0)
            {
                sourceUid = null;
                // processCallback gets the current upper bound before every attempt. Returning
                // true aborts the whole search by throwing, which unwinds every level of the
                // recursion up to AutoAddressDevices.
                abortFlag = processCallback(upperAddress);
                if (abortFlag)
                {
                    throw new Exception("Abort Search Address");
                }
                ReceiveAppPackage receivePackage = SendDiscoverDeviceCommand(discoveryDevice, upperAddress, lowerAddress);
                if (receivePackage == null || receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull)
                {
                    retryCount--;
                    continue;
                }
                if (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid && receivePackage.Package == null)
                {
                    retryCount--;
                    continue;
                }
                ret = AnalyseRdmDiscoverResponseFrame(receivePackage.Package, out sourceUid);
                break;
            }

            // Three silent attempts mean no unmuted device lies in the range, so this branch stops
            // without splitting.
            if (retryCount == 0)
            {
                return false;
            }
            abortFlag = processCallback(upperAddress);
            if (abortFlag)
            {
                throw new Exception("Abort Search Address");
            }
            // A cleanly decoded reply creates a device, mutes it so it stays silent in later
            // branches, and reads its device info. Failures in the label, version, personality or
            // identify reads are ignored. A failure in muting or device info skips the device and
            // its callback.
            if (ret)
            {
                try
                {
                    newDevice = NewDmxRdmDevice(sourceUid);
                    SendMuteDeviceCommand(newDevice);
                    ReadDeviceInfo(newDevice);

                    try
                    {
                        ReadDeviceLabel(newDevice);
                        ReadFirmwareVersion(newDevice);
                        ReadPersonality(newDevice);
                        ReadIdentify(newDevice);
                    }
                    catch (Exception ex)
                    {

                    }

                    // searchAddressCallback receives each found device and returns true to stop
                    // the search.
                    abortFlag = searchAddressCallback(newDevice);

                }
                catch (Exception ex)
                {
                    ret = false;
                }
            }
            if (abortFlag)
            {
                throw new Exception("Abort Search Address");
            }

            // The halves do not overlap. For example, the range 0 to 10 splits into 0 to 5 and 6 to
            // 10. A range that keeps answering is split again down to a single UID, which is not
            // split.
            if (upperAddress == lowerAddress)
            {
                return true;
            }
            // The midpoint is lower plus half the width, which stays inside the 48-bit range. The
            // halves are searched even after a clean reply, because a clean reply does not prove
            // the range held only one device, and the muted device no longer answers in them.
            midAddress = lowerAddress + (upperAddress - lowerAddress) / 2;
            ret = SearchingRdmDevice(midAddress, lowerAddress, processCallback, searchAddressCallback);
            ret = SearchingRdmDevice(upperAddress, midAddress + 1, processCallback, searchAddressCallback);
            return true;
        }

        private bool SearchingRdmDevice(ulong upperAddress, ulong lowerAddress, out DmxRdmDeviceParameter newDmxRdmDeviceParameter)
        {
            // Single-probe variant with no recursion. It returns false for silence, true with no
            // device for a reply that does not decode, and true with a muted device for a clean
            // reply.
            DmxRdmDeviceParameter discoveryDevice = new DmxRdmDeviceParameter(null);
            newDmxRdmDeviceParameter = null;
            ReceiveAppPackage receivePackage = SendDiscoverDeviceCommand(discoveryDevice, upperAddress, lowerAddress);
            if (receivePackage == null || receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull)
            {
                return false;
            }
            if (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid)
            {
                if (receivePackage.Package == null)
                {
                    return false;
                }
            }
            byte[] sourceUid;
            bool ret = AnalyseRdmDiscoverResponseFrame(receivePackage.Package, out sourceUid);
            if (ret == false)
            {
                return true;
            }

            // Muting is tried up to three times, and each attempt and failure is written to the
            // console with the UID in hex. After three failures it returns false, and
            // newDmxRdmDeviceParameter keeps the unmuted device created last.
            int retryCount = 3;
            while (retryCount != 0)
            {
                try
                {
                    if (ret)
                    {
                        newDmxRdmDeviceParameter = NewDmxRdmDevice(sourceUid);
                        SendMuteDeviceCommand(newDmxRdmDeviceParameter);
                        Console.WriteLine("mute success");
                        foreach (byte item in sourceUid)
                        {
                            Console.Write(item.ToString("X"));
                            Console.Write(" ");
                        }
                        Console.Write("\n");
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("mute exception");
                    foreach (byte item in sourceUid)
                    {
                        Console.Write(item.ToString("X"));
                        Console.Write(" ");
                    }
                    Console.Write("\n");
                    retryCount--;
                    Console.WriteLine("retry " + retryCount);
                    if (retryCount != 0)
                    {
                        continue;
                    }
                    Console.WriteLine("mute exception==============================================================");
                    return false;
                }
                break;
            }


            return true;
        }
        #endregion


        #region 接口实现

        /// <summary>
        /// auto discovery
        /// </summary>
        /// <param name="isAutoAddress"></param>
        public void AutoAddressDevices(Func<ulong, bool> processCallback, Func<DmxRdmDeviceParameter, bool> searchAddressCallback, bool isAutoAddress = false)
        {
            // Sets the link timeout to SMARTKEY_NORMAL_COMMAND_TIMEOUT, then unmutes all devices
            // so that they take part in discovery.
            ChangeTimeoutCmd(SMARTKEY_NORMAL_COMMAND_TIMEOUT);
            DmxRdmDeviceParameter broadCastDeviceParameter = new DmxRdmDeviceParameter(null);
            SendUnMuteDeviceCommand(broadCastDeviceParameter);
            if (isAutoAddress)
            {
                // With auto addressing, AUTO_ADDRESS_SETTING is sent with 00 01 FF before the
                // search and with 00 00 FF after it; the two differ only in the second byte. Ten
                // DMX frames 20 ms apart and a 2 s wait follow the first one.
                byte[] content = BuildRdmFrame(broadCastDeviceParameter, SET_COMMAND, AUTO_ADDRESS_SETTING, new byte[] { 0x00, 0x01, 0xFF }, 0xcc, 0);
                SendAutoAddressCommand(broadCastDeviceParameter, content);
                for (int i = 0; i < 10; i++)
                {
                    SendDmx512DimmingFrame();
                    Thread.Sleep(20);
                }
                Thread.Sleep(2000);
            }
            // All search exceptions are swallowed, including the "Abort Search Address" ones
            // raised through the callbacks, so an aborted search still runs the closing
            // auto-address step.
            try
            {
                // The search covers the full 48-bit UID space, from all zeros to all ones.
                SearchingRdmDevice(0xFFFFFFFFFFFFul, 0x000000000000ul, processCallback, searchAddressCallback);
            }
            catch (Exception ex)
            {
            }
            if (isAutoAddress)
            {
                byte[] content = BuildRdmFrame(broadCastDeviceParameter, SET_COMMAND, AUTO_ADDRESS_SETTING, new byte[] { 0x00, 0x00, 0xFF }, 0xcc, 0);
                SendAutoAddressCommand(broadCastDeviceParameter, content);
                Thread.Sleep(2000);
            }
        }

        /*分块发送枪下载命令帧*/
        /// <summary>
        /// 进入固件下载模式
        /// </summary>
        /// <param name="downloadDevice"></param>
        /// <param name="frame"></param>
        /// <param name="timeout"></param>
        /// <param name="repeat"></param>
        public override void EnterDownloadFirmwareMode(DeviceParameter downloadDevice, byte[] frame, int timeout, int repeat = 0)
        {
            // Raises the link timeout to 1500 for the whole download; ExitDownloadFirmwareMode
            // sets it back to 35.
            ChangeTimeoutCmd(1500);
            DmxRdmDeviceParameter dmxRdmDeviceParameter = (DmxRdmDeviceParameter)downloadDevice;
            // The prescale write goes first, and its errors are swallowed.
            WritePrescale(dmxRdmDeviceParameter);
            // UPDATE_COMMAND has the same value, 0x10, as DISCOVERY_COMMAND, and update frames use
            // start code 0xdf. The entry frame carries the caller's data and is sent twice, as is
            // the reset frame after it. Each send uses the caller's timeout and repeat count, and
            // every reply is ignored.
            byte[] sendFrame = this.BuildRdmFrame(dmxRdmDeviceParameter, UPDATE_COMMAND, RDM_UPDATA, frame, 0xdf, 0);
            this.SendOrReceivePackage(downloadDevice, sendFrame, timeout, MacProtocolFrameImplement.MacFrameType.RDMUpdateCmd, repeat);

            this.SendOrReceivePackage(downloadDevice, sendFrame, timeout, MacProtocolFrameImplement.MacFrameType.RDMUpdateCmd, repeat);

            sendFrame = this.BuildRdmFrame(dmxRdmDeviceParameter, UPDATE_COMMAND, RDM_SEND_RESET_UPDATA, null, 0xdf, 0);
            this.SendOrReceivePackage(downloadDevice, sendFrame, timeout, MacProtocolFrameImplement.MacFrameType.RDMUpdateCmd, repeat);

            this.SendOrReceivePackage(downloadDevice, sendFrame, timeout, MacProtocolFrameImplement.MacFrameType.RDMUpdateCmd, repeat);

        }

        /// <summary>
        /// download file information
        /// upgradePackage 7 bytes
        /// </summary>
        /// <param name="downloadDevice"></param>
        /// <param name="firmwareInfor"></param>
        /// <param name="timeout"></param>
        /// <param name="repeat"></param>
        public override void SendDownloadFirmwareInfor(DeviceParameter downloadDevice, byte[] firmwareInfor, int timeout, int repeat = 0)
        {
            DmxRdmDeviceParameter dmxRdmDeviceParameter = (DmxRdmDeviceParameter)downloadDevice;
            // Sends the firmware information frame with the caller's data, ignores the reply, and
            // waits 500 ms afterwards.
            byte[] sendFrame = this.BuildRdmFrame(dmxRdmDeviceParameter, UPDATE_COMMAND, RDM_SEND_UPDATA_INFOR, firmwareInfor, 0xdf, 0);
            this.SendOrReceivePackage(downloadDevice,sendFrame, timeout, MacProtocolFrameImplement.MacFrameType.RDMUpdateCmd, repeat);
            Thread.Sleep(500);
        }

        /// <summary>
        /// exit firmware
        /// </summary>
        /// <param name="downloadDevice"></param>
        /// <param name="timeout"></param>
        /// <param name="repeat"></param>
        public override void ExitDownloadFirmwareMode(DeviceParameter downloadDevice, int timeout, int repeat = 0)
        {
            DmxRdmDeviceParameter dmxRdmDeviceParameter = (DmxRdmDeviceParameter)downloadDevice;
            // The exit frame goes through the overload without a device argument and the reset
            // frame through the one with it; both replies are ignored. The timeout is then
            // restored to 35, the SMARTKEY_NORMAL_COMMAND_TIMEOUT value.
            byte[] sendFrame = this.BuildRdmFrame(dmxRdmDeviceParameter, UPDATE_COMMAND, RDM_EXIT_UPDATA, null, 0xdf, 0);
            this.SendOrReceivePackage(sendFrame, timeout, MacProtocolFrameImplement.MacFrameType.RDMUpdateCmd, repeat);

            sendFrame = this.BuildRdmFrame(dmxRdmDeviceParameter, UPDATE_COMMAND, RDM_SEND_RESET_UPDATA, null, 0xdf, 0);
            this.SendOrReceivePackage(downloadDevice,sendFrame, timeout, MacProtocolFrameImplement.MacFrameType.RDMUpdateCmd, repeat);

            this.ChangeTimeoutCmd(35);
        }

        /// <summary>
        /// get file size
        /// receivePackage 10 bytes
        /// analyse response content 
        /// </summary>
        /// <param name="downloadDevice"></param>
        /// <param name="receivePackage"></param>
        /// <returns></returns>
        public override int GetDownloadFirmwarePackageNewSize(DeviceParameter downloadDevice, ReceiveAppPackage receivePackage,int sendFrame)
        {
           
            // A missing package, or a 28-byte one, selects 32. By BuildRdmFrame's layout, 28 bytes
            // is an RDM frame with two data bytes. Any other package selects 128.
            if (receivePackage.Package == null || receivePackage.Package.Length == 28)
            {
                return 32;
            }
            return 128;

        }

        /// <summary>
        /// check out downlaod file
        /// </summary>
        /// <param name="downloadDevice"></param>
        /// <param name="fileArray"></param>
        /// <returns></returns>
        public override bool CheckDownloadFile(DeviceParameter downloadDevice, string[] fileArray)
        {
            DmxRdmDeviceParameter dmxRdmDeviceParameter = (DmxRdmDeviceParameter)downloadDevice;
            bool isSingleDate = false;
            bool isSingleTime = false;
            int singleDayIndex = 0;
            int singleTimeIndex = 0;
            // Every file is read in full and classified by its third byte, 0x88 or 0x18. When
            // several files carry the same marker, the last index wins.
            for (int i = 0; i < fileArray.Length; i++)
            {
                string file = fileArray[i];
                byte[] fileBytes = File.ReadAllBytes(file);
                if (fileBytes[2] == 0x88)
                {
                    isSingleDate = true;
                    singleDayIndex = i;
                }
                if (fileBytes[2] == 0x18)
                {
                    isSingleTime = true;
                    singleTimeIndex = i;
                }
            }

            // A 0x88 file without a 0x18 file throws for a broadcast target, or when
            // MainChipVersion sorts before "V 000002.17"; a null MainChipVersion sorts before any
            // string and throws too. Otherwise the method returns false and leaves the array
            // unchanged.
            if (isSingleDate && !isSingleTime)
            {
                if (dmxRdmDeviceParameter.IsBroadcastDevice())
                {
                    throw new Exception("Need add 18F file");
                }
                if (string.Compare(dmxRdmDeviceParameter.MainChipVersion, "V 000002.17") < 0)
                {
                    throw new Exception("Need add 18F file");
                }

                return false;
            }
            else if (isSingleDate && isSingleTime)
            {
                // With both files present, the 0x88 file is moved after the 0x18 file by swapping
                // entries in place, so the caller's own array is reordered.
                if (singleDayIndex < singleTimeIndex)
                {
                    string temp = fileArray[singleDayIndex];
                    fileArray[singleDayIndex] = fileArray[singleTimeIndex];
                    fileArray[singleTimeIndex] = temp;
                }
            }

            // True covers both the case where both files are present and the case where no 0x88
            // file is present.
            return true;
        }

        /// <summary>
        /// send a frame of downloadling firmware command
        /// </summary>
        /// <param name="downloadDevice"></param>
        /// <param name="frameNum"></param>
        /// <param name="content"></param>
        /// <param name="timeout"></param>
        /// <param name="repeat"></param>
        /// <returns>reply package</returns>
        public override ReceiveAppPackage SendUpgradeFirmwareFrame(DeviceParameter downloadDevice, int frameNum, byte[] content, int timeout, int repeat = 0)
        {
            // The first content frame gets a 1500 timeout whatever the caller passed, and later
            // frames use the caller's value. The reply is returned without being analysed.
            if (frameNum == 1)
            {
                timeout = 1500;
            }
            DmxRdmDeviceParameter dmxRdmDeviceParameter = (DmxRdmDeviceParameter)downloadDevice;
            byte[] sendFrame = this.BuildRdmFrame(dmxRdmDeviceParameter, UPDATE_COMMAND, RDM_SEND_UPDATA_CONTENT, content, 0xdf, 0);
            return this.SendOrReceivePackage(downloadDevice, sendFrame, timeout, MacProtocolFrameImplement.MacFrameType.RDMUpdateCmd, repeat);

        }

        /// <summary>
        /// change rdm package overtime indirectly
        /// send RDM 
        /// </summary>
        /// <param name="baud"></param>
        /// <returns></returns>
        public void ChangeTimeoutCmd(ushort baud)
        {
            // The value, passed as baud, is sent high byte first inside an application package
            // built with 0xFF and 0xF4, the CHANGE_RDM_TIMEOUT_CMD value; for example, 1500 goes
            // out as 0x05 0xDC.
            byte[] data = BitConverter.GetBytes(baud);
            byte[] timeFrame = PackApplicationPackage(0xFF, 0xF4, new byte[] { data[1], data[0] });
            // Sent as an LEDCodeCmd with one retry, and the reply is not examined.
            ReceiveAppPackage receivePackage = SendOrReceivePackage(timeFrame, NORMAL_COMMAND_TIMEOUT, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 1);
        }

        /// <summary>
        /// RDM has no version of its own without a target device
        /// </summary>
        public override string GetDeviceVersion()
        {
            return null;
        }

#endregion
    }
}

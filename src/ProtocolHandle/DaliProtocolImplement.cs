/*
 * Drives DALI lighting gear through the MAC frame handler inherited from AppProtocolImplement. It
 * builds two-byte forward frames, sends them with or without waiting for a backward frame, and
 * copies replies into fields of a DaliDeviceParameter. Normal commands carry an address byte
 * encoded by ConvertDaliAddress, while special commands put their own code in that byte through
 * BuildSpecialCommandPackage. Writes load DTR, DTR1 or DTR2 first and repeat configuration
 * commands twice; reads either fill the parameter or throw CommunicationException. Auto addressing
 * binary-searches the 24-bit random address, sharing the search bytes and shortAddressList between
 * its helpers, and firmware download overrides the base hooks for entering boot mode, switching
 * rates, sending frames and exiting.
 */
#region

using System;
using System.Collections;
using System.Linq;
using System.Threading;

#endregion

namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// The search byte fields and shortAddressList are instance state that auto addressing and
    /// device listing write without any locking, so one instance carries the state of the scan it
    /// last ran.
    /// </summary>
    public class DaliProtocolImplement : AppProtocolImplement
    {
        // 调整下载速度命令
        private const byte MODIFY_DOWNLOAD_RATE = 0xF2;

        private const byte ENTER_DALI_MODE_COMMAND = 0x3D;

        #region 单播,组播,广播控制地址屏蔽

        /// <summary>
        /// Keeps bits 1 to 6 of a byte; QueryShortAddress uses it to drop the selector bit and the
        /// top bit before shifting right, which turns an encoded address back into a short address.
        /// </summary>
        private const byte UNICAST_MODE_MASK = 0x7E;
        private const byte MULTICAST_MODE_MASK = 0x80;
        private const byte BROADCAST_ADDRESS_MASK = 0xFE;

        /// <summary>
        /// Highest group number, 15; ConvertDaliAddress rejects larger group addresses with
        /// ArgumentException.
        /// </summary>
        private const byte GROUP_ADDRESS_MASK = 0x0F;
        /// <summary>
        /// Highest short address, 63; ConvertDaliAddress rejects larger unicast addresses, except
        /// 0xFF, which passes through as the broadcast address.
        /// </summary>
        private const byte UNICAST_ADDRESS_MASK = 0x3F;

        #endregion

        #region 调光屏蔽

        /// <summary>
        /// Clears bit 0, the DALI selector bit, of an encoded address so the gear reads the second
        /// byte as a direct arc power level instead of a command number.
        /// </summary>
        private const byte DIMMING_COMMAND_MASK = 0xFE;

        #endregion

        #region Dali设备延时

        /// <summary>
        ///     前向帧发送时间间隔:由dali标准规定
        /// </summary>
        private const byte FORWARD_FRAME_TIME_INTERVAL = 40;

        /// <summary>
        ///     后向帧发送时间间隔:由dali标准规定
        /// </summary>
        private const byte BACKWARD_FRAME_TIME_INTERVAL = 60;

        #endregion

        #region Dali升级命令定义
        /// <summary>
        /// Application command codes for the firmware download path; PackApplicationPackage wraps
        /// them with a target address, and they travel as LEDCodeCmd or DaliUpgradeCmd frames
        /// rather than as two-byte DALI frames.
        /// </summary>
        private const byte DALI_UPDATA_DOWNLOAD = 0x3F; //升级文件
        private const byte DALI_EXIT_DOWNLOAD_MODE = 0x3E;//退出下载模式
        private const byte DALI_UPDATA_RESET = 0x41;//软件复位
        private const byte DALI_UPDATA_INFO = 0x43;//升级文件信息
        private const byte DALI_CHANGE_BAUD = 0x42;//变速
        private const int BAUD_7200_VAL = 7200;//7200
        private const int BAUD_4800_VAL = 4800;//4800
        #endregion

        #region 进入升级模式命令

        /// <summary>
        /// Special command codes used by EnterDownloadFirmwareMode; each is followed by the
        /// target's encoded address with bit 0 cleared and is sent twice.
        /// </summary>
        private const byte UPDATA_DALI = 0xD3;
        private const byte UPDATA_DALI_SEC = 0xDB;

        #endregion

        #region Dali 特殊命令

        /// <summary>
        /// Special commands: the code itself fills the first frame byte, where a normal command
        /// carries the address, so values here such as 0xA1 or 0xA5 do not clash with query codes
        /// of the same value that travel in the second byte.
        /// </summary>
        private const byte ENTER_TERMINATE_STATE = 0xA1;
        private const byte ENTER_INITIALISE_STATE = 0xA5;

        private const byte GENERATE_RANDOM_NUMBER = 0xA7;

        private const byte COMPARE_RANDOM_NUMBER = 0xA9;

        private const byte WITHDRAW_DEVICE = 0xAB;

        private const byte SEARCH_ADDRESS_H = 0xB1;

        private const byte SEARCH_ADDRESS_M = 0xB3;

        private const byte SEARCH_ADDRESS_L = 0xB5;

        private const byte PROGRAM_SHORT_ADDRESS = 0xB7;

        private const byte VERIFY_SHORT_ADDRESS = 0xB9;

        private const byte QUERY_SHORT_ADDRESS = 0xBB;

        /// <summary>
        /// Loads DTR, the register from which store, set and memory commands take their value; DTR1
        /// and DTR2 below are the extra registers used for memory bank numbers, colour values and
        /// limit selectors.
        /// </summary>
        private const byte SET_DTR_VALUE = 0xA3;

        /// <summary>
        /// Makes the gear read the next command as an extended command of the given device type;
        /// the code sends 6 before dimming curve and fast fade commands and 8 before colour
        /// temperature commands.
        /// </summary>
        private const byte ENABLE_DEVICE_TYPE = 0XC1;

        private const byte SET_DTR1_VALUE = 0xC3;

        private const byte SET_DTR2_VALUE = 0xC5;

        /// <summary>
        /// Writes the data byte at the location picked by DTR1 (bank) and DTR (offset);
        /// WriteMemBank compares the echoed reply with the byte sent.
        /// </summary>
        private const byte WRITE_MEMORY = 0xC7;
        private const byte WRITE_MEMORY_NO_REPLY = 0xC9;
        /// <summary>
        /// Same code as QUERY_BALLAST and QUERY_CONTROL_GEAR_PRESENT; all three ask whether any
        /// gear answers at an address.
        /// </summary>
        private const byte QUERY_CONTROL_GEAR = 0x91;
        private const byte QUERY_DEVICE_TYPE = 0x99;

        #endregion

        #region Lamp命令定义

        /// <summary>
        /// Lamp commands travel in the second byte after a unicast address; the lamp methods below
        /// send them and do not look at the reply.
        /// </summary>
        private const byte OFF = 0x00;
        private const byte UP = 0x01;
        private const byte DOWN = 0x02;
        private const byte STEP_UP = 0x03;
        private const byte STEP_DOWN = 0x04;
        private const byte RECALL_MAX = 0x05;
        private const byte RECALL_MIN = 0x06;
        private const byte DOWN_AND_OFF = 0x07;
        private const byte ON_AND_UP = 0x08;
        private const byte ENABLE_DAPC = 0x09;
        private const byte GOTO_LAST_ACT_LV = 0x0A;

        #endregion

        #region 配置内存库的方法

        /// <summary>
        /// Base codes: GO_TO_SCENE, STORE_SCENE, REMOVE_SCENE, ADD_TO_GROUP and REMOVE_GROUP get
        /// the scene or group number 0 to 15 added, so storing scene 3 uses 0x43 and removing from
        /// group 9 uses 0x79.
        /// </summary>
        private const byte GO_TO_SCENE = 0x10;
        private const byte CMD_RESET = 0x20;
        private const byte STORE_ACTUAL = 0x21;
        private const byte SAVE_PERSIST_VARIABLE = 0x22;
        private const byte SET_OP_MODE = 0x23;
        private const byte RESET_MEMORY_BANK = 0x24;
        private const byte IDENTIFY_DEVICE = 0x25;
        private const byte STORE_MAX = 0x2A;
        private const byte STORE_MIN = 0x2B;
        private const byte STORE_FAILURE = 0x2C;
        private const byte STORE_POWER_ON = 0x2D;
        private const byte STORE_FADE_TIME = 0x2E;
        private const byte STORE_FADE_RATE = 0x2F;
        private const byte SET_EXD_FADE_TIME = 0x30;
        private const byte STORE_SCENE = 0x40;
        private const byte REMOVE_SCENE = 0x50;
        private const byte ADD_TO_GROUP = 0x60;
        private const byte REMOVE_GROUP = 0x70;
        /// <summary>
        /// Stores DTR as the short address; a DTR of 0xFF removes the short address, which
        /// ResetDaliDevice and DeleteAllAddressedDevices rely on.
        /// </summary>
        private const byte STORE_SHORT_ADD = 0x80;

        #endregion

        #region 查询命令

        /// <summary>
        /// Must reach the gear twice before it accepts WRITE_MEMORY frames; WriteMemBank sends it
        /// first for that reason.
        /// </summary>
        private const byte ENABLE_WRITE_MEMORY = 0x81;
        private const byte QUERY_STATUS = 0x90;

        private const byte QUERY_BALLAST = 0x91;
        private const byte QUERY_LFAILURE = 0x92;
        private const byte QUERY_POWER_ON = 0x93;
        private const byte QUERY_LIMIT_ERR = 0x94;
        private const byte QUERY_RESET = 0x95;
        private const byte QUERY_MISSING = 0x96;
        private const byte QUERY_VERSION = 0x97;
        /// <summary>
        /// Returns the content of DTR; QueryColorValue uses it to fetch the low byte of a 16-bit
        /// colour value.
        /// </summary>
        private const byte QUERY_CONTENT = 0x98;
        private const byte QUERY_DEVICE = 0x99;
        private const byte QUERY_MINIMUM = 0x9A;
        private const byte QUERY_PFAILURE = 0x9B;
        private const byte QUERY_CONTENT_DTR1 = 0x9C;
        private const byte QUERY_CONTENT_DTR2 = 0x9D;
        private const byte QUERY_OP_MODE = 0x9E;
        private const byte QUERY_LIGHT_SOURCE_TYPE = 0x9F;
        private const byte QUERY_ACTUAL = 0xA0;
        private const byte QUERY_MAX_LEVEL = 0xA1;
        private const byte QUERY_MIN_LEVEL = 0xA2;
        private const byte QUERY_POWER_L = 0xA3;
        private const byte QUERY_FAILURE_L = 0xA4;
        private const byte QUERY_FADE = 0xA5;
        private const byte QUERY_MANU_SPEC_MODE = 0xA6;
        private const byte QUERY_NEXT_DEVICE_TYPE = 0xA7;
        private const byte QUERY_EXD_FADE_TIME = 0xA8;
        private const byte QUERY_CTL_GEAR_FAILURE = 0xAA;

        /// <summary>
        /// Base for scene level queries; QueryScene adds the scene number, giving 0xB0 to 0xBF for
        /// scenes 0 to 15.
        /// </summary>
        private const byte QUERY_SCENE = 0xB0;
        private const byte QUERY_GR_0_7 = 0xC0;
        private const byte QUERY_GR_8_15 = 0xC1;
        private const byte QUERY_ADDRESS_H = 0xC2;
        private const byte QUERY_ADDRESS_M = 0xC3;
        private const byte QUERY_ADDRESS_L = 0xC4;
        /// <summary>
        /// Reads the location at bank DTR1 and offset DTR; each read moves DTR on by one, which is
        /// how ReadMemoryBank walks a bank with the same frame repeated.
        /// </summary>
        private const byte READ_MEMORY = 0xC5;

        #endregion

        #region 扩展命令

        /// <summary>
        /// Extended codes from 0xE0 up are read by the gear according to the device type enabled
        /// just before, so DISABLE_CURRENT_PROTECT and ACTIVATE share 0xE2, and QUERY_SHORT_CIRCUIT
        /// and STORE_COLOUR_TEMPERATURE_LIMIT share 0xF2, without clashing.
        /// </summary>
        private const byte REFERENCE_SYS_POWER = 0xE0;
        private const byte ENABLE_CURRENT_PROTECT = 0xE1;
        private const byte DISABLE_CURRENT_PROTECT = 0xE2;
        private const byte SELECT_DIMMING_CURVE = 0xE3;
        private const byte STORE_DTR_AS_FAST_FADE = 0xE4;
        private const byte QUERY_GEAR_TYPE = 0xED;
        private const byte QUERY_DIMMING_CURVE = 0xEE;
        private const byte QUERY_POS_OPERATING_MODES = 0xEF;
        private const byte QUERY_FEATURES = 0xF0;
        private const byte QUERY_FAILURE_STATUS = 0xF1;
        private const byte QUERY_SHORT_CIRCUIT = 0xF2;
        private const byte QUERY_OPEN_CIRCUIT = 0xF3;
        private const byte QUERY_LOAD_DECREASE = 0xF4;
        private const byte QUERY_LOAD_INCREASE = 0xF5;
        private const byte QUERY_CUR_PRT_ACTIVE = 0xF6;
        private const byte QUERY_THERMAL_OVERLOAD = 0xF8;
        private const byte QUERY_REFERENCE_RUNNING = 0xF9;
        private const byte QUERY_REFE_MEASU_FAILED = 0xFA;
        private const byte QUERY_CUR_PRT_ENABLED = 0xFB;
        private const byte QUERY_OPERATING_MODE = 0xFC;
        private const byte QUERY_FAST_FADE_TIME = 0xFD;
        private const byte QUERY_MIN_FAST_FADE_TIME = 0xFE;
        private const byte QUERY_EXTENDED_VERSION = 0xFF;

        #endregion

        #region TC 命令

        /// <summary>
        /// Device type 8 codes; the methods that send them expect EnableDeviceType(8) to be the
        /// frame directly before.
        /// </summary>
        private const byte ACTIVATE = 0xE2;
        private const byte SET_TEMP_TC = 0xE7;
        private const byte STEP_COOLER = 0xE8;
        private const byte STEP_WARMER = 0xE9;
        private const byte QUERY_GEAR_FEATURES = 0xF7;
        private const byte QUERY_COLOUR_STATUS = 0xF8;
        private const byte QUERY_COLOUR_TYPE = 0xF9;
        private const byte QUERY_COLOUR_VALUE = 0xFA;
        private const byte STORE_COLOUR_TEMPERATURE_LIMIT = 0xF2;
        private const byte QUERY_CONTROL_GEAR_PRESENT = 0x91;

        #endregion

        #region 成员变量

        /// <summary>
        /// Last high, middle and low search bytes set by CheckHighRandomAddress,
        /// CheckMidRandomAddress and CheckLowRandomAddress; DiscoverRandomAddress hands them to the
        /// progress callback, and AutoAddressDevices resets all three to 0xFF at the start of each
        /// round.
        /// </summary>
        private byte upperSearchAddress = 0xFF;
        private byte midSearchAddress = 0xFF;
        private byte lowerSearchAddress = 0xFF;
        /// <summary>
        /// Holds one DaliDeviceParameter per device found or addressed in the current scan.
        /// QueryAddressedDevices and DeleteAllAddressedDevices clear it. AllocShortAddress picks the
        /// lowest short address that none of its entries holds.
        /// </summary>
        private readonly ArrayList shortAddressList = new ArrayList();

        #endregion

        /// <summary>
        /// The handler goes to the base class; SendPackage and ReceivePackage below reach it
        /// through MacProtocolFrameHandler.
        /// </summary>
        public DaliProtocolImplement(MacProtocolFrameImplement handle) : base(handle)
        {
        }

        #region Send 方法实现

        /// <summary>
        /// Sends a direct arc power frame with the no-answer frame type and a 10 ms timeout, and
        /// returns the requested value rather than a level read back from the gear.
        /// </summary>
        public int SendDimmingCommand(DaliDeviceParameter daliDeviceParameter, int dimmingValue)
        {
            // The level is cast to byte, so only its low 8 bits are sent; 256 would go out as 0.
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, (byte) dimmingValue,
                ControlMode.UnicastMode);
            // Clearing bit 0 turns the command address into a direct arc power address, e.g. short
            // address 5 encodes as 0x0B and is sent as 0x0A followed by the level.
            frame[0] &= DIMMING_COMMAND_MASK;
            SendNoAnswerPackage(frame, 10);
            Console.WriteLine("dimming " + frame[1]);
            return dimmingValue;
        }

        /// <summary>
        ///     设置灯具色温
        /// </summary>
        /// <param name="daliDeviceParameter">DaliDeviceParameter实例</param>
        /// <param name="noAnswer">不回复</param>
        public void SetTemporaryCTCommand(DaliDeviceParameter daliDeviceParameter, bool noAnswer = false)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, SET_TEMP_TC,
                ControlMode.UnicastMode);
            // noAnswer picks the DaliNormalNoAnswerCmd frame type with a 10 ms timeout; otherwise
            // a normal frame waits the 40 ms forward interval and a missing reply is swallowed.
            if (noAnswer)
            {
                SendNoAnswerPackage(frame, 10);
            }
            else
            {
                SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            }
        }

        /// <summary>
        ///     执行Activate命令
        /// </summary>
        /// <param name="daliDeviceParameter">DaliDeviceParameter实例</param>
        /// <param name="noAnswer">不回复</param>
        public void ActivateCommand(DaliDeviceParameter daliDeviceParameter, bool noAnswer = false)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, ACTIVATE, ControlMode.UnicastMode);
            if (noAnswer)
            {
                SendNoAnswerPackage(frame, 10);
            }
            else
            {
                SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            }
        }

        /// <summary>
        ///     设置TC色温值
        /// </summary>
        /// <param name="daliDeviceParameter">DaliDeviceParameter实例</param>
        /// <param name="colorValue">色温值</param>
        /// <param name="noAnswer">不回复</param>
        public void SetTempColorValue(DaliDeviceParameter daliDeviceParameter, int colorValue, bool noAnswer = false)
        {
            // Example: colorValue 370 (0x0172) loads DTR1 = 0x01 and DTR = 0x72; only the low 16
            // bits of colorValue are sent.
            SetDTR1Value((byte) (colorValue >> 8), noAnswer);
            SetDTRValue((byte) colorValue, noAnswer);
            EnableDeviceType(8, noAnswer);
            SetTemporaryCTCommand(daliDeviceParameter, noAnswer);
        }

        /// <summary>
        ///     发送色温调节命令
        /// </summary>
        /// <param name="daliDeviceParameter">DaliDeviceParameter实例</param>
        /// <param name="ctValue">色温值</param>
        /// <returns></returns>
        public int SendCTCommand(DaliDeviceParameter daliDeviceParameter, int ctValue)
        {
            SetTempColorValue(daliDeviceParameter, ctValue);
            EnableDeviceType(8);
            ActivateCommand(daliDeviceParameter);

            return ctValue;
        }

        /// <summary>
        /// The colour value is loaded first so it is pending when StorePowerOnLevel loads DTR with
        /// PowerOnLevel and sends the store command twice.
        /// </summary>
        public void StoreTCPowerOnLevel(DaliDeviceParameter daliDeviceParameter)
        {
            SetTempColorValue(daliDeviceParameter, daliDeviceParameter.TCPowerOnValue);
            StorePowerOnLevel(daliDeviceParameter);
        }

        /// <summary>
        /// Same pattern as StoreTCPowerOnLevel, using TCSystemFailValue and the system failure
        /// level.
        /// </summary>
        public void StoreTCSystemFailureLevel(DaliDeviceParameter daliDeviceParameter)
        {
            SetTempColorValue(daliDeviceParameter, daliDeviceParameter.TCSystemFailValue);
            StoreFailureLevel(daliDeviceParameter);
        }

        /// <summary>
        /// DTR1 and DTR carry the 16-bit limit value and DTR2 selects which limit is stored.
        /// Callers pass selector 0 for TCCoolValue, 1 for TCWarmValue, 2 for TCPhysicalCoolValue
        /// and 3 for TCPhysicalWarmValue.
        /// </summary>
        public void StoreTCLimitValue(DaliDeviceParameter daliDeviceParameter, int cmd, int tcValue)
        {
            SetDTR1Value((byte) (tcValue >> 8));
            SetDTRValue((byte) tcValue);
            SetDTR2Value((byte) cmd);
            // The enable follows all three register loads so it is the frame directly before the
            // store command.
            EnableDeviceType(8);

            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, STORE_COLOUR_TEMPERATURE_LIMIT,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            // Configuration commands are sent twice with a 20 ms gap because DALI gear acts on
            // them only when the same frame arrives twice within 100 ms; every store and set
            // method below follows this pattern.
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// The four limit wrappers differ only in the DTR2 selector and the parameter field that
        /// supplies the value.
        /// </summary>
        public void StoreTCPhyWarmValue(DaliDeviceParameter daliDeviceParameter)
        {
            StoreTCLimitValue(daliDeviceParameter, 3, daliDeviceParameter.TCPhysicalWarmValue);
        }

        public void StoreTCPhyCoolValue(DaliDeviceParameter daliDeviceParameter)
        {
            StoreTCLimitValue(daliDeviceParameter, 2, daliDeviceParameter.TCPhysicalCoolValue);
        }

        public void StoreTCWarmValue(DaliDeviceParameter daliDeviceParameter)
        {
            StoreTCLimitValue(daliDeviceParameter, 1, daliDeviceParameter.TCWarmValue);
        }

        public void StoreTCCoolValue(DaliDeviceParameter daliDeviceParameter)
        {
            StoreTCLimitValue(daliDeviceParameter, 0, daliDeviceParameter.TCCoolValue);
        }

        #endregion

        #region TC 查询色温值

        /// <summary>
        ///     查询色温值
        /// </summary>
        /// <param name="daliDeviceParameter">DaliDeviceParameter 实例</param>
        /// <returns></returns>
        public int QueryColorType(DaliDeviceParameter daliDeviceParameter)
        {
            EnableDeviceType(8);
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_COLOUR_TYPE,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read color type error");
            }
            daliDeviceParameter.ColorType = (int) receivePackage.Package[0];
            return daliDeviceParameter.ColorType;
        }

        /// <summary>
        ///     查询色温值详细信息
        /// </summary>
        /// <param name="daliDeviceParameter">DaliDeviceParameter 实例</param>
        /// <param name="cmd">命令</param>
        /// <returns></returns>
        public int QueryColorValue(DaliDeviceParameter daliDeviceParameter, byte cmd)
        {
            SetDTRValue(cmd);
            EnableDeviceType(8);
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_COLOUR_VALUE,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read color value error");
            }
            var result = (int) receivePackage.Package[0];
            // The DTR query must follow directly; another register load in between would overwrite
            // the low byte.
            receivePackage = QueryDeviceContent(daliDeviceParameter);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read color value error");
            }
            // Example: a high reply of 0x01 and a DTR reply of 0x72 give (0x01 << 8) | 0x72 = 370.
            result <<= 8;
            result |= receivePackage.Package[0];
            return result;
        }

        /// <summary>
        /// Uses selector 2 and stores TCValue. A CommunicationException returns 0 and leaves
        /// TCValue unchanged, so a stored 0 and a failed read look the same to the caller.
        /// </summary>
        public int QueryTCValue(DaliDeviceParameter daliDeviceParameter)
        {
            var result = 0;
            try
            {
                result = QueryColorValue(daliDeviceParameter, 2);
                daliDeviceParameter.TCValue = result;
            }
            catch (CommunicationException)
            {
                return 0;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as QueryTCValue with selector 0x80 and TCCoolValue; the physical cool, warm
        /// and physical warm queries below use 0x81, 0x82 and 0x83.
        /// </summary>
        public int QueryTCCoolValue(DaliDeviceParameter daliDeviceParameter)
        {
            var result = 0;
            try
            {
                result = QueryColorValue(daliDeviceParameter, 0x80);
                daliDeviceParameter.TCCoolValue = result;
            }
            catch (CommunicationException)
            {
                return 0;
            }
            return result;
        }

        public int QueryPhyTCCoolValue(DaliDeviceParameter daliDeviceParameter)
        {
            var result = 0;
            try
            {
                result = QueryColorValue(daliDeviceParameter, 0x81);
                daliDeviceParameter.TCPhysicalCoolValue = result;
            }
            catch (CommunicationException)
            {
                return 0;
            }
            return result;
        }

        public int QueryTCWarmValue(DaliDeviceParameter daliDeviceParameter)
        {
            var result = 0;
            try
            {
                result = QueryColorValue(daliDeviceParameter, 0x82);
                daliDeviceParameter.TCWarmValue = result;
            }
            catch (CommunicationException)
            {
                return 0;
            }
            return result;
        }

        public int QueryPhyTCWarmValue(DaliDeviceParameter daliDeviceParameter)
        {
            var result = 0;
            try
            {
                result = QueryColorValue(daliDeviceParameter, 0x83);
                daliDeviceParameter.TCPhysicalWarmValue = result;
            }
            catch (CommunicationException)
            {
                return 0;
            }
            return result;
        }

        /// <summary>
        /// The power-on level is read before the colour value with selector 0xE2; if that level
        /// read throws, the colour read is skipped and 0 is returned with TCPowerOnValue unchanged.
        /// </summary>
        public int QueryPowerOnTCValue(DaliDeviceParameter daliDeviceParameter)
        {
            var result = 0;
            try
            {
                QueryPowerOnLevel(daliDeviceParameter);
                result = QueryColorValue(daliDeviceParameter, 0xE2);
                daliDeviceParameter.TCPowerOnValue = result;
            }
            catch (CommunicationException)
            {
                return 0;
            }
            return result;
        }

        /// <summary>
        /// Same order as QueryPowerOnTCValue, reading the system failure level first and storing
        /// the colour result in TCSystemFailValue.
        /// </summary>
        public int QuerySystemFailTCValue(DaliDeviceParameter daliDeviceParameter)
        {
            var result = 0;
            try
            {
                QueryFailureLevel(daliDeviceParameter);
                result = QueryColorValue(daliDeviceParameter, 0xE2);
                daliDeviceParameter.TCSystemFailValue = result;
            }
            catch (CommunicationException)
            {
                return 0;
            }
            return result;
        }

        /// <summary>
        /// Colour temperature variant of the basic read, used by ReadBasicParameter.
        /// QueryRandomAddress and the level and fade queries throw on a bad reply and stop the
        /// sequence, while the TC value queries swallow their failures, yield 0 and let it
        /// continue.
        /// </summary>
        public void QueryTCBasicParameter(DaliDeviceParameter daliDeviceParameter)
        {
            QueryRandomAddress(daliDeviceParameter);
            QueryActualLevel(daliDeviceParameter);
            QueryMaxLevel(daliDeviceParameter);
            QueryMinLevel(daliDeviceParameter);
            QueryFade(daliDeviceParameter);
            QueryPowerOnTCValue(daliDeviceParameter);
            QuerySystemFailTCValue(daliDeviceParameter);
            // query dimming curve and fast fade time
            QueryDimmingCurve(daliDeviceParameter);
            QueryFastFadeTime(daliDeviceParameter);
            QueryPhyTCWarmValue(daliDeviceParameter);
            QueryPhyTCCoolValue(daliDeviceParameter);
            QueryTCWarmValue(daliDeviceParameter);
            QueryTCCoolValue(daliDeviceParameter);
            QueryTCValue(daliDeviceParameter);
        }

        #endregion

        #region private 成员

        /// <summary>
        /// Returns {encoded address, command}; the int address is cast to byte before encoding, so
        /// only its low 8 bits reach the range check.
        /// </summary>
        private byte[] BuildNormalCommandPackage(int address, byte command, ControlMode controlMode)
        {
            return new[] {ConvertDaliAddress((byte) address, controlMode), command};
        }

        /// <summary>
        /// Encodes the first frame byte from a plain address; out-of-range addresses and unknown
        /// modes throw ArgumentException.
        /// </summary>
        private byte ConvertDaliAddress(byte address, ControlMode controlMode)
        {
            int daliAddress;
            switch (controlMode)
            {
                case ControlMode.UnicastMode:
                    // 0xFF is let through as the broadcast command address, so the unicast helpers
                    // also broadcast when ShortAddress is 0xFF, as DeleteAllAddressedDevices uses.
                    if (address == 0xFF)
                    {
                        daliAddress = 0xFF;
                    }
                    else
                    {
                        if (address > UNICAST_ADDRESS_MASK)
                        {
                            throw new ArgumentException("无效的短地址");
                        }
                        // Short address in bits 1 to 6 with the selector bit set, e.g. 5 gives
                        // 0x0B.
                        daliAddress = (address << 1) | 0x01;
                    }
                    break;
                case ControlMode.MulticastMode:
                    if (address > GROUP_ADDRESS_MASK)
                    {
                        throw new ArgumentException("无效的组地址");
                    }
                    // Group number in bits 1 to 4 with the top bit set, e.g. group 3 gives 0x86.
                    daliAddress = (address << 1) | 0x80;
                    break;
                case ControlMode.BroadcastMode:
                    // Broadcast ignores the address argument.
                    daliAddress = 0xff;
                    break;
                default:
                    throw new ArgumentException("无效的控制模式");
            }
            return (byte) daliAddress;
        }

        /// <summary>
        ///     用于构造包含特殊dali命令的数据包
        /// </summary>
        /// <param name="command">特殊dali命令</param>
        /// <param name="value">特殊dali命令所需要的参数值</param>
        /// <returns></returns>
        private byte[] BuildSpecialCommandPackage(byte command, byte value)
        {
            // The command code takes the address position, so special commands reach every device
            // on the bus; value is the data byte, e.g. {0xA3, level} loads DTR.
            var frame = new[] {command, value};
            return frame;
        }

        /// <summary>
        /// Hands the frame to the handler and returns its result without waiting for a reply;
        /// GenerateRandomNumber uses it directly for that reason.
        /// </summary>
        public override bool SendPackage(byte[] content,
            MacProtocolFrameImplement.MacFrameType macFrameType = MacProtocolFrameImplement.MacFrameType.DaliNormalCmd)
        {
            var result = MacProtocolFrameHandler.SendProtocolFrame(content, macFrameType);
            return result;
        }

        /// <summary>
        /// Waits up to timeout for a frame of the given type; after DaliNormalCmd receives it
        /// pauses a further 5 ms, while other frame types return at once.
        /// </summary>
        public override ReceiveAppPackage ReceivePackage(int timeout,
            MacProtocolFrameImplement.MacFrameType macFrameType)
        {
            var receivePackage = MacProtocolFrameHandler.ReceiveProtocolFrame(timeout, macFrameType);
            if (macFrameType == MacProtocolFrameImplement.MacFrameType.DaliNormalCmd)
                Thread.Sleep(5);
            return receivePackage;
        }

        #endregion

        #region public 成员

        /// <summary>
        /// Any non-null reply counts as present, whatever its ack code, so a collision reply at
        /// that address also returns true.
        /// </summary>
        public bool QueryControlGearPresent(byte address)
        {
            var frame = BuildNormalCommandPackage(address, QUERY_CONTROL_GEAR,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if (receivePackage == null) return false;
            return true;
        }

        /// <summary>
        /// Sends a frame, waits up to timeout and drops the reply. A MacReceiveFrameException is
        /// caught whatever its code, so a missing reply never reaches the caller; exceptions of
        /// other types still propagate.
        /// </summary>
        public void SendNoRespondPackage(byte[] sendFrame, int timeout)
        {
            try
            {
                SendOrReceivePackage(sendFrame, timeout, MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            }
            catch (MacReceiveFrameException e)
            {
                if (e.ExceptionCode == MacReceiveFrameException.ExceptionType.NoRespondError)
                    return;
            }
        }

        /// <summary>
        /// Same as SendNoRespondPackage but with the DaliNormalNoAnswerCmd frame type; the noAnswer
        /// variants call it with a 10 ms timeout.
        /// </summary>
        public void SendNoAnswerPackage(byte[] sendFrame, int timeout)
        {
            try
            {
                SendOrReceivePackage(sendFrame, timeout,
                    MacProtocolFrameImplement.MacFrameType.DaliNormalNoAnswerCmd, 0);
            }
            catch (MacReceiveFrameException e)
            {
                if (e.ExceptionCode == MacReceiveFrameException.ExceptionType.NoRespondError)
                    return;
            }
        }

        /// <summary>
        /// Loads DTR through the special command. noAnswer sends the no-answer frame type with a 10
        /// ms timeout; otherwise a normal frame waits 60 ms for a reply it then drops. The DTR1 and
        /// DTR2 setters below work the same way.
        /// </summary>
        public void SetDTRValue(byte value, bool noAnswer = false)
        {
            var sendFrame = BuildSpecialCommandPackage(SET_DTR_VALUE, value);
            if (noAnswer)
            {
                SendNoAnswerPackage(sendFrame, 10);
            }
            else
            {
                SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
            }
        }

        public void SetDTR1Value(byte value, bool noAnswer = false)
        {
            var sendFrame = BuildSpecialCommandPackage(SET_DTR1_VALUE, value);
            if (noAnswer)
            {
                SendNoAnswerPackage(sendFrame, 10);
            }
            else
            {
                SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
            }
        }

        public void SetDTR2Value(byte value, bool noAnswer = false)
        {
            var sendFrame = BuildSpecialCommandPackage(SET_DTR2_VALUE, value);
            if (noAnswer)
            {
                SendNoAnswerPackage(sendFrame, 10);
            }
            else
            {
                SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
            }
        }

        /// <summary>
        /// Sends ENABLE DEVICE TYPE with the type number; it affects only the next command, so
        /// nothing may be sent between it and the extended command it is meant for.
        /// </summary>
        public void EnableDeviceType(byte type, bool noAnswer = false)
        {
            var sendFrame = BuildSpecialCommandPackage(ENABLE_DEVICE_TYPE, type);
            if (noAnswer)
            {
                SendNoAnswerPackage(sendFrame, 10);
            }
            else
            {
                SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
            }
        }

        /// <summary>
        /// Sends INITIALISE twice, 40 ms apart, since gear enters the initialise state only on a
        /// repeated frame. The data byte selects who takes part: AutoAddressDevices passes 0x00 for
        /// all gear or 0xFF for gear without a short address.
        /// </summary>
        public void EnterInitialiseState(byte address)
        {
            var sendFrame = BuildSpecialCommandPackage(ENTER_INITIALISE_STATE, address);
            SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL);
            SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// Sends TERMINATE twice, 40 ms apart, with data byte 0xFF; AutoAddressDevices sends it
        /// before INITIALISE and again when the search ends.
        /// </summary>
        public void EnterTerminateState(byte address)
        {
            var sendFrame = BuildSpecialCommandPackage(ENTER_TERMINATE_STATE, 0xff);
            SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL);
            SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// Sends RANDOMISE twice, 40 ms apart, through SendPackage, which does not wait for a
        /// reply; gear in the initialise state then picks new 24-bit random addresses.
        /// </summary>
        public void GenerateRandomNumber(byte address)
        {
            var sendFrame = BuildSpecialCommandPackage(GENERATE_RANDOM_NUMBER, 0xff);
            SendPackage(sendFrame);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL);
            SendPackage(sendFrame);
        }

        /// <summary>
        /// Returns true if at least one device answers. A collision of several answers comes back
        /// as PackageConflict and also means "present". Only a clean timeout means no device has a
        /// random address at or below the search address.
        /// </summary>
        public bool CompareRandomNumber(byte address)
        {
            var sendFrame = BuildSpecialCommandPackage(COMPARE_RANDOM_NUMBER, 0xFF);
            var result = false;
            try
            {
                var receivePackage = SendOrReceivePackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL,
                    MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
                if ((receivePackage != null) && ((receivePackage.Package != null) ||
                    (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageConflict)))
                {
                    result = true;
                }
            }
            catch (MacReceiveFrameException e)
            {
                // A collision reported as an exception also means at least one device answered.
                if (e.ExceptionCode == MacReceiveFrameException.ExceptionType.ConflictError)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Sends WITHDRAW; gear whose random address equals the search address stops answering
        /// COMPARE, so the next round finds the next device.
        /// </summary>
        public void WithdrawDevices(byte address)
        {
            var sendFrame = BuildSpecialCommandPackage(WITHDRAW_DEVICE, 0x00);
            SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// Sets the high byte of the search address in every initialised gear; SearchAddressM and
        /// SearchAddressL set the middle and low bytes. Each waits 60 ms for a reply it drops.
        /// </summary>
        public void SearchAddressH(byte address)
        {
            var sendFrame = BuildSpecialCommandPackage(SEARCH_ADDRESS_H, address);
            SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
        }

        public void SearchAddressM(byte address)
        {
            var sendFrame = BuildSpecialCommandPackage(SEARCH_ADDRESS_M, address);
            SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
        }

        public void SearchAddressL(byte address)
        {
            var sendFrame = BuildSpecialCommandPackage(SEARCH_ADDRESS_L, address);
            SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// Programs a short address into gear whose random address equals the search address. 0 to
        /// 63 are encoded as (address &lt;&lt; 1) | 1, e.g. 5 gives 0x0B; 0xFF is sent as is, which
        /// clears the short address; 64 to 254 throw ArgumentException.
        /// </summary>
        public void ProgramShortAddress(byte address)
        {
            if (address != 0xff)
            {
                if (address > 0x3f)
                {
                    throw new ArgumentException("无效的短地址");
                }
                address = (byte) ((address << 1) | 0x01);
            }
            var sendFrame = BuildSpecialCommandPackage(PROGRAM_SHORT_ADDRESS, address);
            SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// Encodes 0 to 63 like ProgramShortAddress and returns true on any non-null reply; 0xFF is
        /// rejected here with ArgumentException.
        /// </summary>
        public bool VerifyShortAddress(byte address)
        {
            if (address > 0x3f)
            {
                throw new ArgumentException("无效的短地址");
            }
            address = (byte) ((address << 1) | 0x01);

            var sendFrame = BuildSpecialCommandPackage(VERIFY_SHORT_ADDRESS, address);
            var receivePackage = SendOrReceivePackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if (receivePackage != null)
                return true;
            return false;
        }

        /// <summary>
        /// Asks the selected gear for its short address. No reply or a non-valid ack returns 0xFF;
        /// a reply of 0xFF is returned as is; any other reply is masked with 0x7E and shifted
        /// right, e.g. 0x0B becomes 0x0A and then 5.
        /// </summary>
        public byte QueryShortAddress(byte address)
        {
            var sendFrame = BuildSpecialCommandPackage(QUERY_SHORT_ADDRESS, 0x00);
            var receivePackage = SendOrReceivePackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                return 0xFF;
            }
            address = (byte) receivePackage.Package[0];
            if (address != 0xFF)
            {
                var data = address & UNICAST_MODE_MASK;
                data >>= 1;
                address = (byte) data;
            }
            return address;
        }

        #endregion

        #region 检查随机地址段

        /// <summary>
        /// Sets only the high search byte, records it for the progress callback and reports whether
        /// any gear has a random address at or below the whole search address; the middle and low
        /// bytes keep whatever was set last. The middle and low variants below work the same way.
        /// </summary>
        private bool CheckHighRandomAddress(byte address)
        {
            SearchAddressH(address);
            upperSearchAddress = address;
            return CompareRandomNumber(0xFF);
        }

        private bool CheckMidRandomAddress(byte address)
        {
            SearchAddressM(address);
            midSearchAddress = address;
            return CompareRandomNumber(0xFF);
        }

        private bool CheckLowRandomAddress(byte address)
        {
            SearchAddressL(address);
            lowerSearchAddress = address;
            return CompareRandomNumber(0xFF);
        }

        /// <summary>
        ///     根据传入的地址检查是否存在dali设备
        /// </summary>
        private bool CheckRandomAddress(int searchAddress)
        {
            // BitConverter.GetBytes follows machine byte order; on little-endian machines index 0
            // is the low byte, so 0xFFFFFF gives H = M = L = 0xFF and 0 gives all zeros.
            var addressArray = BitConverter.GetBytes(searchAddress);
            SearchAddressH(addressArray[2]);
            SearchAddressM(addressArray[1]);
            SearchAddressL(addressArray[0]);
            return CompareRandomNumber(0xFF);
        }

        #endregion

        #region 地址算法

        /// <summary>
        ///     搜寻dali设备的随机地址
        /// </summary>
        /// <param name="lowerAddress">起始地址</param>
        /// <param name="highAddress">终止地址</param>
        /// <returns></returns>
        private SearchAddressResult DiscoverDevices(int lowerAddress, int highAddress)
        {
            if (CheckRandomAddress(lowerAddress))
            {
                return SearchAddressResult.LowerPosition;
            }
            if (CheckRandomAddress(highAddress))
            {
                return SearchAddressResult.MidPosition;
            }
            return SearchAddressResult.UpperPosition;
        }

        /// <summary>
        /// 获取指定随机地址,范围[0,255]
        /// </summary>
        /// <param name="checkRandomAddress">检查地址回调方法</param>
        /// <param name="processCallback">处理的回调方法</param>
        /// <returns></returns>
        private int DiscoverRandomAddress(Func<byte, bool> checkRandomAddress, Func<byte, byte, byte, bool> processCallback)
        {
            var midpoint = 0xFF;
            var maxPoint = midpoint;
            var minPoint = 0;
            // Example: when probes compare true from 200 upward, they run 255, 127, 191, 223, 207,
            // 199, 203, 201, 200, 199 and the result is 199.
            while (true)
            {
                var check = checkRandomAddress((byte) midpoint);
                if (check)
                {
                    maxPoint = midpoint;
                    // After a true probe, the search moves to the lower half between minPoint and
                    // the probe.
                    midpoint = minPoint + (midpoint - minPoint)/2;
                }
                else
                {
                    if (maxPoint - 1 == midpoint)
                    {
                        break;
                    }
                    minPoint = midpoint;
                    // After a false probe, the search moves up between the probe and maxPoint.
                    midpoint += (maxPoint - midpoint)/2;
                }
                if (midpoint == maxPoint)
                {
                    break;
                }
                if (midpoint > 0xFF)
                {
                    midpoint = 0xFF;
                    break;
                }
                if (processCallback != null)
                {
                    var needBreak = processCallback(upperSearchAddress, midSearchAddress, lowerSearchAddress);
                    if (needBreak)
                    {
                        // A true return from the progress callback aborts with a plain Exception,
                        // which leaves AutoAddressDevices before its closing TERMINATE.
                        throw new Exception("abort process callback");
                    }
                }
            }
            return midpoint;
        }

        #endregion

        #region Lamp 命令的具体实现方法

        /// <summary>
        /// Sends OFF to the unicast address and waits 60 ms without looking at the reply.
        /// MaxCommand, MinCommand, UpCommand and DownCommand below work the same way with their own
        /// codes, and a ShortAddress of 0xFF sends them by broadcast.
        /// </summary>
        public void OffCommand(DaliDeviceParameter daliDeviceParameter)
        {
            var sendFrame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, OFF,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
        }

        public void MaxCommand(DaliDeviceParameter daliDeviceParameter)
        {
            var sendFrame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, RECALL_MAX,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
        }

        public void MinCommand(DaliDeviceParameter daliDeviceParameter)
        {
            var sendFrame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, RECALL_MIN,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
        }

        public void UpCommand(DaliDeviceParameter daliDeviceParameter)
        {
            var sendFrame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, UP,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
        }

        public void DownCommand(DaliDeviceParameter daliDeviceParameter)
        {
            var sendFrame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, DOWN,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
        }

        #endregion

        #region 设置dali设备基本特性(包括设定强度,淡入淡出时间等)

        /// <summary>
        /// Loads DTR with the mode and sends SET OPERATING MODE twice; the current and power supply
        /// paths switch to mode 0xFF around memory bank access and back to 0 afterwards.
        /// </summary>
        public void SetDeviceOperateMode(DaliDeviceParameter daliDeviceParameter, byte operateMode)
        {
            SetDTRValue(operateMode);
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, SET_OP_MODE,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// Sends SAVE PERSISTENT VARIABLES twice; the memory bank write paths call it after their
        /// writes.
        /// </summary>
        public void SavePersistMode(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, SAVE_PERSIST_VARIABLE,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// Stores level as scene sceneNum with command 0x40 + sceneNum, e.g. scene 3 uses 0x43. DTR
        /// is loaded before the range check, so a scene above 15 throws after DTR has already
        /// changed.
        /// </summary>
        public void SetDaliScene(DaliDeviceParameter daliDeviceParameter, byte sceneNum, byte level)
        {
            SetDTRValue(level);
            var cmd = STORE_SCENE + sceneNum;
            if (sceneNum > 0x0f)
            {
                throw new ArgumentException("wrong scene number");
            }
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, (byte) cmd,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// Command 0x50 + sceneNum; scenes above 15 throw before anything is sent.
        /// </summary>
        public void RemoveScene(DaliDeviceParameter daliDeviceParameter, byte sceneNum)
        {
            var cmd = REMOVE_SCENE + sceneNum;
            if (sceneNum > 0x0f)
            {
                throw new ArgumentException("wrong scene number");
            }
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, (byte) cmd,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// Bit i of sceneMask selects scene i; a stored level of 0xFF removes the scene, any other
        /// level stores it. Example: mask 0x0005 touches only scenes 0 and 2.
        /// </summary>
        public void SaveAllScene(DaliDeviceParameter daliDeviceParameter, int sceneMask = 0xFFFF)
        {
            for (var i = 0; i < 16; i++)
            {
                if (((sceneMask >> i) & 0x01) == 0x00)
                {
                    continue;
                }
                var sceneLevel = daliDeviceParameter.GetScene(i);
                if (sceneLevel == 0xFF)
                {
                    RemoveScene(daliDeviceParameter, (byte) i);
                }
                else
                {
                    SetDaliScene(daliDeviceParameter, (byte) i, daliDeviceParameter.GetScene(i));
                }
            }
        }

        /// <summary>
        /// Builds a 16-bit membership mask with GroupH as the upper byte and GroupL as the lower,
        /// then sends add or remove for each of the 16 groups, twice each. Example: GroupH 0x01 and
        /// GroupL 0x80 give 0x0180, so groups 7 and 8 are added and the other 14 removed.
        /// </summary>
        public void SetDaliGroup(DaliDeviceParameter daliDeviceParameter)
        {
            byte[] frame;
            var cmd = 0;
            int groupMask = daliDeviceParameter.GroupH;
            groupMask <<= 8;
            groupMask |= daliDeviceParameter.GroupL;
            for (var i = 0; i < 16; i++)
            {
                if (((groupMask >> i) & 0x01) == 0x00)
                {
                    cmd = REMOVE_GROUP + i;
                }
                else
                {
                    cmd = ADD_TO_GROUP + i;
                }
                frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, (byte) cmd,
                    ControlMode.UnicastMode);
                SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
                Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
                SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            }
        }

        /// <summary>
        /// Pattern shared by the store methods below: load DTR from a parameter field, then send
        /// the store command twice. DTR must be loaded first because the store command copies
        /// whatever DTR holds.
        /// </summary>
        public void StoreMaxLevel(DaliDeviceParameter daliDeviceParameter)
        {
            SetDTRValue(daliDeviceParameter.MaxLevel);
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, STORE_MAX,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        public void StoreMinLevel(DaliDeviceParameter daliDeviceParameter)
        {
            SetDTRValue(daliDeviceParameter.MinLevel);
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, STORE_MIN,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        public void StoreFailureLevel(DaliDeviceParameter daliDeviceParameter)
        {
            SetDTRValue(daliDeviceParameter.SystemFailLevel);
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, STORE_FAILURE,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        public void StorePowerOnLevel(DaliDeviceParameter daliDeviceParameter)
        {
            SetDTRValue(daliDeviceParameter.PowerOnLevel);
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, STORE_POWER_ON,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        public void StoreFadeTime(DaliDeviceParameter daliDeviceParameter)
        {
            SetDTRValue(daliDeviceParameter.FadeTime);
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, STORE_FADE_TIME,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        public void StoreFadeRate(DaliDeviceParameter daliDeviceParameter)
        {
            SetDTRValue(daliDeviceParameter.FadeRate);
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, STORE_FADE_RATE,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// Sends RESET twice to the current ShortAddress, waits 500 ms, and, when
        /// deleteShortAddress is true, stores 0xFF as short address so the gear loses it.
        /// </summary>
        public void ResetDaliDevice(DaliDeviceParameter daliDeviceParameter, bool deleteShortAddress)
        {
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, CMD_RESET,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(500);
            if (deleteShortAddress)
            {
                ChangeDaliShortAddress(daliDeviceParameter, 0xff);
            }
        }

        /// <summary>
        /// Loads DTR with changeAddress and sends STORE DTR AS SHORT ADDRESS twice to the current
        /// ShortAddress; ResetDaliDevice passes 0xFF to remove the address.
        /// </summary>
        public void ChangeDaliShortAddress(DaliDeviceParameter daliDeviceParameter, byte changeAddress)
        {
            SetDTRValue(changeAddress);
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, STORE_SHORT_ADD,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// Enables memory writes on the addressed gear, points DTR1 at the bank and DTR at the
        /// start offset, then writes length bytes from content[offset] on, one WRITE_MEMORY frame
        /// each. A missing reply always throws; a differing echo throws only when ShortAddress is
        /// not 0xFF. Example: bank 0x12, bankOffset 3, offset 3, length 4 writes content[3..6] to
        /// locations 3 to 6.
        /// </summary>
        public void WriteMemBank(DaliDeviceParameter daliDeviceParameter, byte bankNum, byte bankOffset, byte[] content,
            int offset, int length)
        {
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, ENABLE_WRITE_MEMORY,
                ControlMode.UnicastMode);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(frame, FORWARD_FRAME_TIME_INTERVAL);
            SetDTR1Value(bankNum);
            SetDTRValue(bankOffset);
            for (var i = 0; i < length; i++)
            {
                // No per-byte address is sent: each byte goes to the location DTR points at, and
                // DTR then moves on by one.
                frame = BuildSpecialCommandPackage(WRITE_MEMORY, content[offset + i]);
                var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                    MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
                if ((receivePackage == null) || (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull))
                {
                    throw new CommunicationException("write membank error");
                }
                if (receivePackage.Package[0] != content[offset + i])
                {
                    if (daliDeviceParameter.ShortAddress != 0xFF)
                    {
                        throw new CommunicationException("write membank error");
                    }
                }
            }
        }

        #endregion

        #region dali 调光曲线
        /// <summary>
        /// Accepts only curve 0 or 1; a larger value throws before any frame is sent.
        /// </summary>
        public void SetDimmingCurve(DaliDeviceParameter daliDeviceParameter)
        {
            byte curve = daliDeviceParameter.DimmingCurve;
            if (curve > 1)
            {
                throw new ArgumentOutOfRangeException("Curve value out of range");
            }
            // The enable must come right before the extended command, so DTR is loaded first.
            SetDTRValue(curve);
            EnableDeviceType(6);
            var command = BuildNormalCommandPackage((byte)daliDeviceParameter.ShortAddress, SELECT_DIMMING_CURVE,
                ControlMode.UnicastMode);
            SendNoRespondPackage(command, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL / 2);
            SendNoRespondPackage(command, FORWARD_FRAME_TIME_INTERVAL);
        }

        /// <summary>
        /// 0xFF means no known value, which QueryFastFadeTime stores when no valid reply came, and
        /// skips the write; values 0 to 27 are stored through DTR after enabling device type 6, and
        /// larger ones throw.
        /// </summary>
        public void SetFastFadeTime(DaliDeviceParameter daliDeviceParameter)
        {
            byte fastFadeTime = daliDeviceParameter.FastFadeTime;
            if (fastFadeTime == 0xFF) { return; }
            if (fastFadeTime > 27)
            {
                throw new ArgumentOutOfRangeException("Fast fade time value out of range");
            }
            SetDTRValue(fastFadeTime);
            EnableDeviceType(6);
            var command = BuildNormalCommandPackage((byte)daliDeviceParameter.ShortAddress, STORE_DTR_AS_FAST_FADE,
                ControlMode.UnicastMode);
            SendNoRespondPackage(command, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL / 2);
            SendNoRespondPackage(command, FORWARD_FRAME_TIME_INTERVAL);
        }

        #endregion

        #region 查询方法

        /// <summary>
        /// The raw query helpers from here on send one query to the short address and return the
        /// reply as is, possibly null, leaving the ack and payload checks to the caller.
        /// </summary>
        public ReceiveAppPackage QueryDeviceType(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_DEVICE_TYPE, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        public ReceiveAppPackage QueryDeviceStatus(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_STATUS, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }


        public ReceiveAppPackage QueryBallast(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_BALLAST, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        public ReceiveAppPackage QueryLampFailure(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_LFAILURE, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        public ReceiveAppPackage QueryPowerOn(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_POWER_ON, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        public ReceiveAppPackage QueryLimitError(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_LIMIT_ERR, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        public ReceiveAppPackage QueryDeviceReset(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_RESET, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        public ReceiveAppPackage QueryDeviceMissing(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_MISSING, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        public ReceiveAppPackage QueryDeviceVersion(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_VERSION, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        /// <summary>
        /// Returns DTR from the gear; QueryColorValue relies on it for the low byte of a colour
        /// value.
        /// </summary>
        public ReceiveAppPackage QueryDeviceContent(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_CONTENT,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        public ReceiveAppPackage QueryDevice(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_DEVICE, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        public ReceiveAppPackage QueryMinimum(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_MINIMUM, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        /// <summary>
        /// Updates powerFailure only on a valid reply with payload and returns the reply either
        /// way; QueryContentDTR1, QueryContentDTR2, QueryOPMode and QueryLightSourceType follow the
        /// same rule for their fields.
        /// </summary>
        public ReceiveAppPackage QueryPowerFailure(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_PFAILURE,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if (receivePackage != null && receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid &&
                receivePackage.Package != null)
            {
                daliDeviceParameter.powerFailure = receivePackage.Package[0];
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryContentDTR1(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_CONTENT_DTR1,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if (receivePackage != null && receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid &&
                receivePackage.Package != null)
            {
                daliDeviceParameter.DTR1 = receivePackage.Package[0];
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryContentDTR2(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_CONTENT_DTR2,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if (receivePackage != null && receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid &&
                receivePackage.Package != null)
            {
                daliDeviceParameter.DTR2 = receivePackage.Package[0];
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryOPMode(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_OP_MODE,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if (receivePackage != null && receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid &&
                receivePackage.Package != null)
            {
                daliDeviceParameter.OperateMode = receivePackage.Package[0];
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryLightSourceType(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_LIGHT_SOURCE_TYPE,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if (receivePackage != null && receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid &&
                receivePackage.Package != null)
            {
                daliDeviceParameter.LightSourceType = receivePackage.Package[0];
            }
            return receivePackage;
        }

        /// <summary>
        /// Any missing, non-valid or empty reply throws CommunicationException; the max, min,
        /// power-on and failure level queries below do the same.
        /// </summary>
        public ReceiveAppPackage QueryActualLevel(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_ACTUAL,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage != null) && (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid) &&
                (receivePackage.Package != null))
            {
                daliDeviceParameter.ActualLevel = receivePackage.Package[0];
            }
            else
            {
                throw new CommunicationException("read actual level error");
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryMaxLevel(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_MAX_LEVEL,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage != null) && (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid) &&
                (receivePackage.Package != null))
            {
                daliDeviceParameter.MaxLevel = receivePackage.Package[0];
            }
            else
            {
                throw new CommunicationException("read max level error");
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryMinLevel(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_MIN_LEVEL,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage != null) && (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid) &&
                (receivePackage.Package != null))
            {
                daliDeviceParameter.MinLevel = receivePackage.Package[0];
            }
            else
            {
                throw new CommunicationException("read min level error");
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryPowerOnLevel(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_POWER_L,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage != null) && (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid) &&
                (receivePackage.Package != null))
            {
                daliDeviceParameter.PowerOnLevel = receivePackage.Package[0];
            }
            else
            {
                throw new CommunicationException("read power on level error");
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryFailureLevel(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_FAILURE_L,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage != null) && (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid) &&
                (receivePackage.Package != null))
            {
                daliDeviceParameter.SystemFailLevel = receivePackage.Package[0];
            }
            else
            {
                throw new CommunicationException("read failure level error");
            }
            return receivePackage;
        }

        /// <summary>
        /// The reply packs fade time in the high nibble and fade rate in the low nibble, e.g. 0x47
        /// gives FadeTime 4 and FadeRate 7.
        /// </summary>
        public ReceiveAppPackage QueryFade(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage(daliDeviceParameter.ShortAddress, QUERY_FADE, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage != null) && (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid) &&
                (receivePackage.Package != null))
            {
                daliDeviceParameter.FadeTime = (byte) (receivePackage.Package[0] >> 4);
                daliDeviceParameter.FadeRate = (byte) (receivePackage.Package[0] & 0x0F);
            }
            else
            {
                throw new CommunicationException("read fade error");
            }
            return receivePackage;
        }

        /// <summary>
        /// Throws only on no reply or PackageNull; other ack codes such as conflicts are returned
        /// for the caller to check. The next-device-type, extended fade, scene and group queries
        /// follow the same rule.
        /// </summary>
        public ReceiveAppPackage QueryManuSpecMode(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_MANU_SPEC_MODE, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull))
            {
                throw new CommunicationException("read manu spec mode error");
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryNextDeviceType(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_NEXT_DEVICE_TYPE, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull))
            {
                throw new CommunicationException("read next device error");
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryExdFadeTime(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_EXD_FADE_TIME, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull))
            {
                throw new CommunicationException("read ext fade error");
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryCtrlGearFailure(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_CTL_GEAR_FAILURE, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            return receivePackage;
        }

        /// <summary>
        /// Callers pass scene numbers 0 to 15, as ReadDeviceScene does; e.g. scene 4 queries with
        /// 0xB4.
        /// </summary>
        public ReceiveAppPackage QueryScene(byte shortAddress, int sceneNum)
        {
            var cmd = QUERY_SCENE + sceneNum;
            var frame = BuildNormalCommandPackage(shortAddress, (byte) cmd, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull))
            {
                throw new CommunicationException("read scene error");
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryGroupL(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_GR_0_7, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull))
            {
                throw new CommunicationException("read group l error");
            }
            return receivePackage;
        }

        public ReceiveAppPackage QueryGroupH(byte shortAddress)
        {
            var frame = BuildNormalCommandPackage(shortAddress, QUERY_GR_8_15, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull))
            {
                throw new CommunicationException("read group h error");
            }
            return receivePackage;
        }

        /// <summary>
        /// Reads the random address high, middle and low in turn; each byte is stored as soon as it
        /// arrives, so a failure on a later byte throws with the earlier fields already updated.
        /// </summary>
        public void QueryRandomAddress(DaliDeviceParameter daliDeviceParameter)
        {
            var frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, QUERY_ADDRESS_H,
                ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read random number h error");
            }
            daliDeviceParameter.RandomHNum = receivePackage.Package[0];
            frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, QUERY_ADDRESS_M,
                ControlMode.UnicastMode);
            receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read random number m error");
            }
            daliDeviceParameter.RandomMNum = receivePackage.Package[0];
            frame = BuildNormalCommandPackage((byte) daliDeviceParameter.ShortAddress, QUERY_ADDRESS_L,
                ControlMode.UnicastMode);
            receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read random number l error");
            }
            daliDeviceParameter.RandomLNum = receivePackage.Package[0];
        }

        /// <summary>
        /// Reads a whole memory bank: DTR = 0 as offset, DTR1 = bank, DTR2 = 0, then repeated
        /// READ_MEMORY frames, each returning the byte at DTR and advancing it. The byte at offset
        /// 0 is taken as the last readable offset, so the result has 1 + that many entries and
        /// index i holds offset i. Example: a first reply of 0x1A gives 27 entries.
        /// </summary>
        public byte[] ReadMemoryBank(byte shortAddress, byte bank)
        {
            SetDTRValue(0);
            SetDTR1Value(bank);
            Thread.Sleep(30);
            SetDTR2Value(0);
            Thread.Sleep(30);
            var frame = BuildNormalCommandPackage(shortAddress, READ_MEMORY, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new CommunicationException("read memory error");
            }
            var length = receivePackage.Package[0];
            var resultArray = new byte[1 + length];
            resultArray[0] = receivePackage.Package[0];
            for (var i = 1; i < (1 + length); i++)
            {
                receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL,
                    MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
                // For bank 0 whose first byte is 26, offset 1 is recorded as 0xFF whatever comes
                // back; the read is still sent first so the gear's offset stays in step with i.
                if ((i == 1) && (length == 26) && (bank == 0))
                {
                    resultArray[i] = 0xFF;
                    continue;
                }
                if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
                {
                    // Any other missing or non-valid byte aborts the whole read with
                    // CommunicationException.
                    throw new CommunicationException("read memory error");
                }
                resultArray[i] = receivePackage.Package[0];
            }
            return resultArray;
        }

        /// <summary>
        /// Formats the version from bank 0 offsets 9 and 10 as major.minor with two minor digits,
        /// e.g. 2 and 5 give 2.05. A failure on bank 0 throws out of the method, while any failure
        /// on bank 0x1A only sets DaliBusPowerSupplyState to 0xFF.
        /// </summary>
        public void ReadMemBank0InitParameter(DaliDeviceParameter daliDeviceParameter)
        {
            var shortAddress = daliDeviceParameter.ShortAddress;
            var memBank0 = ReadMemoryBank((byte) shortAddress, 0);
            if (memBank0 != null)
            {
                daliDeviceParameter.DeviceVerion = memBank0[9] + "." + memBank0[10].ToString("D2");
            }
            try
            {
                var memBank26 = ReadMemoryBank((byte) shortAddress, 0x1A);
                // A bank too short to hold offset 39 records 0xFF, meaning "no supply state". Any
                // exception reading bank 0x1A is treated the same way.
                if (memBank26 != null && memBank26.Length >= (39 + 1))
                {
                    daliDeviceParameter.DaliBusPowerSupplyState = memBank26[39];
                }
                else
                {
                    daliDeviceParameter.DaliBusPowerSupplyState = 0xFF;
                }
            }
            catch (Exception)
            {
                daliDeviceParameter.DaliBusPowerSupplyState = 0xFF;
            }
        }

        #region 查询硬件参数

        /// <summary>
        /// Uses the same bank 0 format as ReadMemBank0InitParameter; version starts empty, and a
        /// failed bank read throws CommunicationException before it is set.
        /// </summary>
        public void ReadFirmwareVersion(byte shortAddress, out string version)
        {
            var memBank0 = ReadMemoryBank(shortAddress, 0);
            version = "";
            if (memBank0 != null)
            {
                version = memBank0[9] + "." + memBank0[10].ToString("D2");
            }
        }
        #endregion

        #region dali 调光曲线
        /// <summary>
        /// Reads the curve with device type 6 enabled; a reply above 1 throws, while a missing or
        /// non-valid reply returns with DimmingCurve unchanged.
        /// </summary>
        public ReceiveAppPackage QueryDimmingCurve(DaliDeviceParameter daliDeviceParameter)
        {
            EnableDeviceType(6);
            var frame = BuildNormalCommandPackage((byte)daliDeviceParameter.ShortAddress, QUERY_DIMMING_CURVE, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL, MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if (receivePackage != null && receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid && receivePackage.Package != null)
            {
                if (receivePackage.Package[0] > 1)
                { throw new CommunicationException("Invalid dimming curve"); }
                daliDeviceParameter.DimmingCurve = receivePackage.Package[0];
            }
            return receivePackage;
        }

        /// <summary>
        /// A reply above 27 throws; a missing or non-valid reply stores 0xFF, which SetFastFadeTime
        /// treats as nothing to write.
        /// </summary>
        public ReceiveAppPackage QueryFastFadeTime(DaliDeviceParameter daliDeviceParameter)
        {
            EnableDeviceType(6);
            var frame = BuildNormalCommandPackage((byte)daliDeviceParameter.ShortAddress, QUERY_FAST_FADE_TIME, ControlMode.UnicastMode);
            var receivePackage = SendOrReceivePackage(frame, BACKWARD_FRAME_TIME_INTERVAL, MacProtocolFrameImplement.MacFrameType.DaliNormalCmd, 0);
            if (receivePackage != null && receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageValid && receivePackage.Package != null)
            {
                if (receivePackage.Package[0] > 27)
                { throw new CommunicationException("Invalid fast fade time value"); }
                daliDeviceParameter.FastFadeTime = receivePackage.Package[0];
            }
            else
                daliDeviceParameter.FastFadeTime = 0xFF;
            return receivePackage;
        }
        #endregion

        #region 电流
        /// <summary>
        /// Reads bank 0x11: channel count at offset 7, maximum current from offsets 5 and 6 and
        /// minimum from offsets 8 and 9, both big-endian, e.g. 0x05 and 0xDC give 1500. More than 2
        /// channels clears the current fields and throws. Every channel gets the same minimum and
        /// maximum strings.
        /// </summary>
        public byte[] ReadCurrentRangeInfo(DaliDeviceParameter daliDeviceParameter, out int maxCurrent, out int minCurrent, out int channelNum)
        {
            var membank16 = ReadMemoryBank((byte)daliDeviceParameter.ShortAddress, 0x11);
            if (membank16 == null)
            {
                daliDeviceParameter.MaxCurrent = null;
                daliDeviceParameter.MinCurrent = null;
                daliDeviceParameter.Current = null;
                throw new CommunicationException("read membank 16 error");
            }
            channelNum = membank16[7];
            maxCurrent = membank16[5];
            maxCurrent <<= 8;
            maxCurrent |= membank16[6];
            minCurrent = membank16[8];
            minCurrent <<= 8;
            minCurrent |= membank16[9];
            daliDeviceParameter.MaxCurrent = new String[channelNum];
            daliDeviceParameter.MinCurrent = new String[channelNum];
            daliDeviceParameter.ChannelNum = channelNum;
            if (channelNum > 2)
            {
                daliDeviceParameter.ChannelNum = 0;
                daliDeviceParameter.MaxCurrent = null;
                daliDeviceParameter.MinCurrent = null;
                daliDeviceParameter.Current = null;
                throw new CommunicationException("now not support channel num > 4");
            }
            for (int i = 0; i < channelNum; i++)
            {
                daliDeviceParameter.MaxCurrent[i] = maxCurrent.ToString();
                daliDeviceParameter.MinCurrent[i] = minCurrent.ToString();
            }
            return membank16;
        }

        /// <summary>
        /// Needs ChannelNum from ReadCurrentRangeInfo and throws when it is 0. Bank 0x12 holds one
        /// big-endian 16-bit current per channel from offset 3, so channel 0 uses offsets 3 and 4
        /// and channel 1 offsets 5 and 6. The whole bank is returned so WriteDeivceCurrent can edit
        /// it and write it back.
        /// </summary>
        public byte[] ReadCurrentInfor(DaliDeviceParameter daliDeviceParameter)
        {
            var count = daliDeviceParameter.ChannelNum;
            if (count == 0)
            {
                throw new CommunicationException("channel num is 0");
            }
            var membank17 = ReadMemoryBank((byte)daliDeviceParameter.ShortAddress, 0x12);
            if (membank17 == null)
            {
                daliDeviceParameter.Current = null;
                throw new CommunicationException("read membank 17 error");
            }
            daliDeviceParameter.Current = new String[count];
            var offset = 3;
            for (int i = 0; i < count; i++)
            {
                int current = membank17[offset++];
                current <<= 8;
                current |= membank17[offset++];
                daliDeviceParameter.Current[i] = current.ToString();
            }
            return membank17;
        }

        public void ReadDeivceCurrent(DaliDeviceParameter daliDeviceParameter)
        {
            // Operating mode 0xFF is set around the bank reads and set back to 0 afterwards, also
            // when a read throws.
            SetDeviceOperateMode(daliDeviceParameter, 0xff);
            try
            {
                int ch = 0, maxCurrent = 0, minCurrent = 0;
                // The range read must come first because it sets ChannelNum, which the current
                // read depends on.
                ReadCurrentRangeInfo(daliDeviceParameter, out maxCurrent, out minCurrent, out ch);
                ReadCurrentInfor(daliDeviceParameter);
            }
            finally
            {
                SetDeviceOperateMode(daliDeviceParameter, 0);
            }
        }

        /// <summary>
        /// Returns bank 0x1A only if it reaches offset 39; otherwise it sets
        /// DaliBusPowerSupplyState to 0xFF and returns null.
        /// </summary>
        public byte[] ReadDaliBusPowerSupplyState(DaliDeviceParameter daliDeviceParameter)
        {
            var membank26 = ReadMemoryBank((byte)daliDeviceParameter.ShortAddress, 0x1A);
            if ((membank26 == null) || (membank26.Length < 40))
            {
                daliDeviceParameter.DaliBusPowerSupplyState = 0xFF;
                return null;
            }
            return membank26;
        }

        /// <summary>
        /// Switches to mode 0xFF, reloads bank 0x12, range-checks each new current, writes the
        /// values big-endian from offset 3, copies the strings into Current, saves persistent
        /// variables and returns to mode 0; a power supply state other than 0xFF is then written
        /// too. Example: 1500 is written as 0x05 0xDC.
        /// </summary>
        public void WriteDeivceCurrent(DaliDeviceParameter daliDeviceParameter, String[] currentArray)
        {
            var i = 0;
            SetDeviceOperateMode(daliDeviceParameter, 0xff);
            var membank17 = ReadCurrentInfor(daliDeviceParameter);
            var offset = 3;
            foreach (var currentString in currentArray)
            {
                // i stays 0 in this loop, so every value is checked against the first channel's
                // limits; ReadCurrentRangeInfo stores the same limits for all channels.
                var minCurrent = Convert.ToInt32(daliDeviceParameter.MinCurrent[i]);
                var maxCurrent = Convert.ToInt32(daliDeviceParameter.MaxCurrent[i]);
                var currentVal = Convert.ToInt32(currentString);
                if (currentVal < minCurrent || currentVal > maxCurrent)
                {
                    throw new ArgumentException("wrong current");
                }
                membank17[offset++] = (byte)(currentVal >> 8);
                membank17[offset++] = (byte)currentVal;
            }
            // Array index equals bank offset because ReadMemoryBank stores offset i at index i, so
            // source and bank offsets are both 3, with two bytes per value.
            WriteMemBank(daliDeviceParameter, 0x12, 3, membank17, 3, currentArray.Length * 2);
            i = 0;
            // Copies ChannelNum entries, so currentArray needs at least that many.
            for (; i < daliDeviceParameter.ChannelNum; i++)
            {
                daliDeviceParameter.Current[i] = currentArray[i];
            }
            SavePersistMode(daliDeviceParameter);
            SetDeviceOperateMode(daliDeviceParameter, 0);
            if (daliDeviceParameter.DaliBusPowerSupplyState != 0xFF)
            {
                WriteDaliBusPowerSupplyState(daliDeviceParameter);
            }
        }

        /// <summary>
        /// Writes the single byte at bank 0x1A offset 39 inside mode 0xFF, reusing the bank just
        /// read so that index 39 is offset 39, then saves persistent variables and returns to mode
        /// 0.
        /// </summary>
        public void WriteDaliBusPowerSupplyState(DaliDeviceParameter daliDeviceParameter)
        {
            SetDeviceOperateMode(daliDeviceParameter, 0xff);
            var membank26 = ReadDaliBusPowerSupplyState(daliDeviceParameter);
            membank26[39] = daliDeviceParameter.DaliBusPowerSupplyState;
            WriteMemBank(daliDeviceParameter, 0x1A, 39, membank26, 39, 1);
            SavePersistMode(daliDeviceParameter);
            SetDeviceOperateMode(daliDeviceParameter, 0);
        }

        #endregion

        /// <summary>
        /// QueryGroupH and QueryGroupL already throw CommunicationException on no reply; any other
        /// non-valid ack is turned into InvalidOperationException here, and GroupH is stored before
        /// GroupL is read.
        /// </summary>
        public void ReadDaliDeviceGroup(DaliDeviceParameter daliDeviceParameter)
        {
            var groupH = QueryGroupH((byte) daliDeviceParameter.ShortAddress);
            if ((groupH == null) || (groupH.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new InvalidOperationException("read group H wrong");
            }
            daliDeviceParameter.GroupH = groupH.Package[0];
            var groupL = QueryGroupL((byte) daliDeviceParameter.ShortAddress);
            if ((groupL == null) || (groupL.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                throw new InvalidOperationException("read group L wrong");
            }
            daliDeviceParameter.GroupL = groupL.Package[0];
        }

        /// <summary>
        /// Reads all 16 scene levels in order; the first non-valid reply throws and leaves the
        /// earlier scenes already stored.
        /// </summary>
        public void ReadDeviceScene(DaliDeviceParameter daliDeviceParameter)
        {
            for (var i = 0; i < 16; i++)
            {
                var result = QueryScene((byte) daliDeviceParameter.ShortAddress, i);
                if ((result == null) || (result.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
                {
                    throw new InvalidOperationException("read scene wrong");
                }
                daliDeviceParameter.SetScene(i, result.Package[0]);
            }
        }

        /// <summary>
        /// Device type 8 gear reporting colour type 0x02 takes the colour temperature path and
        /// returns; all other gear, including type 8 with another colour type, gets the plain level
        /// sequence. DeviceType must be read before, as InitDaliDevicesParameter does.
        /// </summary>
        public void ReadBasicParameter(DaliDeviceParameter daliDeviceParameter)
        {
            if (daliDeviceParameter.DeviceType == 8)
            {
                int colorType = QueryColorType(daliDeviceParameter);
                if (colorType == 0x02)
                {
                    QueryTCBasicParameter(daliDeviceParameter);
                    return;
                }
            }
            QueryRandomAddress(daliDeviceParameter);
            QueryActualLevel(daliDeviceParameter);
            QueryMaxLevel(daliDeviceParameter);
            QueryMinLevel(daliDeviceParameter);
            QueryFade(daliDeviceParameter);
            QueryPowerOnLevel(daliDeviceParameter);
            QueryFailureLevel(daliDeviceParameter);
            // query dimming curve and fast fade time
            QueryDimmingCurve(daliDeviceParameter);
            QueryFastFadeTime(daliDeviceParameter);
        }

        /// <summary>
        /// Writes levels and fades, then power-on and failure levels either plain or with colour
        /// temperature, then the four colour limits for device type 8 with colour type 2 only, and
        /// finally dimming curve and fast fade time. ColorType has to come from an earlier read for
        /// the colour branches to be taken.
        /// </summary>
        public void WriteBasicParameter(DaliDeviceParameter daliDeviceParameter)
        {
            StoreMaxLevel(daliDeviceParameter);
            StoreMinLevel(daliDeviceParameter);
            StoreFadeRate(daliDeviceParameter);
            StoreFadeTime(daliDeviceParameter);
            if (!(daliDeviceParameter.DeviceType == 8 &&
                daliDeviceParameter.ColorType == 2))
            {
                StorePowerOnLevel(daliDeviceParameter);
            }
            else
            {
                StoreTCPowerOnLevel(daliDeviceParameter);
            }
            if (!(daliDeviceParameter.DeviceType == 8 &&
                daliDeviceParameter.ColorType == 2))
            {
                StoreFailureLevel(daliDeviceParameter);
            }
            else
            {
                StoreTCSystemFailureLevel(daliDeviceParameter);
            }
            if (daliDeviceParameter.DeviceType == 8 &&
                daliDeviceParameter.ColorType == 2)
            {
                StoreTCPhyWarmValue(daliDeviceParameter);
                StoreTCPhyCoolValue(daliDeviceParameter);
                StoreTCWarmValue(daliDeviceParameter);
                StoreTCCoolValue(daliDeviceParameter);
            }
            SetDimmingCurve(daliDeviceParameter);
            SetFastFadeTime(daliDeviceParameter);
        }

        /// <summary>
        /// Basic, group and scene reads let exceptions through. A CommunicationException while
        /// reading currents clears the current fields and the read goes on; any exception while
        /// reading the two custom banks clears both custom objects.
        /// </summary>
        public void ReadAllParameter(DaliDeviceParameter daliDeviceParameter)
        {
            ReadBasicParameter(daliDeviceParameter);
            ReadDaliDeviceGroup(daliDeviceParameter);
            ReadDeviceScene(daliDeviceParameter);
            try
            {
                ReadDeivceCurrent(daliDeviceParameter);
            }
            catch (CommunicationException)
            {
                daliDeviceParameter.MaxCurrent = null;
                daliDeviceParameter.ChannelNum = 0;
                daliDeviceParameter.MinCurrent = null;
                daliDeviceParameter.Current = null;
            }
            try
            {
                ReadCheckAll(daliDeviceParameter);
                ReadlCLO(daliDeviceParameter);
            }
            catch (Exception)
            {
                daliDeviceParameter.DaliCpCheckAll = null;
                daliDeviceParameter.DaliCpClo = null;
            }
           
        }

        /// <summary>
        /// Order matters: bank 0 first, then the device type, which ReadAllParameter uses to choose
        /// the colour path. Without a reply carrying data, DeviceType keeps its previous value.
        /// </summary>
        public void InitDaliDevicesParameter(DaliDeviceParameter daliDeviceParameter)
        {
            ReadMemBank0InitParameter(daliDeviceParameter);
            var receivePackage = QueryDeviceType((byte) daliDeviceParameter.ShortAddress);
            if ((receivePackage != null) && (receivePackage.Package != null))
            {
                daliDeviceParameter.DeviceType = receivePackage.Package[0];
            }
            ReadAllParameter(daliDeviceParameter);
        }

        private enum SearchAddressType
        {
            HighAddress,
            MidAddress,
            LowAddress,
            AllAddress
        }

        /// <summary>
        /// Outcome of DiscoverDevices; only UpperPosition, meaning no gear answered either probe,
        /// ends the auto addressing loop.
        /// </summary>
        private enum SearchAddressResult
        {
            LowerPosition,
            MidPosition,
            UpperPosition
        }

        /// <summary>
        /// Picks the lowest short address that no device in the list has, programs it into the
        /// selected device and withdraws that device from the search. It returns null once 64
        /// addresses are used. The new device is read in full before it is added to the list.
        /// </summary>
        private DaliDeviceParameter AllocShortAddress()
        {
            byte shortAddress = 0;
            // Example: with addresses 0, 1 and 3 already in the list, the loop stops at 2.
            for (shortAddress = 0; shortAddress < 64; shortAddress++)
            {
                if (!shortAddressList.Cast<DaliDeviceParameter>().Any(p => p.ShortAddress == shortAddress))
                {
                    break;
                }
            }
            if (shortAddress == 64)
            {
                return null;
            }
            ProgramShortAddress(shortAddress);
            QueryShortAddress(0);
            // Withdrawing takes the newly addressed gear out of later COMPARE rounds, so the next
            // search finds the next-lowest random address.
            WithdrawDevices(0xff);
            var daliDeviceParameter = new DaliDeviceParameter(DaliDeviceParameter.DaliDeviceParameterType.unicastType);
            daliDeviceParameter.ShortAddress = shortAddress;
            // Reading the device may throw; the exception then propagates before the device is
            // added to the list, although its short address is already programmed.
            InitDaliDevicesParameter(daliDeviceParameter);
            shortAddressList.Add(daliDeviceParameter);
            return daliDeviceParameter;
        }

        /// <summary>
        /// Clears the list, loads DTR with 0xFF and stores it as short address by broadcast twice,
        /// then sends the same store to each short address 0 to 63, reporting progress as (i, 64).
        /// A true callback return stops the loop early. DTR is loaded once, and every later frame
        /// relies on it still holding 0xFF.
        /// </summary>
        public void DeleteAllAddressedDevices(Func<int, int, bool> processCallback)
        {
            shortAddressList.Clear();
            SetDTRValue(0xff);
            // Address 0xFF passes ConvertDaliAddress unchanged, so this frame goes out as a
            // broadcast.
            var sendFrame = BuildNormalCommandPackage(0xff, STORE_SHORT_ADD, ControlMode.UnicastMode);
            SendNoRespondPackage(sendFrame, FORWARD_FRAME_TIME_INTERVAL);
            Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
            SendNoRespondPackage(sendFrame, FORWARD_FRAME_TIME_INTERVAL);
            for (var i = 0; i < 64; i++)
            {
                sendFrame = BuildNormalCommandPackage((byte) i, STORE_SHORT_ADD, ControlMode.UnicastMode);
                SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
                Thread.Sleep(FORWARD_FRAME_TIME_INTERVAL/2);
                SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);

                if (processCallback != null)
                {
                    var result = processCallback(i, 64);
                    if (result)
                        return;
                }
            }
        }

        /// <summary>
        /// Polls short addresses 0 to 63 with QUERY CONTROL GEAR and lists each one that answers
        /// with data. The callback, called without a null check, gets the new entry or null, the
        /// index and 64; returning true stops the scan. A CommunicationException at an address is
        /// ignored and the callback is skipped for it.
        /// </summary>
        public void QueryAddressedDevices(Func<DaliDeviceParameter, int, int, bool> processCallback)
        {
            shortAddressList.Clear();
            bool shouldExit;
            for (var i = 0; i < 64; i++)
            {
                try
                {
                    var receivePackage = QueryBallast((byte) i);
                    if ((receivePackage != null) && (receivePackage.Package != null))
                    {
                        var daliDeviceParameter = new DaliDeviceParameter((byte) i,
                            DaliDeviceParameter.DaliDeviceParameterType.unicastType);
                        shortAddressList.Add(daliDeviceParameter);
                        shouldExit = processCallback(daliDeviceParameter, i, 64);
                    }
                    else
                    {
                        shouldExit = processCallback(null, i, 64);
                    }
                    if (shouldExit)
                        return;
                }
                catch (CommunicationException)
                {
                }
            }
        }

                /// <summary>
                /// Ends any open session, enters initialise (0x00 for all gear when addressType is
                /// true, 0xFF for gear without a short address otherwise) and randomises. Each
                /// round checks whether any gear still answers, derives the lowest random address
                /// byte by byte, loads it as the search address and lets AllocShortAddress program,
                /// withdraw and read that gear. When no gear answers, TERMINATE closes the session.
                /// </summary>
                public void AutoAddressDevices(bool addressType, Func<byte, byte, byte, bool> processCallback,
                    Func<DaliDeviceParameter, bool> AutoAddressCallback)
        {
            int maximumAddress, minimumAddress;
            maximumAddress = 0xFFFFFF;
            minimumAddress = 0;
            EnterTerminateState(0xFF);
            if (addressType)
            {
                EnterInitialiseState(0x00);
            }
            else
            {
                EnterInitialiseState(0xFF);
            }
            GenerateRandomNumber(0xff);
            while (true)
            {
                // Per-round reset: the search starts again from the full range and the progress
                // callback first sees 0xFF for all three bytes; its return value is not used at
                // this point.
                maximumAddress = 0xFFFFFF;
                minimumAddress = 0;
                upperSearchAddress = 0xFF;
                lowerSearchAddress = 0xFF;
                midSearchAddress = 0xFF;
                if (processCallback != null)
                {
                    processCallback(0xff, 0xff, 0xff);
                }
                var searchAddressResult = DiscoverDevices(minimumAddress, maximumAddress);
                // Middle and low bytes go to 0 before the high-byte search, so gear with high byte
                // h and lower bytes not both zero compares true only from h + 1 up, and the search
                // returns h.
                SearchAddressM(0x00);
                SearchAddressL(0x00);
                if (searchAddressResult == SearchAddressResult.UpperPosition)
                {
                    break;
                }
                var highestRandomAddress = DiscoverRandomAddress(CheckHighRandomAddress, processCallback);
                // Each found byte is fixed before the next byte is searched; the low byte stays 0
                // during the middle search.
                SearchAddressH((byte) highestRandomAddress);
                var midRandomAddress = DiscoverRandomAddress(CheckMidRandomAddress, processCallback);
                SearchAddressM((byte) midRandomAddress);
                var lowestRandomAddress = DiscoverRandomAddress(CheckLowRandomAddress, processCallback);
                // Carry step. The low search returns one below the low byte, so adding 1 restores
                // it, e.g. random 200/5/16 ends with L = 15 + 1 = 16. When the low byte is 0 and
                // the middle is not, no low value compares true, the low search gives 0xFF and the
                // middle result is one below the true middle byte, so it is raised by 1 and L set
                // to 0: random 200/5/0 gives M = 4 + 1. A middle result of 0xFF raises the high
                // byte likewise.
                if (lowestRandomAddress == 0xff)
                {
                    if (midRandomAddress == 0xff)
                    {
                        highestRandomAddress += 1;
                        SearchAddressH((byte) highestRandomAddress);
                    }
                    midRandomAddress += 1;
                    SearchAddressM((byte) midRandomAddress);
                    SearchAddressL(0);
                }
                else
                {
                    SearchAddressL((byte) (lowestRandomAddress + 1));
                }
                Thread.Sleep(10);
                var daliDeviceParameter = AllocShortAddress();
                Thread.Sleep(10);
                if (AutoAddressCallback != null)
                {
                    // The callback receives null when all 64 short addresses are taken; its return
                    // value is not used.
                    AutoAddressCallback(daliDeviceParameter);
                    Thread.Sleep(10);
                }
            }
            EnterTerminateState(0xFF);
        }

        #endregion

        #region 模块固件下载

        /// <summary>
        /// Sends the two enter-update special commands, each twice, with the target's encoded
        /// address and bit 0 cleared, waits 3 s, switches rates, sends the reset application
        /// package and switches rates again. For ShortAddress 0xFF the whole sequence runs three
        /// times.
        /// </summary>
        public override void EnterDownloadFirmwareMode(DeviceParameter downloadDevice, byte[] frame,
            int timeout, int repeat = 0)
        {
            var downloadDaliDevice = (DaliDeviceParameter)downloadDevice;
            var sendFrame = BuildSpecialCommandPackage(UPDATA_DALI,
                ConvertDaliAddress((byte)downloadDaliDevice.ShortAddress, ControlMode.UnicastMode));
            // The reset package is built once, with the raw ShortAddress, and reused in every
            // round.
            var app = PackApplicationPackage((byte)downloadDaliDevice.ShortAddress, DALI_UPDATA_RESET, null);
            if (downloadDaliDevice.ShortAddress == 0xff)
            {
                var waitTime = 3;
                while (waitTime > 0)
                {
                    // Every round starts again from the first enter-update command.
                    sendFrame = BuildSpecialCommandPackage(UPDATA_DALI,
                        ConvertDaliAddress((byte)downloadDaliDevice.ShortAddress, ControlMode.UnicastMode));
                    // Clearing bit 0 turns short address 5 from 0x0B into 0x0A, and the broadcast
                    // 0xFF into 0xFE.
                    sendFrame[1] &= (0xFF - 0x01);
                    SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
                    SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
                    sendFrame = BuildSpecialCommandPackage(UPDATA_DALI_SEC,
                        ConvertDaliAddress((byte)downloadDaliDevice.ShortAddress, ControlMode.UnicastMode));
                    sendFrame[1] &= (0xFF - 0x01);
                    SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
                    SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
                    Thread.Sleep(3000);
                    ModifyDownloadRate(downloadDevice, (byte)downloadDaliDevice.ShortAddress);
                    SendOrReceivePackage(app, timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 0);
                    ModifyDownloadRate(downloadDevice, (byte)downloadDaliDevice.ShortAddress);
                    waitTime--;
                }
            }
            else
            {
                sendFrame[1] &= (0xFF - 0x01);
                SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
                SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
                sendFrame = BuildSpecialCommandPackage(UPDATA_DALI_SEC,
                ConvertDaliAddress((byte)downloadDaliDevice.ShortAddress, ControlMode.UnicastMode));
                sendFrame[1] &= (0xFF - 0x01);
                SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
                SendNoRespondPackage(sendFrame, BACKWARD_FRAME_TIME_INTERVAL);
                Thread.Sleep(3000);
                ModifyDownloadRate(downloadDevice, (byte)downloadDaliDevice.ShortAddress);
                SendOrReceivePackage(app, timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 0);
                ModifyDownloadRate(downloadDevice, (byte)downloadDaliDevice.ShortAddress);
            }
        }

        /// <summary>
        /// Maps ShortAddress 255 to 64 for the application packages. Broadcast sends exit and then
        /// reset at least three times each, or repeat times when that is larger; unicast sends each
        /// once. RECALL MAX then goes out twice to ShortAddress, by broadcast when it is 0xFF.
        /// </summary>
        public override void ExitDownloadFirmwareMode(DeviceParameter downloadDevice, int timeout, int repeat)
        {
            var downloadDaliDevice = (DaliDeviceParameter)downloadDevice;
            var shortAddress = (byte)0xFF;
            if (downloadDaliDevice.ShortAddress == 255)
            {
                shortAddress = 64;
            }
            else
            {
                shortAddress = (byte)downloadDaliDevice.ShortAddress;
            }
            byte[] app;
            if (downloadDaliDevice.ShortAddress == 0xff)
            {
                app = PackApplicationPackage(shortAddress, DALI_EXIT_DOWNLOAD_MODE, null);
                var sendRepeat = repeat;
                if (sendRepeat < 3)
                    sendRepeat = 3;
                for (var i = 0; i < sendRepeat; i++)
                {
                    SendOrReceivePackage(app, timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 0);
                }
                app = PackApplicationPackage(shortAddress, DALI_UPDATA_RESET, null);
                for (var i = 0; i < sendRepeat; i++)
                {
                    SendOrReceivePackage(app, timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 0);
                }
            }
            else
            {
                app = PackApplicationPackage(shortAddress, DALI_EXIT_DOWNLOAD_MODE, null);
                SendOrReceivePackage(app, timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 0);
                app = PackApplicationPackage(shortAddress, DALI_UPDATA_RESET, null);
                SendOrReceivePackage(app, timeout, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 0);
            }
            MaxCommand(downloadDaliDevice);
            MaxCommand(downloadDaliDevice);
        }

        /// <summary>
        /// Chooses 32-byte packages when the reply has no payload or exactly 2 payload bytes and
        /// its command is not 0xBE; every other reply selects 64.
        /// </summary>
        public override int GetDownloadFirmwarePackageNewSize(DeviceParameter downloadDevice,
            ReceiveAppPackage receivePackage, int sendFrame)
        {
            if (((receivePackage.Package == null) || (receivePackage.Package.Length == 2)) &&
                (receivePackage.command != 0xBE))
            {
                return 32;
            }
            return 64;
        }

        /// <summary>
        /// Sends one firmware frame as a DaliUpgradeCmd application package, with package address
        /// 64 for broadcast; frame 1 always gets a 6000 ms timeout. Broadcast sends repeat + 1
        /// copies, at least 3 for frame 1, never throws and returns the last reply, possibly null.
        /// Unicast passes repeat on and throws InvalidOperationException on no reply unless
        /// IsBroadcastDevice is true.
        /// </summary>
        public override ReceiveAppPackage SendUpgradeFirmwareFrame(DeviceParameter downloadDevice, int frameNum,
            byte[] content, int timeout, int repeat = 0)
        {
            var downloadDaliDevice = (DaliDeviceParameter)downloadDevice;
            var shortAddress = (byte)0xFF;
            if (frameNum == 1)
            {
                timeout = 6000;
            }
            if (downloadDaliDevice.ShortAddress == 0xff)
            {
                shortAddress = 64;
            }
            else
            {
                shortAddress = (byte)downloadDaliDevice.ShortAddress;
            }
            var app = PackApplicationPackage(shortAddress, DALI_UPDATA_DOWNLOAD, content);
            ReceiveAppPackage receivePackage;
            if (downloadDaliDevice.ShortAddress == 0xff)
            {
                receivePackage = null;
                var sendRepeat = repeat+1;
                if (frameNum == 1)
                {
                    if (sendRepeat < 3)
                        sendRepeat = 3;
                }
                else
                {

                    // Later broadcast frames sent with the 250 ms timeout drop to 150 ms when the
                    // package is shorter than 64 bytes.
                    if (timeout == 250)
                    {
                        if (app.Length < 64)
                        {
                            timeout = 150;
                        }
                    }
                }
                for (var i = 0; i < sendRepeat; i++)
                {
                    receivePackage = SendOrReceivePackage(app, timeout,
                        MacProtocolFrameImplement.MacFrameType.DaliUpgradeCmd, 0);
                   
                   // Frame 1 sent by broadcast waits 2080 ms after each copy; download speed index
                   // 0 adds 60 ms after every send, on this path and on the unicast path.
                   if ((frameNum == 1) && (shortAddress == 64))
                      Thread.Sleep(2080);
                    if (downloadDaliDevice.DownloadSpeed == 0)
                        Thread.Sleep(60);
                }
                return receivePackage;
            }
            receivePackage = SendOrReceivePackage(app, timeout, MacProtocolFrameImplement.MacFrameType.DaliUpgradeCmd, repeat);
            if ((receivePackage == null) || (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull))
            {
               if(!downloadDaliDevice.IsBroadcastDevice())
                throw new InvalidOperationException("Can not receive response");
            }
            if ((frameNum == 1) && (shortAddress == 64))
                Thread.Sleep(2080);
            if (downloadDaliDevice.DownloadSpeed == 0)
              Thread.Sleep(60);
            return receivePackage;
        }

        /// <summary>
        /// Sends the firmware information package with a fixed 1000 ms timeout, three times for
        /// broadcast and once otherwise. A reply whose first two payload bytes are 0 and 1 sets
        /// DownloadTimeout to 500 ms; no reply throws unless IsBroadcastDevice is true.
        /// </summary>
        public override void SendDownloadFirmwareInfor(DeviceParameter downloadDevice, byte[] firmwareInfor,
            int timeout, int repeat = 0)
        {
            var downloadDaliDevice = (DaliDeviceParameter)downloadDevice;
            var shortAddress = (byte)0xFF;
            if (downloadDaliDevice.ShortAddress == 0xff)
            {
                shortAddress = 64;
            }
            else
            {
                shortAddress = (byte)downloadDaliDevice.ShortAddress;
            }
            var app = PackApplicationPackage(shortAddress, DALI_UPDATA_INFO, firmwareInfor);
            if (downloadDaliDevice.ShortAddress == 0xff)
            {
                var sendRepeat = 3;
                while (sendRepeat > 0)
                {
                    var receivePackage = SendOrReceivePackage(app, 1000,
                        MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, repeat);
                    if ((receivePackage == null) || (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull))
                    {
                        if (!downloadDaliDevice.IsBroadcastDevice())
                            throw new InvalidOperationException("Can not receive response");
                    }
                    else
                    {
                        if ((receivePackage.Package[0] == 0) && (receivePackage.Package[1] == 1))
                        {
                            downloadDevice.DownloadTimeout = 500;
                        }
                    }
                    sendRepeat--;
                }
            }
            else
            {
                var receivePackage = SendOrReceivePackage(app, 1000, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, repeat);
                if ((receivePackage == null) || (receivePackage.AckCode == ReceiveAppPackage.PackageAck.PackageNull))
                {
                    if (!downloadDaliDevice.IsBroadcastDevice())
                        throw new InvalidOperationException("Can not receive response");
                }
                else
                {
                    if ((receivePackage.Package[0] == 0) && (receivePackage.Package[1] == 1))
                    {
                        downloadDevice.DownloadTimeout = 500;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the rate DownloadSpeedSelect[DownloadSpeed] as two big-endian bytes with package
        /// address 0, e.g. 4800 becomes 0x12 0xC0, with a 60 ms timeout and repeat 1. Returns false
        /// when there is no rate table or no valid reply.
        /// </summary>
        public bool ModifySmartKeyRate(DeviceParameter downloadDevice)
        {
            if (downloadDevice.DownloadSpeedSelect == null)
                return false;
            var speed = downloadDevice.DownloadSpeedSelect[downloadDevice.DownloadSpeed];
            var app = PackApplicationPackage(0, MODIFY_DOWNLOAD_RATE, new[] { (byte)(speed >> 8), (byte)speed });
            var receivePackage = SendOrReceivePackage(app, 60, MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 1);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same payload as ModifySmartKeyRate but with the change-baud command and the device's own
        /// DownloadTimeout as timeout.
        /// </summary>
        public bool ModifyDaliBootRate(DeviceParameter downloadDevice)
        {
            if (downloadDevice.DownloadSpeedSelect == null)
                return false;
            var speed = downloadDevice.DownloadSpeedSelect[downloadDevice.DownloadSpeed];
            var app = PackApplicationPackage(0, DALI_CHANGE_BAUD, new[] { (byte)(speed >> 8), (byte)speed });
            var receivePackage = SendOrReceivePackage(app, downloadDevice.DownloadTimeout,
                MacProtocolFrameImplement.MacFrameType.LEDCodeCmd, 1);
            if ((receivePackage == null) || (receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// For short addresses below 64, the gear's change-baud command is sent after switching
        /// ModifySmartKeyRate to speed index 1, retried at index 2 if the gear gives no valid
        /// reply, and ModifySmartKeyRate finally gets downloadDevice's own speed. From 64 up both
        /// attempts run without checks, 10 ms apart, and true is returned.
        /// </summary>
        public bool ModifyDownloadRate(DeviceParameter downloadDevice, byte shortAddr)
        {
            // A fresh DaliDeviceParameter carries the temporary speed index; its
            // DownloadSpeedSelect comes from that constructor, and ModifySmartKeyRate returns
            // false when it is null.
            DeviceParameter broadcastDevice = new DaliDeviceParameter(DaliDeviceParameter.DaliDeviceParameterType.unicastType);
            if (shortAddr < 64)
            {
                broadcastDevice.DownloadSpeed = 1;
                if (!ModifySmartKeyRate(broadcastDevice))
                {
                    return false;
                }
                if (!ModifyDaliBootRate(downloadDevice))
                {
                    broadcastDevice.DownloadSpeed = 2;
                    if (!ModifySmartKeyRate(broadcastDevice))
                    {
                        return false;
                    }
                    if (!ModifyDaliBootRate(downloadDevice))
                    {
                        ModifySmartKeyRate(downloadDevice);
                        return false;
                    }
                    ModifySmartKeyRate(downloadDevice);
                }
                else
                {
                    ModifySmartKeyRate(downloadDevice);
                }
            }
            else
            {
                Thread.Sleep(10);
                broadcastDevice.DownloadSpeed = 1;
                ModifySmartKeyRate(broadcastDevice);
                Thread.Sleep(10);
                ModifyDaliBootRate(downloadDevice);
                Thread.Sleep(10);
                broadcastDevice.DownloadSpeed = 2;
                ModifySmartKeyRate(broadcastDevice);
                Thread.Sleep(10);
                ModifyDaliBootRate(downloadDevice);
                Thread.Sleep(10);
                ModifySmartKeyRate(downloadDevice);
            }
            return true;
        }
        #endregion

        #region 组件获取固件版本和错误提示的方法实现

        /// <summary>
        /// Returns null; firmware versions are read through ReadFirmwareVersion and
        /// ReadDaliDeviceVersion instead.
        /// </summary>
        public override string GetDeviceVersion()
        {
            return null;
        }

        #region 读取内存库中的固件版本

        /// <summary>
        /// Fills ListVersion with one version per short address, in the same order. A null
        /// ListVersion is replaced by a local list that the caller never sees, so callers must pass
        /// a list to get results; a failed bank read throws and leaves the list partly filled.
        /// </summary>
        public void ReadDaliDeviceVersion(System.Collections.Generic.List<byte> ListShortAddress,
            System.Collections.Generic.List<string> ListVersion)
        {
            if (ListVersion == null)
            {
                ListVersion = new System.Collections.Generic.List<string>();
            }
            else
            {
                ListVersion.Clear();
            }
            string version;
            foreach (var shortAddress in ListShortAddress)
            {
                ReadFirmwareVersion(shortAddress, out version);
                ListVersion.Add(version);
            }
        }
        #endregion

        #endregion

        #region 定制参数的实现
        /// <summary>
        /// Parses bank 0x13 when it has at least 11 entries: offset 2 equal to 0x55 marks it
        /// read-only, offset 3 holds enable bits (bit 0 MTP, bit 1 CLO, bit 2 OTL, bit 3 AST, bit 4
        /// FT), offsets 4 to 6 hold DIS, AST and FT, and offsets 7 to 10 a big-endian 32-bit value.
        /// </summary>
        public void ReadCheckAll(DaliDeviceParameter daliDeviceParameter)
        {
            var check = new CheckAll();
            int shortAddress = daliDeviceParameter.ShortAddress;
            var memBank19 = ReadMemoryBank((byte) shortAddress, 0x13);
            if (memBank19 != null && memBank19.Length >= 11)
            {
                //0  锁定  1  温度控制   2 OLT  3   AST 4  FT  5 DIS 6  校验长度 
                const byte bit = 0x1;
                check.IsReadonly = memBank19[2] == 0x55; //只读
                var enableBits = memBank19[3];
                check.EnableMTP = (enableBits & bit) > 0;
                check.EnableCLO = ((enableBits >> 1) & bit) > 0;
                check.EnableOTL = ((enableBits >> 2) & bit) > 0;
                check.EnableAST = ((enableBits >> 3) & bit) > 0;
                check.EnableFT = ((enableBits >> 4) & bit) > 0;
                check.EnableDIS = true;
                // EnableCheckAll is true when any bit of the byte is set, including bits 5 to 7,
                // which no flag above reads.
                check.EnableCheckAll = enableBits > 0;
                check.DIS = memBank19[4];
                check.AST = memBank19[5];
                check.FT = memBank19[6];
                // BitConverter reads machine order and NetworkToHostOrder then treats the bytes as
                // big-endian, so 00 00 01 00 gives 256 on any machine.
                check.MSB =
                    (uint)
                        System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(
                            new[] { memBank19[7], memBank19[8], memBank19[9], memBank19[10] }, 0));
            }
            else
            {
                daliDeviceParameter.DaliCpCheckAll = null;
            }
                daliDeviceParameter.DaliCpCheckAll = check;
        }
        /// <summary>
        /// Parses bank 0x14 when it has at least 35 entries: offset 2 equal to 0x55 marks it
        /// read-only, offsets 3 to 18 give 16 levels and offsets 19 to 34 give 16 times, appended
        /// to the CLO lists in order.
        /// </summary>
        public void ReadlCLO(DaliDeviceParameter daliDeviceParameter)
        {
            var clo = new CLO();
            var shortAddress = daliDeviceParameter.ShortAddress;
            var memBank20 = ReadMemoryBank((byte) shortAddress, 0x14);
            if (memBank20 != null && memBank20.Length >= 35)
            {
                clo.IsReadonly = memBank20[2] == 0x55;
                for (byte i = 0x03; i <= 0x12; i++)
                {
                    clo.CLOLevelList.Add(memBank20[i]);
                }
                for (byte i = 0x13; i <= 0x22; i++)
                {
                    clo.CLOTimeList.Add(memBank20[i]);
                }
            }
            else 
            {
                daliDeviceParameter.DaliCpClo = null;
            }
            daliDeviceParameter.DaliCpClo = clo;
        }
        /// <summary>
        /// When a CLO object is present, writes 32 of its bank bytes to bank 0x14 from offset 3 and
        /// 8 CheckAll bytes to bank 0x13 from offset 3, saving and returning to mode 0 in between;
        /// DaliCpCheckAll must then be non-null. Persistent variables are saved and mode 0 set at
        /// the end in every case.
        /// </summary>
        public void SaveCLOAndEnergyMeter(DaliDeviceParameter daliDeviceParameter)
        {
            if (daliDeviceParameter.DaliCpClo != null)
            {
                WriteMemBank(daliDeviceParameter, 0x14, 3, daliDeviceParameter.DaliCpClo.GetBankBytes(), 0, 32);
                SavePersistMode(daliDeviceParameter);
                SetDeviceOperateMode(daliDeviceParameter, 0);
                byte[] bankBytes = daliDeviceParameter.DaliCpCheckAll.GetBankBytes();
                WriteMemBank(daliDeviceParameter, 0x13, 3, bankBytes, 0, 8);
            }
            SavePersistMode(daliDeviceParameter);
            SetDeviceOperateMode(daliDeviceParameter, 0);
        }
        #endregion
    }
}

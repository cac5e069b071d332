/*
 * Holds the settings of a single one-wire lighting driver and decides which options the tool may
 * offer for it. Nearly every capability flag, option list and unit conversion branches on
 * DeviceType, which accepts only the eleven DRIVER_ codes, and some also branch on ChannleNumber,
 * the two FirmwareVersion bytes or DimmingCurve. Stored values and user-facing ones are converted
 * in matched pairs: level and percent, ADC count and volts, fade step and milliseconds, level
 * index and colour temperature. DeviceType, and FirmwareVersion where versions are compared, must
 * be assigned before those members are read, because the type field starts at 0, which matches no
 * code.
 */
using System;

namespace SmartKeyTool.ProtocolHandle
{
    public class OneWireDeviceParameter : DeviceParameter
    {
        /// <summary>
        /// UnSupport marks a device that lacks the output; the constructor starts both outputs
        /// there.
        /// </summary>
        public enum PowerOutputType { Disable = 0, Enable = 1, UnSupport = 2 };
        public enum AuxOutputType { Disable = 0, Enable = 1, UnSupport = 2 };
        /// <summary>
        /// Channel count read by DriverCollection, MinCurrent, SupportDmxFadeTime and the 0-10 V
        /// conversions, where a value of 4 selects the four-channel scale.
        /// </summary>
        private int channleNumber;
        public int ChannleNumber
        {
            get { return channleNumber; }
            set { channleNumber = value; }
        }

        /// <summary>
        /// Type codes group by high nibble: 0x1_ for DALI, 0x2_ for 0-10 V and 0x3_ for DMX, as the
        /// names show.
        /// </summary>
        public const int DRIVER_DALI_TYPE6 = 0x10;
        public const int DRIVER_DALI_TYPE8_TC = 0x11;
        public const int DRIVER_DALI_DT6_DT8_TC_TYPE = 0x12;
        public const int DRIVER_DALI_DT8_XY_TYPE = 0x13;
        public const int DRIVER_NEW_DALI_TYPE8_TC8_POWER = 0x14;
        public const int DRIVER_NEW_DALI_TYPE8_TC8 = 0x15;
        public const int DRIVER_NEW_DALI_DT6 = 0x16;
        public const int DRIVER_0_10_V_TYPE = 0x20;
        public const int DRIVER_NEW_0_10_V_TYPE = 0x21;
        public const int DRIVER_DMX_TYPE = 0x30;
        public const int DRIVER_NEW_DMX_TWO_CHANNEL_TYPE = 0x31;

        /// <summary>
        /// Read directly by several members and through DeviceType by others; both see the same
        /// value, and it stays 0 until the validating setter runs.
        /// </summary>
        private int deviceType;

        private int oldDeviceType;
        public int OldDeviceType
        {
            get { return oldDeviceType; }
            set { oldDeviceType = value; }
        }
        private int driverType;
        public int DriverType
        {
            get { return driverType; }
            set { driverType = value; }
        }
        /// <summary>
        /// One entry per channel; for the new 0-10 V type each entry counts 50 ms steps, as
        /// GetFadeTimeValue and SetFadeTimeValue convert it.
        /// </summary>
        private int[] fadeTime;
        public int[] FadeTime
        {
            get { return fadeTime; }
            set { fadeTime = value; }
        }
        private PowerOutputType powerOutput;
        public PowerOutputType PowerOutput
        {
            get { return powerOutput; }
            set { powerOutput = value; }
        }
        private AuxOutputType auxOutput;
        public AuxOutputType AuxOutput
        {
            get { return auxOutput; }
            set { auxOutput = value; }
        }
        private int dmxFadeTime;
        public int DmxFadeTime
        {
            get { return dmxFadeTime; }
            set { dmxFadeTime = value; }
        }

        private CIE1931RGBAttr cie1931RValue;
        public CIE1931RGBAttr CIE1931RValue
        {
            get { return cie1931RValue; }
            set { cie1931RValue = value; }
        }
        private CIE1931RGBAttr cie1931GValue;
        public CIE1931RGBAttr CIE1931GValue
        {
            get { return cie1931GValue; }
            set { cie1931GValue = value; }
        }
        private CIE1931RGBAttr cie1931BValue;

        public CIE1931RGBAttr CIE1931BValue
        {
            get { return cie1931BValue; }
            set { cie1931BValue = value; }
        }
        
        
        private int[] powerOnLevel;
        public int[] PowerOnLevel
        {
            get { return powerOnLevel; }
            set { powerOnLevel = value; }
        }
        private SystemFailureLevel systemFailureLevelSetting;

        public SystemFailureLevel SystemFailureLevelSetting
        {
            get { return systemFailureLevelSetting; }
            set { systemFailureLevelSetting = value; }
        }


        /// <summary>
        /// Each name's position is the DimmingCurve value that LevelToPercent and PercentToLevel
        /// branch on for the DMX and DALI types: for the two-channel DMX type 0 is Linear, 1 Gamma,
        /// 2 Logarithmic, and 3 or anything larger takes the Square branch.
        /// </summary>
        public string[] CurveCollection
        {
            get
            {
                if (deviceType == DRIVER_NEW_DMX_TWO_CHANNEL_TYPE)
                {
                    return new string[] { "Linear", "Gamma", "Logarithmic", "Square" };
                }
                else if (deviceType == DRIVER_DMX_TYPE)
                {
                    return new string[] { "Gamma", "Linear", };
                }
                else
                {
                    return new string[] { "Logarithmic", "Linear", };
                }
            }
        }


        /// <summary>
        /// Lists the driver modes to offer; each entry's position is the driverType value that
        /// PhyCCTEnable and LogicalCCTEnable test, so for the two-channel DMX type index 2 is the
        /// tunable-white mode they accept.
        /// </summary>
        public string[] DriverCollection
        {
            get
            {
                switch (deviceType)
                {
                    case DRIVER_DALI_TYPE6:
                        if (ChannleNumber == 1)
                        {
                            return new string[] { "Dali Solo Driver", };
                        }
                        else if (ChannleNumber == 2)
                        {
                            return new string[] { "Dali Solo Driver", "Dali Dual Driver" };
                        }
                        else if (ChannleNumber == 4)
                        {
                            return new string[] { "Dali Four Driver" };
                        }
                        break;
                    case DRIVER_NEW_DALI_DT6:
                        return new string[] { "Dali Solo Driver", "Dali Dual Driver" };
                    case DRIVER_NEW_DALI_TYPE8_TC8_POWER:
                        // Firmware byte 0 is compared first and byte 1 only when byte 0 is 1:
                        // versions {2, 0} and {1, 11} get all four modes, while {1, 10} gets the
                        // DT8 mode alone. A null FirmwareVersion makes this throw.
                        if (FirmwareVersion[0] > 1)
                        {
                            return new string[] { "DT8 TW Driver With Power", "DT6 TW Driver With Power", "DT6 Dual Driver With Power", "DT6 Solo Driver With Power" };
                        }
                        else if (FirmwareVersion[0] == 1 && FirmwareVersion[1] >= 11)
                        {
                            return new string[] { "DT8 TW Driver With Power", "DT6 TW Driver With Power", "DT6 Dual Driver With Power", "DT6 Solo Driver With Power" };
                        }
                        else
                        {
                            return new string[] { "DT8 TW Driver With Power" };
                        }
                    case DRIVER_NEW_DALI_TYPE8_TC8:
                        if (FirmwareVersion[0] > 1)
                        {
                            return new string[] { "DT8 TW Driver", "DT6 TW Driver", "DT6 Dual Driver", "DT6 Solo Driver" };
                        }
                        else if (FirmwareVersion[0] == 1 && FirmwareVersion[1] >= 11)
                        {
                            return new string[] { "DT8 TW Driver", "DT6 TW Driver", "DT6 Dual Driver", "DT6 Solo Driver" };
                        }
                        else
                        {
                            return new string[] { "DT8 TW Driver" };
                        }
                    case DRIVER_DALI_TYPE8_TC:
                        return new string[] { "Dali TW Driver" };
                    case DRIVER_DALI_DT6_DT8_TC_TYPE:
                        return new string[] { "Dali Solo Driver", "Dali Dual Driver", "Dali TW Driver" };
                    case DRIVER_DALI_DT8_XY_TYPE:
                        return new string[] { "Dali XY Driver" };
                    case DRIVER_0_10_V_TYPE:
                        return new string[] { "0-10 V Driver" };
                    case DRIVER_DMX_TYPE:
                        return new string[] { "DMX Driver" };
                    case DRIVER_NEW_DMX_TWO_CHANNEL_TYPE:
                        return new string[] { "DMX Dual Driver", "DMX Solo Driver", "DMX TW Driver" };
                    case DRIVER_NEW_0_10_V_TYPE:
                        return new string[] { "0-10 V Tunable White Driver", "0-10 V Dim to Warm Driver", "0-10 V Solo Driver", "0-10 V Dual Driver" };
                    
                    default:
                        break;

                }
                // Reached from the unknown-type default and from a DALI type 6 device whose
                // channel count is not 1, 2 or 4.
                throw new ArgumentException("device type parameter exception");

            }
        }

        /// <summary>
        /// Depends on the type alone; PhyCCTEnable narrows it to the driver mode chosen.
        /// </summary>
        public bool SupportPhysicalCCT
        {
            get
            {
                switch (DeviceType)
                {
                    case DRIVER_DALI_TYPE8_TC:
                    case DRIVER_DALI_DT6_DT8_TC_TYPE:
                    case DRIVER_NEW_DALI_TYPE8_TC8_POWER:
                    case DRIVER_NEW_DALI_TYPE8_TC8:
                    case DRIVER_NEW_0_10_V_TYPE:
                    case DRIVER_NEW_DMX_TWO_CHANNEL_TYPE:
                        return true;
                    default:
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// Thirty-two labels for the DMX type only; every other type gets null, not an empty array.
        /// </summary>
        public string[] DmxFadeTimeArray
        {
            get
            {
                switch (this.DeviceType)
                {
                    case OneWireDeviceParameter.DRIVER_DMX_TYPE:
                        return new string[] { "No Fade", "50ms", "100ms","150ms", "200ms", "250ms", "300ms", "350ms", "400ms", "450ms", "500ms", "550ms", "600ms", "650ms", "700ms", "800ms", "900ms","1000ms","1200ms","1500ms","2000ms","2800ms","4000ms","5750ms","8000ms","11250ms","16000ms", "22750ms", "32000ms", "45250ms", "64000ms", "90000ms" };
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// True only for a single-channel device of the DMX type.
        /// </summary>
        public bool SupportDmxFadeTime
        {
            get
            {
                switch (this.DeviceType)
                {
                    case OneWireDeviceParameter.DRIVER_DMX_TYPE:
                        if (channleNumber == 1)
                        {
                            return true;
                        }
                        return false;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// The TC8 types need firmware above 1.9, so {1, 10} qualifies here while DriverCollection
        /// needs {1, 11} for its extra modes.
        /// </summary>
        public bool SupportLogicalCCT
        {
            get
            {
                switch (DeviceType)
                {
                    case DRIVER_NEW_0_10_V_TYPE:
                        return true;
                    case DRIVER_NEW_DALI_TYPE8_TC8_POWER:
                    case DRIVER_NEW_DALI_TYPE8_TC8:
                        if (FirmwareVersion[0] > 1)
                        {
                            return true;
                        }
                        else if (FirmwareVersion[0] == 1 && FirmwareVersion[1] > 9)
                        {
                            return true;
                        }
                        return false;
                    case DRIVER_NEW_DMX_TWO_CHANNEL_TYPE:
                        return true;
                    default:
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// Only the new 0-10 V type qualifies, from firmware {1, 34} or with any byte 0 above 1.
        /// </summary>
        public bool SupportMinVoltage
        {
            get
            {
                switch (DeviceType)
                {
                    case DRIVER_NEW_0_10_V_TYPE:
                        if (FirmwareVersion[0] > 1)
                        {
                            return true;
                        }
                        else if (FirmwareVersion[0] == 1 && FirmwareVersion[1] >= 34)
                        {
                            return true;
                        }
                        return false;
                    default:
                        return false;
                }
            }
        }

        public bool SupportPowerOutput
        {
            get
            {
                switch (DeviceType)
                {
                    case DRIVER_NEW_DALI_TYPE8_TC8_POWER:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public bool SupportAuxOutput
        {
            get
            {
                switch (DeviceType)
                {
                    case DRIVER_NEW_DALI_TYPE8_TC8_POWER:
                    case DRIVER_NEW_DALI_TYPE8_TC8:
                    case DRIVER_NEW_0_10_V_TYPE:
                    case DRIVER_NEW_DMX_TWO_CHANNEL_TYPE:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public bool SupportMaxVoltage
        {
            get
            {
                switch (DeviceType)
                {
                    case DRIVER_0_10_V_TYPE:
                    case DRIVER_NEW_0_10_V_TYPE:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public bool SupportDTW
        {
            get
            {
                switch (DeviceType)
                {
                    case DRIVER_NEW_0_10_V_TYPE:
                        return true;
                    default:
                        return false;
                }
            }

        }

        /// <summary>
        /// True for exactly the six codes without NEW in their names.
        /// </summary>
        public bool NeedEnableSmartKeyPower
        {
            get
            {
                switch (DeviceType)
                {
                    case DRIVER_DALI_TYPE6:
                    case DRIVER_DALI_TYPE8_TC:
                    case DRIVER_DALI_DT6_DT8_TC_TYPE:
                    case DRIVER_DALI_DT8_XY_TYPE:
                    case DRIVER_0_10_V_TYPE:
                    case DRIVER_DMX_TYPE:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public bool SupportCIEPanel
        {
            get
            {
                switch (DeviceType)
                {
                    case OneWireDeviceParameter.DRIVER_DALI_DT8_XY_TYPE:
                        return true;
                    default:
                        return false;
                }
            }

        }

        /// <summary>
        /// Rejects any value outside the eleven codes; because the throw comes before the
        /// assignment, the previous type stays in place.
        /// </summary>
        public int DeviceType
        {
            get { return deviceType; }
            set
            {
                switch (value)
                {
                    case DRIVER_DALI_TYPE6:
                    case DRIVER_DALI_TYPE8_TC:
                    case DRIVER_DALI_DT6_DT8_TC_TYPE:
                    case DRIVER_DALI_DT8_XY_TYPE:
                    case DRIVER_NEW_DALI_TYPE8_TC8_POWER:
                    case DRIVER_NEW_DALI_TYPE8_TC8:
                    case DRIVER_NEW_DALI_DT6:
                    case DRIVER_0_10_V_TYPE:
                    case DRIVER_NEW_0_10_V_TYPE:
                    case DRIVER_DMX_TYPE:
                    case DRIVER_NEW_DMX_TWO_CHANNEL_TYPE:
                        deviceType = value;
                        break;
                    default:
                        throw new ArgumentException("device type parameter exception");
                }
            }
        }

        /// <summary>
        /// Read as two bytes in the version checks, byte 0 before byte 1; it must hold a second
        /// byte whenever byte 0 is 1.
        /// </summary>
        private byte[] firmwareVersion;
        public byte[] FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }
        private string firmwareVersionString;
        public string FirmwareVersionString
        {
            get { return firmwareVersionString; }
            set { firmwareVersionString = value; }
        }
        /// <summary>
        /// Position in CurveCollection for the current type, read by LevelToPercent and
        /// PercentToLevel.
        /// </summary>
        private int dimmingCurve;
        public int DimmingCurve
        {
            get { return dimmingCurve; }
            set { dimmingCurve = value; }
        }
        private int level;
        public int Level
        {
            get { return level; }
            set { level = value; }
        }
        /// <summary>
        /// Round-trips through the conversion of the current type, so a value may not read back
        /// exactly: on the new 0-10 V type with curve 0, 12.34 is stored as 123 and reads back as
        /// 12.3.
        /// </summary>
        public double MinLevelPercent
        {
            get { return LevelToPercent(MinLevel); }
            set { MinLevel = PercentToLevel(value); }
        }
        private int minLevel;
        public int MinLevel
        {
            get { return minLevel; }
            set { minLevel = value; }
        }
        private int[] current;
        public int[] Current
        {
            get { return current; }
            set { current = value; }
        }
        private int[] maxCurrent;
        public int[] MaxCurrent
        {
            get { return maxCurrent; }
            set { maxCurrent = value; }
        }
        /// <summary>
        /// Builds a new array on each read, with ChannleNumber entries each set to 200 for every
        /// accepted type; it throws while the type is still unset.
        /// </summary>
        public int[] MinCurrent
        {
            get
            {
                switch (deviceType)
                {
                    case DRIVER_DALI_TYPE6:
                    case DRIVER_DALI_TYPE8_TC:
                    case DRIVER_DALI_DT6_DT8_TC_TYPE:
                    case DRIVER_DALI_DT8_XY_TYPE:
                    case DRIVER_0_10_V_TYPE:
                    case DRIVER_DMX_TYPE:
                    case DRIVER_NEW_DALI_TYPE8_TC8_POWER:
                    case DRIVER_NEW_DALI_TYPE8_TC8:
                    case DRIVER_NEW_0_10_V_TYPE:
                    case DRIVER_NEW_DALI_DT6:
                    case DRIVER_NEW_DMX_TWO_CHANNEL_TYPE:
                        int[] minCurrent = new int[ChannleNumber];
                        for (int i = 0; i < ChannleNumber; i++)
                        {
                            minCurrent[i] = 200;
                        }
                        return minCurrent;
                    default:
                        throw new ArgumentException("device type parameter exception");
                }
            }
        }
        private int ntcValue;
        public int NTCValue
        {
            get { return ntcValue; }
            set { ntcValue = value; }
        }
        private int maxVoltage;
        public int MaxVoltage
        {
            get { return maxVoltage; }
            set { maxVoltage = value; }
        }
        private int addressNumber;
        public int AddressNumber
        {
            get { return addressNumber; }
            set { addressNumber = value; }
        }
        /// <summary>
        /// Limits are stored as ADC counts; LowerVoltageLimit and UpperVoltageLimit give them in
        /// volts.
        /// </summary>
        private int lowerVoltageADCLimit;
        public int LowerVoltageADCLimit
        {
            get { return lowerVoltageADCLimit; }
            set { lowerVoltageADCLimit = value; }
        }
        private int upperVoltageADCLimit;
        public int UpperVoltageADCLimit
        {
            get { return upperVoltageADCLimit; }
            set { upperVoltageADCLimit = value; }
        }
        /// <summary>
        /// Converted on each read or write with the current type and channel count, so changing
        /// either changes what the same stored count means; types other than 0-10 V throw.
        /// </summary>
        public double LowerVoltageLimit
        {
            get { return ADC0_10VConvertVoltage(LowerVoltageADCLimit); }
            set { LowerVoltageADCLimit = Voltage0_10VConvertADC(value); }
        }
        public double UpperVoltageLimit
        {
            get { return ADC0_10VConvertVoltage(UpperVoltageADCLimit); }
            set { UpperVoltageADCLimit = Voltage0_10VConvertADC(value); }
        }
        private ColorTemperaturAttr cctAttr;
        public ColorTemperaturAttr CCTAttr
        {
            get { return cctAttr; }
            set { cctAttr = value; }
        }
        private int dmxAddress;
        public int DmxAddress
        {
            get { return dmxAddress; }
            set { dmxAddress = value; }
        }

        /// <summary>
        /// Only the output and address defaults are set; the type stays unset, so type-dependent
        /// members throw or take their default branch until DeviceType is assigned.
        /// </summary>
        public OneWireDeviceParameter()
        {
            DriverType = 0;
            PowerOutput = PowerOutputType.UnSupport;
            AuxOutput = AuxOutputType.UnSupport;
            DmxAddress = 0;
        }

        /// <summary>
        /// The address is fixed text, and SetDeviceAddress leaves it as it is.
        /// </summary>
        public override string GetDeviceAddress()
        {
            return "Broadcast";
        }

        public override void SetDeviceAddress(string address)
        {

        }

        public override bool IsBroadcastDevice()
        {
            return false;
        }


        /// <summary>
        /// Volts per ADC count for the older 0-10 V type; the four-channel variant uses the second
        /// scale.
        /// </summary>
        private const double SCALE_0_10_V_VOL = 0.0049504950495049506;
        private const double FOUR_CH_SCALE_0_10V_VOL = 0.003937007874015748;

        /// <summary>
        /// DRIVER_0_10_V_TYPE or DRIVER_NEW_0_10_V_TYPE
        /// </summary>
        /// <returns>adc value</returns>
        private int Voltage0_10VConvertADC(double voltage)
        {
            int adcValue;
            //convert the voltage to adc value
            if (DeviceType == ProtocolHandle.OneWireDeviceParameter.DRIVER_0_10_V_TYPE)
            {
                if (ChannleNumber == 4)
                {
                    // Math.Round rounds halves to even, and Convert.ToInt16 throws
                    // OverflowException above 32767. With the single-channel scale 5 V gives 1010
                    // counts; with the four-channel scale it gives 1270.
                    adcValue = Convert.ToInt16(Math.Round(voltage / FOUR_CH_SCALE_0_10V_VOL));
                }
                else
                {
                    adcValue = Convert.ToInt16(Math.Round(voltage / SCALE_0_10_V_VOL));
                }
            }
            else if (deviceType == ProtocolHandle.OneWireDeviceParameter.DRIVER_NEW_0_10_V_TYPE)
            {
                // The new type stores tenths of a volt; Convert.ToInt16 rounds instead of
                // truncating, with halves going to even, so 4.25 V becomes 42.
                adcValue = Convert.ToInt16(voltage * 10.0);
            }
            else
            {
                // Only the two 0-10 V types have voltage limits to convert.
                throw new ArgumentException("wrong device type");
            }
            return adcValue;
        }

        /// <summary>
        /// DRIVER_0_10_V_TYPE or DRIVER_NEW_0_10_V_TYPE
        /// </summary>
        private double ADC0_10VConvertVoltage(int adcValue)
        {
            double voltage;
            //convert the adc value to voltage value
            if (DeviceType == ProtocolHandle.OneWireDeviceParameter.DRIVER_0_10_V_TYPE)
            {
                if (ChannleNumber == 4)
                {
                    voltage = adcValue * FOUR_CH_SCALE_0_10V_VOL;
                }
                else
                {
                    voltage = adcValue * SCALE_0_10_V_VOL;
                }
            }
            else if (deviceType == ProtocolHandle.OneWireDeviceParameter.DRIVER_NEW_0_10_V_TYPE)
            {
                // Inverse of the tenths rule, so 42 reads back as 4.2 V.
                voltage = adcValue / 10.0;
            }
            else
            {
                throw new ArgumentNullException("invalid device type");
            }
            return voltage;
        }
        /// <summary>
        /// Turns a stored step into milliseconds for the new 0-10 V type: step 3 gives "150" and
        /// step 32 gives "1600". A stored value outside 3 to 32 shows as "150", and a missing
        /// array, a channel past its end or another type gives null.
        /// </summary>
        public string GetFadeTimeValue(int ch)
        {
            if (FadeTime == null)
            {
                return null;
            }
            if (ch >= FadeTime.Length)
            {
                return null;
            }
            switch (deviceType)
            {
                case DRIVER_NEW_0_10_V_TYPE:
                    int fadeTimeValue = FadeTime[ch];
                    if (fadeTimeValue >= 0x03 && fadeTimeValue <= 0x20)
                    {
                        int result = fadeTimeValue * 50;
                        return result.ToString();
                    }
                    else
                    {
                        return "150";
                    }
                default:
                    return null;
            }

        }

        /// <summary>
        /// Only channel 0 of the new 0-10 V type gets a label, so one fade time is shown for the
        /// device; every other case returns null.
        /// </summary>
        public string GetFadeTimeDescription(int ch, int driverType)
        {
            if (FadeTime == null)
            {
                return null;
            }
            if (ch >= FadeTime.Length)
            {
                return null;
            }
            switch (deviceType)
            {
                case DRIVER_NEW_0_10_V_TYPE:
                    if (ch == 0)
                    {
                        return "Fade Time:";
                    }
                    else
                    {
                        return null;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns false for a missing array, a channel past its end or any type other than new
        /// 0-10 V.
        /// </summary>
        public bool CheckFadeTimeValue(int ch, string value)
        {
            if (FadeTime == null)
            {
                return false;
            }
            if (ch >= FadeTime.Length)
            {
                return false;
            }
            switch (deviceType)
            {
                case DRIVER_NEW_0_10_V_TYPE:
                    // Integer division truncates, so "175" gives 3 and is accepted as 150 ms.
                    // Accepted input runs from 150 to 1649 ms, the range GetFadeTimeValue shows. A
                    // string that is not a number throws FormatException.
                    int fadeTimeStep = Convert.ToInt32(value)/50;
                    if (fadeTimeStep >= 0x03 && fadeTimeStep <= 0x20)
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Stores the truncated step, so "175" saves 3 and reads back through GetFadeTimeValue as
        /// "150". Nothing is stored when the check fails.
        /// </summary>
        public bool SetFadeTimeValue(int ch, string value)
        {
            bool checkResult = CheckFadeTimeValue(ch, value);
            if (checkResult)
            {
                FadeTime[ch] = Convert.ToInt32(value) / 50;
            }
            return checkResult;
        }

        /// <summary>
        /// Only the two 0-10 V types report download support.
        /// </summary>
        public bool SupportDownload()
        {
            switch (DeviceType)
            {
                case DRIVER_0_10_V_TYPE:
                case DRIVER_NEW_0_10_V_TYPE:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The same text is returned whatever the type.
        /// </summary>
        public override string ToString()
        {
            return "0-10 V Driver";
        }
        /// <summary>
        /// Turns a stored level into a percent. The new 0-10 V type stores tenths of a percent
        /// whatever the curve, so 505 gives 50.5; the DMX and DALI types look up the Dimming tables
        /// for the curve that CurveCollection lists at the DimmingCurve position.
        /// </summary>
        public double LevelToPercent(int level)
        {
            switch (deviceType)
            {
                case DRIVER_NEW_0_10_V_TYPE:
                    double percent = (double)level;
                    percent = percent / 10;
                    return percent;
                case DRIVER_NEW_DMX_TWO_CHANNEL_TYPE:
                    if (DimmingCurve == 1)
                    {
                        return Dimming.DimmingValue.GetGammaDimValue(level);
                    }
                    else if (DimmingCurve == 0)
                    {
                        return Dimming.DimmingValue.GetDmxLinerDimValue(level);
                    }
                    else if (DimmingCurve == 2)
                    {
                        return Dimming.DimmingValue.GetDmxLogDimValue(level);
                    }
                    else
                    {
                        return Dimming.DimmingValue.GetDmxSquareDimValue(level);
                    }
                // The older DMX type orders its two curves the other way round from the
                // two-channel one: here 0 is Gamma.
                case DRIVER_DMX_TYPE:
                    if (DimmingCurve == 0)
                    {
                        return Dimming.DimmingValue.GetGammaDimValue(level);
                    }
                    else
                    {
                        return Dimming.DimmingValue.GetDmxLinerDimValue(level);
                    }

                default:
                    // Every other type, the DALI types and the older 0-10 V one, uses the DALI
                    // tables: curve 0 is logarithmic and any other value is linear.
                    if (DimmingCurve == 0)
                    {
                        return Dimming.DimmingValue.GetDaliLogDimValue(level);
                    }
                    else
                    {
                        return Dimming.DimmingValue.GetDaliLinerDimValue(level);
                    }

            }
        }

        /// <summary>
        /// Table of 256 colour temperatures indexed by level, rebuilt from CCTAttr on every
        /// LevelToCT and CTToLevel call; with CCTAttr null the rebuild is skipped and the last
        /// table, or null, is used.
        /// </summary>
        private int[] cctToLevelArray;
        private void InitCCTTOLevelArray()
        {
            if (CCTAttr == null)
            {
                return;
            }
            int warmest = Convert.ToInt32(CCTAttr.LogicWarmest);
            int coolest = Convert.ToInt32(CCTAttr.LogicCoolest);
            cctToLevelArray = new int[256];
            for (int i = 0; i < cctToLevelArray.Length; i++)
            {
                cctToLevelArray[i] = CalCTValue(i);
            }
        }
        /// <summary>
        /// Interpolates linearly from warmest at index 0 to coolest at 255 with integer truncation:
        /// with 2700 and 6500, index 128 gives 2700 + 3800 * 128 / 255 = 2700 + 1907 = 4607.
        /// </summary>
        private int CalCTValue(int index)
        {
            int warmest = Convert.ToInt32(CCTAttr.LogicWarmest);
            int coolest = Convert.ToInt32(CCTAttr.LogicCoolest);
            // Indices at or above 255 clamp to coolest.
            if (index >= 0xff)
            {
                return coolest;
            }
            else if (index == 0x00)
            {
                return warmest;
            }
            else
            {
                int clip = (coolest - warmest) * index / 0xff;
                return warmest + clip;
            }
        }

        /// <summary>
        /// Level must be 0 to 255, or the table lookup throws IndexOutOfRangeException.
        /// </summary>
        public int LevelToCT(int level)
        {
            this.InitCCTTOLevelArray();
            return cctToLevelArray[level];
        }


        /// <summary>
        /// Scans the table upward, which rises when coolest is above warmest, and returns the level
        /// of an exact match or of the nearest entry below; ct receives that entry's value. With
        /// 2700 to 6500, 4000 returns level 87 and ct 3996. Values under the first entry clamp to
        /// level 0.
        /// </summary>
        public int CTToLevel(int ctValue, out int ct)
        {
            InitCCTTOLevelArray();

            for (int i = 0; i < cctToLevelArray.Length; i++)
            {
                if (ctValue == cctToLevelArray[i])
                {
                    ct = ctValue;
                    return i;
                }
                else if (ctValue < cctToLevelArray[i])
                {
                    if (i == 0)
                    {
                        ct = cctToLevelArray[i];
                        return 0;
                    }
                    else
                    {
                        ct = cctToLevelArray[i - 1];
                        return i-1;
                    }
                }
            }
            // No entry reached ctValue, so it lies above the whole table and clamps to the last
            // level.
            ct = cctToLevelArray[255];
            return 255;

        }
        /// <summary>
        /// Decides physical colour-temperature control for the chosen driver mode: the new 0-10 V
        /// and TC8 types allow modes 0 and 1, the two-channel DMX type only mode 2, and the older
        /// TC types every mode.
        /// </summary>
        public bool PhyCCTEnable(int driverType)
        {
            switch (DeviceType)
            {
                case DRIVER_NEW_0_10_V_TYPE:
                    if (driverType == 1 || driverType == 0)
                    {
                        return true;
                    }
                    break;
                case DRIVER_NEW_DALI_TYPE8_TC8_POWER:
                case DRIVER_NEW_DALI_TYPE8_TC8:
                    if (driverType == 0 || driverType == 1)
                    {
                        return true;
                    }
                    return false;
                case DRIVER_NEW_DMX_TWO_CHANNEL_TYPE:
                    if (driverType == 2)
                    {
                        return true;
                    }
                    return false;
                case DRIVER_DALI_TYPE8_TC:
                case DRIVER_DALI_DT6_DT8_TC_TYPE:
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// For the TC8 types the mode is ignored and the firmware rule of SupportLogicalCCT
        /// applies; the new 0-10 V type needs mode 1 and the two-channel DMX type mode 2.
        /// </summary>
        public bool LogicalCCTEnable(int driverType)
        {
            switch (DeviceType)
            {
                case DRIVER_NEW_0_10_V_TYPE:
                    if (driverType == 1)
                    {
                        return true;
                    }
                    break;
                case DRIVER_NEW_DALI_TYPE8_TC8_POWER:
                case DRIVER_NEW_DALI_TYPE8_TC8:
                    if (FirmwareVersion[0] > 1)
                    {
                        return true;
                    }
                    else if (FirmwareVersion[0] == 1 && FirmwareVersion[1] > 9)
                    {
                        return true;
                    }
                    return false;
                case DRIVER_NEW_DMX_TWO_CHANNEL_TYPE:
                    if (driverType == 2)
                    {
                        return true;
                    }
                    break;
                default:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Maps a percent to a stored level through the same per-type Dimming lookups as
        /// LevelToPercent. For the new 0-10 V type, curve 0 stores truncated tenths, so 50.55 gives
        /// 505, and any other curve uses a Dimming lookup.
        /// </summary>
        public int PercentToLevel(double percent)
        {
            int level;
            switch (deviceType)
            {
                case DRIVER_NEW_0_10_V_TYPE:
                    if (this.DimmingCurve == 0)
                    {
                        level = (int)(percent * 10);
                        return level;
                    }
                    else
                    {
                        level = Dimming.DimmingValue.GetStoreValuelLinCurveFromCurrnetPercent(percent);
                        return level;
                    }
                case DRIVER_NEW_DMX_TWO_CHANNEL_TYPE:
                    if (DimmingCurve == 1)
                    {
                        level = Dimming.DimmingValue.GetGammaIndexByPercent(percent);
                    }
                    else if (DimmingCurve == 0)
                    {
                        level = Dimming.DimmingValue.GetDmxLinerIndexByPercent(percent);
                    }
                    else if (DimmingCurve == 2)
                    {
                        level = Dimming.DimmingValue.GetDmxLogIndexByPercent(percent);
                    }
                    else
                    {
                        level = Dimming.DimmingValue.GetDmxSquareIndexByPercent(percent);
                    }
                    return level;
                case DRIVER_DMX_TYPE:
                    if (DimmingCurve == 0)
                    {
                        level = Dimming.DimmingValue.GetGammaIndexByPercent(percent);
                    }
                    else
                    {
                        level = Dimming.DimmingValue.GetDmxLinerIndexByPercent(percent);
                    }
                    return level;

                default:
                    if (DimmingCurve == 0)
                    {

                        level = Dimming.DimmingValue.GetDaliLogIndexByPercent(percent);
                    }
                    else
                    {
                        level = Dimming.DimmingValue.GetDaliLinerIndexByPercent(percent);
                    }
                    return level;
            }
        }
    }
}

/*
 * Stores the settings read from or written to one DMX/RDM driver, which is identified by a
 * six-byte UID. Its text form is twelve hex digits, and all 0xFF means broadcast. Besides plain
 * properties, it converts DMX levels (0–255) to and from percentages using the dimming curve that
 * CurrentCurve selects. It also converts levels to and from colour temperatures using a 256-entry
 * linear table between CCTAttr's warmest and coolest values. CurrentCurve holds a curve number.
 * CurrentCurveIndex maps that number to a position in CurveDescriptionArray, while the percent
 * conversions index the array directly with CurrentCurve - 1.
 */
using System;
using SmartKeyTool.ProtocolHandle;
using SmartKeyTool.Dimming;

namespace SmartKeyTool.ProtocolHandle
{
    public class DmxRdmDeviceParameter : DeviceParameter
    {
        /// <summary>
        /// Device unique ID
        /// </summary>
        private byte[] rdmUid;
        /// <summary>
        /// Six bytes in the order that GetDeviceAddress prints them; the constructor always
        /// allocates it with length 6.
        /// </summary>
        public byte[] RdmUid
        {
            get { return rdmUid; }
            set { rdmUid = value; }
        }

        private int dmxStartAddress;
        public int DmxStartAddress
        {
            get { return dmxStartAddress; }
            set { dmxStartAddress = value; }
        }

        private int footPrint;
        public int FootPrint
        {
            get { return footPrint; }
            set { footPrint = value; }
        }

        private string manufacturerLabel;
        public string ManufacturerLabel
        {
            get { return manufacturerLabel; }
            set { manufacturerLabel = value; }
        }

        private string deviceModelDescription;
        /// <summary>
        /// Device Model
        /// </summary>
        public string DeviceModelDescription
        {
            get { return deviceModelDescription; }
            set { deviceModelDescription = value; }
        }

        private string deviceLabel;
        /// <summary>
        /// Device Label
        /// </summary>
        public string DeviceLabel
        {
            get { return deviceLabel; }
            set { deviceLabel = value; }
        }

        private string lampState;
        /// <summary>
        /// Lamp State
        /// </summary>
        public string LampState
        {
            get { return lampState; }
            set { lampState = value; }
        }

        private string version;
        /// <summary>
        /// such as DMX LED Driver V1.0.0.0
        /// </summary>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        private string mainChipVersion;
        /// <summary>
        /// Main control version
        /// </summary>
        public string MainChipVersion
        {
            get { return mainChipVersion; }
            set { mainChipVersion = value; }
        }

        private int personalityNo;
        /// <summary>
        /// value is 0 or 1, if value is 1,allow to change personality.
        /// </summary>
        public int PersonalityNo
        {
            get { return personalityNo; }
            set { personalityNo = value; }
        }

        private int currentPersonality;
        //current DMX mode selected.
        public int CurrentPersonality
        {
            get { return currentPersonality; }
            set { currentPersonality = value; }
        }

        private string[] personalityDescription;
        /// <summary>
        /// PersonalityDescription, num is dmxPersonalityCount
        /// </summary>
        public string[] PersonalityDescription
        {
            get { return personalityDescription; }
            set { personalityDescription = value; }
        }

        private ushort[] manufactureSupportParamter;
        /// <summary>
        /// value is "1" or "0", support:"1", not support:"0", total: 24
        /// </summary>
        public ushort[] ManufactureSupportParamter
        {
            get { return manufactureSupportParamter; }
            set { manufactureSupportParamter = value; }
        }

        private ushort[] standardSupportParameter;

        /// <summary>
        /// value is "1" or "0", support:"1", not support:"0", total: 24
        /// </summary>
        public ushort[] StandardSupportParameter
        {
            get { return standardSupportParameter; }
            set { standardSupportParameter = value; }
        }

        private byte prescale;
        /// <summary>
        /// Range 1-255(0xFF default)
        /// </summary>
        public byte Prescale
        {
            get { return prescale; }
            set { prescale = value; }
        }

        private int[] current;
        /// <summary>
        /// value * 1mA.
        /// </summary>
        public int[] Current
        {
            get { return current; }
            set { current = value; }
        }

        private int[] maxCurrent;
        /// <summary>
        /// Value*1mA
        /// </summary>
        public int[] MaxCurrent
        {
            get { return maxCurrent; }
            set { maxCurrent = value; }
        }

        private int[] powerOnLevel;
        /// <summary>
        /// value = 0xFF, save last level，others,driver will carry out this level.
        /// </summary>
        public int[] PowerOnLevel
        {
            get { return powerOnLevel; }
            set { powerOnLevel = value; }
        }

        private int bitControl;
        /// <summary>
        /// Used to set device PWM output mode, if bit is 0, low resolution, if bit is1, high resolution
        /// </summary>
        public int BitControl
        {
            get { return bitControl; }
            set { bitControl = value; }
        }

        private int daisyChainMode;
        /// <summary>
        /// If value is 0, independent device mode;  if value is 1, the device is a master;  if value is 2, the device is a slave.  
        /// </summary>
        public int DaisyChainMode
        {
            get { return daisyChainMode; }
            set { daisyChainMode = value; }
        }

        private int nTCValue;
        /// <summary>
        /// Temperature value
        /// </summary>
        public int NTCValue
        {
            get { return nTCValue; }
            set { nTCValue = value; }
        }

        private int slaveCount;
        /// <summary>
        /// Number of slave device connected to master device
        /// </summary>
        public int SlaveCount
        {
            get { return slaveCount; }
            set { slaveCount = value; }
        }

        private SystemFailureLevel systemFailureLevelSetting;
        /// <summary>
        /// Output level when control error
        /// </summary>
        public SystemFailureLevel SystemFailureLevelSetting
        {
            get { return systemFailureLevelSetting; }
            set { systemFailureLevelSetting = value; }
        }

        private ColorTemperaturAttr cctAttr;
        /// <summary>
        /// CCT min/max value info
        /// </summary>
        public ColorTemperaturAttr CCTAttr
        {
            get { return cctAttr; }
            set { cctAttr = value; }
        }

        private int dmxFadeTime;
        /// <summary>
        /// fadeTime Value
        /// </summary>
        public int DmxFadeTime
        {
            get { return dmxFadeTime; }
            set { dmxFadeTime = value; }
        }

        private int identifyDevice;
        /// <summary>
        /// 0 or 1, if set up, blink
        /// </summary>
        public int IdentifyDevice
        {
            get { return identifyDevice; }
            set { identifyDevice = value; }
        }

        private string[] dmxFadeTimeDesc;
        /// <summary>
        /// fadeTime description
        /// </summary>
        public string[] DmxFadeTimeDesc
        {
            get { return dmxFadeTimeDesc; }
            set { dmxFadeTimeDesc = value; }
        }

        private int sensorCount = 0;
        /// <summary>
        /// Changing the count replaces RdmSensorArray with a new empty array of that length, so any
        /// sensors stored earlier are dropped; a negative value throws OverflowException from the
        /// array allocation.
        /// </summary>
        public int SensorCount
        {
            get { return sensorCount; }
            set
            {
                RdmSensorArray = new RdmSensor[value];
                sensorCount = value;
            }
        }

        private int currentCurve;
        public int CurrentCurve
        {
            get { return currentCurve; }
            set { currentCurve = value; }
        }

        /// <summary>
        /// Translates between the curve number kept in CurrentCurve and that curve's position in
        /// CurveDescriptionArray.
        /// </summary>
        public int CurrentCurveIndex
        {
            get
            {
                // With no curve list, or no entry whose CurveNumber matches, the getter falls back
                // to position 0.
                if (CurveDescriptionArray == null)
                    return 0;

                for (int i = 0; i < CurveDescriptionArray.Length; i++)
                {
                    CurveDescription curveDescription = CurveDescriptionArray[i];
                    if (curveDescription.CurveNumber == CurrentCurve)
                        return i;
                }

                return 0;
            }
            set
            {
                // Only the upper bound is checked here; a valid index stores that entry's
                // CurveNumber, not the index itself.
                if (CurveDescriptionArray.Length <= value)
                    throw new ArgumentException("wrong curve index");

                this.CurrentCurve = CurveDescriptionArray[value].CurveNumber;
            }
        }

        private int curveCount;
        /// <summary>
        /// Number of supported curve.
        /// </summary>
        public int CurveCount
        {
            get { return curveCount; }
            set { curveCount = value; }
        }

        private CurveDescription[] curveDescriptionArray;
        /// <summary>
        /// Curve setting, auto manual, manual curve, preset description
        /// </summary>
        public CurveDescription[] CurveDescriptionArray
        {
            get { return curveDescriptionArray; }
            set { curveDescriptionArray = value; }
        }

        private int deviceModelId;
        /// <summary>
        /// Device Product ID
        /// </summary>
        public int DeviceModelId
        {
            get { return deviceModelId; }
            set { deviceModelId = value; }
        }

        private int minLevel;
        /// <summary>
        ///  Min level
        /// </summary>
        public int MinLevel
        {
            get { return minLevel; }
            set { minLevel = value; }
        }

        private RdmSensor[] rdmSensorArray;
        /// <summary>
        /// RDM Sensor Value
        /// </summary>
        public RdmSensor[] RdmSensorArray
        {
            get { return rdmSensorArray; }
            set { rdmSensorArray = value; }
        }

        private int channelNum;
        /// <summary>
        /// Device Output Channel number
        /// </summary>
        public int ChannelNum
        {
            get { return channelNum; }
            set { channelNum = value; }
        }

        private int deviceType;
        /// <summary>
        /// Device type
        /// </summary>
        public int DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        private int lossOfSignalDelay;
        /// <summary>
        /// RDM direct Device,Delay timer(unit:second)
        /// </summary>
        public int LossOfSignalDelay
        {
            get { return lossOfSignalDelay; }
            set { lossOfSignalDelay = value; }
        }

        private int lossOfSignalLevel;
        /// <summary>
        /// RDM direct Device,Loss of signal delay time level(0-100%,0-1)
        /// </summary>
        public int LossOfSignalLevel
        {
            get { return lossOfSignalLevel; }
            set { lossOfSignalLevel = value; }
        }

        /// <summary>
        /// Round-trips MinLevel through the active curve, so both directions need
        /// CurveDescriptionArray and a valid CurrentCurve.
        /// </summary>
        public double MinLevelPercent
        {
            get
            {
                return LevelToPercent(MinLevel);
            }
            set
            {
                this.MinLevel = this.PercentToLevel(value);
            }
        }

        private int minVBusVol;
        public int MinVBusVol
        {
            get { return minVBusVol; }
            set { minVBusVol = value; }
        }

        /// <summary>
        /// Dmx Level: 0-255
        /// </summary>
        public int PercentToLevel(double percent)
        {
            int level;
            // The curve is picked by case-sensitive substrings of the description, tested in the
            // order gamma, log, square; a description matching none uses the linear table.
            // CurrentCurve is treated as 1-based here, so curve number n must sit at position n -
            // 1.
            if (CurveDescriptionArray[CurrentCurve - 1].Description.Contains("gamma"))
            {
                level = DimmingValue.GetGammaIndexByPercent(percent);
            }
            else if (CurveDescriptionArray[CurrentCurve - 1].Description.Contains("log"))
            {
                level = DimmingValue.GetDmxLogIndexByPercent(percent);
            }
            else if (CurveDescriptionArray[CurrentCurve - 1].Description.Contains("square"))
            {
                level = DimmingValue.GetDmxSquareIndexByPercent(percent);
            }
            else
            {
                level = DimmingValue.GetDmxLinerIndexByPercent(percent);
            }
            return level;
        }


        /// <summary>
        /// Maps each DMX level 0–255 to a colour temperature; it is rebuilt on every LevelToCT and
        /// CTToLevel call, so it always follows the current CCTAttr.
        /// </summary>
        private int[] cctToLevelArray;
        private void InitCCTTOLevelArray()
        {
            // Without CCT attributes the table is left as it was.
            if (this.CCTAttr == null)
                return;

            int warmest = Convert.ToInt32(CCTAttr.LogicWarmest);
            int coolest = Convert.ToInt32(CCTAttr.LogicCoolest);

            // One entry per possible DMX level, 0 through 255.
            cctToLevelArray = new int[0xFF + 1];
            for (int i = 0; i < cctToLevelArray.Length; i++)
            {
                cctToLevelArray[i] = CalCTValue(i);
            }
        }

        /// <summary>
        /// Linearly interpolates the temperature for one level between the warmest (level 0) and
        /// the coolest (level 255) values.
        /// </summary>
        private int CalCTValue(int index)
        {
            int warmest = Convert.ToInt32(CCTAttr.LogicWarmest);
            int coolest = Convert.ToInt32(CCTAttr.LogicCoolest);

            // The end points return the exact limits, so rounding can never move level 255 away
            // from the coolest value.
            if (index >= 0xFF)
                return coolest;
            if (index == 0)
                return warmest;

            // Integer arithmetic truncates. Example: with warmest 2700 and coolest 6500, index 128
            // gives 3800 * 128 / 255 = 1907, so the entry is 4607.
            int ctOffset = ((coolest - warmest) * index / 255);

            return warmest + ctOffset;
        }

        public int LevelToCT(int level)
        {
            // Rebuilding first makes the lookup reflect CCTAttr as it is now; level must be 0–255
            // to stay inside the table.
            InitCCTTOLevelArray();
            return cctToLevelArray[level];
        }

        /// <summary>
        /// Dmx Level: 0-255
        /// </summary>
        public int CTToLevel(int ctValue, out int ct)
        {
            // Returns the level whose table temperature is the largest one not above ctValue, and
            // reports that temperature through ct.
            InitCCTTOLevelArray();

            // The scan relies on the table rising with the index, which holds when coolest is
            // above warmest.
            for (int i = 0; i < cctToLevelArray.Length; i++)
            {
                // Example with 2700/6500: entries run 2700, 2714, 2729…; ctValue 2720 is first
                // below 2729 at i = 2, so the result is level 1 with ct = 2714.
                if (ctValue == cctToLevelArray[i])
                {
                    ct = ctValue;
                    return i;
                }
                else if (ctValue < cctToLevelArray[i])
                {
                    // A value below the warmest temperature clamps to level 0 and reports the
                    // warmest value.
                    if (i == 0)
                    {
                        ct = cctToLevelArray[i];
                        return 0;
                    }

                    ct = cctToLevelArray[i - 1];
                    return i - 1;
                }
            }

            // A value above every entry clamps to level 255 and reports the coolest value.
            ct = cctToLevelArray[0xFF];
            return 0xFF;
        }

        /// <summary>
        /// The inverse of PercentToLevel; it uses the same curve choice by description substring
        /// and the same CurrentCurve - 1 position.
        /// </summary>
        public double LevelToPercent(int level)
        {
            double percent;
            if (CurveDescriptionArray[CurrentCurve - 1].Description.Contains("gamma"))
            {
                percent = DimmingValue.GetGammaDimValue(level);
            }
            else if (CurveDescriptionArray[CurrentCurve - 1].Description.Contains("log"))
            {
                percent = DimmingValue.GetDmxLogDimValue(level);
            }
            else if (CurveDescriptionArray[CurrentCurve - 1].Description.Contains("square"))
            {
                percent = DimmingValue.GetDmxSquareDimValue(level);
            }
            else
            {
                percent = DimmingValue.GetDmxLinerDimValue(level);
            }
            return percent;
        }

        /// <summary>
        /// An address that is null or not exactly six bytes gives the broadcast UID. Otherwise the
        /// bytes are copied into a fresh array, so later changes to the caller's array do not reach
        /// RdmUid.
        /// </summary>
        public DmxRdmDeviceParameter(byte[] address)
        {
            if (address == null || address.Length != 6)
            {
                RdmUid = new byte[6] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            }
            else
            {
                RdmUid = new byte[6];
                Array.Copy(address, 0, this.RdmUid, 0, RdmUid.Length);
            }

            // Prescale starts at 0xFF, the documented default. The settings set to -1 start
            // outside the ranges their comments give, such as 0–2 for DaisyChainMode.
            Prescale = 0xFF;
            DownloadTimeout = 60;
            MinLevel = -1;
            BitControl = -1;
            DaisyChainMode = -1;
            SlaveCount = -1;
            NTCValue = -1;
        }

        #region ====DeviceParameter members=============================
        /// <summary>
        /// Prints each UID byte as two uppercase hex digits, for example "0A1B2C3D4E5F"; the
        /// broadcast UID prints as "FFFFFFFFFFFF".
        /// </summary>
        public override string GetDeviceAddress()
        {
            return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}",
                RdmUid[0], RdmUid[1], RdmUid[2], RdmUid[3], RdmUid[4], RdmUid[5]);
        }

        /// <summary>
        /// Accepts either the literal "Broadcast" or the hex text that GetDeviceAddress produces,
        /// writing into the existing RdmUid array.
        /// </summary>
        public override void SetDeviceAddress(string address)
        {
            if (address.Equals("Broadcast"))
            {
                for (int i = 0; i < RdmUid.Length; i++)
                {
                    RdmUid[i] = 0xFF;
                }
                return;
            }

            // Each two-character pair is parsed as one base-16 byte. Parsing stops after six
            // bytes, so longer text is ignored. Shorter text leaves the remaining bytes unchanged.
            int j = 0;
            for (int i = 0; i < address.Length; i = i + 2)
            {
                RdmUid[j++] = Convert.ToByte(address.Substring(i, 2), 16);
                if (j == RdmUid.Length)
                {
                    return;
                }
            }
        }
       
        #endregion

        /// <summary>
        /// CCT support needs both a description containing "CCT" (case-sensitive) and CCT
        /// attributes present on this device.
        /// </summary>
        public bool SupportCCTSetting(string description)
        {
            if (description.Contains("CCT"))
            {
                if (CCTAttr != null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Compares the formatted address, so it is true only when all six UID bytes are 0xFF.
        /// </summary>
        public override bool IsBroadcastDevice()
        {
            if (GetDeviceAddress().Equals("FFFFFFFFFFFF"))
                return true;
            else
                return false;
        }

        public override string ToString()
        {            
            return "DMX Driver";
        }
    }


    /// <summary>
    /// Pairs a curve's text, which PercentToLevel and LevelToPercent search for "gamma", "log" or
    /// "square", with the number CurrentCurve stores.
    /// </summary>
    public class CurveDescription
    {
        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        private int curveNumber;
        /// <summary>
        /// The value CurrentCurve holds and CurrentCurveIndex searches for when mapping back to an
        /// array position.
        /// </summary>
        public int CurveNumber
        {
            get { return curveNumber; }
            set { curveNumber = value; }
        }
    }

    
}

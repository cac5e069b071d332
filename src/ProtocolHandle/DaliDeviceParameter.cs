/*
 * Holds the settings of one Dali device as plain properties, with defaults set by one initializer
 * that both constructors call. Most byte settings and all 16 scene entries start at 0xff, and the
 * address 0xff is treated as broadcast. SetDeviceAddress parses a text address and
 * GetDeviceAddress returns it as decimal text, so the two round-trip. Setting DownloadSpeed picks
 * the matching DownloadTimeout before storing the speed in the base class.
 */
using System;

namespace SmartKeyTool.ProtocolHandle
{
    public class DaliDeviceParameter : DeviceParameter
    {
        /// <summary>
        /// Filler written by initDaliDeviceParameter into the scene table and most byte settings.
        /// </summary>
        private const byte MASK = 0xff;
        /// <summary>
        /// Scene levels indexed by scene number; 16 entries after construction, so GetScene and
        /// SetScene accept 0 to 15.
        /// </summary>
        private byte[] sceneTbl;

        public enum DaliDeviceParameterType
        {
            unicastType,
            multicastType,
            broadcastType
        };

        private string deviceVerion;
        public string DeviceVerion
        {
            set { deviceVerion = value; }
            get { return deviceVerion; }			
            		
        }

        private int shortAddress;
        /// <summary>
        /// Holds 0 to 63 or 255 when set through SetDeviceAddress, but this setter checks nothing,
        /// so any int can be stored directly.
        /// </summary>
        public int ShortAddress
        {
            set { shortAddress = value; }
            get { return shortAddress;}

        }

        private byte groupH;
        public byte GroupH
        {
            set { groupH = value; }
            get { return groupH;}

        }
        private byte groupL;
        public byte GroupL
        {
            set { groupL = value; }			
            get {return groupL; }			
        }

        private byte minLevel;
        public byte MinLevel
        {
            set { minLevel = value; }            
            get {return minLevel;}            
        }
		
		private byte maxLevel;
        public byte MaxLevel
        {
            set { maxLevel = value; }
            get { return maxLevel; }
        }
		
		private byte powerOnLevel;
        public byte PowerOnLevel
        {
            set { powerOnLevel = value; }
            get { return powerOnLevel; }

        }
		
		private byte systemFailLevel;		
        public byte SystemFailLevel
        {
            set { systemFailLevel = value; }
            get { return systemFailLevel; }

        }
		
		private byte fadeTime;
        public byte FadeTime
        {
            set { fadeTime = value; }
            get { return fadeTime; }

        }
		
		private byte fadeRate;
        public byte FadeRate
        {
            set { fadeRate = value; }
            get { return fadeRate; }

        }

        private byte actualLevel;
        public byte ActualLevel
        {
            set { actualLevel = value; }
            get { return actualLevel; }

        }



        private byte deviceType;
        public byte DeviceType
        {
            set { deviceType = value; }
            get { return deviceType; }

        }

        private byte randomHNum;
        public byte RandomHNum
        {
            set { randomHNum = value; }
            get { return randomHNum; }

        }
        private byte randomMNum;
        public byte RandomMNum
        {
            set { randomMNum = value; }
            get { return randomMNum; }

        }
        private byte randomLNum;
        public byte RandomLNum
        {
            set { randomLNum = value; }
            get { return randomLNum; }	
        }

        private byte lightSourceType;        
        public byte LightSourceType
        {
            set { lightSourceType = value; }
            get { return lightSourceType; }	
        }

        private byte operateMode;
                  

        public byte OperateMode
        {
            set { operateMode = value; }
            get { return operateMode; }

        }

        private byte dtr2;
        public byte DTR2
        {
            set { dtr2 = value; }
            get { return dtr2; }	
	
        }

        private byte dtr1;		
        public byte DTR1
        {
            set { dtr1 = value; }
            get { return dtr1; }	
	
        }

        private byte dtr0;
        public byte DTR0
        {
            set { dtr0 = value; }
            get { return dtr0; }
        }
		
		private byte powerFailureValue;
        public byte powerFailure
        {
            set { powerFailureValue = value; }
            get { return powerFailureValue; }
        }
        private int channelNum;
        public int ChannelNum
        {
            set { channelNum = value; }
            get { return channelNum; }
        }
       
        /// <summary>
        /// The initializer never sets this or the two other current arrays, so they stay null until
        /// assigned and readers must handle null.
        /// </summary>
        private string[] current;
        public string[] Current
        {
            set { current = value; }
            get { return current; }
 
        }

        private string[] maxCurrent;
        public string[] MaxCurrent
        {
            set { maxCurrent = value; }
            get { return maxCurrent; }

        }

        private string[] minCurrent;
        public string[] MinCurrent
        {
            set { minCurrent = value; }
            get { return minCurrent; }

        }

        private byte dimmingCurve;
        public byte DimmingCurve
        {
            set { dimmingCurve = value; }
            get { return dimmingCurve; }
        }

        private byte fastFadeTime;
        public byte FastFadeTime
        {
            set { fastFadeTime = value; }
            get { return fastFadeTime; }
        }

        private DaliDeviceParameterType daliParameterType;
        /// <summary>
        /// Fixed by the constructor argument; the private setter leaves callers only able to read
        /// it.
        /// </summary>
        public DaliDeviceParameterType DaliParameterType
        {
            private set { daliParameterType = value; }
            get { return daliParameterType;}
        }

        /// <summary>
        /// The initializer leaves this and the other TC and colour values alone, so they start at
        /// 0.
        /// </summary>
        private int tcValue;
        public int TCValue
        {
            set { tcValue = value; }
            get { return tcValue;}


        }

        private int tcCoolValue;
        public int TCCoolValue
        {
            set { tcCoolValue = value; }
            get { return tcCoolValue; }
        }

        private int tcWarmValue;
        public int TCWarmValue
        {
            set { tcWarmValue = value; }
            get { return tcWarmValue; }
        }

        private int tcPhysicalCoolValue;
        public int TCPhysicalCoolValue
        {
            set { tcPhysicalCoolValue = value; }
            get { return tcPhysicalCoolValue; }
        }

        private int tcPhysicalWarmValue;
        public int TCPhysicalWarmValue
        {
            set { tcPhysicalWarmValue = value; }
            get { return tcPhysicalWarmValue; }
        }

        private int tcPowerOnValue;
        public int TCPowerOnValue
        {
            set { tcPowerOnValue = value; }
            get { return tcPowerOnValue; }
        }

        private int tcSystemFailValue;
        public int TCSystemFailValue
        {
            set { tcSystemFailValue = value; }
            get { return tcSystemFailValue; }
        }

        private int colorType;
        public int ColorType
        {
            set { colorType = value; }
            get { return colorType; }
        }

        /// <summary>
        /// Maps a speed code to a timeout in milliseconds: 1 gives 250, 2 gives 180, and any other
        /// value, 0 or 4 included, falls to 600. The timeout is set first, then the code goes
        /// through the base property, which the getter returns unchanged.
        /// </summary>
        public override int DownloadSpeed
        {
            get
            {
                return base.DownloadSpeed;
            }
            set
            {
                if (1 == value)
                {
                    DownloadTimeout = 250;//250ms
                }
                else if (2 == value)
                {
                    DownloadTimeout = 180;//180ms
                }
                else//3
                {
                    DownloadTimeout = 600;//600ms                    
                }
                base.DownloadSpeed = value;
            }
        }

		private byte daliBusPowerSupplyState;
        public byte DaliBusPowerSupplyState
        {
            set { daliBusPowerSupplyState = value; }
            get { return daliBusPowerSupplyState; }

        }
		
		/// <summary>
		/// Not set by the initializer, so this and DaliCpClo are null until assigned.
		/// </summary>
		private CheckAll checkAll;
        public CheckAll DaliCpCheckAll
        {
            set { checkAll = value; }
            get { return checkAll; }
		}
		
		private CLO clo;
		public CLO DaliCpClo
        {
            set { clo = value; }
            get { return clo; }
        }		
		
		/// <summary>
		/// Sets the defaults both constructors rely on. Fields it skips, such as DeviceType, the
		/// random numbers, powerFailure and the TC values, keep their zero defaults.
		/// </summary>
		private void initDaliDeviceParameter(byte shortAddress, DaliDeviceParameterType daliParameterType)
        {            
            //default value for dali device parameter
            sceneTbl = new byte[16];
            // Every scene starts at 0xff, so GetScene on an untouched scene returns 0xff.
            for (int i = 0; i < sceneTbl.Length; i++)
            {
                sceneTbl[i] = MASK;
            }

            // Placeholder text shown until a real version is stored.
            DeviceVerion = "N/A";
            ShortAddress = shortAddress;
            GroupH = 0x00;
            GroupL = 0x00;
            MinLevel = MASK;
            MaxLevel = 0xff;
            PowerOnLevel = MASK;
            SystemFailLevel = MASK;
            FadeRate = MASK;
            FadeTime = MASK;
            ActualLevel = MASK;
            LightSourceType = MASK;
            DTR0 = MASK;
            DTR1 = MASK;
            DTR2 = MASK;
            OperateMode = MASK;
            ChannelNum = 0x00;

            // The only place the type is written, since its setter is private.
            DaliParameterType = daliParameterType;
            DimmingCurve = 0x00;
            FastFadeTime = MASK;

            // Set here, so each instance gets its own three-entry speed list.
            DownloadSpeedSelect = new int[] { 1200, 4800, 7200 };
            DaliBusPowerSupplyState = MASK;
                
        }

        public DaliDeviceParameter(DaliDeviceParameterType daliParameterType)
        {
            // The default address 0xff makes a device built this way a broadcast device, as
            // IsBroadcastDevice reports.
            initDaliDeviceParameter(0xff, daliParameterType);//0xff
        }

        public DaliDeviceParameter(byte shortAddress, DaliDeviceParameterType daliParameterType)
        {
            // The byte is stored as given, without the 0 to 63 check of SetDeviceAddress, so e.g.
            // 100 is kept.
            initDaliDeviceParameter(shortAddress, daliParameterType);
        }


        public override string GetDeviceAddress()
        {            
            // Decimal text of the address; 255 gives "255", which SetDeviceAddress accepts back as
            // broadcast.
            return ShortAddress.ToString();
        }

        /// <summary>
        /// Accepts "Broadcast", a number 0 to 63, or 255. Text that is not a number makes
        /// Convert.ToInt32 throw FormatException, and null makes Equals throw. Any other number,
        /// negative ones too, throws InvalidOperationException.
        /// </summary>
        public override void  SetDeviceAddress(string address)
        {
            // The comparison is case-sensitive, so "broadcast" falls through to Convert.ToInt32
            // and throws FormatException.
            if (address.Equals("Broadcast"))//0xff stands for broadcast
            {
                ShortAddress = 0xff;
            }
            else
            {
                // Convert.ToInt32 allows surrounding spaces and a sign, so " 12 " becomes 12,
                // while "64" reaches the throw below.
                int value = Convert.ToInt32(address);
                if (value >= 0 && value < 64)
                {
                    ShortAddress = value;
                }
                //broadcast address                
                else if (value == 0xff)
                {
                    ShortAddress = 0xff;
                }
                else
                {
                    throw new System.InvalidOperationException("invalid address");
                }
            }           
        }

        public override bool IsBroadcastDevice()
        {
            // Only 255 counts as broadcast; any stored address from 0 to 63 returns false.
            if (ShortAddress == 0xff)//255 stands for broadcast
            {
                return true;
            }
            else
                return false;
        }

        public override String ToString()
        {
            // Fixed text, so lists that display this object through ToString show the same label
            // whatever the address.
            return "Dali Device";
        }


        public byte GetScene(int sceneNum)
        {
            // A sceneNum outside 0 to 15 throws IndexOutOfRangeException.
            return sceneTbl[sceneNum];
        }


        public void SetScene(int sceneNum, byte level)
        {
            // Any byte is stored as the level; only the index is bounded, by the array.
            sceneTbl[sceneNum] = level;
        } 
    }  
}

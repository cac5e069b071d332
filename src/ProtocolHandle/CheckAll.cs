/*
 * Holds settings banks as plain data; CheckAll and CLO each pack their fields into a fixed-size
 * byte array with GetBankBytes. CheckAll puts five enable flags into one bitmask byte, followed by
 * three single-byte values and a 32-bit value written high byte first. CLO writes its level list
 * and then its time list back to back into 32 bytes. DaliProtocolDriverInfo only carries driver
 * identity strings and numeric limits, plus read-only flags for bank 16 and bank 17, and has no
 * packing method. None of the IsReadonly flags is read by the packing code.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// Eight-byte bank layout: byte 0 holds the flag bits, byte 1 DIS, byte 2 AST, byte 3 FT, and
    /// bytes 4 to 7 hold MSB, high byte first.
    /// </summary>
    public class CheckAll
    {
        private bool isReadonly;

        private bool enableMTP;

        private bool enableCLO;

        private bool enableOTL;

        private bool enableAST;

        private bool enableFT;

        private bool enableDIS;

        /// <summary>
        /// GetBankBytes does not pack this flag; no bit of byte 0 corresponds to it.
        /// </summary>
        private bool enableCheckAll;

        private byte dis;

        private byte ast;

        private byte ft;

        private UInt32 msb;

        public bool IsReadonly
        {
            get
            {
                return isReadonly;
            }
            set
            {
                isReadonly = value;
            }
        }

        public bool EnableMTP
        {
            get
            {
                return enableMTP;
            }
            set
            {
                enableMTP = value;
            }
        }

        public bool EnableCLO
        {
            get
            {
                return enableCLO;
            }
            set
            {
                enableCLO = value;
            }
        }

        public bool EnableOTL
        {
            get
            {
                return enableOTL;
            }
            set
            {
                enableOTL = value;
            }
        }

        public bool EnableAST
        {
            get
            {
                return enableAST;
            }
            set
            {
                enableAST = value;
            }
        }

        public bool EnableFT
        {
            get
            {
                return enableFT;
            }
            set
            {
                enableFT = value;
            }
        }

        public bool EnableDIS
        {
            get
            {
                return enableDIS;
            }
            set
            {
                enableDIS = value;
            }
        }

        public bool EnableCheckAll
        {
            get
            {
                return enableCheckAll;
            }
            set
            {
                enableCheckAll = value;
            }
        }

        public byte DIS
        {
            get
            {
                return dis;
            }
            set
            {
                dis = value;
            }
        }

        public byte AST
        {
            get
            {
                return ast;
            }
            set
            {
                ast = value;
            }
        }

        public byte FT
        {
            get
            {
                return ft;
            }
            set
            {
                ft = value;
            }
        }

        public UInt32 MSB
        {
            get
            {
                return msb;
            }
            set
            {
                msb = value;
            }
        }

        /// <summary>
        /// Byte 0 starts at 0x00, and each flag then sets or clears its own bit: MTP 0x01, CLO
        /// 0x02, OTL 0x04, AST 0x08, FT 0x10. For example, with only MTP and AST enabled, byte 0
        /// becomes 0x01 | 0x08 = 0x09. Bits 5 to 7 always stay zero.
        /// </summary>
        public byte[] GetBankBytes()
        {
            byte[] bankBytes = new byte[8];

            bankBytes[0] = 0x00;

            if (EnableMTP)
            {
                bankBytes[0] = Convert.ToByte(bankBytes[0] | 0x01);
            }
            else
            {
                // Each clearing mask is the complement of its set bit (0xFE for 0x01). Because the
                // byte starts at zero, the clearing branches leave it unchanged.
                bankBytes[0] = Convert.ToByte(bankBytes[0] & 0xFE);
            }

            if (EnableCLO)
            {
                bankBytes[0] = Convert.ToByte(bankBytes[0] | 0x02);
            }
            else
            {
                bankBytes[0] = Convert.ToByte(bankBytes[0] & 0xFD);
            }

            if (EnableOTL)
            {
                bankBytes[0] = Convert.ToByte(bankBytes[0] | 0x04);
            }
            else
            {
                bankBytes[0] = Convert.ToByte(bankBytes[0] & 0xFB);
            }

            if (EnableAST)
            {
                bankBytes[0] = Convert.ToByte(bankBytes[0] | 0x08);
            }
            else
            {
                bankBytes[0] = Convert.ToByte(bankBytes[0] & 0xF7);
            }

            if (EnableFT)
            {
                bankBytes[0] = Convert.ToByte(bankBytes[0] | 0x10);
            }
            else
            {
                bankBytes[0] = Convert.ToByte(bankBytes[0] & 0xEF);
            }

            bankBytes[1] = DIS;

            bankBytes[2] = AST;

            bankBytes[3] = FT;

            // BitConverter.GetBytes returns bytes in the machine's byte order. Copying indices 3
            // down to 0 therefore gives big-endian output on a little-endian host, so MSB =
            // 0x12345678 becomes 12 34 56 78 in bytes 4 to 7.
            byte[] msbBytes = BitConverter.GetBytes(MSB);

            bankBytes[4] = msbBytes[3];

            bankBytes[5] = msbBytes[2];

            bankBytes[6] = msbBytes[1];

            bankBytes[7] = msbBytes[0];

            return bankBytes;
        }
    }

    /// <summary>
    /// Packs a list of levels and a list of times into one 32-byte bank, levels first.
    /// </summary>
    public class CLO
    {
        private bool isReadonly;

        private List<byte> cloLevelList;

        private List<byte> cloTimeList;

        public CLO()
        {
            this.CLOLevelList = new List<byte>();

            this.CLOTimeList = new List<byte>();
        }

        public bool IsReadonly
        {
            get
            {
                return isReadonly;
            }
            set
            {
                isReadonly = value;
            }
        }

        public List<byte> CLOLevelList
        {
            get
            {
                return cloLevelList;
            }
            set
            {
                cloLevelList = value;
            }
        }

        public List<byte> CLOTimeList
        {
            get
            {
                return cloTimeList;
            }
            set
            {
                cloTimeList = value;
            }
        }

        /// <summary>
        /// Levels fill the array from index 0, and times continue right after them. For example,
        /// levels [10, 20, 30] and times [1, 2, 3] give bytes 10, 20, 30, 1, 2, 3, and the
        /// remaining 26 bytes stay 0. If the two lists together hold more than 32 entries, the
        /// write past index 31 throws IndexOutOfRangeException.
        /// </summary>
        public byte[] GetBankBytes()
        {
            byte[] bankBytes = new byte[32];

            int index = 0;

            foreach (byte level in CLOLevelList)
            {
                bankBytes[index] = level;

                index++;
            }

            // The first time byte has no fixed offset: it lands at index CLOLevelList.Count, so
            // adding or removing a level shifts every time byte.
            foreach (byte time in CLOTimeList)
            {
                bankBytes[index] = time;

                index++;
            }

            return bankBytes;
        }
    }

    /// <summary>
    /// Carries driver identification (version, type and serial strings) and numeric limits. Nothing
    /// here converts it to or from bytes.
    /// </summary>
    public class DaliProtocolDriverInfo
    {
        /// <summary>
        /// Bank 16 and bank 17 each have a read-only flag; they are only stored here, with no logic
        /// attached.
        /// </summary>
        private bool bank16IsReadonly;

        private bool bank17IsReadonly;

        // v1.07.04.16   Hardware Version 变量
        private string designVersion;

        // v1.07.04.16   Firmware Type 变量
        private string driverTypeNum;

        // v1.07.04.16   Firmware Serial Number 变量
        private string firmwareSerialNum;

        // v1.07.04.16   Firmware Version 变量
        private string driverVersion;

        // v1.07.04.16   MaxPower 变量
        private int maxPower;

        // v1.07.04.16   MaxCurrent 变量
        private int maxCurrent;

        // v1.07.04.16   总通道数 变量
        private int outputChannelNum;

        // 最小电流比例 变量
        private int minOutputCurrentRate;

        public bool Bank16IsReadonly
        {
            get
            {
                return bank16IsReadonly;
            }
            set
            {
                bank16IsReadonly = value;
            }
        }

        public bool Bank17IsReadonly
        {
            get
            {
                return bank17IsReadonly;
            }
            set
            {
                bank17IsReadonly = value;
            }
        }

        public string DesignVersion
        {
            get
            {
                return designVersion;
            }
            set
            {
                designVersion = value;
            }
        }

        public string DriverTypeNum
        {
            get
            {
                return driverTypeNum;
            }
            set
            {
                driverTypeNum = value;
            }
        }

        public string FirmwareSerialNum
        {
            get
            {
                return firmwareSerialNum;
            }
            set
            {
                firmwareSerialNum = value;
            }
        }

        public string DriverVersion
        {
            get
            {
                return driverVersion;
            }
            set
            {
                driverVersion = value;
            }
        }

        public int MaxPower
        {
            get
            {
                return maxPower;
            }

            set
            {
                maxPower = value;
            }
        }

        public int MaxCurrent
        {
            get
            {
                return maxCurrent;
            }

            set
            {
                maxCurrent = value;
            }
        }

        public int OutputChannelNum
        {
            get
            {
                return outputChannelNum;
            }

            set
            {
                outputChannelNum = value;
            }
        }

        public int MinOutputCurrentRate
        {
            get
            {
                return minOutputCurrentRate;
            }

            set
            {
                minOutputCurrentRate = value;
            }
        }
    }
}

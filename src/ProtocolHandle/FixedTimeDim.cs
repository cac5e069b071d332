/*
 * Holds five dim levels and four minute durations and packs them into a 13-byte bank. Bytes 0 to 4
 * are the levels in order, and bytes 5 to 12 are the four durations as 16-bit values, high byte
 * first. IsReadonly is stored but GetBankBytes does not read it.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SmartKeyTool.ProtocolHandle
{
    public class FixedTimeDim
    {
        private bool isReadonly;

        private byte levelOne;

        private byte levelTwo;

        private byte levelThree;

        private byte levelFour;

        private byte levelFive;

        private short minuteOne;

        private short minuteTwo;

        private short minuteThree;

        private short minuteFour;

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

        public byte LevelOne
        {
            get
            {
                return levelOne;
            }
            set
            {
                levelOne = value;
            }
        }

        public byte LevelTwo
        {
            get
            {
                return levelTwo;
            }
            set
            {
                levelTwo = value;
            }
        }

        public byte LevelThree
        {
            get
            {
                return levelThree;
            }
            set
            {
                levelThree = value;
            }
        }

        public byte LevelFour
        {
            get
            {
                return levelFour;
            }
            set
            {
                levelFour = value;
            }
        }

        public byte LevelFive
        {
            get
            {
                return levelFive;
            }
            set
            {
                levelFive = value;
            }
        }

        /// <summary>
        /// Durations are signed shorts, so the largest value that can be packed is 32767.
        /// </summary>
        public short MinuteOne
        {
            get
            {
                return minuteOne;
            }
            set
            {
                minuteOne = value;
            }
        }

        public short MinuteTwo
        {
            get
            {
                return minuteTwo;
            }
            set
            {
                minuteTwo = value;
            }
        }

        public short MinuteThree
        {
            get
            {
                return minuteThree;
            }
            set
            {
                minuteThree = value;
            }
        }

        public short MinuteFour
        {
            get
            {
                return minuteFour;
            }
            set
            {
                minuteFour = value;
            }
        }

        /// <summary>
        /// Layout: levels at 0 to 4, MinuteOne at 5 and 6, MinuteTwo at 7 and 8, MinuteThree at 9
        /// and 10, MinuteFour at 11 and 12. For example, on a little-endian host MinuteOne = 300
        /// (0x012C) gives byte 5 = 0x01 and byte 6 = 0x2C.
        /// </summary>
        public byte[] GetBankBytes()
        {
            byte[] bankBytes = new byte[13];

            bankBytes[0] = LevelOne;

            bankBytes[1] = LevelTwo;

            bankBytes[2] = LevelThree;

            bankBytes[3] = LevelFour;

            bankBytes[4] = LevelFive;

            // Taking index 1 before index 0 reverses the machine's little-endian order into high
            // byte first. A negative value packs as two's complement, so -1 becomes 0xFF 0xFF.
            byte[] bytesMinuteOne = BitConverter.GetBytes(MinuteOne);

            bankBytes[5] = bytesMinuteOne[1];

            bankBytes[6] = bytesMinuteOne[0];

            byte[] bytesMinuteTwo = BitConverter.GetBytes(MinuteTwo);

            bankBytes[7] = bytesMinuteTwo[1];

            bankBytes[8] = bytesMinuteTwo[0];

            byte[] bytesMinuteThree = BitConverter.GetBytes(MinuteThree);

            bankBytes[9] = bytesMinuteThree[1];

            bankBytes[10] = bytesMinuteThree[0];

            byte[] bytesMinuteFour = BitConverter.GetBytes(MinuteFour);

            bankBytes[11] = bytesMinuteFour[1];

            bankBytes[12] = bytesMinuteFour[0];

            return bankBytes;
        }
    }
}

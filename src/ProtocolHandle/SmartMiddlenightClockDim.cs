/*
 * Holds a location and an extreme value, five dim levels and four minute durations, and packs them
 * into a 17-byte bank. The layout matches FixedTimeDim, except that Location and Extreme come
 * first as two 16-bit values, high byte first. That shifts the levels to bytes 4 to 8 and the
 * durations to bytes 9 to 16. IsReadonly is stored but the packing code does not read it.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SmartKeyTool.ProtocolHandle
{
    public class SmartMiddlenightClockDim
    {
        private bool isReadonly;

        /// <summary>
        /// Location and Extreme are signed 16-bit values; a negative value is packed as its
        /// two's-complement bytes.
        /// </summary>
        private short location;

        private short extreme;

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

        public short Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        public short Extreme
        {
            get
            {
                return extreme;
            }
            set
            {
                extreme = value;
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
        /// Layout: Location at 0 and 1, Extreme at 2 and 3, levels at 4 to 8, and the four
        /// durations in pairs at 9 to 16. For example, on a little-endian host Location = -60
        /// (0xFFC4) gives byte 0 = 0xFF and byte 1 = 0xC4.
        /// </summary>
        public byte[] GetBankBytes()
        {
            byte[] bankBytes = new byte[17];

            // Index 1 is the high byte on a little-endian host, so it goes first to give
            // big-endian order, the same order used for every 16-bit field in this bank.
            byte[] bytesLocation = BitConverter.GetBytes(Location);

            bankBytes[0] = bytesLocation[1];

            bankBytes[1] = bytesLocation[0];

            byte[] bytesExtreme = BitConverter.GetBytes(Extreme);

            bankBytes[2] = bytesExtreme[1];

            bankBytes[3] = bytesExtreme[0];

            bankBytes[4] = LevelOne;

            bankBytes[5] = LevelTwo;

            bankBytes[6] = LevelThree;

            bankBytes[7] = LevelFour;

            bankBytes[8] = LevelFive;

            // The duration pairs start at byte 9 here rather than byte 5 as in FixedTimeDim,
            // because the four bytes of Location and Extreme come first. Any change to those
            // leading fields moves every offset below.
            byte[] bytesMinuteOne = BitConverter.GetBytes(MinuteOne);

            bankBytes[9] = bytesMinuteOne[1];

            bankBytes[10] = bytesMinuteOne[0];

            byte[] bytesMinuteTwo = BitConverter.GetBytes(MinuteTwo);

            bankBytes[11] = bytesMinuteTwo[1];

            bankBytes[12] = bytesMinuteTwo[0];

            byte[] bytesMinuteThree = BitConverter.GetBytes(MinuteThree);

            bankBytes[13] = bytesMinuteThree[1];

            bankBytes[14] = bytesMinuteThree[0];

            byte[] bytesMinuteFour = BitConverter.GetBytes(MinuteFour);

            bankBytes[15] = bytesMinuteFour[1];

            bankBytes[16] = bytesMinuteFour[0];

            return bankBytes;
        }
    }
}

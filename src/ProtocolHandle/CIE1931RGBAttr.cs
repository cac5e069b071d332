using System;
using System.Text;
using System.Net;

namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// Holds a chromaticity pair as 16-bit raw values and as fractions of ushort.MaxValue.
    /// </summary>
    public class CIE1931RGBAttr
    {

        private ushort xCoordinate;                                         //X Coordinate
        private ushort yCoordinate;                                         //Y Coordinate
        private double xCoordinateValue;
        private double yCoordinateValue;

        public double XCoordinate
        {
            get
            {
                return xCoordinateValue;
            }
            set
            {
                xCoordinateValue = value;
            }
        }

        public double YCoordinate
        {
            get
            {
                return yCoordinateValue;
            }
            set
            {
                yCoordinateValue = value;
            }
        }


        /// <summary>
        /// construct function
        /// </summary>
        /// <param name="xCoordinate">X Coordinate</param>
        /// <param name="yCoordinate">Y Coordinate</param>
        public CIE1931RGBAttr(ushort xCoordinate, ushort yCoordinate)
        {
            this.xCoordinate = xCoordinate;
            this.yCoordinate = yCoordinate;
            // Divides by 65535 so raw 65535 maps exactly to 1.0 and 0 to 0.0.
            XCoordinate = (double)xCoordinate / (double)ushort.MaxValue;
            YCoordinate = (double)yCoordinate / (double)ushort.MaxValue;
        }


        /// <summary>
        /// get X Coordinate ArrayValue
        /// </summary>
        /// <returns>byte array to be sent</returns>
        public Byte[] GetUShortArrayValueFromXCoordinate()
        {
            // Only values above 1 are rejected; a negative value set through the property passes
            // this check.
            if (this.XCoordinate > 1)
            {
                throw new ArgumentException("Wrong X coordinate");
            }

            // Scales back by 65535 and truncates to an unsigned 16-bit value, then swaps to
            // big-endian so the two bytes go out most significant first. Example: 0.5 gives 32767,
            // sent as 7F FF, and 1 gives 65535, sent as FF FF.
            short XResult = IPAddress.HostToNetworkOrder((short)(ushort)(ushort.MaxValue * this.XCoordinate));
            return BitConverter.GetBytes(XResult);
        }


        /// <summary>
        /// get Y Coordinate ArrayValue
        /// </summary>
        /// <returns> Y arrayvalue</returns>
        public Byte[] GetUShortArrayValueFromYCoordinate()
        {
            if (this.YCoordinate > 1)
            {
                throw new ArgumentException("Wrong Y coordinate");
            }

            // Same scaling, truncation and byte order as the X conversion.
            short YResult = IPAddress.HostToNetworkOrder((short)(ushort)(ushort.MaxValue * this.YCoordinate));
            return BitConverter.GetBytes(YResult);

        }
    }
}

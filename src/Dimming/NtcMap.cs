/*
 * Holds one row of an NTC lookup table: an AD sample value, a resistance and a power value. Each
 * value is reached through a one-letter property (T, R, V) over a private field, with no checks on
 * set.
 */
using System;

namespace SmartKeyTool.Dimming
{
    /// <summary>
    /// NTC表对应关系
    /// </summary>
    public class NtcMap
    {
        private UInt16 adValue;

        /// <summary>
        /// 采样电压对应的AD值
        /// </summary>
        public UInt16 T
        {
            get { return adValue; }
            set { adValue = value; }
        }
        private double resis;
        /// <summary>
        /// 电阻值
        /// </summary>
        public double R
        {
            get { return resis; }
            set { resis = value; }
        }
        private UInt16 power;
        /// <summary>
        /// 功率值
        /// </summary>
        public UInt16 V
        {
            get { return power; }
            set { power = value; }
        }
    }
}

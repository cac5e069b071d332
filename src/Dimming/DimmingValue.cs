using System;
using System.Collections.Generic;

namespace SmartKeyTool.Dimming
{
    /// <summary>
    /// Dimming curve conversions between a stored level and the percent shown to the user. Each
    /// ...IndexByPercent is the inverse of its ...DimValue: it gives the level whose percent is
    /// nearest, so a level that is read, shown and saved again stays the same.
    /// </summary>
    public static class DimmingValue
    {
        private const double GAMMA = 2.2;
        private const int DALI_MAX_LEVEL = 254;
        private const int DMX_MAX_LEVEL = 255;

        /// <summary>
        /// NTC table: a 10 kilohm (at 25 degrees C, B 3950) NTC below a 10 kilohm resistor, read by a 10-bit ADC
        /// </summary>
        private const double NTC_R25 = 10000;
        private const double NTC_BETA = 3950;
        private const double NTC_DIVIDER_R = 10000;
        private const int NTC_ADC_MAX = 1023;

        private static double[] gammaCurve;
        private static List<NtcMap> ntcMapList;

        /// <summary>
        /// build the gamma 2.2 table, percent by 8-bit level
        /// </summary>
        public static void InitGammaCurve()
        {
            double[] curve = new double[DMX_MAX_LEVEL + 1];
            for (int level = 0; level <= DMX_MAX_LEVEL; level++)
            {
                curve[level] = 100 * Math.Pow((double)level / DMX_MAX_LEVEL, GAMMA);
            }
            gammaCurve = curve;
        }

        public static double GetGammaDimValue(int level)
        {
            if (gammaCurve == null)
            {
                InitGammaCurve();
            }
            return gammaCurve[Clamp(level, DMX_MAX_LEVEL)];
        }

        public static int GetGammaIndexByPercent(double percent)
        {
            return GetIndexByPercent(GetGammaDimValue, DMX_MAX_LEVEL, percent);
        }

        public static double GetDaliLogDimValue(int level)
        {
            if (level <= 0)
            {
                return 0;
            }
            level = Clamp(level, DALI_MAX_LEVEL);
            return Math.Pow(10, (level - 1) / (253.0 / 3) - 1);
        }

        public static int GetDaliLogIndexByPercent(double percent)
        {
            return GetIndexByPercent(GetDaliLogDimValue, DALI_MAX_LEVEL, percent);
        }

        public static double GetDaliLinerDimValue(int level)
        {
            return Clamp(level, DALI_MAX_LEVEL) * 100.0 / DALI_MAX_LEVEL;
        }

        public static int GetDaliLinerIndexByPercent(double percent)
        {
            return GetIndexByPercent(GetDaliLinerDimValue, DALI_MAX_LEVEL, percent);
        }

        public static double GetDmxLinerDimValue(int level)
        {
            return Clamp(level, DMX_MAX_LEVEL) * 100.0 / DMX_MAX_LEVEL;
        }

        public static int GetDmxLinerIndexByPercent(double percent)
        {
            return GetIndexByPercent(GetDmxLinerDimValue, DMX_MAX_LEVEL, percent);
        }

        public static double GetDmxLogDimValue(int level)
        {
            if (level <= 0)
            {
                return 0;
            }
            level = Clamp(level, DMX_MAX_LEVEL);
            return Math.Pow(10, 3.0 * (level - 1) / (DMX_MAX_LEVEL - 1) - 1);
        }

        public static int GetDmxLogIndexByPercent(double percent)
        {
            return GetIndexByPercent(GetDmxLogDimValue, DMX_MAX_LEVEL, percent);
        }

        public static double GetDmxSquareDimValue(int level)
        {
            double ratio = (double)Clamp(level, DMX_MAX_LEVEL) / DMX_MAX_LEVEL;
            return 100 * ratio * ratio;
        }

        public static int GetDmxSquareIndexByPercent(double percent)
        {
            return GetIndexByPercent(GetDmxSquareDimValue, DMX_MAX_LEVEL, percent);
        }

        /// <summary>
        /// percent to 8-bit level, linear
        /// </summary>
        public static int Get8BitLinearValue(double percent)
        {
            return GetDmxLinerIndexByPercent(percent);
        }

        /// <summary>
        /// percent to 8-bit level through gamma 2.2
        /// </summary>
        public static int GetGamma8BitValue(double percent)
        {
            double ratio = Math.Max(0, Math.Min(100, percent)) / 100;
            return (int)Math.Round(DMX_MAX_LEVEL * Math.Pow(ratio, GAMMA));
        }

        /// <summary>
        /// percent to the 0..1000 value (0.1 % steps) that the 0-10 V driver stores for its linear curve
        /// </summary>
        public static int GetStoreValuelLinCurveFromCurrnetPercent(double percent)
        {
            return (int)Math.Round(Math.Max(0, Math.Min(100, percent)) * 10);
        }

        /// <summary>
        /// the 10-bit ADC value of the NTC at the temperature in degrees Celsius
        /// </summary>
        public static int GetNtcVMapByT(int temperature)
        {
            if (ntcMapList == null)
            {
                InitNtcMap();
            }
            NtcMap ntcMap = ntcMapList.Find(p => p.T == temperature);
            if (ntcMap == null)
            {
                throw new ArgumentOutOfRangeException("temperature");
            }
            return ntcMap.V;
        }

        private static void InitNtcMap()
        {
            List<NtcMap> list = new List<NtcMap>();
            for (int t = 0; t <= 150; t++)
            {
                double r = NTC_R25 * Math.Exp(NTC_BETA * (1 / (t + 273.15) - 1 / 298.15));
                list.Add(new NtcMap { T = (ushort)t, R = r, V = (ushort)Math.Round(NTC_ADC_MAX * r / (r + NTC_DIVIDER_R)) });
            }
            ntcMapList = list;
        }

        private static int Clamp(int level, int maxLevel)
        {
            return Math.Max(0, Math.Min(maxLevel, level));
        }

        private static int GetIndexByPercent(Func<int, double> dimValue, int maxLevel, double percent)
        {
            int index = 0;
            for (int level = 1; level <= maxLevel; level++)
            {
                if (Math.Abs(dimValue(level) - percent) < Math.Abs(dimValue(index) - percent))
                {
                    index = level;
                }
            }
            return index;
        }
    }
}

/*
 * Holds one sensor's readings as raw integers, plus a type, unit and prefix code, and turns each
 * reading into display text. The constructor takes every field as an int and casts type and unit
 * to the nested enums. Each *String property passes its raw field to CalValueReturnString, which
 * picks a formatter by Unit; every formatter first scales through NormalCalValue using the
 * prefix-indexed multiplyParameter table. Volt, ampere and watt readings switch to a milli suffix
 * at small prefixes, while other units get a bare number. Formatting is recomputed on every read,
 * so changing Unit or Prefix alters later strings.
 */
using System;
using SmartKeyTool.Help;

namespace SmartKeyTool.ProtocolHandle
{
    public class RdmSensor
    {
        private string name;
        private TypeEnum type;
        private UnitEnum unit;
        private int prefix;

        /// <summary>
        /// Indexed directly by Prefix: indices 0 to 10 hold 10^0 down to 10^-24, 11 to 16 hold 1,
        /// and 17 to 26 hold 10^1 up to 10^24. For example, Prefix 2 gives 0.01 and Prefix 19 gives
        /// 1000.
        /// </summary>
        double[] multiplyParameter = new double[]
       {
          Math.Pow( 10 ,  0 ),      //byte index = 0
          Math.Pow( 10 , -1 ),      //byte index = 1
          Math.Pow( 10 , -2 ),      //byte index = 2
          Math.Pow( 10 , -3 ),      //byte index = 3
          Math.Pow( 10 , -6 ),      //byte index = 4
          Math.Pow( 10 , -9 ),      //byte index = 5
          Math.Pow( 10 , -12 ),     //byte index = 6
          Math.Pow( 10 , -15 ),     //byte index = 7
          Math.Pow( 10 , -18 ),     //byte index = 8
          Math.Pow( 10 , -21 ),     //byte index = 9
          Math.Pow( 10 , -24 ),     //byte index = 10
          Math.Pow( 10 ,  0 ),      //not support ==> index = 11
          Math.Pow( 10 ,  0 ),      //not support ==> index = 12
          Math.Pow( 10 ,  0 ),      //not support ==> index = 13
          Math.Pow( 10 ,  0 ),      //not support ==> index = 14
          Math.Pow( 10 ,  0 ),      //not support ==> index = 15
          Math.Pow( 10 ,  0 ),      //not support ==> index = 16
          Math.Pow( 10 ,  1 ),      //byte index = 17
          Math.Pow( 10 ,  2 ),      //byte index = 18
          Math.Pow( 10 ,  3 ),      //byte index = 19
          Math.Pow( 10 ,  6 ),      //byte index = 20
          Math.Pow( 10 ,  9 ),      //byte index = 21
          Math.Pow( 10 ,  12 ),     //byte index = 22
          Math.Pow( 10 ,  15 ),     //byte index = 23
          Math.Pow( 10 ,  18 ),     //byte index = 24
          Math.Pow( 10 ,  21 ),     //byte index = 25
          Math.Pow( 10 ,  24 ),     //byte index = 26
       };

        /// <summary>
        /// Name is not filled by the constructor, which sets Description instead, so it stays null
        /// until assigned.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public TypeEnum Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public UnitEnum Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }

        /// <summary>
        /// Every formatter uses Prefix as an index into multiplyParameter, so changing it rescales
        /// all *String properties on their next read.
        /// </summary>
        public int Prefix
        {
            get
            {
                return prefix;
            }
            set
            {
                prefix = value;
            }
        }

        /// <summary>
        /// Value and the four limit fields below are stored unscaled; only the *String properties
        /// apply the prefix.
        /// </summary>
        private int value;

        public int Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        private int lowestValue;

        public int LowestValue
        {
            get
            {
                return lowestValue;
            }
            set
            {
                lowestValue = value;
            }
        }

        private int highestValue;

        public int HighestValue
        {
            get
            {
                return highestValue;
            }
            set
            {
                highestValue = value;
            }
        }

        private int minValue;

        public int MinValue
        {
            get
            {
                return minValue;
            }
            set
            {
                minValue = value;
            }
        }

        private int maxValue;

        public int MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                maxValue = value;
            }
        }

        /// <summary>
        /// Each of these five read-only strings is formatted on every get from its matching raw
        /// field, through the same unit and prefix rules.
        /// </summary>
        public string ValueString
        {
            get
            {
                return CalValueReturnString(this.value);
            }
        }

        public string LowestValueString
        {
            get
            {
                return CalValueReturnString(this.lowestValue);
            }
        }

        public string HighestValueString
        {
            get
            {
                return CalValueReturnString(this.highestValue);
            }
        }

        public string MinValueString
        {
            get
            {
                return CalValueReturnString(this.minValue);
            }
        }

        public string MaxValueString
        {
            get
            {
                return CalValueReturnString(this.maxValue);
            }
        }

        private string description;

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// construct function,according to PDF initial Sensor attribute
        /// </summary>
        /// <param name="description"> sensor description</param>
        /// <param name="type"> sensor type</param>
        /// <param name="unit"> sensor indication unit</param>
        /// <param name="prefix"> sensor unit multiple</param>
        /// <param name="value"> present Value</param>
        /// <param name="maxValue"> max value</param>
        /// <param name="minValue"> minimum value</param>
        /// <param name="highestValue"> Highest Controlled Value</param>
        /// <param name="lowestValue"> Lowest Controlled Value</param>
        public RdmSensor(string description, int type, int unit, int prefix, int value, int maxValue, int minValue, int highestValue, int lowestValue)
        {
            this.Description = description;                     //sensor description
            // Neither cast checks the code: a number with no named member is kept as is, and an
            // undefined unit code is formatted by the default branch of CalValueReturnString.
            this.type = (TypeEnum)type;                         //sensor type
            this.unit = (UnitEnum)unit;                         //sensor unit       
            this.value = value;                                 //present value
            this.minValue = minValue;                           //minium value
            this.maxValue = maxValue;                           //max value
            this.highestValue = highestValue;                   //highest value
            this.lowestValue = lowestValue;                     //lowest value
            // Prefix is stored unchecked; its range is handled only when a value is formatted.
            this.prefix = prefix;                               //prefix
        }

        /// <summary>
        /// Chooses a formatter by Unit. The three volt codes, the three ampere codes and watt get
        /// unit suffixes, while every other unit, including UNITS_NONE, returns the scaled number
        /// with no unit text.
        /// </summary>
        private string CalValueReturnString(int value)
        {
            switch (this.Unit)
            {
                case UnitEnum.UNITS_VOLTS_DC:
                case UnitEnum.UNITS_VOLTS_AC_PEAK:
                case UnitEnum.UNITS_VOLTS_AC_RMS:
                    {
                        return CalVoltageValue(value);
                    }
                case UnitEnum.UNITS_AMPERE_DC:
                case UnitEnum.UNITS_AMPERE_AC_PEAK:
                case UnitEnum.UNITS_AMPERE_AC_RMS:
                    {
                        return CalCurrentValue(value);
                    }
                case UnitEnum.UNITS_WATT:
                    {
                        return CalPowerValue(value);
                    }
                // This branch discards the numeric result and keeps only its text form.
                default:
                    {
                        string valuestring;
                        this.NormalCalValue(value, out valuestring);
                        return valuestring;
                    }



            }

        }

        /// <summary>
        /// Returns the scaled value and also its ToString text, so callers that keep the original
        /// scale can reuse the string. For example, Prefix 1 with value 25 gives 2.5, and Prefix 17
        /// with value 3 gives 30. A negative Prefix is not caught, and indexing the array then
        /// throws IndexOutOfRangeException.
        /// </summary>
        private double NormalCalValue(int value, out string valueString)
        {
            double multiplyValue = 1;
            //get the correct multipleValue,if index exceed 26,the index is treated as zore ,for we are use 0x7f as "not support".
            if (Prefix >= multiplyParameter.Length)
            {
                multiplyValue = 1;
            }
            else
            {
                multiplyValue = multiplyParameter[Prefix];
            }

            double engineeringValue = multiplyValue * value;

            // double.ToString() uses the current culture, so the decimal separator can differ
            // between machines.
            valueString = engineeringValue.ToString();
            return engineeringValue;
        }

        /// <summary>
        /// A prefix at or past the table length, such as 0x7F, is scaled by 1 as in NormalCalValue
        /// and shows in amperes.
        /// </summary>
        private string CalCurrentValue(int value)
        {
            string valueString;
            double engineeringValue = NormalCalValue(value, out valueString);

            //unit can't less than ma
            if (Prefix < multiplyParameter.Length && multiplyParameter[Prefix] <= Math.Pow(10, -3))
            {
                // The length test runs first, so a prefix past the table cannot index out of range
                // here; any factor of 10^-3 or smaller is shown in milli units. For example,
                // Prefix 3 with value 250 gives 0.25, then 250, shown as "250 ma"; Prefix 2 with
                // value 250 gives 2.5, shown as "2.5 A".
                engineeringValue *= 1000;
                return engineeringValue.ToString() + " ma";
            }
            else
            {
                // Reuses the text from NormalCalValue, so the number matches the default
                // formatting.
                return valueString + " A";
            }
        }

        /// <summary>
        /// Same scaling rule and same prefix handling as CalCurrentValue, with volt suffixes.
        /// </summary>
        private string CalVoltageValue(int value)
        {
            string valueString;
            double engineeringValue = NormalCalValue(value, out valueString);

            //unit can't less than ma
            if (Prefix < multiplyParameter.Length && multiplyParameter[Prefix] <= Math.Pow(10, -3))
            {
                // Prefixes 3 to 10 land here, but the factor 1000 shifts by only one step, so at
                // Prefix 4 (10^-6) the result is still a fraction of a millivolt.
                engineeringValue *= 1000;
                return engineeringValue.ToString() + " mv";
            }
            else
            {
                return valueString + " V";
            }
        }

        /// <summary>
        /// Same scaling rule and same prefix handling as CalCurrentValue, with watt suffixes.
        /// </summary>
        private string CalPowerValue(int value)
        {
            string valueString;
            double engineeringValue = NormalCalValue(value, out valueString);

            //unit can't less than ma
            if (Prefix < multiplyParameter.Length && multiplyParameter[Prefix] <= Math.Pow(10, -3))
            {
                // The milli branch multiplies after NormalCalValue, so the string is rebuilt from
                // the new value instead of reusing valueString.
                engineeringValue *= 1000;
                return engineeringValue.ToString() + " mw";
            }
            else
            {
                // Watt readings use a lowercase w suffix, unlike the uppercase A and V of the
                // other two formatters.
                return valueString + " w";
            }
        }

        /// <summary>
        /// sensor type defines
        /// </summary>
        public enum TypeEnum : int
        {
            /// <summary>
            /// Codes match the int passed as the constructor's type argument; within this class
            /// only Unit, not Type, drives formatting.
            /// </summary>
            SENS_TEMPERATURE = 0x00,
            SENS_VOLTAGE = 0x01,
            SENS_CURRENT = 0x02,
            SENS_FREQUENCY = 0x03,
            SENS_RESISTANCE = 0x04,
            SENS_POWER = 0x05,
            SENS_MASS = 0x06,
            SENS_LENGTH = 0x07,
            SENS_AREA = 0x08,
            SENS_VOLUME = 0x09,
            SENS_DENSITY = 0x0A,
            SENS_VELOCITY = 0x0B,
            SENS_ACCELERATION = 0x0C,
            SENS_FORCE = 0x0D,
            SENS_ENERGY = 0x0E,
            SENS_PRESSURE = 0x0F,
            SENS_TIME = 0x10,
            SENS_ANGLE = 0x11,
            SENS_POSITION_X = 0x12,
            SENS_POSITION_Y = 0x13,
            SENS_POSITION_Z = 0x14,
            SENS_ANGULAR_VELOCITY = 0x15,
            SENS_LUMINOUS_INTENSITY = 0x16,
            SENS_LUMINOUS_FLUX = 0x17,
            SENS_ILLUMINANCE = 0x18,
            SENS_CHROMINANCE_RED = 0x19,
            SENS_CHROMINANCE_GREEN = 0x1A,
            SENS_CHROMINANCE_BLUE = 0x1B,
            SENS_CONTACTS = 0x1C,
            SENS_MEMORY = 0x1D,
            SENS_ITEMS = 0x1E,
            SENS_HUMIDITY = 0x1F,
            SENS_COUNTER_16BIT = 0x20,
            /// <summary>
            /// SENS_OTHER jumps to 0x7F, leaving 0x21 to 0x7E with no named member.
            /// </summary>
            SENS_OTHER = 0x7F,
        }

        /// <summary>
        /// sensor unit defines
        /// </summary>
        public enum UnitEnum : int
        {
            /// <summary>
            /// Only the volt codes 0x02 to 0x04, the ampere codes 0x05 to 0x07 and UNITS_WATT 0x0A
            /// get suffixed text in CalValueReturnString; all other codes show a bare number.
            /// </summary>
            UNITS_NONE = 0x00,
            UNITS_CENTIGRADE = 0x01,
            UNITS_VOLTS_DC = 0x02,
            UNITS_VOLTS_AC_PEAK = 0x03,
            UNITS_VOLTS_AC_RMS = 0x04,
            UNITS_AMPERE_DC = 0x05,
            UNITS_AMPERE_AC_PEAK = 0x06,
            UNITS_AMPERE_AC_RMS = 0x07,
            UNITS_HERTZ = 0x08,
            UNITS_OHM = 0x09,
            UNITS_WATT = 0x0A,
            UNITS_KILOGRAM = 0x0B,
            UNITS_METERS = 0x0C,
            UNITS_METERS_SQUARED = 0x0D,
            UNITS_METERS_CUBED = 0x0E,
            UNITS_KILOGRAMMES_PER_METER_CUBED = 0x0F,
            UNITS_METERS_PER_SECOND = 0x10,
            UNITS_METERS_PER_SECOND_SQUARED = 0x11,
            UNITS_NEWTON = 0x12,
            UNITS_JOULE = 0x13,
            UNITS_PASCAL = 0x14,
            UNITS_SECOND = 0x15,
            UNITS_DEGREE = 0x16,
            UNITS_STERADIAN = 0x17,
            UNITS_CANDELA = 0x18,
            UNITS_LUMEN = 0x19,
            UNITS_LUX = 0x1A,
            UNITS_IRE = 0x1B,
            UNITS_BYTE = 0x1C
        }
    }
}

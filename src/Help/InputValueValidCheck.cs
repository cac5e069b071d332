/*
 * Static helpers that parse the trimmed text of a WinForms control as an int or a double and check
 * it against bounds. The control's text turns red when parsing or the check fails and black when
 * it passes. Single-value checks accept minValue through maxValue inclusive. Pair checks treat two
 * controls as a lower and upper limit, require lower to be strictly below upper, then bound each
 * side. Each method returns whether the input passed and gives back the parsed values through out
 * parameters; a value that could not be parsed keeps the bound it was preset to.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SmartKeyTool.Help
{
    public class InputValueValidCheck
    {
        /// <summary>
        /// The bounds come as maxValue then minValue, the reverse of the pair checks. With min 1
        /// and max 10: text " 7 " gives 7 and true; "12" gives 12, false and red; "abc" leaves
        /// value at minValue and returns false.
        /// </summary>
        public static bool CheckUpDownDomainValid(DomainUpDown domainUpDown, int maxValue, int minValue, out int value)
        {
            String text = domainUpDown.Text.Trim();
            // Presetting value keeps the out parameter assigned when the conversion throws.
            value = minValue;
            try
            {
                // An empty or non-numeric string throws FormatException, and a number outside the
                // int range throws OverflowException. Both go to the catch branch.
                value = Convert.ToInt32(text);
                if (value > maxValue || value < minValue)
                {
                    domainUpDown.ForeColor = Color.Red;
                    return false;
                }
            }
            catch (Exception)
            {
                domainUpDown.ForeColor = Color.Red;
                return false;
            }

            domainUpDown.ForeColor = Color.Black;
            return true;
        }

        /// <summary>
        /// This is the double variant of the DomainUpDown check. Parsing follows the current
        /// culture, so the decimal separator expected depends on system settings.
        /// </summary>
        public static bool CheckUpDownDomainValid(DomainUpDown domainUpDown, double maxValue, double minValue, out double value)
        {
            String text = domainUpDown.Text.Trim();
            value = minValue;
            try
            {
                value = Convert.ToDouble(text);
                if (value > maxValue || value < minValue)
                {
                    domainUpDown.ForeColor = Color.Red;
                    return false;
                }
            }
            catch (Exception)
            {
                domainUpDown.ForeColor = Color.Red;
                return false;
            }

            domainUpDown.ForeColor = Color.Black;
            return true;
        }

        /// <summary>
        /// Works like the DomainUpDown check but stores the outcome in rslt and sets the colour
        /// once at the end. The bounds again come max first.
        /// </summary>
        public static bool CheckTextBoxValueValid(TextBox textBox, int maxValue, int minValue, out int value)
        {
            value = minValue;
            String text = textBox.Text.Trim();
            bool rslt = false;

            try
            {
                value = Convert.ToInt32(text);
                if (value > maxValue || value < minValue)
                {
                    rslt = false;
                }
                else
                {
                    rslt = true;
                }
            }
            catch (Exception)
            {
                rslt = false;
            }

            if (!rslt)
            {
                textBox.ForeColor = Color.Red;
            }
            else
            {
                textBox.ForeColor = Color.Black;
            }

            return rslt;
        }

        /// <summary>
        /// This is the double variant of the TextBox check, with the same inclusive bounds.
        /// </summary>
        public static bool CheckTextBoxValueValid(TextBox textBox, double maxValue, double minValue, out double value)
        {
            value = minValue;
            String text = textBox.Text.Trim();
            bool rslt = false;

            try
            {
                value = Convert.ToDouble(text);
                if (value > maxValue || value < minValue)
                {
                    rslt = false;
                }
                else
                {
                    rslt = true;
                }
            }
            catch (Exception)
            {
                rslt = false;
            }

            if (!rslt)
            {
                textBox.ForeColor = Color.Red;
            }
            else
            {
                textBox.ForeColor = Color.Black;
            }

            return rslt;
        }

        /// <summary>
        /// The parameter order is min then max, unlike the single checks. With bounds 0 and 100:
        /// "10" and "50" pass; "50" and "10" turn both boxes red; "-5" and "50" turn only the min
        /// box red. On a one-sided failure the other box keeps whatever colour it already had.
        /// </summary>
        public static bool CheckDoubleTextBoxValid(TextBox minTextBox, TextBox maxTextBox, int minValue, int maxValue,out int minOutValue,out int maxOutValue)
        {
            String minStr = minTextBox.Text.Trim();
            String maxStr = maxTextBox.Text.Trim();
            minOutValue = minValue;
            maxOutValue = maxValue;
            try
            {
                // If only the max text fails to parse, minOutValue holds the parsed number and
                // maxOutValue keeps maxValue.
                minOutValue = Convert.ToInt32(minStr);
                maxOutValue = Convert.ToInt32(maxStr);
                // The ordering check runs first, so equal values fail even when both lie within
                // the bounds.
                if (minOutValue >= maxOutValue)
                {
                    maxTextBox.ForeColor = Color.Red;
                    minTextBox.ForeColor = Color.Red;
                    return false;
                }

                // This bound is checked only after the ordering passes, and it returns before the
                // max bound is tested.
                if (minOutValue < minValue)
                {
                    minTextBox.ForeColor = Color.Red;
                    return false;
                }

                if (maxOutValue > maxValue)
                {
                    maxTextBox.ForeColor = Color.Red;
                    return false;
                }
            }
            catch (Exception)
            {
                maxTextBox.ForeColor = Color.Red;
                minTextBox.ForeColor = Color.Red;
                return false;
            }

            // Both boxes turn black only once every check has passed.
            maxTextBox.ForeColor = Color.Black;
            minTextBox.ForeColor = Color.Black;

            return true;
        }

        /// <summary>
        /// This is the double variant of the TextBox pair check, with identical ordering and bound
        /// rules.
        /// </summary>
        public static bool CheckDoubleTextBoxValid(TextBox minTextBox, TextBox maxTextBox, double minValue, double maxValue,out double minOutValue,out double maxOutValue)
        {
            String minStr = minTextBox.Text.Trim();
            String maxStr = maxTextBox.Text.Trim();
            minOutValue = minValue;
            maxOutValue = maxValue;
            try
            {
                minOutValue = Convert.ToDouble(minStr);
                maxOutValue = Convert.ToDouble(maxStr);
                if (minOutValue >= maxOutValue)
                {
                    maxTextBox.ForeColor = Color.Red;
                    minTextBox.ForeColor = Color.Red;
                    return false;
                }

                if (minOutValue < minValue)
                {
                    minTextBox.ForeColor = Color.Red;
                    return false;
                }

                if (maxOutValue > maxValue)
                {
                    maxTextBox.ForeColor = Color.Red;
                    return false;
                }
            }
            catch (Exception)
            {
                maxTextBox.ForeColor = Color.Red;
                minTextBox.ForeColor = Color.Red;
                return false;
            }

            maxTextBox.ForeColor = Color.Black;
            minTextBox.ForeColor = Color.Black;

            return true;
        }

        /// <summary>
        /// Applies the TextBox pair rules to two DomainUpDown controls, despite the parameter
        /// names.
        /// </summary>
        public static bool CheckDoubleUpDownDomainValid(DomainUpDown minTextBox, DomainUpDown maxTextBox, int minValue, int maxValue,out int minOutValue,out int maxOutValue)
        {
            string minStr = minTextBox.Text.Trim();
            string maxStr = maxTextBox.Text.Trim();
            minOutValue = minValue;
            maxOutValue = maxValue;
            try
            {
                minOutValue = Convert.ToInt32(minStr);
                maxOutValue = Convert.ToInt32(maxStr);
                if (minOutValue >= maxOutValue)
                {
                    maxTextBox.ForeColor = Color.Red;
                    minTextBox.ForeColor = Color.Red;
                    return false;
                }

                if (minOutValue < minValue)
                {
                    minTextBox.ForeColor = Color.Red;
                    return false;
                }

                if (maxOutValue > maxValue)
                {
                    maxTextBox.ForeColor = Color.Red;
                    return false;
                }
            }
            catch (Exception)
            {
                maxTextBox.ForeColor = Color.Red;
                minTextBox.ForeColor = Color.Red;
                return false;
            }

            maxTextBox.ForeColor = Color.Black;
            minTextBox.ForeColor = Color.Black;

            return true;
        }


        /// <summary>
        /// This is the double variant of the DomainUpDown pair check.
        /// </summary>
        public static bool CheckDoubleUpDownDomainValid(DomainUpDown minTextBox, DomainUpDown maxTextBox, double minValue, double maxValue,out double minOutValue,out double maxOutValue)
        {
            String minStr = minTextBox.Text.Trim();
            String maxStr = maxTextBox.Text.Trim();
            minOutValue = minValue;
            maxOutValue = maxValue;
            try
            {
                minOutValue = Convert.ToDouble(minStr);
                maxOutValue = Convert.ToDouble(maxStr);
                if (minOutValue >= maxOutValue)
                {
                    maxTextBox.ForeColor = Color.Red;
                    minTextBox.ForeColor = Color.Red;
                    return false;
                }

                if (minOutValue < minValue)
                {
                    minTextBox.ForeColor = Color.Red;
                    return false;
                }

                if (maxOutValue > maxValue)
                {
                    maxTextBox.ForeColor = Color.Red;
                    return false;
                }
            }
            catch (Exception)
            {
                maxTextBox.ForeColor = Color.Red;
                minTextBox.ForeColor = Color.Red;
                return false;
            }

            maxTextBox.ForeColor = Color.Black;
            minTextBox.ForeColor = Color.Black;

            return true;
        }


        /// <summary>
        /// Uses the ComboBox's edited text rather than its selected item, with the bounds given max
        /// first.
        /// </summary>
        public static bool CheckComboBoxValueValid(ComboBox comboBox, double maxValue, double minValue, out double value)
        {
            value = minValue;
            String text = comboBox.Text.Trim();
            bool rslt = false;

            try
            {
                value = Convert.ToDouble(text);
                if (value > maxValue || value < minValue)
                {
                    rslt = false;
                }
                else
                {
                    rslt = true;
                }
            }
            catch (Exception)
            {
                rslt = false;
            }

            if (!rslt)
            {
                comboBox.ForeColor = Color.Red;
            }
            else
            {
                comboBox.ForeColor = Color.Black;
            }

            return rslt;
        }

        /// <summary>
        /// This is the int variant of the ComboBox check, which rejects decimal text such as "1.5".
        /// </summary>
        public static bool CheckComboBoxValueValid(ComboBox comboBox, int maxValue, int minValue, out int value)
        {
            value = minValue;
            String text = comboBox.Text.Trim();
            bool rslt = false;

            try
            {
                value = Convert.ToInt32(text);
                if (value > maxValue || value < minValue)
                {
                    rslt = false;
                }
                else
                {
                    rslt = true;
                }
            }
            catch (Exception)
            {
                rslt = false;
            }

            if (!rslt)
            {
                comboBox.ForeColor = Color.Red;
            }
            else
            {
                comboBox.ForeColor = Color.Black;
            }

            return rslt;
        }
    }
}

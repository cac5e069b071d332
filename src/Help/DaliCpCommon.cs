/*
 * Shared static helpers: a window title read from a file beside the executable, checks on numeric
 * text boxes, minute-to-clock conversion, thread culture setup and minimum versions taken from the
 * app config. Each validator checks emptiness, then number format, then range (and step), then a
 * comparison with a second box, and returns false at the first failure. A failing box has its
 * ForeColor set to red, and these methods never set it back to any other color. They keep no state
 * between calls.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using SmartKeyTool.Controls;
using System.IO;
using System.Text.RegularExpressions;

namespace SmartKeyTool.Help
{
    /// <summary>
    /// 把Dali CP的公共部分写成staitc类
    /// </summary>
    public class DaliCpCommon
    {
        public const bool False = false;
        public const string MainVersionV = "V";
        public const string MainVersion = "1.5";
        public const string MainTitle = "Programmable Driver Configurator";
        /// <summary>
        /// Matches one or more digits and nothing else, so a sign, a decimal point or inner spaces
        /// all fail the format check in ValidateNumber.
        /// </summary>
        public const string NumberExp = @"^\d+$";
        private const string HourFormat = "HH:mm";
        private const string YearFormat = "yyyy-MM-dd ";
        /// <summary>
        /// This is the clock time that IntToHourMinute counts its minutes from.
        /// </summary>
        private const string BeginTime = "15:00";


        /// <summary>
        /// 从配置文件获取title
        /// 不设置，用默认title
        /// </summary>
        /// <returns></returns>
        public static string GetTitle()
        {
            // The built-in title is kept when the file is missing, cannot be read or starts with a
            // blank line.
            var title = MainTitle;
            // The file is looked up in a Title folder under the executable's startup directory,
            // not under the working directory.
            var titleFile = Path.Combine(Application.StartupPath, "Title\\Title.txt");
            if (File.Exists(titleFile))
            {
                // Any read error is swallowed, and the default title is returned instead.
                try
                {
                    // Only the first line is used. An empty file gives null here, which the blank
                    // check below rejects.
                    var titleString = File.ReadLines(titleFile).FirstOrDefault();
                    if (!string.IsNullOrWhiteSpace(titleString))
                    {
                        title = titleString;
                    }
                }
                catch (Exception)
                {
                }
            }
            return title;
        }


        #region 对输入的TextBox验证,小数点验证
        /// <summary>
        /// 对设置的数字输入框验证
        /// </summary>
        /// <param name="notEmpty">是否允许为空</param>
        /// <param name="isnumber">是否是数字</param>
        /// <param name="min">最小值</param>
        /// <param name="max">最大值</param>
        /// <param name="currentTextBox">当前对象的Text</param>
        /// <param name="compareTextBox">相比较的对象的Text</param>
        /// <param name="compare">比较参数</param>
        /// <param name="interval">最小安全间隔</param>
        /// <returns></returns>
        public static bool ValidateDecimal(bool notEmpty, bool isnumber, int min, int max, TextBox currentTextBox, TextBox compareTextBox, string compare, int interval)
        {
            // When notEmpty is true, blank or whitespace-only text fails and is marked red. When
            // it is false, empty text can still fail the number parse below.
            if (notEmpty)
            {
                if (string.IsNullOrWhiteSpace(currentTextBox.Text))
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
            }
            //检查数字合法性
            if (isnumber)
            {
                float currValue;
                try
                {
                    // Convert.ToSingle parses using the current thread culture, so the decimal
                    // separator it accepts follows that culture. Empty or non-numeric text throws,
                    // and the box is marked red.
                    currValue = Convert.ToSingle(currentTextBox.Text);
                }
                catch (Exception)
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }

                float compareValue = 0;
                try
                {
                    // The compare box is optional. A null box leaves compareValue at 0, and a box
                    // that fails to parse marks the compare box red rather than the current one.
                    if (compareTextBox != null)
                    {
                        compareValue = Convert.ToSingle(compareTextBox.Text.Trim());
                    }
                }
                catch (Exception)
                {
                    if (compareTextBox != null) compareTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }

                // 最大值最小值有效的时候才做检查
                if (max > min)
                {
                    // The bounds are inclusive: with min 0 and max 100, 100 passes and 100.5
                    // fails.
                    if (currValue < min || currValue > max)
                    {

                        //输入的数字不允许设置亮度，提示不正确的数值
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return false;
                    }
                }
                else
                {
                    // When max is not greater than min, the check fails without marking anything
                    // red. For example, min 0 with max 0 always returns false once isnumber is
                    // set.
                    return false;
                }

                // The comparison runs only when both a compare box and an operator are given. An
                // operator other than the four handled below passes without any check.
                if (compareTextBox != null && compare != null)
                {

                    // 比较并且最大值最小值都有效需要验证是否左右超出交搭

                    //minTextBox 需要比较的
                    compareValue = Convert.ToSingle(compareTextBox.Text); //比较的数

                    currValue = Convert.ToSingle(currentTextBox.Text); //要比较的数

                    if (compare == ">")
                    {
                        if (currValue - interval < compareValue)
                        {
                            //有数值是小于比较值的
                            currentTextBox.ForeColor = System.Drawing.Color.Red;
                            return false;
                        }
                    }

                    if (compare == "<")
                    {
                        // The value must stay below compareValue by at least interval. Example:
                        // with interval 5 and compareValue 10, 6 fails and 5 passes.
                        if (currValue + interval > compareValue)
                        {
                            //有数值是大于比较值
                            currentTextBox.ForeColor = System.Drawing.Color.Red;
                            return false;
                        }
                    }

                    if (compare == ">=")
                    {
                        // ">=" uses the same test as ">", so both require the value to be at least
                        // compareValue plus interval. With interval 0, equal values pass both.
                        if (currValue - interval < compareValue)
                        {
                            //有数值是小于比较值的
                            currentTextBox.ForeColor = System.Drawing.Color.Red;
                            return false;
                        }
                    }

                    if (compare == "<=")
                    {
                        // "<=" uses the same test as "<", so with interval 0 equal values pass
                        // both.
                        if (currValue + interval > compareValue)
                        {
                            //有数值是大于比较值
                            currentTextBox.ForeColor = System.Drawing.Color.Red;
                            return false;
                        }
                    }
                }
            }
            // Also reached whenever isnumber is false, in which case only the emptiness check has
            // been applied.
            return true;
        }

        /// <summary>
        /// 对设置的数字输入框验证
        /// </summary>
        /// <param name="notEmpty">是否允许为空</param>
        /// <param name="isnumber">是否是数字</param>
        /// <param name="min">最小值</param>
        /// <param name="max">最大值</param>
        /// <param name="currentTextBox">当前TextBox</param>
        /// <param name="compareTextBox">相比较的TextBox</param>
        /// <param name="compare">比较方式</param>
        /// <param name="interval">间隔</param>
        /// <returns>check是否合法</returns>
        public static bool ValidateNumber(bool notEmpty, bool isnumber, int min, int max, TextBox currentTextBox, TextBox compareTextBox, string compare, int interval, int unit)
        {
            // Like ValidateDecimal, but for whole numbers, with an extra rule that the value must
            // be a multiple of unit.
            if (notEmpty)
            {
                if (string.IsNullOrWhiteSpace(currentTextBox.Text))
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
            }
            //检查数字合法性
            if (isnumber)
            {
                // The text is trimmed only for this match, which accepts digit-only text. A
                // negative number such as "-5" fails here even if min is negative.
                if (!Regex.Match(currentTextBox.Text.Trim(), NumberExp).Success)
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
                // The compare box format is checked only when isnumber is true. Otherwise a bad
                // compare value is caught later by TryParse.
                if (compareTextBox != null && !Regex.Match(compareTextBox.Text.Trim(), NumberExp).Success)
                {
                    compareTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
            }

            // 最大值最小值有效的时候才做检查
            if (max > min)
            {
                // Very long digit strings pass the regex but do not fit an Int32, and are marked.
                int curr;
                // The bounds are inclusive: with min 10 and max 100, 100 passes and 101 fails.
                // When max is not above min, this block and the step check are skipped and the
                // call can still succeed, unlike ValidateDecimal.
                if (!int.TryParse(currentTextBox.Text, out curr) || curr < min || curr > max)
                {

                    //输入的数字不允许设置亮度，提示不正确的数值
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }

                // 设置值不为unit倍数的话，返回false
                if (curr % unit != 0)
                {
                    // For the step check with unit 5, 25 passes and 27 fails because 27 % 5 is 2.
                    // A unit of 0 makes the % operation throw DivideByZeroException, which nothing
                    // here catches.
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
            }

            // A compare box that does not hold an Int32 is marked and fails the check.
            if (compareTextBox != null && compare != null)
            {

                int compareValue;
                if (!int.TryParse(compareTextBox.Text, out compareValue))
                {
                    compareTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
                // This parse is not guarded. If neither the digit check nor the range block ran,
                // text that is not an integer makes it throw.
                int currValue = Convert.ToInt32(currentTextBox.Text);

                if (compare == ">")
                {
                    // With interval 2 and a compare value of 10: 12 passes since 12 - 2 = 10, and
                    // 11 fails since 9 < 10. The ">=" case below applies the same test.
                    if (currValue - interval < compareValue)
                    {
                        //有数值是小于比较值的
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return false;
                    }
                }

                if (compare == "<")
                {
                    // With interval 2 and a compare value of 10: 8 passes since 8 + 2 = 10, and 9
                    // fails since 11 > 10. The "<=" case below applies the same test.
                    if (currValue + interval > compareValue)
                    {
                        //有数值是大于比较值
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return false;
                    }
                }

                if (compare == ">=")
                {
                    if (currValue - interval < compareValue)
                    {
                        //有数值是小于比较值的
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return false;
                    }
                }

                if (compare == "<=")
                {
                    if (currValue + interval > compareValue)
                    {
                        //有数值是大于比较值
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return false;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// 对设置的数字输入框验证
        /// </summary>
        /// <param name="notEmpty">是否允许为空</param>
        /// <param name="isnumber">是否是数字</param>
        /// <param name="min">最小值</param>
        /// <param name="max">最大值</param>
        /// <param name="currentTextBox">当前TextBox</param>
        /// <param name="compareTextBox">相比较的TextBox</param>
        /// <param name="compare">比较方式</param>
        /// <param name="interval">间隔</param>
        /// <returns>check是否合法</returns>
        public static bool ValidateNumber(bool notEmpty, bool isnumber, int min, int max, TextBox currentTextBox, TextBox compareTextBox, string compare, int interval)
        {
            // Same steps as the overload above, except there is no step check, so any integer
            // within the inclusive range is accepted.
            if (notEmpty)
            {
                if (string.IsNullOrWhiteSpace(currentTextBox.Text))
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
            }
            //检查数字合法性
            if (isnumber)
            {
                if (!Regex.Match(currentTextBox.Text.Trim(), NumberExp).Success)
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
                if (compareTextBox != null && !Regex.Match(compareTextBox.Text.Trim(), NumberExp).Success)
                {
                    compareTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
            }

            // 最大值最小值有效的时候才做检查
            if (max > min)
            {
                int curr;
                // Inclusive range check. It is skipped when max is not above min, leaving only the
                // format and comparison checks.
                if (!int.TryParse(currentTextBox.Text, out curr) || curr < min || curr > max)
                {

                    //输入的数字不允许设置亮度，提示不正确的数值
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
            }

            if (compareTextBox != null && compare != null)
            {

                int compareValue;
                if (!int.TryParse(compareTextBox.Text, out compareValue))
                {
                    compareTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
                // This parse is not guarded. Non-integer text reaches it only when isnumber is
                // false and the range block was skipped, and it then throws.
                int currValue = Convert.ToInt32(currentTextBox.Text);

                if (compare == ">")
                {
                    // The value must be at least compareValue plus interval. With interval 0,
                    // equal values pass both ">" and ">=".
                    if (currValue - interval < compareValue)
                    {
                        //有数值是小于比较值的
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return false;
                    }
                }

                if (compare == "<")
                {
                    // The value must be at most compareValue minus interval. The "<=" case below
                    // uses the same test.
                    if (currValue + interval > compareValue)
                    {
                        //有数值是大于比较值
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return false;
                    }
                }

                if (compare == ">=")
                {
                    if (currValue - interval < compareValue)
                    {
                        //有数值是小于比较值的
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return false;
                    }
                }

                if (compare == "<=")
                {
                    if (currValue + interval > compareValue)
                    {
                        //有数值是大于比较值
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return false;
                    }
                }

            }
            return true;
        }
        #endregion

        #region 时间格式转换
        /// <summary>
        /// 把数值型转换成时间型
        /// </summary>
        /// <param name="value">数值</param>
        /// <returns>时间格式的数据集</returns>
        public string IntToHourMinute(int value)
        {
            // This is an instance method, so it needs an object of this class. The date string is
            // built from today plus "15:00" and parsed back with Convert.ToDateTime under the
            // current culture.
            string beginTime = DateTime.Today.ToString(YearFormat) + BeginTime;
            DateTime selectTime = Convert.ToDateTime(beginTime).AddMinutes(value);
            // Only hours and minutes are kept, so results past midnight wrap around. For example,
            // 90 gives "16:30", 540 gives "00:00" and -60 gives "14:00".
            return selectTime.ToString(HourFormat);
        }

        #endregion

        public static void SetThreadCulture(Thread curThread)
        {
            // A null thread throws a plain Exception rather than ArgumentNullException.
            if (curThread == null)
            {
                throw new Exception("thread null");
            }
            // After this, culture-sensitive parsing and formatting on that thread use invariant
            // rules, such as "." as the decimal separator for Convert.ToSingle.
            curThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            curThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
        }

        public static bool IsConstantPower()
        {
            // This always returns true and reads no setting.
            return true;
        }

        public static int GetClksIntMinVersion()
        {
            // The setting is read as base-16 text, so "1A" gives 26. Text that is not valid hex
            // throws FormatException.
            return Convert.ToInt32(GetClksStringMinVersion(), 16);
        }

        public static string GetClksStringMinVersion()
        {
            // The NameValueCollection indexer returns null when the key is absent from
            // appSettings.
            return ConfigurationSettings.AppSettings["ClksMinVersion"];
        }

        public static string GetCpMinVersion()
        {
            return ConfigurationSettings.AppSettings["CpMinVersion"];
        }
    }
}

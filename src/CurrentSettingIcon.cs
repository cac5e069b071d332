/*
 * Pairs a horizontal scroll bar with a text box so one property can enable or disable both
 * controls together.
 */
using System.Windows.Forms;
using SmartKeyTool.Controls;

namespace SmartKeyTool
{
    class CurrentSettingIcon
    {
        public HScrollBar CurrentScollBar { get; set; }
        public TextBox CurrentTextBox { get; set; }

        public CurrentSettingIcon(HScrollBar currentScollBar,TextBox currentTextBox)
        {
            CurrentScollBar = currentScollBar;
            CurrentTextBox = currentTextBox;
        }

        /// <summary>
        /// 可用属性 set or get
        /// </summary>
        public bool Enable
        {
            get
            {
                // The pair counts as enabled only while both controls are enabled, so disabling
                // either one alone makes the getter return false.
                return this.CurrentScollBar.Enabled && this.CurrentTextBox.Enabled;
            }
            set
            {
                this.CurrentScollBar.Enabled = value;
                this.CurrentTextBox.Enabled = value;
            }
        }
    }
}

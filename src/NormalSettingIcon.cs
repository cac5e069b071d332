/*
 * Groups a description label, an input control and an optional unit label so that they can be
 * enabled or shown together. Their state is read from the control and its description label only.
 */
using System.Windows.Forms;

namespace SmartKeyTool
{
    /// <summary>
    /// 正常的控件的组合，包括说明label 控件control ,单位label
    /// </summary>
    class NormalSettingIcon
    {
        public Label SettingDescription { get; set; }
        public Control SettingControl { get; set; }
        public Label Unit { get; set; }


        public NormalSettingIcon(Label settingDescription, Control settingControl)
        {
            // This overload leaves Unit null, and the Enable and Visible setters skip a null Unit.
            SettingControl = settingControl;
            SettingDescription = settingDescription;
        }

        public NormalSettingIcon(Label settingDescription, Control settingControl,Label unit)
        {
            SettingControl = settingControl;
            SettingDescription = settingDescription;
            Unit = unit;
        }
        /// <summary>
        /// 可用属性 set or get
        /// </summary>
        public bool Enable
        {
            get
            {
                // The unit label is ignored here, so its own state never affects the result.
                return this.SettingControl.Enabled && this.SettingDescription.Enabled;
            }
            set
            {
                this.SettingControl.Enabled = value;
                this.SettingDescription.Enabled = value;
                if (Unit != null)
                    this.Unit.Enabled = value;
            }
        }

        /// <summary>
        /// 可见属性 set or get
        /// </summary>
        public bool Visible
        {
            get
            {
                // The WinForms Visible getter is false while any parent is hidden, so this can
                // read false right after being set to true on controls inside a hidden container.
                return this.SettingControl.Visible && this.SettingDescription.Visible;
            }
            set
            {
                this.SettingControl.Visible = value;
                this.SettingDescription.Visible = value;
                if (Unit != null)
                    Unit.Visible = value;
            }
        }
    }
}

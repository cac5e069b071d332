/*
 * Builds a fixed user control with a "Current Setting" group box holding four identical rows, CH1
 * to CH4, each a panel with a label, a horizontal scroll bar and a small text box. Only layout is
 * set up: the scroll bars get no range or handlers and the row controls stay private. Dispose
 * releases the designer container, if one exists, before the base control is disposed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartKeyTool.Help;

namespace SmartKeyTool.Controls
{
    public class CurrentSetting : UserControl
    {
        private GroupBox currentSettingGroupBox;
        private Panel ch4CurrentPanel;
        private TextBox ch4CurrentTextBox;
        private HScrollBar ch4CurrentHScrollBar;
        private Label label6;
        private Panel ch3CurrentPanel;
        private TextBox ch3CurrentTextBox;
        private HScrollBar ch3CurrentHScrollBar;
        private Label label5;
        private Panel ch2CurrentPanel;
        private TextBox ch2CurrentTextBox;
        private HScrollBar ch2CurrentHScrollBar;
        private Label label4;
        private Panel ch1CurrentPanel;
        private TextBox ch1CurrentTextBox;
        private HScrollBar ch1CurrentHScrollBar;
        private Label label3;
        private IContainer components = null;

        public CurrentSetting()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the group box, the four panels and the control itself before any
        /// children are added. It is resumed only after every size and position is set, so the
        /// layout runs once instead of after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.currentSettingGroupBox = new GroupBox();
            this.ch4CurrentPanel = new Panel();
            this.ch4CurrentTextBox = new TextBox();
            this.ch4CurrentHScrollBar = new HScrollBar();
            this.label6 = new Label();
            this.ch3CurrentPanel = new Panel();
            this.ch3CurrentTextBox = new TextBox();
            this.ch3CurrentHScrollBar = new HScrollBar();
            this.label5 = new Label();
            this.ch2CurrentPanel = new Panel();
            this.ch2CurrentTextBox = new TextBox();
            this.ch2CurrentHScrollBar = new HScrollBar();
            this.label4 = new Label();
            this.ch1CurrentPanel = new Panel();
            this.ch1CurrentTextBox = new TextBox();
            this.ch1CurrentHScrollBar = new HScrollBar();
            this.label3 = new Label();
            this.currentSettingGroupBox.SuspendLayout();
            this.ch4CurrentPanel.SuspendLayout();
            this.ch3CurrentPanel.SuspendLayout();
            this.ch2CurrentPanel.SuspendLayout();
            this.ch1CurrentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // currentSettingGroupBox
            // 
            this.currentSettingGroupBox.Controls.Add(this.ch4CurrentPanel);
            this.currentSettingGroupBox.Controls.Add(this.ch3CurrentPanel);
            this.currentSettingGroupBox.Controls.Add(this.ch2CurrentPanel);
            this.currentSettingGroupBox.Controls.Add(this.ch1CurrentPanel);
            this.currentSettingGroupBox.Location = new Point(3, 3);
            this.currentSettingGroupBox.Name = "currentSettingGroupBox";
            this.currentSettingGroupBox.Size = new Size(376, 225);
            this.currentSettingGroupBox.TabIndex = 2;
            this.currentSettingGroupBox.TabStop = false;
            this.currentSettingGroupBox.Text = "Current Setting";
            // 
            // ch4CurrentPanel
            // 
            this.ch4CurrentPanel.Controls.Add(this.ch4CurrentTextBox);
            this.ch4CurrentPanel.Controls.Add(this.ch4CurrentHScrollBar);
            this.ch4CurrentPanel.Controls.Add(this.label6);
            this.ch4CurrentPanel.Location = new Point(6, 183);
            this.ch4CurrentPanel.Name = "ch4CurrentPanel";
            this.ch4CurrentPanel.Size = new Size(364, 36);
            this.ch4CurrentPanel.TabIndex = 14;
            // 
            // ch4CurrentTextBox
            // 
            this.ch4CurrentTextBox.Location = new Point(311, 8);
            this.ch4CurrentTextBox.Name = "ch4CurrentTextBox";
            this.ch4CurrentTextBox.Size = new Size(50, 21);
            this.ch4CurrentTextBox.TabIndex = 2;
            // 
            // ch4CurrentHScrollBar
            // 
            this.ch4CurrentHScrollBar.Location = new Point(51, 8);
            this.ch4CurrentHScrollBar.Name = "ch4CurrentHScrollBar";
            this.ch4CurrentHScrollBar.Size = new Size(243, 17);
            this.ch4CurrentHScrollBar.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(3, 8);
            this.label6.Name = "label6";
            this.label6.Size = new Size(23, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "CH4";
            // 
            // ch3CurrentPanel
            // 
            this.ch3CurrentPanel.Controls.Add(this.ch3CurrentTextBox);
            this.ch3CurrentPanel.Controls.Add(this.ch3CurrentHScrollBar);
            this.ch3CurrentPanel.Controls.Add(this.label5);
            this.ch3CurrentPanel.Location = new Point(6, 132);
            this.ch3CurrentPanel.Name = "ch3CurrentPanel";
            this.ch3CurrentPanel.Size = new Size(364, 36);
            this.ch3CurrentPanel.TabIndex = 13;
            // 
            // ch3CurrentTextBox
            // 
            this.ch3CurrentTextBox.Location = new Point(311, 8);
            this.ch3CurrentTextBox.Name = "ch3CurrentTextBox";
            this.ch3CurrentTextBox.Size = new Size(50, 21);
            this.ch3CurrentTextBox.TabIndex = 2;
            // 
            // ch3CurrentHScrollBar
            // 
            this.ch3CurrentHScrollBar.Location = new Point(51, 8);
            this.ch3CurrentHScrollBar.Name = "ch3CurrentHScrollBar";
            this.ch3CurrentHScrollBar.Size = new Size(243, 17);
            this.ch3CurrentHScrollBar.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(3, 8);
            this.label5.Name = "label5";
            this.label5.Size = new Size(23, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "CH3";
            // 
            // ch2CurrentPanel
            // 
            this.ch2CurrentPanel.Controls.Add(this.ch2CurrentTextBox);
            this.ch2CurrentPanel.Controls.Add(this.ch2CurrentHScrollBar);
            this.ch2CurrentPanel.Controls.Add(this.label4);
            this.ch2CurrentPanel.Location = new Point(6, 81);
            this.ch2CurrentPanel.Name = "ch2CurrentPanel";
            this.ch2CurrentPanel.Size = new Size(364, 36);
            this.ch2CurrentPanel.TabIndex = 12;
            // 
            // ch2CurrentTextBox
            // 
            this.ch2CurrentTextBox.Location = new Point(311, 8);
            this.ch2CurrentTextBox.Name = "ch2CurrentTextBox";
            this.ch2CurrentTextBox.Size = new Size(50, 21);
            this.ch2CurrentTextBox.TabIndex = 2;
            // 
            // ch2CurrentHScrollBar
            // 
            this.ch2CurrentHScrollBar.Location = new Point(51, 8);
            this.ch2CurrentHScrollBar.Name = "ch2CurrentHScrollBar";
            this.ch2CurrentHScrollBar.Size = new Size(243, 17);
            this.ch2CurrentHScrollBar.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 8);
            this.label4.Name = "label4";
            this.label4.Size = new Size(23, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "CH2";
            // 
            // ch1CurrentPanel
            // 
            this.ch1CurrentPanel.Controls.Add(this.ch1CurrentTextBox);
            this.ch1CurrentPanel.Controls.Add(this.ch1CurrentHScrollBar);
            this.ch1CurrentPanel.Controls.Add(this.label3);
            this.ch1CurrentPanel.Location = new Point(6, 30);
            this.ch1CurrentPanel.Name = "ch1CurrentPanel";
            this.ch1CurrentPanel.Size = new Size(364, 36);
            this.ch1CurrentPanel.TabIndex = 11;
            // 
            // ch1CurrentTextBox
            // 
            this.ch1CurrentTextBox.Location = new Point(311, 8);
            this.ch1CurrentTextBox.Name = "ch1CurrentTextBox";
            this.ch1CurrentTextBox.Size = new Size(50, 21);
            this.ch1CurrentTextBox.TabIndex = 2;
            // 
            // ch1CurrentHScrollBar
            // 
            this.ch1CurrentHScrollBar.Location = new Point(51, 8);
            this.ch1CurrentHScrollBar.Name = "ch1CurrentHScrollBar";
            this.ch1CurrentHScrollBar.Size = new Size(243, 17);
            this.ch1CurrentHScrollBar.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(23, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "CH1";
            // 
            // CurrentSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.currentSettingGroupBox);
            this.Name = "CurrentSetting";
            this.Size = new Size(384, 232);
            this.currentSettingGroupBox.ResumeLayout(false);
            this.ch4CurrentPanel.ResumeLayout(false);
            this.ch4CurrentPanel.PerformLayout();
            this.ch3CurrentPanel.ResumeLayout(false);
            this.ch3CurrentPanel.PerformLayout();
            this.ch2CurrentPanel.ResumeLayout(false);
            this.ch2CurrentPanel.PerformLayout();
            this.ch1CurrentPanel.ResumeLayout(false);
            this.ch1CurrentPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

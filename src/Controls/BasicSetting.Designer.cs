namespace SmartKeyTool.Controls
{
    partial class BasicSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.deviceInforGroupBox = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.ntcDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.minLevelDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.curveComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.firmwareVersionTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.driverTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.deviceInforGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceInforGroupBox
            // 
            this.deviceInforGroupBox.Controls.Add(this.label25);
            this.deviceInforGroupBox.Controls.Add(this.ntcDomainUpDown);
            this.deviceInforGroupBox.Controls.Add(this.minLevelDomainUpDown);
            this.deviceInforGroupBox.Controls.Add(this.label9);
            this.deviceInforGroupBox.Controls.Add(this.label8);
            this.deviceInforGroupBox.Controls.Add(this.curveComboBox);
            this.deviceInforGroupBox.Controls.Add(this.label7);
            this.deviceInforGroupBox.Controls.Add(this.firmwareVersionTextBox);
            this.deviceInforGroupBox.Controls.Add(this.label2);
            this.deviceInforGroupBox.Controls.Add(this.driverTypeComboBox);
            this.deviceInforGroupBox.Controls.Add(this.label1);
            this.deviceInforGroupBox.Location = new System.Drawing.Point(3, 3);
            this.deviceInforGroupBox.Name = "deviceInforGroupBox";
            this.deviceInforGroupBox.Size = new System.Drawing.Size(318, 225);
            this.deviceInforGroupBox.TabIndex = 1;
            this.deviceInforGroupBox.TabStop = false;
            this.deviceInforGroupBox.Text = "Device Information";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(298, 132);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(11, 12);
            this.label25.TabIndex = 10;
            this.label25.Text = "%";
            // 
            // ntcDomainUpDown
            // 
            this.ntcDomainUpDown.Location = new System.Drawing.Point(137, 164);
            this.ntcDomainUpDown.Name = "ntcDomainUpDown";
            this.ntcDomainUpDown.Size = new System.Drawing.Size(155, 21);
            this.ntcDomainUpDown.TabIndex = 9;
            this.ntcDomainUpDown.Text = "domainUpDown2";
            this.ntcDomainUpDown.Visible = false;
            // 
            // minLevelDomainUpDown
            // 
            this.minLevelDomainUpDown.Location = new System.Drawing.Point(137, 130);
            this.minLevelDomainUpDown.Name = "minLevelDomainUpDown";
            this.minLevelDomainUpDown.Size = new System.Drawing.Size(155, 21);
            this.minLevelDomainUpDown.TabIndex = 8;
            this.minLevelDomainUpDown.Text = "domainUpDown1";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 165);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "NTC:";
            this.label9.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "Minimum Level:";
            // 
            // curveComboBox
            // 
            this.curveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.curveComboBox.FormattingEnabled = true;
            this.curveComboBox.Location = new System.Drawing.Point(137, 97);
            this.curveComboBox.Name = "curveComboBox";
            this.curveComboBox.Size = new System.Drawing.Size(155, 20);
            this.curveComboBox.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "Dimming Curve:";
            // 
            // firmwareVersionTextBox
            // 
            this.firmwareVersionTextBox.Location = new System.Drawing.Point(137, 63);
            this.firmwareVersionTextBox.Name = "firmwareVersionTextBox";
            this.firmwareVersionTextBox.ReadOnly = true;
            this.firmwareVersionTextBox.Size = new System.Drawing.Size(155, 21);
            this.firmwareVersionTextBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Firmware Version:";
            // 
            // driverTypeComboBox
            // 
            this.driverTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.driverTypeComboBox.FormattingEnabled = true;
            this.driverTypeComboBox.Location = new System.Drawing.Point(137, 30);
            this.driverTypeComboBox.Name = "driverTypeComboBox";
            this.driverTypeComboBox.Size = new System.Drawing.Size(155, 20);
            this.driverTypeComboBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Type";
            // 
            // BasicSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.deviceInforGroupBox);
            this.Name = "BasicSetting";
            this.Size = new System.Drawing.Size(330, 230);
            this.deviceInforGroupBox.ResumeLayout(false);
            this.deviceInforGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox deviceInforGroupBox;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.DomainUpDown ntcDomainUpDown;
        private System.Windows.Forms.DomainUpDown minLevelDomainUpDown;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox curveComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox firmwareVersionTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox driverTypeComboBox;
        private System.Windows.Forms.Label label1;
    }
}

namespace SmartKeyTool
{
    partial class About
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.toolNameLabel = new System.Windows.Forms.Label();
            this.toolVersionLabel = new System.Windows.Forms.Label();
            this.firmwareVersionLabel = new System.Windows.Forms.Label();
            this.firmwareUpdateButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = global::SmartKeyTool.Properties.Resources.logo;
            this.logoPictureBox.Location = new System.Drawing.Point(12, 12);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(64, 64);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            // 
            // toolNameLabel
            // 
            this.toolNameLabel.AutoSize = true;
            this.toolNameLabel.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold);
            this.toolNameLabel.Location = new System.Drawing.Point(90, 14);
            this.toolNameLabel.Name = "toolNameLabel";
            this.toolNameLabel.Size = new System.Drawing.Size(89, 16);
            this.toolNameLabel.TabIndex = 1;
            this.toolNameLabel.Text = "Smart Key";
            // 
            // toolVersionLabel
            // 
            this.toolVersionLabel.AutoSize = true;
            this.toolVersionLabel.Location = new System.Drawing.Point(90, 42);
            this.toolVersionLabel.Name = "toolVersionLabel";
            this.toolVersionLabel.Size = new System.Drawing.Size(83, 12);
            this.toolVersionLabel.TabIndex = 2;
            this.toolVersionLabel.Text = "Tool Version:";
            // 
            // firmwareVersionLabel
            // 
            this.firmwareVersionLabel.AutoSize = true;
            this.firmwareVersionLabel.Location = new System.Drawing.Point(90, 64);
            this.firmwareVersionLabel.Name = "firmwareVersionLabel";
            this.firmwareVersionLabel.Size = new System.Drawing.Size(107, 12);
            this.firmwareVersionLabel.TabIndex = 3;
            this.firmwareVersionLabel.Text = "Firmware Version:";
            // 
            // firmwareUpdateButton
            // 
            this.firmwareUpdateButton.Location = new System.Drawing.Point(90, 96);
            this.firmwareUpdateButton.Name = "firmwareUpdateButton";
            this.firmwareUpdateButton.Size = new System.Drawing.Size(130, 28);
            this.firmwareUpdateButton.TabIndex = 4;
            this.firmwareUpdateButton.Text = "Update Firmware";
            this.firmwareUpdateButton.UseVisualStyleBackColor = true;
            this.firmwareUpdateButton.Click += new System.EventHandler(this.firmwareUpdateButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(230, 96);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 28);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // About
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 138);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.firmwareUpdateButton);
            this.Controls.Add(this.firmwareVersionLabel);
            this.Controls.Add(this.toolVersionLabel);
            this.Controls.Add(this.toolNameLabel);
            this.Controls.Add(this.logoPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label toolNameLabel;
        private System.Windows.Forms.Label toolVersionLabel;
        private System.Windows.Forms.Label firmwareVersionLabel;
        private System.Windows.Forms.Button firmwareUpdateButton;
        private System.Windows.Forms.Button okButton;
    }
}

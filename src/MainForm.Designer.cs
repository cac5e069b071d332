namespace SmartKeyTool
{
    partial class MainForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.devicesTree = new System.Windows.Forms.TreeView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripSettingButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolScanButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ReadParameter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.saveParemeter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.firmwareUpgrade = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.about = new System.Windows.Forms.ToolStripButton();
            this.sendCommandButton = new System.Windows.Forms.ToolStripButton();
            this.checkSmartKeyTimer = new System.Windows.Forms.Timer(this.components);
            this.deviceInfoPanel = new System.Windows.Forms.Panel();
            this.daliContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.daliDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.ComStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.smartKeyStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.HandleStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.daliContextMenuStrip.SuspendLayout();
            this.StatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.devicesTree);
            this.groupBox1.Location = new System.Drawing.Point(13, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(175, 561);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Devices";
            // 
            // devicesTree
            // 
            this.devicesTree.HideSelection = false;
            this.devicesTree.Location = new System.Drawing.Point(7, 21);
            this.devicesTree.Name = "devicesTree";
            this.devicesTree.Size = new System.Drawing.Size(162, 534);
            this.devicesTree.TabIndex = 0;
            this.devicesTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.devicesTree_NodeMouseClick);
            this.devicesTree.DoubleClick += new System.EventHandler(this.SelectDeviceTreeNode);
            this.devicesTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SelectDeviceTreeNode);
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSettingButton,
            this.toolStripSeparator2,
            this.toolScanButton,
            this.toolStripSeparator1,
            this.ReadParameter,
            this.toolStripSeparator3,
            this.saveParemeter,
            this.toolStripSeparator4,
            this.firmwareUpgrade,
            this.toolStripSeparator5,
            this.about,
            this.sendCommandButton});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(934, 70);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripSettingButton
            // 
            this.toolStripSettingButton.Image = global::SmartKeyTool.Properties.Resources.PortSet;
            this.toolStripSettingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSettingButton.Name = "toolStripSettingButton";
            this.toolStripSettingButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSettingButton.Size = new System.Drawing.Size(72, 67);
            this.toolStripSettingButton.Text = "Setting";
            this.toolStripSettingButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripSettingButton.Click += new System.EventHandler(this.toolStripSettingButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 70);
            // 
            // toolScanButton
            // 
            this.toolScanButton.AutoSize = false;
            this.toolScanButton.Image = global::SmartKeyTool.Properties.Resources.DriverType;
            this.toolScanButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolScanButton.Name = "toolScanButton";
            this.toolScanButton.Size = new System.Drawing.Size(72, 67);
            this.toolScanButton.Text = "Scan";
            this.toolScanButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolScanButton.ToolTipText = "Scan";
            this.toolScanButton.Click += new System.EventHandler(this.toolScanButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 70);
            // 
            // ReadParameter
            // 
            this.ReadParameter.Image = global::SmartKeyTool.Properties.Resources.Read;
            this.ReadParameter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadParameter.Name = "ReadParameter";
            this.ReadParameter.Size = new System.Drawing.Size(52, 67);
            this.ReadParameter.Text = "Read";
            this.ReadParameter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ReadParameter.Click += new System.EventHandler(this.ReadParameter_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 70);
            // 
            // saveParemeter
            // 
            this.saveParemeter.Image = global::SmartKeyTool.Properties.Resources.Programe;
            this.saveParemeter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveParemeter.Name = "saveParemeter";
            this.saveParemeter.Size = new System.Drawing.Size(52, 67);
            this.saveParemeter.Text = "Save";
            this.saveParemeter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.saveParemeter.Click += new System.EventHandler(this.saveParemeter_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 70);
            // 
            // firmwareUpgrade
            // 
            this.firmwareUpgrade.Image = global::SmartKeyTool.Properties.Resources.Firmware_Upgrade;
            this.firmwareUpgrade.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.firmwareUpgrade.Name = "firmwareUpgrade";
            this.firmwareUpgrade.Size = new System.Drawing.Size(112, 67);
            this.firmwareUpgrade.Text = "Firmware Update";
            this.firmwareUpgrade.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.firmwareUpgrade.Click += new System.EventHandler(this.firmwareUpgrade_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 70);
            // 
            // about
            // 
            this.about.Image = global::SmartKeyTool.Properties.Resources.About_us;
            this.about.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.about.Name = "about";
            this.about.Size = new System.Drawing.Size(52, 67);
            this.about.Text = "About";
            this.about.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.about.Click += new System.EventHandler(this.AboutButton_Click);
            // 
            // sendCommandButton
            // 
            this.sendCommandButton.Image = global::SmartKeyTool.Properties.Resources.Connection;
            this.sendCommandButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sendCommandButton.Name = "sendCommandButton";
            this.sendCommandButton.Size = new System.Drawing.Size(105, 67);
            this.sendCommandButton.Text = "Send Command";
            this.sendCommandButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sendCommandButton.Visible = false;
            this.sendCommandButton.Click += new System.EventHandler(this.sendCommandButton_Click);
            // 
            // checkSmartKeyTimer
            // 
            this.checkSmartKeyTimer.Interval = 1000;
            this.checkSmartKeyTimer.Tick += new System.EventHandler(this.CheckSmartKeyTimerEvent);
            // 
            // deviceInfoPanel
            // 
            this.deviceInfoPanel.Location = new System.Drawing.Point(197, 75);
            this.deviceInfoPanel.Name = "deviceInfoPanel";
            this.deviceInfoPanel.Size = new System.Drawing.Size(725, 561);
            this.deviceInfoPanel.TabIndex = 4;
            // 
            // daliContextMenuStrip
            // 
            this.daliContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.daliDeleteMenuItem});
            this.daliContextMenuStrip.Name = "daliContextMenuStrip";
            this.daliContextMenuStrip.Size = new System.Drawing.Size(113, 26);
            // 
            // daliDeleteMenuItem
            // 
            this.daliDeleteMenuItem.Name = "daliDeleteMenuItem";
            this.daliDeleteMenuItem.Size = new System.Drawing.Size(112, 22);
            this.daliDeleteMenuItem.Text = "delete";
            // 
            // StatusStrip
            // 
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ComStatusLabel,
            this.smartKeyStatusLabel,
            this.HandleStatusLabel});
            this.StatusStrip.Location = new System.Drawing.Point(0, 639);
            this.StatusStrip.Name = "StatusStrip";
            this.StatusStrip.Size = new System.Drawing.Size(934, 22);
            this.StatusStrip.TabIndex = 5;
            this.StatusStrip.Text = "statusStrip1";
            // 
            // ComStatusLabel
            // 
            this.ComStatusLabel.AutoSize = false;
            this.ComStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ComStatusLabel.Name = "ComStatusLabel";
            this.ComStatusLabel.Size = new System.Drawing.Size(200, 17);
            this.ComStatusLabel.Text = "COM";
            this.ComStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // smartKeyStatusLabel
            // 
            this.smartKeyStatusLabel.AutoSize = false;
            this.smartKeyStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.smartKeyStatusLabel.Name = "smartKeyStatusLabel";
            this.smartKeyStatusLabel.Size = new System.Drawing.Size(200, 17);
            this.smartKeyStatusLabel.Text = "Smart Key:";
            this.smartKeyStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // HandleStatusLabel
            // 
            this.HandleStatusLabel.Name = "HandleStatusLabel";
            this.HandleStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 661);
            this.Controls.Add(this.StatusStrip);
            this.Controls.Add(this.deviceInfoPanel);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.LoadParameter);
            this.groupBox1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.daliContextMenuStrip.ResumeLayout(false);
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TreeView devicesTree;
        private System.Windows.Forms.ToolStripButton toolStripSettingButton;
        private System.Windows.Forms.ToolStripButton toolScanButton;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.Timer checkSmartKeyTimer;
        private System.Windows.Forms.Panel deviceInfoPanel;
        private System.Windows.Forms.ToolStripButton ReadParameter;
        private System.Windows.Forms.ToolStripButton saveParemeter;
        private System.Windows.Forms.ToolStripButton firmwareUpgrade;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton about;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ContextMenuStrip daliContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem daliDeleteMenuItem;
        private System.Windows.Forms.StatusStrip StatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel ComStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel smartKeyStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel HandleStatusLabel;
        private System.Windows.Forms.ToolStripButton sendCommandButton;
    }
}

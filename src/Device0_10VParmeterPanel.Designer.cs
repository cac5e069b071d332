namespace SmartKeyTool
{
    public class Device0_10VParmeterPanel : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Device0_10VParmeterPanel()
        {
            InitializeComponent();
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColdUnit = new System.Windows.Forms.Label();
            this.lblWarmUnit = new System.Windows.Forms.Label();
            this.lblWarm = new System.Windows.Forms.Label();
            this.phyWarmTextBox = new System.Windows.Forms.TextBox();
            this.phyColdTextBox = new System.Windows.Forms.TextBox();
            this.lblCold = new System.Windows.Forms.Label();
            this.maxVoltTextBox = new System.Windows.Forms.TextBox();
            this.lblMaxVoltTitle = new System.Windows.Forms.Label();
            this.lblMaxVoltUnit = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblColdUnit
            // 
            this.lblColdUnit.AutoSize = true;
            this.lblColdUnit.Location = new System.Drawing.Point(606, 13);
            this.lblColdUnit.Name = "lblColdUnit";
            this.lblColdUnit.Size = new System.Drawing.Size(11, 12);
            this.lblColdUnit.TabIndex = 43;
            this.lblColdUnit.Text = "K";
            // 
            // lblWarmUnit
            // 
            this.lblWarmUnit.AutoSize = true;
            this.lblWarmUnit.Location = new System.Drawing.Point(315, 13);
            this.lblWarmUnit.Name = "lblWarmUnit";
            this.lblWarmUnit.Size = new System.Drawing.Size(11, 12);
            this.lblWarmUnit.TabIndex = 45;
            this.lblWarmUnit.Text = "K";
            // 
            // lblWarm
            // 
            this.lblWarm.AutoSize = true;
            this.lblWarm.Location = new System.Drawing.Point(11, 13);
            this.lblWarm.Name = "lblWarm";
            this.lblWarm.Size = new System.Drawing.Size(59, 12);
            this.lblWarm.TabIndex = 40;
            this.lblWarm.Text = "Warm tone";
            // 
            // phyWarmTextBox
            // 
            this.phyWarmTextBox.Location = new System.Drawing.Point(154, 7);
            this.phyWarmTextBox.Name = "phyWarmTextBox";
            this.phyWarmTextBox.Size = new System.Drawing.Size(155, 21);
            this.phyWarmTextBox.TabIndex = 42;
            this.phyWarmTextBox.Text = "2500";
            // 
            // phyColdTextBox
            // 
            this.phyColdTextBox.Location = new System.Drawing.Point(441, 7);
            this.phyColdTextBox.Name = "phyColdTextBox";
            this.phyColdTextBox.Size = new System.Drawing.Size(155, 21);
            this.phyColdTextBox.TabIndex = 44;
            this.phyColdTextBox.Text = "6500";
            // 
            // lblCold
            // 
            this.lblCold.AutoSize = true;
            this.lblCold.Location = new System.Drawing.Point(342, 13);
            this.lblCold.Name = "lblCold";
            this.lblCold.Size = new System.Drawing.Size(59, 12);
            this.lblCold.TabIndex = 41;
            this.lblCold.Text = "Cold tone";
            // 
            // maxVoltTextBox
            // 
            this.maxVoltTextBox.Location = new System.Drawing.Point(154, 14);
            this.maxVoltTextBox.Name = "maxVoltTextBox";
            this.maxVoltTextBox.Size = new System.Drawing.Size(155, 21);
            this.maxVoltTextBox.TabIndex = 38;
            this.maxVoltTextBox.Text = "10";
            // 
            // lblMaxVoltTitle
            // 
            this.lblMaxVoltTitle.AutoSize = true;
            this.lblMaxVoltTitle.Location = new System.Drawing.Point(11, 17);
            this.lblMaxVoltTitle.Name = "lblMaxVoltTitle";
            this.lblMaxVoltTitle.Size = new System.Drawing.Size(95, 12);
            this.lblMaxVoltTitle.TabIndex = 37;
            this.lblMaxVoltTitle.Text = "Max Volt(7~10V)";
            // 
            // lblMaxVoltUnit
            // 
            this.lblMaxVoltUnit.AutoSize = true;
            this.lblMaxVoltUnit.Location = new System.Drawing.Point(315, 17);
            this.lblMaxVoltUnit.Name = "lblMaxVoltUnit";
            this.lblMaxVoltUnit.Size = new System.Drawing.Size(11, 12);
            this.lblMaxVoltUnit.TabIndex = 39;
            this.lblMaxVoltUnit.Text = "V";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblColdUnit);
            this.panel2.Controls.Add(this.lblWarmUnit);
            this.panel2.Controls.Add(this.lblWarm);
            this.panel2.Controls.Add(this.phyWarmTextBox);
            this.panel2.Controls.Add(this.phyColdTextBox);
            this.panel2.Controls.Add(this.lblCold);
            this.panel2.Location = new System.Drawing.Point(21, 79);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(666, 38);
            this.panel2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMaxVoltTitle);
            this.panel1.Controls.Add(this.lblMaxVoltUnit);
            this.panel1.Controls.Add(this.maxVoltTextBox);
            this.panel1.Location = new System.Drawing.Point(21, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(666, 41);
            this.panel1.TabIndex = 0;
            // 
            // Device0_10VParmeterPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Device0_10VParmeterPanel";
            this.Size = new System.Drawing.Size(700, 187);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblColdUnit;
        private System.Windows.Forms.Label lblWarmUnit;
        private System.Windows.Forms.Label lblWarm;
        private System.Windows.Forms.TextBox phyWarmTextBox;
        private System.Windows.Forms.TextBox phyColdTextBox;
        private System.Windows.Forms.Label lblCold;
        private System.Windows.Forms.TextBox maxVoltTextBox;
        private System.Windows.Forms.Label lblMaxVoltTitle;
        private System.Windows.Forms.Label lblMaxVoltUnit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;

    }
}

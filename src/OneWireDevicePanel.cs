/*
 * Lets the user view and edit one device's settings. A background read fills a
 * OneWireDeviceParameter, and the panel then shows only the setting groups the device supports by
 * moving group boxes into four flow layout panels. On save, each Push method validates its visible
 * group, copies the values into that same parameter object and queues the matching protocol write;
 * the queue and the object then go to WriteAllParameter on a worker thread. Change handlers
 * re-check input as it is typed. A second tab, present only when the device supports it, draws a
 * CIE 1931 chart with the device's RGB triangle.
 */
using SmartKeyTool.ProtocolHandle;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartKeyTool.Help;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting.Messaging;

namespace SmartKeyTool
{
    public partial class OneWireDevicePanel : DeviceInfoPanelControl
    {
        #region 界面常量
        /// <summary>
        /// Bounds and step for every brightness percentage list: InitLevelUpDown lists 100.0 down
        /// to 0.1 in 0.1 steps, and the Push methods and change handlers pass MAX and MIN as the
        /// valid range.
        /// </summary>
        const double DIM_LEVEL_MIN = 0.1;
        const double DIM_LEVEL_MAX = 100.0;
        const double DIM_SCALE = 0.1;
        /// <summary>
        /// The NTC list runs from 125 down to 20 in steps of one, 106 entries; the same pair bounds
        /// the NTC check on save and while typing.
        /// </summary>
        const int NTC_MAX = 125;
        const int NTC_MIN = 20;
        /// <summary>
        /// Text of the single preset item in both failure combo boxes. When a box shows it, the
        /// failure action is 0 and the level byte is 0xFF instead of a percentage or colour
        /// temperature.
        /// </summary>
        const string HOLD = "Hold";
        #endregion
        #region 界面设计

        #region 基础窗口排布
        /// <summary>
        /// Releases the designer container, when there is one, before the base control disposes its
        /// children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These controls are created by the designer. Group boxes among them are moved in and out
        /// of the four flow panels at run time, so their designer positions matter only while they
        /// sit directly on this panel.
        /// </summary>
        private System.Windows.Forms.GroupBox deviceInforGroupBox;
        private System.Windows.Forms.TextBox firmwareVersionTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox driverTypeComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox currentSettingGroupBox;
        private System.Windows.Forms.Panel ch1CurrentPanel;
        private System.Windows.Forms.DomainUpDown ntcDomainUpDown;
        private System.Windows.Forms.DomainUpDown minLevelDomainUpDown;
        private System.Windows.Forms.Label ntcLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox curveComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel ch4CurrentPanel;
        private System.Windows.Forms.TextBox ch4CurrentTextBox;
        private System.Windows.Forms.HScrollBar ch4CurrentHScrollBar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel ch3CurrentPanel;
        private System.Windows.Forms.TextBox ch3CurrentTextBox;
        private System.Windows.Forms.HScrollBar ch3CurrentHScrollBar;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel ch2CurrentPanel;
        private System.Windows.Forms.TextBox ch2CurrentTextBox;
        private System.Windows.Forms.HScrollBar ch2CurrentHScrollBar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ch1CurrentTextBox;
        private System.Windows.Forms.HScrollBar ch1CurrentHScrollBar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox CCTGroupBox;
        private System.Windows.Forms.TextBox physicalCoolestTextBox;
        private System.Windows.Forms.TextBox physicalWarmestTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox voltageGroupBox;
        private System.Windows.Forms.TextBox maxVoltTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox dimToWarmGroupBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox logicCoolestTextBox;
        private System.Windows.Forms.TextBox logicWarmestTextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DomainUpDown coolestUpDown;
        private System.Windows.Forms.DomainUpDown warmestUpDown;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DomainUpDown intensityRadioUpDown;
        private System.Windows.Forms.GroupBox fadeTimeGroupBox;
        private System.Windows.Forms.DomainUpDown fadeDomainUpDown1;
        private System.Windows.Forms.Label fadeTimeLabel2;
        private System.Windows.Forms.DomainUpDown fadeDomainUpDown2;
        private System.Windows.Forms.Label fadeTimeLabel1;
        private System.Windows.Forms.Label fadeTimeUnit2;
        private System.Windows.Forms.Label fadeTimeUnit1;
        private System.Windows.Forms.GroupBox powerOutputGroupBox;
        private System.Windows.Forms.ComboBox powerOutputComboBox;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox logicCCTGroupBox;
        private System.Windows.Forms.FlowLayoutPanel displayLeftULayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel displayRightULayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel displayLeftDLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel displayRightDLayoutPanel;
        private System.Windows.Forms.GroupBox dmxAddressGroupBox;
        private System.Windows.Forms.DomainUpDown dmxAddressDomainUpDown;
        private System.Windows.Forms.Label dmxAddressLabel;
        private TabControl oneWireTabControl;
        private TabPage settingTabPage;
        private TabPage xySettingTabPage;
        private Panel cie1931Panel;
        private GroupBox groupBox1;
        private Label label28;
        private Label label27;
        private GroupBox groupBox3;
        private DomainUpDown greenYDomainUpDown;
        private DomainUpDown greenXDomainUpDown;
        private Label label31;
        private Label label32;
        private GroupBox groupBox2;
        private DomainUpDown blueYDomainUpDown;
        private DomainUpDown blueXDomainUpDown;
        private Label label29;
        private Label label30;
        private DomainUpDown redYDomainUpDown;
        private DomainUpDown redXDomainUpDown;
        private GroupBox powerOnLevelGroupBox;
        private Label label33;
        private Label label34;
        private TextBox powerOnTextBox;
        private GroupBox powerOnCTGroupBox;
        private Label label35;
        private Label label36;
        private GroupBox failureLevelGroupBox;
        private Label label37;
        private Label label38;
        private GroupBox failureCTGroupBox;
        private Label label39;
        private Label label40;
        private GroupBox delayTimeGroupBox;
        private TextBox delayTimeTextBox;
        private Label label41;
        private Label label42;
        private TextBox powerONCTTextBox;
        private ComboBox failureLevelComboBox;
        private ComboBox failureCTComboBox;
        private GroupBox minVolGroupBox;
        private TextBox minVoltTextBox;
        private Label label9;
        private ComboBox auxComboBox;
        private Label auxLabel;
        private GroupBox dmxFadeGroupBox;
        private ComboBox dmxFadeTimeComboBox;
        private Label label43;
        /// <summary>
        /// Builds the two-tab control and all group boxes. The constructor clears out the groups in
        /// the two lower flow panels. Dim to warm, fade time, DMX address, voltage, minimum voltage
        /// and DMX fade start directly on this panel, to the right of the tab control. They reach a
        /// flow panel only when UpdateLeftDPanel or UpdateRightDPanel adds them, which reparents
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.dimToWarmGroupBox = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.intensityRadioUpDown = new System.Windows.Forms.DomainUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.coolestUpDown = new System.Windows.Forms.DomainUpDown();
            this.warmestUpDown = new System.Windows.Forms.DomainUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.oneWireTabControl = new System.Windows.Forms.TabControl();
            this.settingTabPage = new System.Windows.Forms.TabPage();
            this.displayRightDLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.powerOnLevelGroupBox = new System.Windows.Forms.GroupBox();
            this.powerOnTextBox = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.powerOnCTGroupBox = new System.Windows.Forms.GroupBox();
            this.powerONCTTextBox = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.failureLevelGroupBox = new System.Windows.Forms.GroupBox();
            this.failureLevelComboBox = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.failureCTGroupBox = new System.Windows.Forms.GroupBox();
            this.failureCTComboBox = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.delayTimeGroupBox = new System.Windows.Forms.GroupBox();
            this.delayTimeTextBox = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.displayLeftULayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.deviceInforGroupBox = new System.Windows.Forms.GroupBox();
            this.auxComboBox = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.auxLabel = new System.Windows.Forms.Label();
            this.ntcDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.minLevelDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.ntcLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.curveComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.firmwareVersionTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.driverTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.displayLeftDLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.powerOutputGroupBox = new System.Windows.Forms.GroupBox();
            this.powerOutputComboBox = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.logicCCTGroupBox = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.logicWarmestTextBox = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.logicCoolestTextBox = new System.Windows.Forms.TextBox();
            this.CCTGroupBox = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.physicalCoolestTextBox = new System.Windows.Forms.TextBox();
            this.physicalWarmestTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.displayRightULayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.currentSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.ch4CurrentPanel = new System.Windows.Forms.Panel();
            this.ch4CurrentTextBox = new System.Windows.Forms.TextBox();
            this.ch4CurrentHScrollBar = new System.Windows.Forms.HScrollBar();
            this.label6 = new System.Windows.Forms.Label();
            this.ch3CurrentPanel = new System.Windows.Forms.Panel();
            this.ch3CurrentTextBox = new System.Windows.Forms.TextBox();
            this.ch3CurrentHScrollBar = new System.Windows.Forms.HScrollBar();
            this.label5 = new System.Windows.Forms.Label();
            this.ch2CurrentPanel = new System.Windows.Forms.Panel();
            this.ch2CurrentTextBox = new System.Windows.Forms.TextBox();
            this.ch2CurrentHScrollBar = new System.Windows.Forms.HScrollBar();
            this.label4 = new System.Windows.Forms.Label();
            this.ch1CurrentPanel = new System.Windows.Forms.Panel();
            this.ch1CurrentTextBox = new System.Windows.Forms.TextBox();
            this.ch1CurrentHScrollBar = new System.Windows.Forms.HScrollBar();
            this.label3 = new System.Windows.Forms.Label();
            this.xySettingTabPage = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.greenYDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.greenXDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.blueYDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.blueXDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.redYDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.redXDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.cie1931Panel = new System.Windows.Forms.Panel();
            this.fadeTimeGroupBox = new System.Windows.Forms.GroupBox();
            this.fadeTimeUnit2 = new System.Windows.Forms.Label();
            this.fadeTimeUnit1 = new System.Windows.Forms.Label();
            this.fadeTimeLabel2 = new System.Windows.Forms.Label();
            this.fadeDomainUpDown2 = new System.Windows.Forms.DomainUpDown();
            this.fadeTimeLabel1 = new System.Windows.Forms.Label();
            this.fadeDomainUpDown1 = new System.Windows.Forms.DomainUpDown();
            this.dmxAddressGroupBox = new System.Windows.Forms.GroupBox();
            this.dmxAddressDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.dmxAddressLabel = new System.Windows.Forms.Label();
            this.voltageGroupBox = new System.Windows.Forms.GroupBox();
            this.maxVoltTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.minVolGroupBox = new System.Windows.Forms.GroupBox();
            this.minVoltTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dmxFadeGroupBox = new System.Windows.Forms.GroupBox();
            this.dmxFadeTimeComboBox = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.dimToWarmGroupBox.SuspendLayout();
            this.oneWireTabControl.SuspendLayout();
            this.settingTabPage.SuspendLayout();
            this.displayRightDLayoutPanel.SuspendLayout();
            this.powerOnLevelGroupBox.SuspendLayout();
            this.powerOnCTGroupBox.SuspendLayout();
            this.failureLevelGroupBox.SuspendLayout();
            this.failureCTGroupBox.SuspendLayout();
            this.delayTimeGroupBox.SuspendLayout();
            this.displayLeftULayoutPanel.SuspendLayout();
            this.deviceInforGroupBox.SuspendLayout();
            this.displayLeftDLayoutPanel.SuspendLayout();
            this.powerOutputGroupBox.SuspendLayout();
            this.logicCCTGroupBox.SuspendLayout();
            this.CCTGroupBox.SuspendLayout();
            this.displayRightULayoutPanel.SuspendLayout();
            this.currentSettingGroupBox.SuspendLayout();
            this.ch4CurrentPanel.SuspendLayout();
            this.ch3CurrentPanel.SuspendLayout();
            this.ch2CurrentPanel.SuspendLayout();
            this.ch1CurrentPanel.SuspendLayout();
            this.xySettingTabPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.fadeTimeGroupBox.SuspendLayout();
            this.dmxAddressGroupBox.SuspendLayout();
            this.voltageGroupBox.SuspendLayout();
            this.minVolGroupBox.SuspendLayout();
            this.dmxFadeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // dimToWarmGroupBox
            // 
            this.dimToWarmGroupBox.Controls.Add(this.label20);
            this.dimToWarmGroupBox.Controls.Add(this.label19);
            this.dimToWarmGroupBox.Controls.Add(this.label18);
            this.dimToWarmGroupBox.Controls.Add(this.intensityRadioUpDown);
            this.dimToWarmGroupBox.Controls.Add(this.label17);
            this.dimToWarmGroupBox.Controls.Add(this.coolestUpDown);
            this.dimToWarmGroupBox.Controls.Add(this.warmestUpDown);
            this.dimToWarmGroupBox.Controls.Add(this.label16);
            this.dimToWarmGroupBox.Controls.Add(this.label15);
            this.dimToWarmGroupBox.Location = new System.Drawing.Point(785, 269);
            this.dimToWarmGroupBox.Name = "dimToWarmGroupBox";
            this.dimToWarmGroupBox.Size = new System.Drawing.Size(376, 113);
            this.dimToWarmGroupBox.TabIndex = 5;
            this.dimToWarmGroupBox.TabStop = false;
            this.dimToWarmGroupBox.Text = "Dim To Warm";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(307, 54);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(11, 12);
            this.label20.TabIndex = 15;
            this.label20.Text = "%";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(307, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 12);
            this.label19.TabIndex = 14;
            this.label19.Text = "%";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(307, 89);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 12);
            this.label18.TabIndex = 13;
            this.label18.Text = "%";
            // 
            // intensityRadioUpDown
            // 
            this.intensityRadioUpDown.Location = new System.Drawing.Point(131, 87);
            this.intensityRadioUpDown.Name = "intensityRadioUpDown";
            this.intensityRadioUpDown.Size = new System.Drawing.Size(169, 21);
            this.intensityRadioUpDown.TabIndex = 12;
            this.intensityRadioUpDown.Text = "domainUpDown1";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 89);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(107, 12);
            this.label17.TabIndex = 11;
            this.label17.Text = "Intensity Ratio：";
            // 
            // coolestUpDown
            // 
            this.coolestUpDown.Location = new System.Drawing.Point(131, 52);
            this.coolestUpDown.Name = "coolestUpDown";
            this.coolestUpDown.Size = new System.Drawing.Size(169, 21);
            this.coolestUpDown.TabIndex = 10;
            this.coolestUpDown.Text = "domainUpDown1";
            this.coolestUpDown.TextChanged += new System.EventHandler(this.DimToWarmLevelTextChange);
            // 
            // warmestUpDown
            // 
            this.warmestUpDown.Location = new System.Drawing.Point(131, 17);
            this.warmestUpDown.Name = "warmestUpDown";
            this.warmestUpDown.Size = new System.Drawing.Size(169, 21);
            this.warmestUpDown.TabIndex = 9;
            this.warmestUpDown.Text = "domainUpDown1";
            this.warmestUpDown.TextChanged += new System.EventHandler(this.DimToWarmLevelTextChange);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 54);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "Coolest Level:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "Warmest Level:";
            // 
            // oneWireTabControl
            // 
            this.oneWireTabControl.Controls.Add(this.settingTabPage);
            this.oneWireTabControl.Controls.Add(this.xySettingTabPage);
            this.oneWireTabControl.Location = new System.Drawing.Point(0, 0);
            this.oneWireTabControl.Name = "oneWireTabControl";
            this.oneWireTabControl.SelectedIndex = 0;
            this.oneWireTabControl.Size = new System.Drawing.Size(762, 560);
            this.oneWireTabControl.TabIndex = 25;
            this.oneWireTabControl.SelectedIndexChanged += new System.EventHandler(this.oneWireTabControl_SelectedIndexChanged);
            // 
            // settingTabPage
            // 
            this.settingTabPage.Controls.Add(this.displayRightDLayoutPanel);
            this.settingTabPage.Controls.Add(this.displayLeftULayoutPanel);
            this.settingTabPage.Controls.Add(this.displayLeftDLayoutPanel);
            this.settingTabPage.Controls.Add(this.displayRightULayoutPanel);
            this.settingTabPage.Location = new System.Drawing.Point(4, 22);
            this.settingTabPage.Name = "settingTabPage";
            this.settingTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.settingTabPage.Size = new System.Drawing.Size(754, 534);
            this.settingTabPage.TabIndex = 0;
            this.settingTabPage.Text = "Setting";
            this.settingTabPage.UseVisualStyleBackColor = true;
            // 
            // displayRightDLayoutPanel
            // 
            this.displayRightDLayoutPanel.Controls.Add(this.powerOnLevelGroupBox);
            this.displayRightDLayoutPanel.Controls.Add(this.powerOnCTGroupBox);
            this.displayRightDLayoutPanel.Controls.Add(this.failureLevelGroupBox);
            this.displayRightDLayoutPanel.Controls.Add(this.failureCTGroupBox);
            this.displayRightDLayoutPanel.Controls.Add(this.delayTimeGroupBox);
            this.displayRightDLayoutPanel.Location = new System.Drawing.Point(329, 236);
            this.displayRightDLayoutPanel.Name = "displayRightDLayoutPanel";
            this.displayRightDLayoutPanel.Size = new System.Drawing.Size(420, 292);
            this.displayRightDLayoutPanel.TabIndex = 22;
            // 
            // powerOnLevelGroupBox
            // 
            this.powerOnLevelGroupBox.Controls.Add(this.powerOnTextBox);
            this.powerOnLevelGroupBox.Controls.Add(this.label34);
            this.powerOnLevelGroupBox.Controls.Add(this.label33);
            this.powerOnLevelGroupBox.Location = new System.Drawing.Point(3, 3);
            this.powerOnLevelGroupBox.Name = "powerOnLevelGroupBox";
            this.powerOnLevelGroupBox.Size = new System.Drawing.Size(376, 40);
            this.powerOnLevelGroupBox.TabIndex = 25;
            this.powerOnLevelGroupBox.TabStop = false;
            // 
            // powerOnTextBox
            // 
            this.powerOnTextBox.Location = new System.Drawing.Point(132, 14);
            this.powerOnTextBox.Name = "powerOnTextBox";
            this.powerOnTextBox.Size = new System.Drawing.Size(169, 21);
            this.powerOnTextBox.TabIndex = 16;
            this.powerOnTextBox.TextChanged += new System.EventHandler(this.PowerOnTextChange);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(307, 17);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(11, 12);
            this.label34.TabIndex = 15;
            this.label34.Text = "%";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(9, 17);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(95, 12);
            this.label33.TabIndex = 0;
            this.label33.Text = "Power On Level:";
            // 
            // powerOnCTGroupBox
            // 
            this.powerOnCTGroupBox.Controls.Add(this.powerONCTTextBox);
            this.powerOnCTGroupBox.Controls.Add(this.label35);
            this.powerOnCTGroupBox.Controls.Add(this.label36);
            this.powerOnCTGroupBox.Location = new System.Drawing.Point(3, 49);
            this.powerOnCTGroupBox.Name = "powerOnCTGroupBox";
            this.powerOnCTGroupBox.Size = new System.Drawing.Size(376, 40);
            this.powerOnCTGroupBox.TabIndex = 26;
            this.powerOnCTGroupBox.TabStop = false;
            // 
            // powerONCTTextBox
            // 
            this.powerONCTTextBox.Location = new System.Drawing.Point(132, 13);
            this.powerONCTTextBox.Name = "powerONCTTextBox";
            this.powerONCTTextBox.Size = new System.Drawing.Size(169, 21);
            this.powerONCTTextBox.TabIndex = 16;
            this.powerONCTTextBox.TextChanged += new System.EventHandler(this.PowerOnTextChange);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(307, 17);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(11, 12);
            this.label35.TabIndex = 15;
            this.label35.Text = "K";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(9, 17);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(77, 12);
            this.label36.TabIndex = 0;
            this.label36.Text = "Power On CT:";
            // 
            // failureLevelGroupBox
            // 
            this.failureLevelGroupBox.Controls.Add(this.failureLevelComboBox);
            this.failureLevelGroupBox.Controls.Add(this.label37);
            this.failureLevelGroupBox.Controls.Add(this.label38);
            this.failureLevelGroupBox.Location = new System.Drawing.Point(3, 95);
            this.failureLevelGroupBox.Name = "failureLevelGroupBox";
            this.failureLevelGroupBox.Size = new System.Drawing.Size(376, 40);
            this.failureLevelGroupBox.TabIndex = 27;
            this.failureLevelGroupBox.TabStop = false;
            // 
            // failureLevelComboBox
            // 
            this.failureLevelComboBox.FormattingEnabled = true;
            this.failureLevelComboBox.Items.AddRange(new object[] {
            "Hold"});
            this.failureLevelComboBox.Location = new System.Drawing.Point(132, 14);
            this.failureLevelComboBox.Name = "failureLevelComboBox";
            this.failureLevelComboBox.Size = new System.Drawing.Size(169, 20);
            this.failureLevelComboBox.TabIndex = 16;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(307, 17);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(11, 12);
            this.label37.TabIndex = 15;
            this.label37.Text = "%";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(9, 17);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(89, 12);
            this.label38.TabIndex = 0;
            this.label38.Text = "Failure Level:";
            // 
            // failureCTGroupBox
            // 
            this.failureCTGroupBox.Controls.Add(this.failureCTComboBox);
            this.failureCTGroupBox.Controls.Add(this.label39);
            this.failureCTGroupBox.Controls.Add(this.label40);
            this.failureCTGroupBox.Location = new System.Drawing.Point(3, 141);
            this.failureCTGroupBox.Name = "failureCTGroupBox";
            this.failureCTGroupBox.Size = new System.Drawing.Size(376, 40);
            this.failureCTGroupBox.TabIndex = 27;
            this.failureCTGroupBox.TabStop = false;
            // 
            // failureCTComboBox
            // 
            this.failureCTComboBox.FormattingEnabled = true;
            this.failureCTComboBox.Items.AddRange(new object[] {
            "Hold"});
            this.failureCTComboBox.Location = new System.Drawing.Point(132, 14);
            this.failureCTComboBox.Name = "failureCTComboBox";
            this.failureCTComboBox.Size = new System.Drawing.Size(169, 20);
            this.failureCTComboBox.TabIndex = 16;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(307, 17);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(11, 12);
            this.label39.TabIndex = 15;
            this.label39.Text = "K";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(9, 17);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(71, 12);
            this.label40.TabIndex = 0;
            this.label40.Text = "Failure CT:";
            // 
            // delayTimeGroupBox
            // 
            this.delayTimeGroupBox.Controls.Add(this.delayTimeTextBox);
            this.delayTimeGroupBox.Controls.Add(this.label41);
            this.delayTimeGroupBox.Controls.Add(this.label42);
            this.delayTimeGroupBox.Location = new System.Drawing.Point(3, 187);
            this.delayTimeGroupBox.Name = "delayTimeGroupBox";
            this.delayTimeGroupBox.Size = new System.Drawing.Size(376, 40);
            this.delayTimeGroupBox.TabIndex = 28;
            this.delayTimeGroupBox.TabStop = false;
            // 
            // delayTimeTextBox
            // 
            this.delayTimeTextBox.Location = new System.Drawing.Point(132, 14);
            this.delayTimeTextBox.Name = "delayTimeTextBox";
            this.delayTimeTextBox.Size = new System.Drawing.Size(169, 21);
            this.delayTimeTextBox.TabIndex = 16;
            this.delayTimeTextBox.TextChanged += new System.EventHandler(this.delayTimeTextBox_TextChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(307, 17);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(17, 12);
            this.label41.TabIndex = 15;
            this.label41.Text = "ms";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(9, 17);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(71, 12);
            this.label42.TabIndex = 0;
            this.label42.Text = "Delay Time:";
            // 
            // displayLeftULayoutPanel
            // 
            this.displayLeftULayoutPanel.Controls.Add(this.deviceInforGroupBox);
            this.displayLeftULayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.displayLeftULayoutPanel.Name = "displayLeftULayoutPanel";
            this.displayLeftULayoutPanel.Size = new System.Drawing.Size(323, 229);
            this.displayLeftULayoutPanel.TabIndex = 19;
            // 
            // deviceInforGroupBox
            // 
            this.deviceInforGroupBox.Controls.Add(this.auxComboBox);
            this.deviceInforGroupBox.Controls.Add(this.label25);
            this.deviceInforGroupBox.Controls.Add(this.auxLabel);
            this.deviceInforGroupBox.Controls.Add(this.ntcDomainUpDown);
            this.deviceInforGroupBox.Controls.Add(this.minLevelDomainUpDown);
            this.deviceInforGroupBox.Controls.Add(this.ntcLabel);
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
            this.deviceInforGroupBox.TabIndex = 0;
            this.deviceInforGroupBox.TabStop = false;
            this.deviceInforGroupBox.Text = "Device Information";
            // 
            // auxComboBox
            // 
            this.auxComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.auxComboBox.FormattingEnabled = true;
            this.auxComboBox.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.auxComboBox.Location = new System.Drawing.Point(137, 193);
            this.auxComboBox.Name = "auxComboBox";
            this.auxComboBox.Size = new System.Drawing.Size(155, 20);
            this.auxComboBox.TabIndex = 1;
            this.auxComboBox.Visible = false;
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
            // auxLabel
            // 
            this.auxLabel.AutoSize = true;
            this.auxLabel.Location = new System.Drawing.Point(7, 198);
            this.auxLabel.Name = "auxLabel";
            this.auxLabel.Size = new System.Drawing.Size(71, 12);
            this.auxLabel.TabIndex = 0;
            this.auxLabel.Text = "AUX Enable:";
            this.auxLabel.Visible = false;
            // 
            // ntcDomainUpDown
            // 
            this.ntcDomainUpDown.Location = new System.Drawing.Point(137, 160);
            this.ntcDomainUpDown.Name = "ntcDomainUpDown";
            this.ntcDomainUpDown.Size = new System.Drawing.Size(155, 21);
            this.ntcDomainUpDown.TabIndex = 9;
            this.ntcDomainUpDown.Text = "domainUpDown2";
            this.ntcDomainUpDown.Visible = false;
            this.ntcDomainUpDown.TextChanged += new System.EventHandler(this.NTCTextChange);
            // 
            // minLevelDomainUpDown
            // 
            this.minLevelDomainUpDown.Location = new System.Drawing.Point(137, 127);
            this.minLevelDomainUpDown.Name = "minLevelDomainUpDown";
            this.minLevelDomainUpDown.Size = new System.Drawing.Size(155, 21);
            this.minLevelDomainUpDown.TabIndex = 8;
            this.minLevelDomainUpDown.Text = "domainUpDown1";
            this.minLevelDomainUpDown.TextChanged += new System.EventHandler(this.MinLevelTextChange);
            // 
            // ntcLabel
            // 
            this.ntcLabel.AutoSize = true;
            this.ntcLabel.Location = new System.Drawing.Point(7, 165);
            this.ntcLabel.Name = "ntcLabel";
            this.ntcLabel.Size = new System.Drawing.Size(29, 12);
            this.ntcLabel.TabIndex = 7;
            this.ntcLabel.Text = "NTC:";
            this.ntcLabel.Visible = false;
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
            this.curveComboBox.Location = new System.Drawing.Point(137, 95);
            this.curveComboBox.Name = "curveComboBox";
            this.curveComboBox.Size = new System.Drawing.Size(155, 20);
            this.curveComboBox.TabIndex = 5;
            this.curveComboBox.SelectedIndexChanged += new System.EventHandler(this.curveComboBox_SelectedIndexChanged);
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
            this.firmwareVersionTextBox.Location = new System.Drawing.Point(137, 62);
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
            this.driverTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.driverTypeComboBox_SelectedIndexChanged);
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
            // displayLeftDLayoutPanel
            // 
            this.displayLeftDLayoutPanel.Controls.Add(this.powerOutputGroupBox);
            this.displayLeftDLayoutPanel.Controls.Add(this.logicCCTGroupBox);
            this.displayLeftDLayoutPanel.Controls.Add(this.CCTGroupBox);
            this.displayLeftDLayoutPanel.Location = new System.Drawing.Point(3, 236);
            this.displayLeftDLayoutPanel.Name = "displayLeftDLayoutPanel";
            this.displayLeftDLayoutPanel.Size = new System.Drawing.Size(323, 292);
            this.displayLeftDLayoutPanel.TabIndex = 21;
            // 
            // powerOutputGroupBox
            // 
            this.powerOutputGroupBox.Controls.Add(this.powerOutputComboBox);
            this.powerOutputGroupBox.Controls.Add(this.label26);
            this.powerOutputGroupBox.Location = new System.Drawing.Point(3, 3);
            this.powerOutputGroupBox.Name = "powerOutputGroupBox";
            this.powerOutputGroupBox.Size = new System.Drawing.Size(318, 40);
            this.powerOutputGroupBox.TabIndex = 7;
            this.powerOutputGroupBox.TabStop = false;
            // 
            // powerOutputComboBox
            // 
            this.powerOutputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.powerOutputComboBox.FormattingEnabled = true;
            this.powerOutputComboBox.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.powerOutputComboBox.Location = new System.Drawing.Point(137, 12);
            this.powerOutputComboBox.Name = "powerOutputComboBox";
            this.powerOutputComboBox.Size = new System.Drawing.Size(155, 20);
            this.powerOutputComboBox.TabIndex = 1;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(7, 17);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(125, 12);
            this.label26.TabIndex = 0;
            this.label26.Text = "Power Output Enable:";
            // 
            // logicCCTGroupBox
            // 
            this.logicCCTGroupBox.Controls.Add(this.label14);
            this.logicCCTGroupBox.Controls.Add(this.label22);
            this.logicCCTGroupBox.Controls.Add(this.label13);
            this.logicCCTGroupBox.Controls.Add(this.logicWarmestTextBox);
            this.logicCCTGroupBox.Controls.Add(this.label21);
            this.logicCCTGroupBox.Controls.Add(this.logicCoolestTextBox);
            this.logicCCTGroupBox.Location = new System.Drawing.Point(3, 49);
            this.logicCCTGroupBox.Name = "logicCCTGroupBox";
            this.logicCCTGroupBox.Size = new System.Drawing.Size(318, 75);
            this.logicCCTGroupBox.TabIndex = 18;
            this.logicCCTGroupBox.TabStop = false;
            this.logicCCTGroupBox.Text = "Logic CCT";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 12);
            this.label14.TabIndex = 4;
            this.label14.Text = "Logic Warmest:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(298, 52);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(11, 12);
            this.label22.TabIndex = 17;
            this.label22.Text = "K";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 12);
            this.label13.TabIndex = 7;
            this.label13.Text = "Logic Coolest:";
            // 
            // logicWarmestTextBox
            // 
            this.logicWarmestTextBox.Location = new System.Drawing.Point(137, 17);
            this.logicWarmestTextBox.Name = "logicWarmestTextBox";
            this.logicWarmestTextBox.Size = new System.Drawing.Size(156, 21);
            this.logicWarmestTextBox.TabIndex = 5;
            this.logicWarmestTextBox.TextChanged += new System.EventHandler(this.WarmestOrCoolestTextChange);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(298, 22);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(11, 12);
            this.label21.TabIndex = 16;
            this.label21.Text = "K";
            // 
            // logicCoolestTextBox
            // 
            this.logicCoolestTextBox.Location = new System.Drawing.Point(137, 46);
            this.logicCoolestTextBox.Name = "logicCoolestTextBox";
            this.logicCoolestTextBox.Size = new System.Drawing.Size(156, 21);
            this.logicCoolestTextBox.TabIndex = 6;
            this.logicCoolestTextBox.TextChanged += new System.EventHandler(this.WarmestOrCoolestTextChange);
            // 
            // CCTGroupBox
            // 
            this.CCTGroupBox.Controls.Add(this.label24);
            this.CCTGroupBox.Controls.Add(this.label23);
            this.CCTGroupBox.Controls.Add(this.label11);
            this.CCTGroupBox.Controls.Add(this.physicalCoolestTextBox);
            this.CCTGroupBox.Controls.Add(this.physicalWarmestTextBox);
            this.CCTGroupBox.Controls.Add(this.label10);
            this.CCTGroupBox.Location = new System.Drawing.Point(3, 130);
            this.CCTGroupBox.Name = "CCTGroupBox";
            this.CCTGroupBox.Size = new System.Drawing.Size(318, 75);
            this.CCTGroupBox.TabIndex = 3;
            this.CCTGroupBox.TabStop = false;
            this.CCTGroupBox.Text = "Physical CCT";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(298, 20);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(11, 12);
            this.label24.TabIndex = 5;
            this.label24.Text = "K";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(298, 50);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(11, 12);
            this.label23.TabIndex = 4;
            this.label23.Text = "K";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(107, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "Physical Coolest:";
            // 
            // physicalCoolestTextBox
            // 
            this.physicalCoolestTextBox.Location = new System.Drawing.Point(137, 46);
            this.physicalCoolestTextBox.Name = "physicalCoolestTextBox";
            this.physicalCoolestTextBox.Size = new System.Drawing.Size(156, 21);
            this.physicalCoolestTextBox.TabIndex = 2;
            this.physicalCoolestTextBox.TextChanged += new System.EventHandler(this.WarmestOrCoolestTextChange);
            // 
            // physicalWarmestTextBox
            // 
            this.physicalWarmestTextBox.Location = new System.Drawing.Point(137, 17);
            this.physicalWarmestTextBox.Name = "physicalWarmestTextBox";
            this.physicalWarmestTextBox.Size = new System.Drawing.Size(155, 21);
            this.physicalWarmestTextBox.TabIndex = 1;
            this.physicalWarmestTextBox.TextChanged += new System.EventHandler(this.WarmestOrCoolestTextChange);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(107, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "Physical Warmest:";
            // 
            // displayRightULayoutPanel
            // 
            this.displayRightULayoutPanel.Controls.Add(this.currentSettingGroupBox);
            this.displayRightULayoutPanel.Location = new System.Drawing.Point(330, 3);
            this.displayRightULayoutPanel.Name = "displayRightULayoutPanel";
            this.displayRightULayoutPanel.Size = new System.Drawing.Size(420, 229);
            this.displayRightULayoutPanel.TabIndex = 20;
            // 
            // currentSettingGroupBox
            // 
            this.currentSettingGroupBox.Controls.Add(this.ch4CurrentPanel);
            this.currentSettingGroupBox.Controls.Add(this.ch3CurrentPanel);
            this.currentSettingGroupBox.Controls.Add(this.ch2CurrentPanel);
            this.currentSettingGroupBox.Controls.Add(this.ch1CurrentPanel);
            this.currentSettingGroupBox.Location = new System.Drawing.Point(3, 3);
            this.currentSettingGroupBox.Name = "currentSettingGroupBox";
            this.currentSettingGroupBox.Size = new System.Drawing.Size(376, 225);
            this.currentSettingGroupBox.TabIndex = 1;
            this.currentSettingGroupBox.TabStop = false;
            this.currentSettingGroupBox.Text = "Current Setting";
            // 
            // ch4CurrentPanel
            // 
            this.ch4CurrentPanel.Controls.Add(this.ch4CurrentTextBox);
            this.ch4CurrentPanel.Controls.Add(this.ch4CurrentHScrollBar);
            this.ch4CurrentPanel.Controls.Add(this.label6);
            this.ch4CurrentPanel.Location = new System.Drawing.Point(6, 183);
            this.ch4CurrentPanel.Name = "ch4CurrentPanel";
            this.ch4CurrentPanel.Size = new System.Drawing.Size(364, 36);
            this.ch4CurrentPanel.TabIndex = 14;
            // 
            // ch4CurrentTextBox
            // 
            this.ch4CurrentTextBox.Location = new System.Drawing.Point(311, 8);
            this.ch4CurrentTextBox.Name = "ch4CurrentTextBox";
            this.ch4CurrentTextBox.Size = new System.Drawing.Size(50, 21);
            this.ch4CurrentTextBox.TabIndex = 2;
            this.ch4CurrentTextBox.TextChanged += new System.EventHandler(this.CurrentTextChange);
            // 
            // ch4CurrentHScrollBar
            // 
            this.ch4CurrentHScrollBar.Location = new System.Drawing.Point(51, 8);
            this.ch4CurrentHScrollBar.Name = "ch4CurrentHScrollBar";
            this.ch4CurrentHScrollBar.Size = new System.Drawing.Size(243, 17);
            this.ch4CurrentHScrollBar.TabIndex = 1;
            this.ch4CurrentHScrollBar.ValueChanged += new System.EventHandler(this.CurrentHScrollBar_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "CH4";
            // 
            // ch3CurrentPanel
            // 
            this.ch3CurrentPanel.Controls.Add(this.ch3CurrentTextBox);
            this.ch3CurrentPanel.Controls.Add(this.ch3CurrentHScrollBar);
            this.ch3CurrentPanel.Controls.Add(this.label5);
            this.ch3CurrentPanel.Location = new System.Drawing.Point(6, 132);
            this.ch3CurrentPanel.Name = "ch3CurrentPanel";
            this.ch3CurrentPanel.Size = new System.Drawing.Size(364, 36);
            this.ch3CurrentPanel.TabIndex = 13;
            // 
            // ch3CurrentTextBox
            // 
            this.ch3CurrentTextBox.Location = new System.Drawing.Point(311, 8);
            this.ch3CurrentTextBox.Name = "ch3CurrentTextBox";
            this.ch3CurrentTextBox.Size = new System.Drawing.Size(50, 21);
            this.ch3CurrentTextBox.TabIndex = 2;
            this.ch3CurrentTextBox.TextChanged += new System.EventHandler(this.CurrentTextChange);
            // 
            // ch3CurrentHScrollBar
            // 
            this.ch3CurrentHScrollBar.Location = new System.Drawing.Point(51, 8);
            this.ch3CurrentHScrollBar.Name = "ch3CurrentHScrollBar";
            this.ch3CurrentHScrollBar.Size = new System.Drawing.Size(243, 17);
            this.ch3CurrentHScrollBar.TabIndex = 1;
            this.ch3CurrentHScrollBar.ValueChanged += new System.EventHandler(this.CurrentHScrollBar_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "CH3";
            // 
            // ch2CurrentPanel
            // 
            this.ch2CurrentPanel.Controls.Add(this.ch2CurrentTextBox);
            this.ch2CurrentPanel.Controls.Add(this.ch2CurrentHScrollBar);
            this.ch2CurrentPanel.Controls.Add(this.label4);
            this.ch2CurrentPanel.Location = new System.Drawing.Point(6, 81);
            this.ch2CurrentPanel.Name = "ch2CurrentPanel";
            this.ch2CurrentPanel.Size = new System.Drawing.Size(364, 36);
            this.ch2CurrentPanel.TabIndex = 12;
            // 
            // ch2CurrentTextBox
            // 
            this.ch2CurrentTextBox.Location = new System.Drawing.Point(311, 8);
            this.ch2CurrentTextBox.Name = "ch2CurrentTextBox";
            this.ch2CurrentTextBox.Size = new System.Drawing.Size(50, 21);
            this.ch2CurrentTextBox.TabIndex = 2;
            this.ch2CurrentTextBox.TextChanged += new System.EventHandler(this.CurrentTextChange);
            // 
            // ch2CurrentHScrollBar
            // 
            this.ch2CurrentHScrollBar.Location = new System.Drawing.Point(51, 8);
            this.ch2CurrentHScrollBar.Name = "ch2CurrentHScrollBar";
            this.ch2CurrentHScrollBar.Size = new System.Drawing.Size(243, 17);
            this.ch2CurrentHScrollBar.TabIndex = 1;
            this.ch2CurrentHScrollBar.ValueChanged += new System.EventHandler(this.CurrentHScrollBar_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "CH2";
            // 
            // ch1CurrentPanel
            // 
            this.ch1CurrentPanel.Controls.Add(this.ch1CurrentTextBox);
            this.ch1CurrentPanel.Controls.Add(this.ch1CurrentHScrollBar);
            this.ch1CurrentPanel.Controls.Add(this.label3);
            this.ch1CurrentPanel.Location = new System.Drawing.Point(6, 30);
            this.ch1CurrentPanel.Name = "ch1CurrentPanel";
            this.ch1CurrentPanel.Size = new System.Drawing.Size(364, 36);
            this.ch1CurrentPanel.TabIndex = 11;
            // 
            // ch1CurrentTextBox
            // 
            this.ch1CurrentTextBox.Location = new System.Drawing.Point(311, 8);
            this.ch1CurrentTextBox.Name = "ch1CurrentTextBox";
            this.ch1CurrentTextBox.Size = new System.Drawing.Size(50, 21);
            this.ch1CurrentTextBox.TabIndex = 2;
            this.ch1CurrentTextBox.TextChanged += new System.EventHandler(this.CurrentTextChange);
            // 
            // ch1CurrentHScrollBar
            // 
            this.ch1CurrentHScrollBar.Location = new System.Drawing.Point(51, 8);
            this.ch1CurrentHScrollBar.Name = "ch1CurrentHScrollBar";
            this.ch1CurrentHScrollBar.Size = new System.Drawing.Size(243, 17);
            this.ch1CurrentHScrollBar.TabIndex = 1;
            this.ch1CurrentHScrollBar.ValueChanged += new System.EventHandler(this.CurrentHScrollBar_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "CH1";
            // 
            // xySettingTabPage
            // 
            this.xySettingTabPage.Controls.Add(this.groupBox3);
            this.xySettingTabPage.Controls.Add(this.groupBox2);
            this.xySettingTabPage.Controls.Add(this.groupBox1);
            this.xySettingTabPage.Controls.Add(this.cie1931Panel);
            this.xySettingTabPage.Location = new System.Drawing.Point(4, 22);
            this.xySettingTabPage.Name = "xySettingTabPage";
            this.xySettingTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.xySettingTabPage.Size = new System.Drawing.Size(754, 534);
            this.xySettingTabPage.TabIndex = 1;
            this.xySettingTabPage.Text = "XYSetting";
            this.xySettingTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.greenYDomainUpDown);
            this.groupBox3.Controls.Add(this.greenXDomainUpDown);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Location = new System.Drawing.Point(466, 83);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(221, 48);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Green";
            // 
            // greenYDomainUpDown
            // 
            this.greenYDomainUpDown.Location = new System.Drawing.Point(123, 22);
            this.greenYDomainUpDown.Name = "greenYDomainUpDown";
            this.greenYDomainUpDown.ReadOnly = true;
            this.greenYDomainUpDown.Size = new System.Drawing.Size(71, 21);
            this.greenYDomainUpDown.TabIndex = 27;
            this.greenYDomainUpDown.Text = "domainUpDown5";
            this.greenYDomainUpDown.TextChanged += new System.EventHandler(this.redXDomainUpDown_TextChanged);
            // 
            // greenXDomainUpDown
            // 
            this.greenXDomainUpDown.Location = new System.Drawing.Point(31, 22);
            this.greenXDomainUpDown.Name = "greenXDomainUpDown";
            this.greenXDomainUpDown.ReadOnly = true;
            this.greenXDomainUpDown.Size = new System.Drawing.Size(71, 21);
            this.greenXDomainUpDown.TabIndex = 26;
            this.greenXDomainUpDown.Text = "domainUpDown6";
            this.greenXDomainUpDown.TextChanged += new System.EventHandler(this.redXDomainUpDown_TextChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(108, 24);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(17, 12);
            this.label31.TabIndex = 2;
            this.label31.Text = "Y:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(7, 24);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(17, 12);
            this.label32.TabIndex = 0;
            this.label32.Text = "X:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.blueYDomainUpDown);
            this.groupBox2.Controls.Add(this.blueXDomainUpDown);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Location = new System.Drawing.Point(466, 168);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(221, 48);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Blue";
            // 
            // blueYDomainUpDown
            // 
            this.blueYDomainUpDown.Location = new System.Drawing.Point(123, 22);
            this.blueYDomainUpDown.Name = "blueYDomainUpDown";
            this.blueYDomainUpDown.ReadOnly = true;
            this.blueYDomainUpDown.Size = new System.Drawing.Size(71, 21);
            this.blueYDomainUpDown.TabIndex = 27;
            this.blueYDomainUpDown.Text = "domainUpDown3";
            this.blueYDomainUpDown.TextChanged += new System.EventHandler(this.redXDomainUpDown_TextChanged);
            // 
            // blueXDomainUpDown
            // 
            this.blueXDomainUpDown.Location = new System.Drawing.Point(31, 22);
            this.blueXDomainUpDown.Name = "blueXDomainUpDown";
            this.blueXDomainUpDown.ReadOnly = true;
            this.blueXDomainUpDown.Size = new System.Drawing.Size(71, 21);
            this.blueXDomainUpDown.TabIndex = 26;
            this.blueXDomainUpDown.Text = "domainUpDown4";
            this.blueXDomainUpDown.TextChanged += new System.EventHandler(this.redXDomainUpDown_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(108, 24);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(17, 12);
            this.label29.TabIndex = 2;
            this.label29.Text = "Y:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(7, 24);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(17, 12);
            this.label30.TabIndex = 0;
            this.label30.Text = "X:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.redYDomainUpDown);
            this.groupBox1.Controls.Add(this.redXDomainUpDown);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Location = new System.Drawing.Point(466, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(221, 48);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Red";
            // 
            // redYDomainUpDown
            // 
            this.redYDomainUpDown.Location = new System.Drawing.Point(123, 22);
            this.redYDomainUpDown.Name = "redYDomainUpDown";
            this.redYDomainUpDown.ReadOnly = true;
            this.redYDomainUpDown.Size = new System.Drawing.Size(71, 21);
            this.redYDomainUpDown.TabIndex = 27;
            this.redYDomainUpDown.Text = "domainUpDown2";
            this.redYDomainUpDown.TextChanged += new System.EventHandler(this.redXDomainUpDown_TextChanged);
            // 
            // redXDomainUpDown
            // 
            this.redXDomainUpDown.Location = new System.Drawing.Point(31, 22);
            this.redXDomainUpDown.Name = "redXDomainUpDown";
            this.redXDomainUpDown.ReadOnly = true;
            this.redXDomainUpDown.Size = new System.Drawing.Size(71, 21);
            this.redXDomainUpDown.TabIndex = 26;
            this.redXDomainUpDown.Text = "domainUpDown1";
            this.redXDomainUpDown.TextChanged += new System.EventHandler(this.redXDomainUpDown_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(108, 24);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(17, 12);
            this.label28.TabIndex = 2;
            this.label28.Text = "Y:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(7, 24);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(17, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "X:";
            // 
            // cie1931Panel
            // 
            this.cie1931Panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cie1931Panel.BackColor = System.Drawing.Color.Transparent;
            this.cie1931Panel.Location = new System.Drawing.Point(6, 11);
            this.cie1931Panel.Name = "cie1931Panel";
            this.cie1931Panel.Size = new System.Drawing.Size(442, 491);
            this.cie1931Panel.TabIndex = 0;
            this.cie1931Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.cie1931Panel_Paint);
            // 
            // fadeTimeGroupBox
            // 
            this.fadeTimeGroupBox.Controls.Add(this.fadeTimeUnit2);
            this.fadeTimeGroupBox.Controls.Add(this.fadeTimeUnit1);
            this.fadeTimeGroupBox.Controls.Add(this.fadeTimeLabel2);
            this.fadeTimeGroupBox.Controls.Add(this.fadeDomainUpDown2);
            this.fadeTimeGroupBox.Controls.Add(this.fadeTimeLabel1);
            this.fadeTimeGroupBox.Controls.Add(this.fadeDomainUpDown1);
            this.fadeTimeGroupBox.Location = new System.Drawing.Point(785, 174);
            this.fadeTimeGroupBox.Name = "fadeTimeGroupBox";
            this.fadeTimeGroupBox.Size = new System.Drawing.Size(376, 40);
            this.fadeTimeGroupBox.TabIndex = 6;
            this.fadeTimeGroupBox.TabStop = false;
            this.fadeTimeGroupBox.Text = "Fade Time";
            // 
            // fadeTimeUnit2
            // 
            this.fadeTimeUnit2.AutoSize = true;
            this.fadeTimeUnit2.Location = new System.Drawing.Point(301, 45);
            this.fadeTimeUnit2.Name = "fadeTimeUnit2";
            this.fadeTimeUnit2.Size = new System.Drawing.Size(17, 12);
            this.fadeTimeUnit2.TabIndex = 5;
            this.fadeTimeUnit2.Text = "ms";
            // 
            // fadeTimeUnit1
            // 
            this.fadeTimeUnit1.AutoSize = true;
            this.fadeTimeUnit1.Location = new System.Drawing.Point(301, 18);
            this.fadeTimeUnit1.Name = "fadeTimeUnit1";
            this.fadeTimeUnit1.Size = new System.Drawing.Size(17, 12);
            this.fadeTimeUnit1.TabIndex = 4;
            this.fadeTimeUnit1.Text = "ms";
            // 
            // fadeTimeLabel2
            // 
            this.fadeTimeLabel2.AutoSize = true;
            this.fadeTimeLabel2.Location = new System.Drawing.Point(9, 45);
            this.fadeTimeLabel2.Name = "fadeTimeLabel2";
            this.fadeTimeLabel2.Size = new System.Drawing.Size(89, 12);
            this.fadeTimeLabel2.TabIndex = 3;
            this.fadeTimeLabel2.Text = "Fade Time CH2:";
            // 
            // fadeDomainUpDown2
            // 
            this.fadeDomainUpDown2.Items.Add("1000");
            this.fadeDomainUpDown2.Items.Add("950");
            this.fadeDomainUpDown2.Items.Add("900");
            this.fadeDomainUpDown2.Items.Add("850");
            this.fadeDomainUpDown2.Items.Add("800");
            this.fadeDomainUpDown2.Items.Add("750");
            this.fadeDomainUpDown2.Items.Add("700");
            this.fadeDomainUpDown2.Items.Add("650");
            this.fadeDomainUpDown2.Items.Add("600");
            this.fadeDomainUpDown2.Items.Add("550");
            this.fadeDomainUpDown2.Items.Add("500");
            this.fadeDomainUpDown2.Items.Add("450");
            this.fadeDomainUpDown2.Items.Add("400");
            this.fadeDomainUpDown2.Items.Add("350");
            this.fadeDomainUpDown2.Items.Add("300");
            this.fadeDomainUpDown2.Items.Add("250");
            this.fadeDomainUpDown2.Items.Add("200");
            this.fadeDomainUpDown2.Items.Add("150");
            this.fadeDomainUpDown2.Location = new System.Drawing.Point(131, 43);
            this.fadeDomainUpDown2.Name = "fadeDomainUpDown2";
            this.fadeDomainUpDown2.ReadOnly = true;
            this.fadeDomainUpDown2.Size = new System.Drawing.Size(169, 21);
            this.fadeDomainUpDown2.TabIndex = 2;
            this.fadeDomainUpDown2.Text = "150";
            // 
            // fadeTimeLabel1
            // 
            this.fadeTimeLabel1.AutoSize = true;
            this.fadeTimeLabel1.Location = new System.Drawing.Point(9, 18);
            this.fadeTimeLabel1.Name = "fadeTimeLabel1";
            this.fadeTimeLabel1.Size = new System.Drawing.Size(89, 12);
            this.fadeTimeLabel1.TabIndex = 1;
            this.fadeTimeLabel1.Text = "Fade Time CH1:";
            // 
            // fadeDomainUpDown1
            // 
            this.fadeDomainUpDown1.Items.Add("1000");
            this.fadeDomainUpDown1.Items.Add("950");
            this.fadeDomainUpDown1.Items.Add("900");
            this.fadeDomainUpDown1.Items.Add("850");
            this.fadeDomainUpDown1.Items.Add("800");
            this.fadeDomainUpDown1.Items.Add("750");
            this.fadeDomainUpDown1.Items.Add("700");
            this.fadeDomainUpDown1.Items.Add("650");
            this.fadeDomainUpDown1.Items.Add("600");
            this.fadeDomainUpDown1.Items.Add("550");
            this.fadeDomainUpDown1.Items.Add("500");
            this.fadeDomainUpDown1.Items.Add("450");
            this.fadeDomainUpDown1.Items.Add("400");
            this.fadeDomainUpDown1.Items.Add("350");
            this.fadeDomainUpDown1.Items.Add("300");
            this.fadeDomainUpDown1.Items.Add("250");
            this.fadeDomainUpDown1.Items.Add("200");
            this.fadeDomainUpDown1.Items.Add("150");
            this.fadeDomainUpDown1.Location = new System.Drawing.Point(131, 16);
            this.fadeDomainUpDown1.Name = "fadeDomainUpDown1";
            this.fadeDomainUpDown1.ReadOnly = true;
            this.fadeDomainUpDown1.Size = new System.Drawing.Size(169, 21);
            this.fadeDomainUpDown1.TabIndex = 0;
            this.fadeDomainUpDown1.Text = "150";
            // 
            // dmxAddressGroupBox
            // 
            this.dmxAddressGroupBox.Controls.Add(this.dmxAddressDomainUpDown);
            this.dmxAddressGroupBox.Controls.Add(this.dmxAddressLabel);
            this.dmxAddressGroupBox.Location = new System.Drawing.Point(785, 62);
            this.dmxAddressGroupBox.Name = "dmxAddressGroupBox";
            this.dmxAddressGroupBox.Size = new System.Drawing.Size(318, 40);
            this.dmxAddressGroupBox.TabIndex = 24;
            this.dmxAddressGroupBox.TabStop = false;
            // 
            // dmxAddressDomainUpDown
            // 
            this.dmxAddressDomainUpDown.Location = new System.Drawing.Point(137, 15);
            this.dmxAddressDomainUpDown.Name = "dmxAddressDomainUpDown";
            this.dmxAddressDomainUpDown.Size = new System.Drawing.Size(155, 21);
            this.dmxAddressDomainUpDown.TabIndex = 13;
            // 
            // dmxAddressLabel
            // 
            this.dmxAddressLabel.AutoSize = true;
            this.dmxAddressLabel.Location = new System.Drawing.Point(7, 17);
            this.dmxAddressLabel.Name = "dmxAddressLabel";
            this.dmxAddressLabel.Size = new System.Drawing.Size(77, 12);
            this.dmxAddressLabel.TabIndex = 0;
            this.dmxAddressLabel.Text = "DMX Address:";
            // 
            // voltageGroupBox
            // 
            this.voltageGroupBox.Controls.Add(this.maxVoltTextBox);
            this.voltageGroupBox.Controls.Add(this.label12);
            this.voltageGroupBox.Location = new System.Drawing.Point(785, 16);
            this.voltageGroupBox.Name = "voltageGroupBox";
            this.voltageGroupBox.Size = new System.Drawing.Size(318, 40);
            this.voltageGroupBox.TabIndex = 4;
            this.voltageGroupBox.TabStop = false;
            // 
            // maxVoltTextBox
            // 
            this.maxVoltTextBox.Location = new System.Drawing.Point(137, 12);
            this.maxVoltTextBox.Name = "maxVoltTextBox";
            this.maxVoltTextBox.Size = new System.Drawing.Size(155, 21);
            this.maxVoltTextBox.TabIndex = 1;
            this.maxVoltTextBox.TextChanged += new System.EventHandler(this.Voltage0_10VChange);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(101, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "Max Volt(7~10V):";
            // 
            // minVolGroupBox
            // 
            this.minVolGroupBox.Controls.Add(this.minVoltTextBox);
            this.minVolGroupBox.Controls.Add(this.label9);
            this.minVolGroupBox.Location = new System.Drawing.Point(785, 117);
            this.minVolGroupBox.Name = "minVolGroupBox";
            this.minVolGroupBox.Size = new System.Drawing.Size(318, 40);
            this.minVolGroupBox.TabIndex = 26;
            this.minVolGroupBox.TabStop = false;
            // 
            // minVoltTextBox
            // 
            this.minVoltTextBox.Location = new System.Drawing.Point(137, 12);
            this.minVoltTextBox.Name = "minVoltTextBox";
            this.minVoltTextBox.Size = new System.Drawing.Size(155, 21);
            this.minVoltTextBox.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "Min Volt(1~2V):";
            // 
            // dmxFadeGroupBox
            // 
            this.dmxFadeGroupBox.Controls.Add(this.dmxFadeTimeComboBox);
            this.dmxFadeGroupBox.Controls.Add(this.label43);
            this.dmxFadeGroupBox.Location = new System.Drawing.Point(785, 416);
            this.dmxFadeGroupBox.Name = "dmxFadeGroupBox";
            this.dmxFadeGroupBox.Size = new System.Drawing.Size(318, 40);
            this.dmxFadeGroupBox.TabIndex = 27;
            this.dmxFadeGroupBox.TabStop = false;
            // 
            // dmxFadeTimeComboBox
            // 
            this.dmxFadeTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dmxFadeTimeComboBox.FormattingEnabled = true;
            this.dmxFadeTimeComboBox.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.dmxFadeTimeComboBox.Location = new System.Drawing.Point(137, 12);
            this.dmxFadeTimeComboBox.Name = "dmxFadeTimeComboBox";
            this.dmxFadeTimeComboBox.Size = new System.Drawing.Size(155, 20);
            this.dmxFadeTimeComboBox.TabIndex = 1;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(7, 17);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 12);
            this.label43.TabIndex = 0;
            this.label43.Text = "DMX Fade Time:";
            // 
            // OneWireDevicePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dmxFadeGroupBox);
            this.Controls.Add(this.minVolGroupBox);
            this.Controls.Add(this.dimToWarmGroupBox);
            this.Controls.Add(this.oneWireTabControl);
            this.Controls.Add(this.fadeTimeGroupBox);
            this.Controls.Add(this.dmxAddressGroupBox);
            this.Controls.Add(this.voltageGroupBox);
            this.Name = "OneWireDevicePanel";
            this.Size = new System.Drawing.Size(1275, 560);
            this.dimToWarmGroupBox.ResumeLayout(false);
            this.dimToWarmGroupBox.PerformLayout();
            this.oneWireTabControl.ResumeLayout(false);
            this.settingTabPage.ResumeLayout(false);
            this.displayRightDLayoutPanel.ResumeLayout(false);
            this.powerOnLevelGroupBox.ResumeLayout(false);
            this.powerOnLevelGroupBox.PerformLayout();
            this.powerOnCTGroupBox.ResumeLayout(false);
            this.powerOnCTGroupBox.PerformLayout();
            this.failureLevelGroupBox.ResumeLayout(false);
            this.failureLevelGroupBox.PerformLayout();
            this.failureCTGroupBox.ResumeLayout(false);
            this.failureCTGroupBox.PerformLayout();
            this.delayTimeGroupBox.ResumeLayout(false);
            this.delayTimeGroupBox.PerformLayout();
            this.displayLeftULayoutPanel.ResumeLayout(false);
            this.deviceInforGroupBox.ResumeLayout(false);
            this.deviceInforGroupBox.PerformLayout();
            this.displayLeftDLayoutPanel.ResumeLayout(false);
            this.powerOutputGroupBox.ResumeLayout(false);
            this.powerOutputGroupBox.PerformLayout();
            this.logicCCTGroupBox.ResumeLayout(false);
            this.logicCCTGroupBox.PerformLayout();
            this.CCTGroupBox.ResumeLayout(false);
            this.CCTGroupBox.PerformLayout();
            this.displayRightULayoutPanel.ResumeLayout(false);
            this.currentSettingGroupBox.ResumeLayout(false);
            this.ch4CurrentPanel.ResumeLayout(false);
            this.ch4CurrentPanel.PerformLayout();
            this.ch3CurrentPanel.ResumeLayout(false);
            this.ch3CurrentPanel.PerformLayout();
            this.ch2CurrentPanel.ResumeLayout(false);
            this.ch2CurrentPanel.PerformLayout();
            this.ch1CurrentPanel.ResumeLayout(false);
            this.ch1CurrentPanel.PerformLayout();
            this.xySettingTabPage.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.fadeTimeGroupBox.ResumeLayout(false);
            this.fadeTimeGroupBox.PerformLayout();
            this.dmxAddressGroupBox.ResumeLayout(false);
            this.dmxAddressGroupBox.PerformLayout();
            this.voltageGroupBox.ResumeLayout(false);
            this.voltageGroupBox.PerformLayout();
            this.minVolGroupBox.ResumeLayout(false);
            this.minVolGroupBox.PerformLayout();
            this.dmxFadeGroupBox.ResumeLayout(false);
            this.dmxFadeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The Update methods read this parameter object and the Push methods write it. The worker
        /// thread fills or sends it while the progress dialog is modal, and the UI touches it again
        /// only after the callback marshals back. ReadParameter swaps in a new instance before each
        /// read.
        /// </summary>
        private OneWireDeviceParameter oneWireDeviceParameter = new OneWireDeviceParameter();
        /// <summary>
        /// Supplies the read routine and the write routines that the Push methods enqueue. Each
        /// queued delegate later receives the parameter object.
        /// </summary>
        private OneWireProtocolImplement oneWireProtocolImplement;
        /// <summary>
        /// Optional sink for success and error text; every call site checks it for null.
        /// </summary>
        private Action<string> updateStatusFunc;
        /// <summary>
        /// InitCIE1931Img fills this bitmap with colour once. DrawCIE1931 paints the outline, the
        /// fill outside the outline, the grid and the markers into it on every redraw, then copies
        /// it onto the panel.
        /// </summary>
        private Bitmap img_RGB;

        //  色彩转换对象
        private int RGB_DATA_ARR_LEN = 800;
        /// <summary>
        /// Colour-space helper that supplies xyz_to_rgb, constrain_rgb, norm_rgb, the 81 spectral
        /// chromaticity points and the white point used by the chart code.
        /// </summary>
        private ColorSpace m_classColorSpace = new ColorSpace();

        //  开关控制
        private int m_nShowLabel = 0;
        /// <summary>
        /// Drawing switches, each tested for the value 1 in DrawCIE1931. This one adds small
        /// squares at spectral points and the next draws the reference points. The wavelength-label
        /// and outside-fill switches declared near them work the same way.
        /// </summary>
        private int m_nShowEachNm = 0;
        private int m_nShowRGBW = 1;

        //  光谱轮廓外涂黑
        private int m_nFillOutsideTongue = 1;

        private Dictionary<Label, DomainUpDown> fadeNewDictionary = new Dictionary<Label, DomainUpDown>();

        /// <summary>
        /// One scroll bar and text box pair per output channel, index 0 being CH1. The index
        /// doubles as the channel number in CurrentTextValid and in the Current, MinCurrent and
        /// MaxCurrent arrays.
        /// </summary>
        private CurrentSettingIcon[] currentSettingIconArray = new CurrentSettingIcon[4];
        private Device0_10VParmeterPanel device0_10VParmeterPanel = new Device0_10VParmeterPanel();
        /// <summary>
        /// Label, value box and unit label for the two fade time rows. UpdateFadeTime indexes this
        /// array by the position in FadeTime.
        /// </summary>
        private NormalSettingIcon[] fadeSettingIconArray = new NormalSettingIcon[2];
        /// <summary>
        /// Kelvin bounds for the physical warmest and coolest boxes, passed to the two-box
        /// validator; the logic pair is in turn bounded by the physical pair.
        /// </summary>
        private int CoolestCCT { get; set; } = 6700;
        private int WarmestCCT { get; set; } = 1500;
        #endregion
        /// <summary>
        /// Order matters here. InitializeComponent creates the controls the rest wires up. The
        /// upper areas stay disabled until a successful read re-enables them through
        /// UpdatePanelContent.
        /// </summary>
        public OneWireDevicePanel(OneWireProtocolImplement oneWireProtocolImplement, Action<string> updateStatusFunc = null)
        {
            InitializeComponent();
            this.oneWireProtocolImplement = oneWireProtocolImplement;
            this.updateStatusFunc = updateStatusFunc;
            currentSettingIconArray[0] = new CurrentSettingIcon(ch1CurrentHScrollBar, ch1CurrentTextBox);
            currentSettingIconArray[1] = new CurrentSettingIcon(ch2CurrentHScrollBar, ch2CurrentTextBox);
            currentSettingIconArray[2] = new CurrentSettingIcon(ch3CurrentHScrollBar, ch3CurrentTextBox);
            currentSettingIconArray[3] = new CurrentSettingIcon(ch4CurrentHScrollBar, ch4CurrentTextBox);
            // The level lists are filled before any parameter exists, so UpdateMinDimLevel and
            // UpdateDimToWarmPanel can later select by text.
            InitLevelUpDown(minLevelDomainUpDown);
            InitLevelUpDown(warmestUpDown);
            InitLevelUpDown(coolestUpDown);
            InitIntensityRadioUpDown();
            InitNTC();
            DisableUpIcon();
            oneWireTabControl.Enabled = true;
            fadeSettingIconArray[0] = new NormalSettingIcon(fadeTimeLabel1, fadeDomainUpDown1, fadeTimeUnit1);
            fadeSettingIconArray[1] = new NormalSettingIcon(fadeTimeLabel2, fadeDomainUpDown2, fadeTimeUnit2);
            // Gives the power output group the voltage group's position; once the group is inside
            // a flow panel, the panel lays it out anyway.
            powerOutputGroupBox.Location = voltageGroupBox.Location;
            // Hides and detaches every group in the two lower flow panels, so nothing shows until
            // a read decides which groups the device supports.
            ClearFlowPanel(displayLeftDLayoutPanel);
            ClearFlowPanel(displayRightDLayoutPanel);

            //  CIE1931坐标初始化
            InitXyUpDown(redXDomainUpDown);
            // Setting Text fires the shared coordinate handler, which draws only when tab 1 is
            // selected. Tab 0 is selected now and img_RGB does not exist yet, so nothing is drawn.
            redXDomainUpDown.Text = "0.64";
            
            InitXyUpDown(redYDomainUpDown);
            redYDomainUpDown.Text = "0.33";
            
            InitXyUpDown(greenXDomainUpDown);
            greenXDomainUpDown.Text = "0.30";
            
            InitXyUpDown(greenYDomainUpDown);
            greenYDomainUpDown.Text = "0.60";
            
            InitXyUpDown(blueXDomainUpDown);
            blueXDomainUpDown.Text = "0.15";
            
            InitXyUpDown(blueYDomainUpDown);
            blueYDomainUpDown.Text = "0.06";
            
            // Builds the colour bitmap while the XY tab is still part of the tab control, using
            // the panel's designer size of 442 by 491.
            InitCIE1931Img();

            // The XY tab stays out until a read reports SupportCIEPanel; UpdatePanelContent adds
            // or removes it.
            oneWireTabControl.Controls.Remove(xySettingTabPage);

            // Replaces the designer's fade list with 1600 down to 150 in 50 ms steps: i = 32 gives
            // 1600 and i = 3 gives 150, 30 entries. The lists run high to low because
            // DomainUpDown's up button moves to the previous item, so pressing up increases the
            // value.
            fadeDomainUpDown1.Items.Clear();
            for (int i = 32; i >= 3; i--)
            {
                int m = i * 50;
                fadeDomainUpDown1.Items.Add(m.ToString());
            }

            // The second fade channel gets the same 30 values.
            fadeDomainUpDown2.Items.Clear();
            for (int i = 32; i >= 3; i--)
            {
                int m = i * 50;
                fadeDomainUpDown2.Items.Add(m.ToString());
            }

            // DMX addresses 512 down to 1 as strings, so index 0 is 512 and the last index is 1.
            // PushDmxAddressParameter checks the same range.
            for (int i = 512; i >= 1; i--)
            {
                dmxAddressDomainUpDown.Items.Add(i.ToString());
            }

            // The failure combo boxes get their change handler here, not in InitializeComponent.
            // Both share FailureTextChange, which checks the level box and, when the CT group is
            // shown, the CT box.
            failureCTComboBox.TextChanged += FailureTextChange;
            failureLevelComboBox.TextChanged += FailureTextChange;

            // Drops the top and bottom margin of the lower left flow panel and keeps 3 px left and
            // right.
            displayLeftDLayoutPanel.Margin = new Padding(3, 0, 3, 0);
        }

        /// <summary>
        /// Disables the device information and current setting areas. Used at construction and at
        /// the start of every read, so stale values cannot be edited while a read runs.
        /// </summary>
        private void DisableUpIcon()
        {
            displayLeftULayoutPanel.Enabled = false;
            displayRightULayoutPanel.Enabled = false;
        }

        /// <summary>
        /// Called only by UpdatePanelContent, after a read or write completes.
        /// </summary>
        private void EnableUpIcon()
        {
            displayLeftULayoutPanel.Enabled = true;
            displayRightULayoutPanel.Enabled = true;
        }

        /// <summary>
        /// Ignores both arguments and always starts a fresh read, which shows a modal progress
        /// dialog until the read finishes.
        /// </summary>
        public override void SetPanelParameter(object DeviceParameter, bool refresh)
        {
            ReadParameter();
        }

        /// <summary>
        /// Fills 100 down to 1 and selects the last item, so the box starts at 1 until a read
        /// selects the device's ratio.
        /// </summary>
        private void InitIntensityRadioUpDown()
        {
            intensityRadioUpDown.Items.Clear();
            for (int imfoPercentValue = 100; imfoPercentValue > 0; imfoPercentValue--)
            {
                intensityRadioUpDown.Items.Add(imfoPercentValue.ToString());
            }
            intensityRadioUpDown.SelectedIndex = intensityRadioUpDown.Items.Count - 1;
        }

        /// <summary>
        /// Adds percentages from 100.0 downward by 0.1 and selects the last, smallest entry. The
        /// step is summed in double, so the running value drifts slightly. Formatting each item
        /// with "0.0" keeps the texts clean, and callers therefore look values up with the same
        /// "0.0" format.
        /// </summary>
        private void InitLevelUpDown(DomainUpDown levelUpDowm)
        {
            levelUpDowm.Items.Clear();
            for (double i = DIM_LEVEL_MAX; i >= DIM_LEVEL_MIN; i -= DIM_SCALE)
            {
                levelUpDowm.Items.Add(i.ToString("0.0"));
            }
            levelUpDowm.SelectedIndex = levelUpDowm.Items.Count - 1;
        }

        /// <summary>
        /// Fills coordinate texts from 1.00 downward by 0.01 without selecting anything; the
        /// constructor or UpdateCIE1931 sets the value afterwards. Items use "0.00", the format
        /// UpdateCIE1931 selects with.
        /// </summary>
        private void InitXyUpDown(DomainUpDown xyUpDown)
        {
            xyUpDown.Items.Clear();
            for (double i = 1; i >= 0; i -= 0.01)
            {
                xyUpDown.Items.Add(i.ToString("0.00"));
            }
        }

        /// <summary>
        /// The items are boxed ints, not strings, so UpdateNTCValue must select with an int. Index
        /// 50 selects 125 - 50 = 75 as the starting value.
        /// </summary>
        private void InitNTC()
        {
            ntcDomainUpDown.Items.Clear();
            for (int i = NTC_MAX; i >= NTC_MIN; i--)
            {
                int m = i;
                ntcDomainUpDown.Items.Add(m);
            }
            ntcDomainUpDown.SelectedIndex = 50;
        }

        /// <summary>
        /// Selects by the "0.0" text of MinLevelPercent: 1.5 becomes "1.5", matching an item made
        /// by InitLevelUpDown.
        /// </summary>
        private void UpdateMinDimLevel()
        {
            var minDimLevelStr = oneWireDeviceParameter.MinLevelPercent.ToString("0.0");
            minLevelDomainUpDown.SelectedItem = minDimLevelStr;
            minLevelDomainUpDown.Enabled = true;
        }

        /// <summary>
        /// Hides the group first, and a null CCTAttr also disables it. UpdateRightDPanel decides
        /// whether to add the group by Enabled alone. Once the group is added, EnableFlowPanel
        /// makes it visible whatever Visible value is set here.
        /// </summary>
        private void UpdateDimToWarmPanel()
        {
            dimToWarmGroupBox.Visible = false;
            if (oneWireDeviceParameter.CCTAttr == null)
            {
                dimToWarmGroupBox.Enabled = false;
                return;
            }
            // A negative stored level is shown as the text "-1", which is not among the list
            // items. Otherwise the level is converted to a percentage and selected by its "0.0"
            // text.
            if (oneWireDeviceParameter.CCTAttr.WarmestLevel < 0)
            {
                warmestUpDown.Text = "-1";
                warmestUpDown.Enabled = true;
            }
            else
            {
                warmestUpDown.Enabled = true;
                var warmestPercent = oneWireDeviceParameter.LevelToPercent(oneWireDeviceParameter.CCTAttr.WarmestLevel);
                warmestUpDown.SelectedItem = warmestPercent.ToString("0.0");
            }

            if (oneWireDeviceParameter.CCTAttr.CoolestLevel < 0)
            {
                coolestUpDown.Text = "-1";
                coolestUpDown.Enabled = true;
            }
            else
            {
                coolestUpDown.Enabled = true;
                var coolestPercent = oneWireDeviceParameter.LevelToPercent(oneWireDeviceParameter.CCTAttr.CoolestLevel);
                coolestUpDown.SelectedItem = coolestPercent.ToString("0.0");
            }

            var intensityRadio = oneWireDeviceParameter.CCTAttr.IntensityRadio;
            intensityRadioUpDown.SelectedItem = intensityRadio.ToString();
            // For device type 0x21 the group is enabled only when driver index 1 is selected. Any
            // other driver index disables it, so it is left out of the flow panel.
            if (oneWireDeviceParameter.DeviceType == 0x21)
            {
                dimToWarmGroupBox.Visible = true;
                if (this.driverTypeComboBox.SelectedIndex == 1)
                {
                    dimToWarmGroupBox.Enabled = true;
                }
                else
                {
                    dimToWarmGroupBox.Enabled = false;
                    dimToWarmGroupBox.Visible = false;
                }
            }
            else
            {
                dimToWarmGroupBox.Visible = false;
            }
        }

        /// <summary>
        /// Selects by int to match the boxed int items, then shows the NTC row, which starts hidden
        /// in the designer.
        /// </summary>
        private void UpdateNTCValue()
        {
            int ntcValue = (oneWireDeviceParameter.NTCValue);
            ntcDomainUpDown.SelectedItem = ntcValue;
            ntcDomainUpDown.Visible = true;
            ntcDomainUpDown.Enabled = true;
            ntcLabel.Visible = true;
        }

        /// <summary>
        /// Each coordinate is selected by its "0.00" text. Each change fires the shared coordinate
        /// handler, which redraws when the XY tab is selected, and the final DrawCIE1931 redraws
        /// once more.
        /// </summary>
        private void UpdateCIE1931()
        {
            redXDomainUpDown.SelectedItem = oneWireDeviceParameter.CIE1931RValue.XCoordinate.ToString("0.00");
            redYDomainUpDown.SelectedItem = oneWireDeviceParameter.CIE1931RValue.YCoordinate.ToString("0.00");

            greenXDomainUpDown.SelectedItem = oneWireDeviceParameter.CIE1931GValue.XCoordinate.ToString("0.00");
            greenYDomainUpDown.SelectedItem = oneWireDeviceParameter.CIE1931GValue.YCoordinate.ToString("0.00");

            blueXDomainUpDown.SelectedItem = oneWireDeviceParameter.CIE1931BValue.XCoordinate.ToString("0.00");
            blueYDomainUpDown.SelectedItem = oneWireDeviceParameter.CIE1931BValue.YCoordinate.ToString("0.00");

            DrawCIE1931();
        }

        /// <summary>
        /// The group is shown only when the device supports power output. UnSupport leaves the
        /// combo box at its previous selection, Disable selects index 0, and anything else selects
        /// index 1.
        /// </summary>
        private void UpdatePowerOutputGroupBox()
        {
            powerOutputGroupBox.Visible = oneWireDeviceParameter.SupportPowerOutput;

            if (oneWireDeviceParameter.SupportPowerOutput == false)
            {
                return;
            }

            if (oneWireDeviceParameter.PowerOutput == OneWireDeviceParameter.PowerOutputType.UnSupport)
            {
            }

            else if (oneWireDeviceParameter.PowerOutput == OneWireDeviceParameter.PowerOutputType.Disable)
            {
                powerOutputComboBox.SelectedIndex = 0;
            }
            else
            {
                powerOutputComboBox.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// The AUX row sits inside the device information group, so it is toggled by visibility
        /// rather than by flow panel membership. PushAuxOutputSwitch checks that same visibility.
        /// </summary>
        private void UpdateAuxOutput()
        {
            if (oneWireDeviceParameter.AuxOutput == OneWireDeviceParameter.AuxOutputType.UnSupport)
            {
                auxLabel.Visible = false;
                auxComboBox.Visible = false;
                return;
            }
            else
            {
                auxLabel.Visible = true;
                auxComboBox.Visible = true;
            }

            if (oneWireDeviceParameter.AuxOutput == OneWireDeviceParameter.AuxOutputType.Disable)
            {
                auxComboBox.SelectedIndex = 0;
            }
            else
            {
                auxComboBox.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// The group starts disabled and is enabled once any channel yields both a description and
        /// a value. Each index of FadeTime addresses one of the two rows, so FadeTime is expected
        /// to hold at most two entries. The description depends on the selected driver index.
        /// </summary>
        private void UpdateFadeTime()
        {
            fadeTimeGroupBox.Enabled = false;
            for (int i = 0; i < oneWireDeviceParameter.FadeTime.Length; i++)
            {
                fadeSettingIconArray[i].Enable = true;
                var upDownDomain = (DomainUpDown)fadeSettingIconArray[i].SettingControl;
                var fadeDescription = oneWireDeviceParameter.GetFadeTimeDescription(i, this.driverTypeComboBox.SelectedIndex);
                var channelFadeTimeStr = oneWireDeviceParameter.GetFadeTimeValue(i);

                // A channel without a description or a value has its row hidden and disabled, so
                // PushFadeTime skips it.
                if (fadeDescription == null || channelFadeTimeStr == null)
                {
                    fadeSettingIconArray[i].Enable = false;
                    fadeSettingIconArray[i].Visible = false;
                    continue;
                }
                fadeTimeGroupBox.Enabled = true;
                fadeTimeGroupBox.Visible = true;

                fadeSettingIconArray[i].Enable = true;
                fadeSettingIconArray[i].Visible = true;
                fadeSettingIconArray[i].SettingDescription.Text = fadeDescription;

                // If selecting the value from the list throws, the text is written directly, so a
                // device value outside the 150 to 1600 list still shows.
                try
                {
                    upDownDomain.SelectedItem = channelFadeTimeStr;
                }
                catch (Exception)
                {
                    upDownDomain.Text = channelFadeTimeStr;
                }
            }
        }

        /// <summary>
        /// All four channels are disabled first and only the first ChannleNumber are re-enabled. A
        /// device with two channels leaves CH3 and CH4 disabled, and PushCurrentParameter skips
        /// them.
        /// </summary>
        private void UpdateCurrent()
        {
            currentSettingGroupBox.Enabled = true;
            for (int i = 0; i < currentSettingIconArray.Length; i++)
            {
                currentSettingIconArray[i].Enable = false;
            }
            for (int i = 0; i < oneWireDeviceParameter.ChannleNumber; i++)
            {
                currentSettingIconArray[i].CurrentScollBar.Minimum = oneWireDeviceParameter.MinCurrent[i];
                // A scroll bar's largest user-reachable value is Maximum - LargeChange + 1, and
                // LargeChange defaults to 10. Adding 9 lets the thumb reach MaxCurrent exactly:
                // with MaxCurrent 700, Maximum is 709 and the reachable top is 709 - 10 + 1 = 700.
                currentSettingIconArray[i].CurrentScollBar.Maximum = oneWireDeviceParameter.MaxCurrent[i] + 9;
                // Value must lie between Minimum and Maximum or the scroll bar throws. Setting it
                // also fires CurrentHScrollBar_ValueChanged, which writes the same text the next
                // line sets.
                currentSettingIconArray[i].CurrentScollBar.Value = oneWireDeviceParameter.Current[i];
                currentSettingIconArray[i].CurrentTextBox.Text = oneWireDeviceParameter.Current[i].ToString();
                currentSettingIconArray[i].Enable = true;
            }
        }

        private void UpdateMaxVoltage()
        {
            maxVoltTextBox.Text = oneWireDeviceParameter.UpperVoltageLimit.ToString("0.0");
            maxVoltTextBox.Enabled = true;
        }

        private void UpdateMinVoltage()
        {
            minVoltTextBox.Text = oneWireDeviceParameter.LowerVoltageLimit.ToString("0.0");
            minVoltTextBox.Enabled = true;
        }

        /// <summary>
        /// Negative logic values show as red "-1" and valid ones in black. Visibility follows
        /// LogicalCCTEnable for the selected driver, but EnableFlowPanel later shows any group that
        /// was added to a flow panel.
        /// </summary>
        private void UpdateLogicCCTPanel()
        {
            if (oneWireDeviceParameter.CCTAttr != null)
            {
                if (oneWireDeviceParameter.CCTAttr.LogicWarmest < 0)
                {
                    logicWarmestTextBox.Text = "-1";
                    logicWarmestTextBox.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    logicWarmestTextBox.ForeColor = System.Drawing.Color.Black;
                    logicWarmestTextBox.Text = oneWireDeviceParameter.CCTAttr.LogicWarmest.ToString();
                }

                if (oneWireDeviceParameter.CCTAttr.LogicCoolest < 0)
                {
                    logicCoolestTextBox.Text = "-1";
                    logicCoolestTextBox.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    logicCoolestTextBox.ForeColor = System.Drawing.Color.Black;
                    logicCoolestTextBox.Text = oneWireDeviceParameter.CCTAttr.LogicCoolest.ToString();
                }

                logicCCTGroupBox.Visible = oneWireDeviceParameter.LogicalCCTEnable(this.driverTypeComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Visibility is set twice; the final value comes from PhyCCTEnable for the selected
        /// driver. Negative values get the same red "-1" marking as the logic panel.
        /// </summary>
        private void UpdateCCTPanel()
        {
            CCTGroupBox.Visible = oneWireDeviceParameter.SupportPhysicalCCT;
            if (oneWireDeviceParameter.CCTAttr != null)
            {
                if (oneWireDeviceParameter.CCTAttr.PhysicalWarmest < 0)
                {
                    physicalWarmestTextBox.Text = "-1";
                    physicalWarmestTextBox.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    physicalWarmestTextBox.ForeColor = System.Drawing.Color.Black;
                    physicalWarmestTextBox.Text = oneWireDeviceParameter.CCTAttr.PhysicalWarmest.ToString();
                }

                if (oneWireDeviceParameter.CCTAttr.PhysicalCoolest < 0)
                {
                    physicalCoolestTextBox.Text = "-1";
                    physicalCoolestTextBox.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    physicalCoolestTextBox.ForeColor = System.Drawing.Color.Black;
                    physicalCoolestTextBox.Text = oneWireDeviceParameter.CCTAttr.PhysicalCoolest.ToString();
                }
            }
            CCTGroupBox.Visible = oneWireDeviceParameter.PhyCCTEnable((this.driverTypeComboBox.SelectedIndex));
        }

        /// <summary>
        /// Refills both combo boxes from the parameter's collections. Setting
        /// driverTypeComboBox.SelectedIndex fires driverTypeComboBox_SelectedIndexChanged, which
        /// rebuilds both lower panels right away. Setting the curve index fires
        /// curveComboBox_SelectedIndexChanged, which stores the same index back. An index beyond
        /// the list throws.
        /// </summary>
        private void UpdateLeftUPanel()
        {
            deviceInforGroupBox.Enabled = true;
            driverTypeComboBox.Items.Clear();
            foreach (var driverType in oneWireDeviceParameter.DriverCollection)
            {
                driverTypeComboBox.Items.Add(driverType);
            }
            if (oneWireDeviceParameter.DriverCollection.Length != 0)
            {
                driverTypeComboBox.Enabled = true;
                driverTypeComboBox.SelectedIndex = oneWireDeviceParameter.DriverType;
            }
            firmwareVersionTextBox.Text = oneWireDeviceParameter.FirmwareVersionString;

            curveComboBox.Items.Clear();
            foreach (var curveType in oneWireDeviceParameter.CurveCollection)
            {
                curveComboBox.Items.Add(curveType);
            }
            if (oneWireDeviceParameter.CurveCollection.Length != 0)
            {
                curveComboBox.Enabled = true;
                curveComboBox.SelectedIndex = oneWireDeviceParameter.DimmingCurve;
            }
            UpdateMinDimLevel();
            UpdateNTCValue();
            UpdateAuxOutput();
        }
        /// <summary>
        /// Rebuilds the lower left column from scratch, adding groups in display order: DMX
        /// address, maximum voltage, minimum voltage, physical CCT, logic CCT, power output, DMX
        /// fade. Only groups added here are written on save, because the Push methods check flow
        /// panel membership.
        /// </summary>
        private void UpdateLeftDPanel()
        {
            ClearFlowPanel(displayLeftDLayoutPanel);
            // A DMX address of 0 leaves the group out, so PushDmxAddressParameter writes nothing.
            // Any exception from selecting the address text is ignored.
            if (oneWireDeviceParameter.DmxAddress != 0x0)
            {
                displayLeftDLayoutPanel.Controls.Add(dmxAddressGroupBox);
                var dmxAddress = oneWireDeviceParameter.DmxAddress.ToString();
                try
                {
                    dmxAddressDomainUpDown.SelectedItem = dmxAddress;
                }
                catch (Exception)
                {

                }
            }

            if (oneWireDeviceParameter.SupportMaxVoltage)
            {
                displayLeftDLayoutPanel.Controls.Add(voltageGroupBox);
                UpdateMaxVoltage();
            }

            if (oneWireDeviceParameter.SupportMinVoltage)
            {
                displayLeftDLayoutPanel.Controls.Add(minVolGroupBox);
                UpdateMinVoltage();
            }
            // An exception from the CCT checks only drops the CCT groups; the groups after this
            // block are still added.
            try
            {
                if (oneWireDeviceParameter.PhyCCTEnable(this.driverTypeComboBox.SelectedIndex))
                {
                    if (oneWireDeviceParameter.SupportPhysicalCCT)
                    {
                        displayLeftDLayoutPanel.Controls.Add(CCTGroupBox);
                        UpdateCCTPanel();
                    }

                    // The logic group joins the panel only where the driver index enables it, since
                    // EnableFlowPanel shows every group in the panel.
                    if (oneWireDeviceParameter.SupportLogicalCCT && oneWireDeviceParameter.LogicalCCTEnable(this.driverTypeComboBox.SelectedIndex))
                    {
                        displayLeftDLayoutPanel.Controls.Add(logicCCTGroupBox);
                        UpdateLogicCCTPanel();
                    }
                }
            }
            catch (Exception)
            {
                
            }
            

            if (oneWireDeviceParameter.SupportPowerOutput)
            {
                displayLeftDLayoutPanel.Controls.Add(powerOutputGroupBox);
                UpdatePowerOutputGroupBox();
            }
            // DMX fade is shown only when it is supported and the stored index is not negative.
            // The selection is applied only when that index fits the freshly filled list.
            if (oneWireDeviceParameter.SupportDmxFadeTime && oneWireDeviceParameter.DmxFadeTime>=0)
            {
                displayLeftDLayoutPanel.Controls.Add(dmxFadeGroupBox);
                dmxFadeTimeComboBox.Items.Clear();
                foreach (var curveType in oneWireDeviceParameter.DmxFadeTimeArray)
                {
                    dmxFadeTimeComboBox.Items.Add(curveType);
                }
                if (oneWireDeviceParameter.DmxFadeTime < dmxFadeTimeComboBox.Items.Count && dmxFadeTimeComboBox.Items.Count!=0)
                {
                dmxFadeTimeComboBox.SelectedIndex = oneWireDeviceParameter.DmxFadeTime;
                }
            }
            // Makes every added group visible, overriding any Visible value the Update helpers
            // set.
            EnableFlowPanel(displayLeftDLayoutPanel);
        }

        /// <summary>
        /// Hiding before clearing means a removed group stays hidden until it is added again and
        /// EnableFlowPanel runs. CheckGroupBoxVisible reports false for it, since it is no longer
        /// in any flow panel.
        /// </summary>
        private void ClearFlowPanel(FlowLayoutPanel flowLayoutPanel)
        {
            foreach (var panel in flowLayoutPanel.Controls)
            {
                if (panel is GroupBox)
                {
                    (panel as GroupBox).Visible = false;
                }
            }
            flowLayoutPanel.Controls.Clear();
        }

        /// <summary>
        /// Children that are not GroupBox instances are left as they are.
        /// </summary>
        private void EnableFlowPanel(FlowLayoutPanel flowLayoutPanel)
        {
            foreach (var panel in flowLayoutPanel.Controls)
            {
                if (panel is GroupBox)
                {
                    (panel as GroupBox).Visible = true;
                }
            }
        }

        /// <summary>
        /// A null PowerOnLevel leaves both groups out, so PushPowerOnLevel skips. Entry 0 is the
        /// brightness level, shown as a percentage. Entry 1 is shown as a colour temperature, and
        /// only when PhyCCTEnable allows CCT for the selected driver.
        /// </summary>
        private void UpdatePowerOnLevel(FlowLayoutPanel flowLayoutPanel)
        {
            if (oneWireDeviceParameter.PowerOnLevel == null)
            {
                return;
            }
            powerOnTextBox.Text = oneWireDeviceParameter.LevelToPercent(oneWireDeviceParameter.PowerOnLevel[0]).ToString("0.0");
            flowLayoutPanel.Controls.Add(powerOnLevelGroupBox);
            if (oneWireDeviceParameter.PhyCCTEnable(this.driverTypeComboBox.SelectedIndex))
            {
                powerONCTTextBox.Text = oneWireDeviceParameter.LevelToCT(oneWireDeviceParameter.PowerOnLevel[1]).ToString();
                flowLayoutPanel.Controls.Add(powerOnCTGroupBox);
            }
        }

        /// <summary>
        /// Action 0 selects the "Hold" item; any other action shows the stored level as percentage
        /// text, which FailureTextChange then checks. Entry 1 carries the colour temperature and is
        /// shown only when CCT is enabled for the driver. The delay time group is added whenever
        /// failure settings exist.
        /// </summary>
        private void UpdateFailureLevel(FlowLayoutPanel flowLayoutPanel)
        {
            if (oneWireDeviceParameter.SystemFailureLevelSetting == null)
            {
                return;
            }
            if (oneWireDeviceParameter.SystemFailureLevelSetting.Action[0] == 0)
            {
                failureLevelComboBox.SelectedIndex = 0;
            }
            else
            {
                failureLevelComboBox.Text = oneWireDeviceParameter.LevelToPercent(oneWireDeviceParameter.SystemFailureLevelSetting.Level[0]).ToString("0.0");
            }
            flowLayoutPanel.Controls.Add(failureLevelGroupBox);

            if (oneWireDeviceParameter.PhyCCTEnable(this.driverTypeComboBox.SelectedIndex))
            {
                if (oneWireDeviceParameter.SystemFailureLevelSetting.Action[1] == 0)
                {
                    failureCTComboBox.SelectedIndex = 0;
                }
                else
                {
                    failureCTComboBox.Text = oneWireDeviceParameter.LevelToCT(oneWireDeviceParameter.SystemFailureLevelSetting.Level[1]).ToString();
                }
                flowLayoutPanel.Controls.Add(failureCTGroupBox);
            }
            flowLayoutPanel.Controls.Add(delayTimeGroupBox);
            delayTimeTextBox.Text = oneWireDeviceParameter.SystemFailureLevelSetting.WaitTime.ToString();
        }

        /// <summary>
        /// Rebuilds the lower right column in this order: fade time, dim to warm, power-on level
        /// and CT, failure level and CT, delay time.
        /// </summary>
        private void UpdateRightDPanel()
        {
            ClearFlowPanel(displayRightDLayoutPanel);
            if (oneWireDeviceParameter.FadeTime!=null)
            {
                displayRightDLayoutPanel.Controls.Add(fadeTimeGroupBox);
                UpdateFadeTime();
            }
            


            // Dim to warm is added only when UpdateDimToWarmPanel left the group enabled.
            if (oneWireDeviceParameter.SupportDTW)
            {
                UpdateDimToWarmPanel();
                if (dimToWarmGroupBox.Enabled)
                {
                    displayRightDLayoutPanel.Controls.Add(dimToWarmGroupBox);
                }
            }
            UpdatePowerOnLevel(displayRightDLayoutPanel);
            UpdateFailureLevel(displayRightDLayoutPanel);
            EnableFlowPanel(displayRightDLayoutPanel);
        }

        /// <summary>
        /// Refreshes everything from oneWireDeviceParameter after a read or write. UpdateLeftUPanel
        /// runs first because it fills driverTypeComboBox, whose selected index the lower panels
        /// and UpdateFadeTime read.
        /// </summary>
        private void UpdatePanelContent()
        {
            this.Enabled = true;
            EnableUpIcon();
            UpdateLeftUPanel();
            UpdateCurrent();
            UpdateLeftDPanel();
            UpdateRightDPanel();
            // For device type 0x12 the driver index is applied once more after the lower panels
            // are built; if the index changes, the handler rebuilds them.
            if (oneWireDeviceParameter.DeviceType == 0x12)
            {
                driverTypeComboBox.SelectedIndex = oneWireDeviceParameter.DriverType;
            }
            // The XY tab is added at most once and removed when unsupported. Added last, it takes
            // tab index 1, which the redraw handlers test for.
            if (oneWireDeviceParameter.SupportCIEPanel)
            {
                if (!oneWireTabControl.Controls.Contains(xySettingTabPage))
                {
                    oneWireTabControl.Controls.Add(xySettingTabPage);
                }
                UpdateCIE1931();
            }
            else
            {
                if (oneWireTabControl.Controls.Contains(xySettingTabPage))           
                {
                    oneWireTabControl.Controls.Remove(xySettingTabPage);
                }
                   
            }
        }
        /// <summary>
        /// Runs on a worker thread when InitOneWireDeviceParameter finishes. EndInvoke rethrows any
        /// exception from the read, which sends control to the error path. AsyncState carries the
        /// ProgressForm passed to BeginInvoke. All UI work goes through Invoke, which the UI thread
        /// services while its modal progress dialog runs.
        /// </summary>
        private void UpdateParameterCallback(IAsyncResult ir)
        {
            try
            {
                var asyncResult = (AsyncResult)ir;
                var action = (Action<OneWireDeviceParameter>)asyncResult.AsyncDelegate;
                action.EndInvoke(ir);
                ProgressForm form = (ProgressForm)ir.AsyncState;
                this.Invoke(new Action(() =>
                {
                    UpdatePanelContent();
                    if (updateStatusFunc != null)
                    {
                        updateStatusFunc(form.LabelText + " Success");
                    }

                }));

            }
            catch (Exception)
            {
                // On failure the panel is not refreshed, so the upper areas stay disabled from
                // ReadParameter and the status shows the form's label plus " Error".
                ProgressForm form = (ProgressForm)ir.AsyncState;
                this.Invoke(new Action(() =>
                {
                    if (updateStatusFunc != null)
                    {
                        updateStatusFunc(form.LabelText + " Error");
                    }
                    MessageBox.Show(form.LabelText + " Error", "Error");
                }));
            }
            finally
            {
                var progressForm = (ProgressForm)ir.AsyncState;//  此处获得对同一个progressForm的引用
                if (progressForm != null)
                {
                    // Closing the dialog on the UI thread ends the ShowDialog call in
                    // ReadParameter, after success and failure alike.
                    this.Invoke(new Action<Form>(frm => { if (frm != null) frm.Close(); }), progressForm);
                }
            }
        }

        /// <summary>
        /// A fresh parameter object is created before the read so the worker fills a clean
        /// instance, and the upper areas stay disabled until the callback refreshes them.
        /// ShowDialog blocks here until the callback closes the form; the form is then disposed and
        /// pending messages processed.
        /// </summary>
        public override void ReadParameter()
        {
            var form = new ProgressForm("Read All Paramters");
            var action = new Action<OneWireDeviceParameter>(oneWireProtocolImplement.InitOneWireDeviceParameter);
            DisableUpIcon();
            oneWireDeviceParameter = new OneWireDeviceParameter();
            action.BeginInvoke(oneWireDeviceParameter, UpdateParameterCallback, form);
            form.ShowDialog();
            form.Dispose();
            Application.DoEvents();
        }

        /// <summary>
        /// Copies the new value of whichever channel's scroll bar moved into its text box. That
        /// text change calls back into CurrentTextChange, which sets the same value. A ScrollBar
        /// raises ValueChanged only when the value differs, so the exchange stops there.
        /// </summary>
        private void CurrentHScrollBar_ValueChanged(object sender, EventArgs e)
        {
            foreach (var currentIcon in currentSettingIconArray)
            {
                if (currentIcon.CurrentScollBar == sender)
                {
                    int value = (currentIcon.CurrentScollBar.Value);
                    currentIcon.CurrentTextBox.Text = value.ToString();
                }
            }
        }

        /// <summary>
        /// Returns true only for an integer within MinCurrent and MaxCurrent of a channel the
        /// device has, painting the text black; any failure paints it red. With MinCurrent 100 and
        /// MaxCurrent 700, "350" passes, while "750" and "abc" fail.
        /// </summary>
        private bool CurrentTextValid(TextBox currentText, int channelNum)
        {
            int currentValue;
            try
            {
                currentValue = Convert.ToInt32(currentText.Text);
            }
            catch (Exception)
            {
                currentText.ForeColor = Color.Red;
                return false;
            }
            // Checked before the array lookups, so a channel beyond ChannleNumber never indexes
            // MinCurrent or MaxCurrent.
            if (channelNum >= oneWireDeviceParameter.ChannleNumber)
            {
                currentText.ForeColor = Color.Red;
                return false;
            }
            if (currentValue < oneWireDeviceParameter.MinCurrent[channelNum])
            {
                currentText.ForeColor = Color.Red;
                return false;
            }
            if (currentValue > oneWireDeviceParameter.MaxCurrent[channelNum])
            {
                currentText.ForeColor = Color.Red;
                return false;
            }
            currentText.ForeColor = Color.Black;
            return true;
        }

        /// <summary>
        /// channelNum counts positions in the array to find the sender's channel. A valid value is
        /// at most MaxCurrent, below the scroll bar's Maximum of MaxCurrent + 9, so assigning it
        /// cannot go out of range.
        /// </summary>
        private void CurrentTextChange(object sender, EventArgs e)
        {
            int channelNum = 0;
            foreach (var currentIcon in currentSettingIconArray)
            {
                if (currentIcon.CurrentTextBox == sender)
                {
                    if (CurrentTextValid(currentIcon.CurrentTextBox, channelNum))
                    {
                        int currentValue = Convert.ToInt32(currentIcon.CurrentTextBox.Text);
                        currentIcon.CurrentScollBar.Value = currentValue;
                    }
                }
                channelNum++;
            }
        }

        /// <summary>
        /// Writes the driver type only when the combo box is enabled, visible and offers more than
        /// one driver. A selection beyond the list raises the ArgumentException that
        /// SaveDeviceParameter shows.
        /// </summary>
        private void PushDriverType(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (this.driverTypeComboBox.Enabled == false)
            {
                return;
            }

            if (this.driverTypeComboBox.Visible == false)
            {
                return;
            }
            if (oneWireDeviceParameter.DriverCollection.Length <= 1)
            {
                return;
            }
            if (this.driverTypeComboBox.SelectedIndex >= oneWireDeviceParameter.DriverCollection.Length)
            {
                throw new ArgumentException("Driver Type Wrong");
            }
            oneWireDeviceParameter.DriverType = this.driverTypeComboBox.SelectedIndex;
            PushQueue.Enqueue(oneWireProtocolImplement.WriteDriverType);
        }

        /// <summary>
        /// Skips when the combo box is disabled, hidden or has no selection; otherwise it stores
        /// the selected curve index and queues WriteDimmingCurve.
        /// </summary>
        private void PushDeviceCurve(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (this.curveComboBox.Enabled == false || this.curveComboBox.SelectedIndex < 0)
            {
                return;
            }

            if (this.curveComboBox.Visible == false)
            {
                return;
            }
           
            if (this.curveComboBox.SelectedIndex >= oneWireDeviceParameter.CurveCollection.Length)
            {
                throw new ArgumentException("Curve Select Wrong");
            }
            oneWireDeviceParameter.DimmingCurve = this.curveComboBox.SelectedIndex;
            PushQueue.Enqueue(oneWireProtocolImplement.WriteDimmingCurve);
        }

        private void PushDmxFadeTime(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            // Nothing selected, as when the stored index was beyond the list, writes nothing.
            if (!CheckGroupBoxVisible(dmxFadeGroupBox) || this.dmxFadeTimeComboBox.SelectedIndex < 0)
            {
                return;
            }
            
            // Stores the position in the list that UpdateLeftDPanel filled from DmxFadeTimeArray.
            oneWireDeviceParameter.DmxFadeTime = this.dmxFadeTimeComboBox.SelectedIndex;
            PushQueue.Enqueue(oneWireProtocolImplement.WriteDmxFade);
        }

        /// <summary>
        /// Copies every enabled channel's validated text into Current; disabled channels keep their
        /// read values. WriteAllChannelCurrent is queued even when no channel is enabled. The error
        /// message numbers channels from 1.
        /// </summary>
        private void PushCurrentParameter(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            int index = 0;
            foreach (var currentIcon in currentSettingIconArray)
            {
                if (currentIcon.Enable)
                {
                    if (!CurrentTextValid(currentIcon.CurrentTextBox, index))
                    {
                        throw new ArgumentException("Channel " + (index+1) + " Current Value Wrong");
                    }
                    var currentTextValue = Convert.ToInt32(currentIcon.CurrentTextBox.Text);
                    oneWireDeviceParameter.Current[index] = (currentTextValue);
                }
                index++;
            }
            PushQueue.Enqueue(oneWireProtocolImplement.WriteAllChannelCurrent);
        }

        /// <summary>
        /// The validators take the maximum before the minimum, so this accepts 0.1 to 100.0. The
        /// parsed percentage goes into MinLevelPercent, and WriteMinLevel is queued.
        /// </summary>
        private void PushMinLevelParameter(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (minLevelDomainUpDown.Enabled == false)
            {
                return;
            }

            if (minLevelDomainUpDown.Visible == false)
            {
                return;
            }
            if (!InputValueValidCheck.CheckUpDownDomainValid(minLevelDomainUpDown, DIM_LEVEL_MAX, DIM_LEVEL_MIN, out double refMinLevel))
            {
                throw new ArgumentException("Min Level Parameter Wrong");
            }
            oneWireDeviceParameter.MinLevelPercent = refMinLevel;
            PushQueue.Enqueue(oneWireProtocolImplement.WriteMinLevel);
        }

        /// <summary>
        /// Runs only when UpdateLeftDPanel put the DMX group in the left column, that is, when the
        /// read address was not 0. Accepts 1 to 512.
        /// </summary>
        private void PushDmxAddressParameter(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (!CheckGroupBoxVisible(dmxAddressGroupBox))
            {
                return;
            }

            if (!InputValueValidCheck.CheckUpDownDomainValid(dmxAddressDomainUpDown, 512, 1, out int refDmxAddress))
            {
                throw new ArgumentException("DmxAddress Parameter Wrong");
            }
            oneWireDeviceParameter.DmxAddress = refDmxAddress;
            PushQueue.Enqueue(oneWireProtocolImplement.WriteDmxAddress);
        }

        /// <summary>
        /// The current minimum level, read without checking its result, becomes the lower bound for
        /// the warmest and coolest percentages. Those percentages are converted to device levels
        /// with PercentToLevel. CCTAttr is created when the read produced none.
        /// </summary>
        private void PushDimToWarmLevelParameter(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (!CheckGroupBoxVisible(dimToWarmGroupBox))
            {
                return;
            }
            InputValueValidCheck.CheckUpDownDomainValid(minLevelDomainUpDown, DIM_LEVEL_MAX, DIM_LEVEL_MIN, out double minLevel);
            if (!InputValueValidCheck.CheckDoubleUpDownDomainValid(warmestUpDown, coolestUpDown, minLevel, DIM_LEVEL_MAX, out double warmestPercentValue, out double CoolentPercentValue))
            {
                throw new ArgumentException("dim to warm Parameter Wrong");
            }
            if (oneWireDeviceParameter.CCTAttr == null)
            {
                oneWireDeviceParameter.CCTAttr = new ColorTemperaturAttr();
            }
            oneWireDeviceParameter.CCTAttr.CoolestLevel = oneWireDeviceParameter.PercentToLevel(CoolentPercentValue);
            oneWireDeviceParameter.CCTAttr.WarmestLevel = oneWireDeviceParameter.PercentToLevel(warmestPercentValue);
            PushQueue.Enqueue(oneWireProtocolImplement.WriteDimToWarmLevel);
        }

        /// <summary>
        /// Uses the dim to warm group's visibility as its gate. The ratio must be 1 to 100 and is
        /// stored as typed.
        /// </summary>
        private void PushIntensityRadioParameter(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (!CheckGroupBoxVisible(dimToWarmGroupBox))
            {
                return;
            }

            if (!InputValueValidCheck.CheckUpDownDomainValid(intensityRadioUpDown, 100, 1, out int refIntensityRadio))
            {
                throw new ArgumentException("Intensity Radio Parameter Wrong");
            }

            if (oneWireDeviceParameter.CCTAttr == null)
            {
                oneWireDeviceParameter.CCTAttr = new ColorTemperaturAttr();
            }
            oneWireDeviceParameter.CCTAttr.IntensityRadio = refIntensityRadio;

            PushQueue.Enqueue(oneWireProtocolImplement.WriteIntensityRadio);
        }

        /// <summary>
        /// NTC is written only when its row is enabled and visible, which UpdateNTCValue makes true
        /// after each read; 20 to 125 is accepted.
        /// </summary>
        private void PushNTCParameter(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (ntcDomainUpDown.Enabled == false)
            {
                return;
            }

            if (ntcDomainUpDown.Visible == false)
            {
                return;
            }
            if (!InputValueValidCheck.CheckUpDownDomainValid(ntcDomainUpDown, NTC_MAX, NTC_MIN, out int refNTCValue))
            {
                throw new ArgumentException("Min Level Parameter Wrong");
            }
            oneWireDeviceParameter.NTCValue = refNTCValue;
            PushQueue.Enqueue(oneWireProtocolImplement.WriteNTCTemperature);
        }

        /// <summary>
        /// The gate for most Push methods. A group counts only if it sits directly in one of the
        /// four flow panels and is visible. Groups still on this panel, or removed by
        /// ClearFlowPanel, return false and are not written.
        /// </summary>
        private bool CheckGroupBoxVisible(GroupBox groupBox)
        {
            if (displayRightULayoutPanel.Controls.Contains(groupBox))
            {
                return groupBox.Visible;
            }
            if (displayRightDLayoutPanel.Controls.Contains(groupBox))
            {
                return groupBox.Visible;
            }
            if (displayLeftULayoutPanel.Controls.Contains(groupBox))
            {
                return groupBox.Visible;
            }
            if (displayLeftDLayoutPanel.Controls.Contains(groupBox))
            {
                return groupBox.Visible;
            }
            return false;
        }

        /// <summary>
        /// One write command carries both limits. The maximum must be 7.0 to 10.0 and, when the
        /// device has a minimum, the minimum must be 1.0 to 2.0. Only the maximum group's presence
        /// gates the whole method.
        /// </summary>
        private void Push0_10VVoltage(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (!CheckGroupBoxVisible(voltageGroupBox))
            {
                return;
            }

            if (!InputValueValidCheck.CheckTextBoxValueValid(maxVoltTextBox, 10.0, 7.0, out double refMaxVoltValue))
            {
                throw new ArgumentException("Max Voltage Wrong");
            }
            if (oneWireDeviceParameter.SupportMinVoltage)
            {
                if (!InputValueValidCheck.CheckTextBoxValueValid(minVoltTextBox, 2.0, 1.0, out double refMinVoltValue))
                {
                    throw new ArgumentException("Min Voltage Wrong, Need betweeen  1.0 V and 2.0 V");
                }
                oneWireDeviceParameter.LowerVoltageLimit = refMinVoltValue;
            }
            oneWireDeviceParameter.UpperVoltageLimit = refMaxVoltValue;

            PushQueue.Enqueue(oneWireProtocolImplement.Write0_10VVoltageLimit);
        }

        /// <summary>
        /// Index 0 means Disable and any other selection means Enable, matching the Disable/Enable
        /// item order.
        /// </summary>
        private void PushPowerOutputSwitch(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (!CheckGroupBoxVisible(powerOutputGroupBox))
            {
                return;
            }

            if (powerOutputComboBox.SelectedIndex == 0)
            {
                oneWireDeviceParameter.PowerOutput = OneWireDeviceParameter.PowerOutputType.Disable;
            }
            else
            {
                oneWireDeviceParameter.PowerOutput = OneWireDeviceParameter.PowerOutputType.Enable;
            }
            PushQueue.Enqueue(oneWireProtocolImplement.WritePowerEnable);
        }

        /// <summary>
        /// The AUX row is inside the device information group rather than a flow panel, so its own
        /// visibility, set by UpdateAuxOutput, is the gate.
        /// </summary>
        private void PushAuxOutputSwitch(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (!auxComboBox.Visible)
            {
                return;
            }

            if (auxComboBox.SelectedIndex == 0)
            {
                oneWireDeviceParameter.AuxOutput = OneWireDeviceParameter.AuxOutputType.Disable;
            }
            else
            {
                oneWireDeviceParameter.AuxOutput = OneWireDeviceParameter.AuxOutputType.Enable;
            }
            PushQueue.Enqueue(oneWireProtocolImplement.WriteAuxEnable);
        }
        private void PushCIETriangle(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (!oneWireTabControl.Controls.Contains(xySettingTabPage))
            {
                return;
            }
            double redX = Convert.ToDouble(redXDomainUpDown.Text.Trim());
            double redY = Convert.ToDouble(redYDomainUpDown.Text.Trim());
            double greenX = Convert.ToDouble(greenXDomainUpDown.Text.Trim());
            double greenY = Convert.ToDouble(greenYDomainUpDown.Text.Trim());
            double blueX = Convert.ToDouble(blueXDomainUpDown.Text.Trim());
            double blueY = Convert.ToDouble(blueYDomainUpDown.Text.Trim());

            // The triangle must keep red rightmost and blue leftmost in x, and green above red
            // above blue in y; each message states the required relation. The defaults pass: 0.64
            // > 0.30 > 0.15 in x and 0.60 > 0.33 > 0.06 in y.
            if (redX <= greenX) {
                throw new ArgumentException("CIE Triangle Parameter Wrong! Red X > Green X");
            }
            if (greenX <= blueX) {
                throw new ArgumentException("CIE Triangle Parameter Wrong! Green X > Blue X");
            }
            if (greenY <= redY) {
                throw new ArgumentException("CIE Triangle Parameter Wrong! Green Y > Red Y");
            }
            if (redY <= blueY) {
                throw new ArgumentException("CIE Triangle Parameter Wrong! Red Y > Blue Y");
            }

            oneWireDeviceParameter.CIE1931RValue.XCoordinate = redX;
            oneWireDeviceParameter.CIE1931RValue.YCoordinate = redY;
            oneWireDeviceParameter.CIE1931GValue.XCoordinate = greenX;
            oneWireDeviceParameter.CIE1931GValue.YCoordinate = greenY;
            oneWireDeviceParameter.CIE1931BValue.XCoordinate = blueX;
            oneWireDeviceParameter.CIE1931BValue.YCoordinate = blueY;            
            PushQueue.Enqueue(oneWireProtocolImplement.WriteCIETriangle);
        }

        /// <summary>
        /// Each enabled, visible row is handed to SetFadeTimeValue. Rows it rejects are skipped
        /// without an error, and the write is queued only if at least one row was accepted.
        /// </summary>
        private void PushFadeTime(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            bool levelEnable = false;
            if (!CheckGroupBoxVisible(fadeTimeGroupBox))
            {
                return;
            }

            for (int i = 0; i < fadeSettingIconArray.Length; i++)
            {
                var upDown = (DomainUpDown)fadeSettingIconArray[i].SettingControl;
                if (!upDown.Enabled || !upDown.Visible)
                {
                    continue;
                }
                bool valid = oneWireDeviceParameter.SetFadeTimeValue(i, upDown.Text);
                if (valid)
                {
                    levelEnable = valid;
                }
            }
            if (levelEnable)
            {
                PushQueue.Enqueue(oneWireProtocolImplement.WriteFadeTimeCmd);
            }
        }

        /// <summary>
        /// Both physical values must pass the two-box check with WarmestCCT 1500 and CoolestCCT
        /// 6700 as bounds before they are stored and WritePhysicalCCT is queued.
        /// </summary>
        private void PushCCTWarmestAndCoolest(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (!CheckGroupBoxVisible(CCTGroupBox))
            {
                return;
            }
            if (!InputValueValidCheck.CheckDoubleTextBoxValid(physicalWarmestTextBox, physicalCoolestTextBox, WarmestCCT, CoolestCCT, out int refPhysicalWarmest, out int refPhysicalCoolest))
            {
                throw new ArgumentException("Physical CCT Parameter Wrong");
            }
            if (oneWireDeviceParameter.CCTAttr == null)
            {
                oneWireDeviceParameter.CCTAttr = new ColorTemperaturAttr();
            }
            oneWireDeviceParameter.CCTAttr.PhysicalWarmest = refPhysicalWarmest;
            oneWireDeviceParameter.CCTAttr.PhysicalCoolest = refPhysicalCoolest;
            PushQueue.Enqueue(oneWireProtocolImplement.WritePhysicalCCT);
        }

        /// <summary>
        /// The physical pair is validated again because its parsed values become the bounds for the
        /// logic pair, so the logic range must fit inside the physical range being saved.
        /// </summary>
        private void PushCCTLogicWarmestAndCoolest(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (!CheckGroupBoxVisible(logicCCTGroupBox))
            {
                return;
            }
            if (!InputValueValidCheck.CheckDoubleTextBoxValid(physicalWarmestTextBox, physicalCoolestTextBox, WarmestCCT, CoolestCCT, out int refPhysicalWarmest, out int refPhysicalCoolest))
            {
                throw new ArgumentException("Physical CCT Parameter Wrong");
            }

            if (!InputValueValidCheck.CheckDoubleTextBoxValid(logicWarmestTextBox, logicCoolestTextBox, refPhysicalWarmest, refPhysicalCoolest, out int refLogicWarmest, out int refLogicCoolest))
            {
                throw new ArgumentException("Logic CCT Parameter Wrong");
            }
            if (oneWireDeviceParameter.CCTAttr == null)
            {
                oneWireDeviceParameter.CCTAttr = new ColorTemperaturAttr();
            }
            oneWireDeviceParameter.CCTAttr.LogicWarmest = refLogicWarmest;
            oneWireDeviceParameter.CCTAttr.LogicCoolest = refLogicCoolest;
            PushQueue.Enqueue(oneWireProtocolImplement.WriteLogicCCT);
        }

        /// <summary>
        /// The power-on level accepts 0.0 to 100.0, so unlike the minimum level it may be 0.
        /// Without the CT group, every PowerOnLevel entry gets the same converted level. With it,
        /// entry 0 gets the level and entry 1 gets a CT level from CTToLevel.
        /// </summary>
        private void PushPowerOnLevel(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (!CheckGroupBoxVisible(powerOnLevelGroupBox))
            {
                return;
            }
            if (!InputValueValidCheck.CheckTextBoxValueValid(powerOnTextBox, DIM_LEVEL_MAX, 0.0, out double percentValue))
            {
                throw new ArgumentException("powerOn Value Parameter Wrong");
            }
            if (!CheckGroupBoxVisible(powerOnCTGroupBox))
            {
                for (int i = 0; i < oneWireDeviceParameter.PowerOnLevel.Length; i++)
                {
                    oneWireDeviceParameter.PowerOnLevel[i] = oneWireDeviceParameter.PercentToLevel(percentValue);
                }
            }
            else
            {
                oneWireDeviceParameter.PowerOnLevel[0] = oneWireDeviceParameter.PercentToLevel(percentValue);
                // The CT bounds are LogicCoolest as the maximum and LogicWarmest as the minimum,
                // so the power-on CT must fall within the logic CCT range.
                if (!InputValueValidCheck.CheckTextBoxValueValid(powerONCTTextBox, oneWireDeviceParameter.CCTAttr.LogicCoolest, oneWireDeviceParameter.CCTAttr.LogicWarmest, out int ctValue))
                {
                    throw new ArgumentException("powerOn CT Value Parameter Wrong");
                }
                oneWireDeviceParameter.PowerOnLevel[1] = oneWireDeviceParameter.CTToLevel(ctValue, out int ctPercent);
            }

            PushQueue.Enqueue(oneWireProtocolImplement.WritePowerOnLevel);
        }

        /// <summary>
        /// Hold means action 0 with level byte 0xFF; a number means action 1 with its converted
        /// level. Without the CT group, every Action and Level entry gets the brightness setting.
        /// With it, entry 0 is brightness and entry 1 is colour temperature, each with its own hold
        /// or value.
        /// </summary>
        private void PushFailureLevel(Queue<Action<OneWireDeviceParameter>> PushQueue)
        {
            if (!CheckGroupBoxVisible(failureLevelGroupBox))
            {
                return;
            }
            int actionValue;
            // Starts at 100 percent but is used only when the action is 1, after the parsed value
            // has replaced it.
            double levelPercent = DIM_LEVEL_MAX;
            if (failureLevelComboBox.Text == HOLD)
            {
                failureLevelComboBox.ForeColor = System.Drawing.Color.Black;
                actionValue = 0;
            }
            else
            {
                actionValue = 1;
                if (!InputValueValidCheck.CheckComboBoxValueValid(failureLevelComboBox, DIM_LEVEL_MAX, 0.0, out double percentValue))
                {
                    throw new ArgumentException("Failure Level Parameter Wrong");
                }
                levelPercent = percentValue;
            }
            int logicCoolest;
            int i;
            if (!CheckGroupBoxVisible(failureCTGroupBox))
            {
                for (i = 0; i < oneWireDeviceParameter.SystemFailureLevelSetting.Level.Length; i++)
                {
                    oneWireDeviceParameter.SystemFailureLevelSetting.Action[i] = actionValue;
                    if (actionValue == 1)
                    {
                        oneWireDeviceParameter.SystemFailureLevelSetting.Level[i] = oneWireDeviceParameter.PercentToLevel(levelPercent);
                    }
                    else
                    {
                        oneWireDeviceParameter.SystemFailureLevelSetting.Level[i] = 0xFF;
                    }
                }
            }
            else
            {
                oneWireDeviceParameter.SystemFailureLevelSetting.Action[0] = actionValue;
                if (actionValue == 1)
                {
                    oneWireDeviceParameter.SystemFailureLevelSetting.Level[0] = oneWireDeviceParameter.PercentToLevel(levelPercent);
                }
                else
                {
                    oneWireDeviceParameter.SystemFailureLevelSetting.Level[0] = 0xFF;
                }
                logicCoolest = oneWireDeviceParameter.CCTAttr.LogicCoolest;
                int actionValueCT;
                if (failureCTComboBox.Text == HOLD)
                {
                    failureCTComboBox.ForeColor = System.Drawing.Color.Black;
                    actionValueCT = 0;
                }
                else
                {
                    actionValueCT = 1;
                    // Parses the CT text into logicCoolest, bounded by LogicCoolest above and
                    // LogicWarmest below, and then converts it with CTToLevel.
                    if (!InputValueValidCheck.CheckComboBoxValueValid(failureCTComboBox, oneWireDeviceParameter.CCTAttr.LogicCoolest, oneWireDeviceParameter.CCTAttr.LogicWarmest, out logicCoolest))
                    {
                        throw new ArgumentException("Failure CCT Parameter Wrong");
                    }
                }
                oneWireDeviceParameter.SystemFailureLevelSetting.Action[1] = actionValueCT;
                if (actionValueCT == 1)
                {
                    oneWireDeviceParameter.SystemFailureLevelSetting.Level[1] = oneWireDeviceParameter.CTToLevel(logicCoolest, out int tempPercent);
                }
                else
                {
                    oneWireDeviceParameter.SystemFailureLevelSetting.Level[1] = 0xFF;
                }
                
            }
            // The delay defaults to 1000 when the group is absent. A typed value must be 1 to
            // 65535 and is then raised to at least 1000, so "500" is sent as 1000 and "2500" as
            // 2500. The ceiling of 65535 keeps the ushort cast exact.
            int waitTime = 1000;
            if (CheckGroupBoxVisible(delayTimeGroupBox))
            {
                if (!InputValueValidCheck.CheckTextBoxValueValid(delayTimeTextBox, 65535, 1, out waitTime))
                {
                    throw new ArgumentException("Delay Time Parameter Wrong");
                }
            }
            if (waitTime < 1000)
            {
                waitTime = 1000;
            }
            oneWireDeviceParameter.SystemFailureLevelSetting.WaitTime = (ushort)waitTime;
            PushQueue.Enqueue(oneWireProtocolImplement.WriteFailureLevel);
        }

        /// <summary>
        /// Public so that callers can collect the writes into their own queue. The Push calls run
        /// in a fixed order, which becomes the order of the queued writes. The first
        /// ArgumentException stops the rest, is shown and reported, and the method returns false.
        /// The queue then keeps the writes already added, and the parameter object keeps the values
        /// already copied. Other exception types are not caught here.
        /// </summary>
        public bool SaveDeviceParameter(Queue<Action<OneWireDeviceParameter>> pushQueue)
        {
            if (oneWireDeviceParameter == null)
            {
                return false;
            }
            try
            {
                PushDriverType(pushQueue);
                PushCurrentParameter(pushQueue);
                PushNTCParameter(pushQueue);
                Push0_10VVoltage(pushQueue);
                PushDeviceCurve(pushQueue);
                PushMinLevelParameter(pushQueue);

                PushCCTWarmestAndCoolest(pushQueue);
                PushDimToWarmLevelParameter(pushQueue);
                PushCCTLogicWarmestAndCoolest(pushQueue);
                PushIntensityRadioParameter(pushQueue);
                PushFadeTime(pushQueue);

                PushPowerOutputSwitch(pushQueue);
                PushAuxOutputSwitch(pushQueue);
                PushCIETriangle(pushQueue);

                PushDmxAddressParameter(pushQueue);
                PushPowerOnLevel(pushQueue);
                PushFailureLevel(pushQueue);
                PushDmxFadeTime(pushQueue);


            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message, "Error");
                if (updateStatusFunc != null)
                {
                    updateStatusFunc(ex.Message);
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Mirrors UpdateParameterCallback for WriteAllParameter. On success the panel is refreshed
        /// from the parameter object as it was written, not from a new read. On failure the
        /// exception message is added to the status text.
        /// </summary>
        private void SaveAllParameterCallback(IAsyncResult ir)
        {
            try
            {
                var asyncResult = (AsyncResult)ir;
                var action = (Action<OneWireDeviceParameter, Queue<Action<OneWireDeviceParameter>>>)asyncResult.AsyncDelegate;
                action.EndInvoke(ir);
                ProgressForm form = (ProgressForm)ir.AsyncState;
                this.Invoke(new Action(() =>
                {
                    if (updateStatusFunc != null)
                    {
                        updateStatusFunc(form.LabelText + " Success");
                    }
                    UpdatePanelContent();
                }));

            }
            catch (Exception ex)
            {
                ProgressForm form = (ProgressForm)ir.AsyncState;
                this.Invoke(new Action(() =>
                {
                    if (updateStatusFunc != null)
                    {
                        if (ex.Message != null)
                        {
                            updateStatusFunc(form.LabelText + " Error: " + ex.Message);
                        }
                        else
                        {
                            updateStatusFunc(form.LabelText + " Error");
                        }
                    }
                    MessageBox.Show(form.LabelText + " Error", "Error");
                }));
            }
            finally
            {
                var progressForm = (ProgressForm)ir.AsyncState;//  此处获得对同一个progressForm的引用
                if (progressForm != null)
                {
                    // Ends the ShowDialog call in SaveAllParameter, after success and failure
                    // alike.
                    this.Invoke(new Action<Form>(frm => { if (frm != null) frm.Close(); }), progressForm);
                }
            }

        }
        /// <summary>
        /// Builds the write queue and returns without writing when it is empty or validation
        /// failed, so a rejected value never sends the settings that passed before it. Otherwise
        /// WriteAllParameter runs on a worker thread while the modal progress dialog blocks, and
        /// SaveAllParameterCallback closes the dialog.
        /// </summary>
        public override void SaveAllParameter()
        {
            Queue<Action<OneWireDeviceParameter>> pushQueue = new Queue<Action<OneWireDeviceParameter>>();
            var saved = SaveDeviceParameter(pushQueue);
            if (pushQueue.Count == 0)
            {
                return;
                //  传空进去会导致crash
            }
            if (!saved)
            {
                return;
            }

            var form = new ProgressForm("Write All Paramters");
            var action = new Action<OneWireDeviceParameter, Queue<Action<OneWireDeviceParameter>>>(oneWireProtocolImplement.WriteAllParameter);
            action.BeginInvoke(oneWireDeviceParameter, pushQueue, SaveAllParameterCallback, form);
            form.ShowDialog();
            form.Dispose();
            Application.DoEvents();
        }

        /// <summary>
        /// Re-checks the minimum level and then the dim to warm pair, whose lower bound is that
        /// minimum; the parsed outputs are discarded.
        /// </summary>
        private void MinLevelTextChange(object sender, EventArgs e)
        {
            InputValueValidCheck.CheckUpDownDomainValid(minLevelDomainUpDown, DIM_LEVEL_MAX, DIM_LEVEL_MIN, out double minLevel);
            InputValueValidCheck.CheckDoubleUpDownDomainValid(warmestUpDown, coolestUpDown, minLevel, DIM_LEVEL_MAX, out double warmest, out double coolest);
        }

        /// <summary>
        /// Live check of the NTC text against 20 to 125.
        /// </summary>
        private void NTCTextChange(object sender, EventArgs e)
        {
            InputValueValidCheck.CheckUpDownDomainValid(ntcDomainUpDown, NTC_MAX, NTC_MIN, out int ntcValue);
        }

        /// <summary>
        /// Attached to the maximum voltage box only; checks 7.0 to 10.0 as the user types.
        /// </summary>
        private void Voltage0_10VChange(object sender, EventArgs e)
        {
            InputValueValidCheck.CheckTextBoxValueValid((TextBox)sender, 10.0, 7.0, out double voltage);
        }

        /// <summary>
        /// Hands the protocol and the current parameter object to the firmware dialog and blocks
        /// until it closes.
        /// </summary>
        public override void UpdateFirmware()
        {
            var firmwareDownloadDialog = new FirmwareDownloadDialog(oneWireProtocolImplement, oneWireDeviceParameter);
            firmwareDownloadDialog.ShowDialog(this);
            firmwareDownloadDialog.Dispose();
        }

        /// <summary>
        /// Shared by all four CCT boxes. Despite their names, the first out receives the warmest
        /// value and the second the coolest. The logic pair is therefore bounded by physical
        /// warmest, then coolest, the same order PushCCTLogicWarmestAndCoolest uses.
        /// </summary>
        private void WarmestOrCoolestTextChange(object sender, EventArgs e)
        {
            InputValueValidCheck.CheckDoubleTextBoxValid(physicalWarmestTextBox, physicalCoolestTextBox, WarmestCCT, CoolestCCT, out int physicalCoolest, out int physicalWarmest);
            InputValueValidCheck.CheckDoubleTextBoxValid(logicWarmestTextBox, logicCoolestTextBox, physicalCoolest, physicalWarmest, out int logicCoolest, out int logicWarmest);
        }

        /// <summary>
        /// Runs the same two checks as WarmestOrCoolestTextChange.
        /// </summary>
        private void LogicWarmestOrCoolestTextChange(object sender, EventArgs e)
        {
            InputValueValidCheck.CheckDoubleTextBoxValid(physicalWarmestTextBox, physicalCoolestTextBox, WarmestCCT, CoolestCCT, out int physicalCoolest, out int physicalWarmest);
            InputValueValidCheck.CheckDoubleTextBoxValid(logicWarmestTextBox, logicCoolestTextBox, physicalCoolest, physicalWarmest, out int logicCoolest, out int logicWarmest);
        }

        /// <summary>
        /// Empty override: this panel adds nothing to a tree node's context menu.
        /// </summary>
        public override void ShowTreeNodeContextMenu(Control control, TreeNode treeNode, object DeviceParameter)
        {

        }

        /// <summary>
        /// Shared by the warmest and coolest boxes; runs the same checks as MinLevelTextChange.
        /// </summary>
        private void DimToWarmLevelTextChange(object sender, EventArgs e)
        {
            InputValueValidCheck.CheckUpDownDomainValid(minLevelDomainUpDown, DIM_LEVEL_MAX, DIM_LEVEL_MIN, out double minLevel);
            InputValueValidCheck.CheckDoubleUpDownDomainValid(warmestUpDown, coolestUpDown, minLevel, DIM_LEVEL_MAX, out double warmest, out double coolest);

        }

        /// <summary>
        /// Rebuilds the lower right column before the lower left; both read the new driver index
        /// for fade descriptions and CCT visibility. Also fires when UpdateLeftUPanel sets the
        /// index.
        /// </summary>
        private void driverTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateRightDPanel();
            UpdateLeftDPanel();
        }
        /// <summary>
        /// Stores a valid curve index straight into the parameter object. For device type 0x21 the
        /// dim to warm group is re-evaluated, but its flow panel membership changes only on the
        /// next rebuild.
        /// </summary>
        private void curveComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.curveComboBox.SelectedIndex >= oneWireDeviceParameter.CurveCollection.Length)
            {
                return;
            }
            oneWireDeviceParameter.DimmingCurve = this.curveComboBox.SelectedIndex;
            if (oneWireDeviceParameter.DeviceType == 0x21)
            {
                UpdateDimToWarmPanel();
            }
        }

        /// <summary>
        /// Samples an 800 by 800 grid of chromaticities x = i/800 and y = k/800, with z = 1 - x -
        /// y. Each sample is converted to RGB through the colour-space helper, normalised, scaled
        /// per channel to 0..255 and set as one bitmap pixel. The bitmap is sized once here, while
        /// DrawCIE1931 recomputes its geometry from the panel's current size on each call.
        /// </summary>
        private void InitCIE1931Img()
        {
            double x = 0;
            double y = 0;
            double z = 0;
            double[,] m_p = new double[RGB_DATA_ARR_LEN, RGB_DATA_ARR_LEN];
            double[,] m_r = new double[RGB_DATA_ARR_LEN, RGB_DATA_ARR_LEN];
            double[,] m_t = new double[RGB_DATA_ARR_LEN, RGB_DATA_ARR_LEN];
            double ch = 0;
            double cw = 0;
            double scaleValue = 0;
            double pixelsPerStep = 1.0;
            double chartSize = 0;
            Rectangle r;
            r = cie1931Panel.ClientRectangle;
            // The chart keeps 20 px on the left, 10 px on the right and top, and 30 px at the
            // bottom. The square side is the smaller free span. For the designer size 442x491 this
            // is min(412, 451) = 412, so pixelsPerStep = 412 / 800 = 0.515 px per grid step.
            chartSize = Math.Min(r.Width - 20 - 10, r.Height - 10 - 30);
            pixelsPerStep = (double)Math.Min(r.Width - 20 - 10, r.Height - 10 - 30) / RGB_DATA_ARR_LEN;
            // The bitmap is as tall as the panel, since its pixels are placed in panel coordinates.
            img_RGB = new Bitmap((int)chartSize + 20 + 10 + 1, r.Bottom);
            Font f0 = new Font("Serif", 9, System.Drawing.FontStyle.Regular);
            Color myColorRGB = Color.FromArgb(0, 0, 0);
            int m_nLeft = 20;
            int m_nRight = 10;
            int m_nBottoum = 30;
            int m_nTop = 10;
            double m_dXStart = 0;
            double m_dXEnd = 1;
            double m_dYStart = 0;
            double m_dYEnd = 1;
            double dx, dy, dz, dx_pos, dy_pos;
            int gx, gy, k, i;
            for (i = 0; i < RGB_DATA_ARR_LEN; i++)
            {
                for (k = 0; k < RGB_DATA_ARR_LEN; k++)
                {
                    x = (double)i / RGB_DATA_ARR_LEN;
                    y = (double)k / RGB_DATA_ARR_LEN;
                    // Points outside the spectral outline are painted too; when the fill switch is
                    // 1, DrawCIE1931 covers everything outside the outline with black.
                    z = 1.0 - x - y;
                    this.m_classColorSpace.xyz_to_rgb(x, y, z, ref m_p[i, k], ref m_r[i, k], ref m_t[i, k]);
                    // Both branches normalise, so the constrain result does not change the
                    // outcome.
                    if (this.m_classColorSpace.constrain_rgb(ref m_p[i, k], ref m_r[i, k], ref m_t[i, k]) == 1)
                    {
                        this.m_classColorSpace.norm_rgb(ref m_p[i, k], ref m_r[i, k], ref m_t[i, k]);
                    }
                    else
                    {
                        this.m_classColorSpace.norm_rgb(ref m_p[i, k], ref m_r[i, k], ref m_t[i, k]);
                    }
                    // Each normalised component is scaled to 0..255 with rounding. A value outside
                    // that range shows a message box for that sample and leaves its pixel unset.
                    int red = Convert.ToInt32(m_p[i, k] * 255);
                    int green = Convert.ToInt32(m_r[i, k] * 255);
                    int blue = Convert.ToInt32(m_t[i, k] * 255);
                    if (red >= 0 && red < 256 && green >= 0 && green < 256 && blue >= 0 && blue < 256)
                    {
                        myColorRGB = System.Drawing.Color.FromArgb(red, green, blue);
                        // Grid steps map to pixels at pixelsPerStep, so several samples land on
                        // one pixel and the last one wins. With the designer size, i = 400 gives x
                        // = 20 + (int)(400 × 0.515) = 226, and k = 400 gives y = 491 - 30 - 206 =
                        // 255.
                        int pixelX = m_nLeft + (int)(i * pixelsPerStep);
                        int pixelY = r.Bottom - m_nBottoum - (int)(k * pixelsPerStep);
                        if (pixelX < img_RGB.Width && pixelY < img_RGB.Height)
                            img_RGB.SetPixel(pixelX, pixelY, myColorRGB);
                    }
                    else
                    {
                        MessageBox.Show("Incorrect RGB");
                    }
                }
            }           
        }        

        /// <summary>
        /// Redraws the chart. The spectral outline, the black fill outside it, the grid with 0.0 to
        /// 1.0 labels, and the optional wavelength marks and reference points all go into img_RGB,
        /// which is then copied onto the panel. The device's RGB triangle is drawn straight onto
        /// the panel afterwards, so it never accumulates in the bitmap. Needs img_RGB from
        /// InitCIE1931Img.
        /// </summary>
        private void DrawCIE1931()
        {
            double x = 0;
            double y = 0;
            double z = 0;
            double[,] m_p = new double[RGB_DATA_ARR_LEN, RGB_DATA_ARR_LEN];
            double[,] m_r = new double[RGB_DATA_ARR_LEN, RGB_DATA_ARR_LEN];
            double[,] m_t = new double[RGB_DATA_ARR_LEN, RGB_DATA_ARR_LEN];
            float ch = 0;
            float cw = 0;
            double scaleValue = 0;
            double pixelsPerStep = 1.0;
            double chartSize = 0;
            Rectangle r;
            Graphics g;
            Color myColorRGB = Color.FromArgb(0, 0, 0);
            Color myColorBlack = Color.FromArgb(0, 0, 0);
            Pen p1 = new Pen(myColorRGB);
            int m_nLeft = 20;
            int m_nRight = 10;
            int m_nBottoum = 30;
            int m_nTop = 10;
            double m_dXStart = 0;
            double m_dXEnd = 1;
            double m_dYStart = 0;
            double m_dYEnd = 1;
            double dx, dy, dz, dx_pos, dy_pos;
            int gx, gy, k, i;
            string scaleText = "";
            int sx = -8;
            r = cie1931Panel.ClientRectangle;
            chartSize = Math.Min(r.Width - 20 - 10, r.Height - 10 - 30);
            pixelsPerStep = (double)Math.Min(r.Width - 20 - 10, r.Height - 10 - 30) / RGB_DATA_ARR_LEN;
            g = Graphics.FromImage(img_RGB);
            g.SmoothingMode = SmoothingMode.HighQuality;
            Font f0 = new Font("Serif", 9, System.Drawing.FontStyle.Regular);
            Font f1 = new Font("Serif", 7, System.Drawing.FontStyle.Regular);
            myColorRGB = Color.FromArgb(0, 0, 0);
            /*  光谱轮廓线  */
            System.Drawing.Point[] p = new System.Drawing.Point[81];
            GraphicsPath mPath = new GraphicsPath();
            Region myRegion = new Region();
            /*  创建矩阵区域，旨在创建内部空白区域  */
            mPath.Reset();

            p1.Color = Color.White;//白   
            // Maps the 81 spectral points with the same rule as the pixel fill: x becomes 20 +
            // (int)(x × 800 × pixelsPerStep), and y is measured upward from 30 px above the
            // bottom.
            for (k = 0; k < 81; k++)
            {
                p[k] = new System.Drawing.Point(m_nLeft + (int)(m_classColorSpace.spectral_chromaticity[k, 0] * RGB_DATA_ARR_LEN * pixelsPerStep),
                        r.Bottom - m_nBottoum - (int)(m_classColorSpace.spectral_chromaticity[k, 1] * RGB_DATA_ARR_LEN * pixelsPerStep));
            }
            p1.Color = Color.Blue;
            g.DrawPolygon(p1, p);
            mPath.AddPolygon(p);
            myRegion.MakeEmpty();
            myRegion.Union(mPath);

            Graphics mGraphics = g;
            // With the outline excluded from the clip, the fill below blacks out only what lies
            // outside it; ResetClip then restores full drawing for the grid.
            mGraphics.ExcludeClip(myRegion);//  剪贴区域为除去RGB色域外的区域

            /*  光谱内部区域填充块，最后一个参数：填充范围X，Y宽度，不包括图像区域，否则会崩溃  */
            SolidBrush mySolidBrush = new SolidBrush(Color.Black);
            if (m_nFillOutsideTongue == 1)
            {
                // The rectangle spans the whole chart with its margins. For the designer size it
                // starts at x 0, y 491 - 30 - 10 - 412 = 39, with width 412 + 30 = 442 and height
                // 412 + 40 = 452.
                mGraphics.FillRectangle(mySolidBrush, new Rectangle(0, r.Bottom - m_nBottoum - m_nTop - (int)chartSize, (int)chartSize + m_nLeft + m_nRight, (int)chartSize + m_nBottoum + m_nTop));
            }
            mGraphics.ResetClip();

            /*  坐标轴  */
            //  帮助线
            p1.Dispose();
            p1 = new Pen(Color.Gray, 1);
            double xValueInterval = m_dXEnd - m_dXStart;
            double yValueInterval = m_dYEnd - m_dYStart;
            p1.EndCap = LineCap.Flat;
            int fHeigh = 0;//  x轴坐标值加上的高度
            // Vertical grid lines sit at tenths of chartSize, using integer division: with 412, k
            // = 3 lands at 412 × 3 / 10 = 123 px. The k = 0 line, the y axis, is solid and the
            // rest are dashed. Each line gets an x label centred below the chart.
            for (k = 0; k <= 10; k++)
            {
                if (k == 0)
                {
                    p1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                }
                else
                {
                    p1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                }

                scaleValue = m_dXStart + (xValueInterval) * k / 10;
                scaleText = scaleValue.ToString("f1");
                ch = (int)chartSize * k / 10;
                SizeF sz0 = g.MeasureString(scaleText, f0);
                g.DrawLine(p1, r.Left + m_nLeft + ch, r.Bottom - m_nBottoum, r.Left + m_nLeft + ch, r.Bottom - m_nBottoum - (int)chartSize);
                PointF pf = new PointF(r.Left + m_nLeft + ch - sz0.Width / 2, r.Bottom - m_nBottoum + fHeigh);
                g.DrawString(scaleText, f0, System.Drawing.Brushes.Gray, pf);

            }
            // Horizontal lines use the same spacing. Here the top line at k = 10 is solid and the
            // rest, including the bottom one, are dashed; their labels are right-aligned against
            // the left margin.
            for (k = 0; k <= 10; k++)
            {
                if (k == 10)
                {
                    p1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                }
                else
                {
                    p1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                }

                scaleValue = m_dYStart + (yValueInterval) * k / 10;
                scaleText = scaleValue.ToString("f1");
                cw = (int)chartSize * k / 10;
                SizeF sz0 = g.MeasureString(scaleText, f0);
                g.DrawLine(p1, r.Left + m_nLeft, r.Bottom - m_nBottoum - cw, r.Left + m_nLeft + (int)chartSize, r.Bottom - m_nBottoum - cw);
                PointF pf = new PointF(r.Left + m_nLeft - sz0.Width, r.Bottom - m_nBottoum - cw - sz0.Height / 2);
                g.DrawString(scaleText, f0, System.Drawing.Brushes.Gray, pf);

            }

            /*  RGB轮廓内的光谱数字  */
            p1.Color = Color.FromArgb(255, 255, 255);
            // Only spectral points 16 to 50 are marked. With the label switch on, every even point
            // gets the wavelength 380 + 5k nm, so k = 16 reads 460 and k = 50 reads 630. fHeigh
            // shifts labels left by 27 px up to k = 18 and right by 6 px from k = 28, keeping the
            // earlier offset in between.
            for (k = 0; k < 81; k++)
            {
                if (k >= 16 && k <= 50)
                {
                    if (k <= 18)
                    {
                        fHeigh = -27;
                    }
                    if (k >= 28)
                    {
                        fHeigh = 6;
                    }
                    if (m_nShowEachNm == 1)
                    {
                        if (k % 2 == 0)
                        {
                            g.DrawRectangle(p1, p[k].X - 1, p[k].Y - 1, 3, 3);
                        }
                        if (k % 2 == 1)
                        {
                            g.DrawRectangle(p1, p[k].X - 1, p[k].Y - 1, 2, 2);
                        }
                    }
                    if (m_nShowLabel == 1)
                    {
                        if (k % 2 == 0)
                        {
                            scaleText = (380 + k * 5).ToString("000");
                            PointF pf = new PointF(p[k].X + fHeigh + 0, p[k].Y + sx);
                            g.DrawString(scaleText, f0, System.Drawing.Brushes.White, pf);
                        }
                    }
                }
            }

            /*  RGBW参考点  */
            if (m_nShowRGBW == 1)
            {
                // Marks three fixed reference coordinates and the colour space's white point xW_E,
                // yW_E, each with a 4 px grey square.
                p1.Color = Color.Gray;
                int gx1 = m_nLeft + (int)(0.735 * RGB_DATA_ARR_LEN * pixelsPerStep);
                int gy1 = r.Bottom - m_nBottoum - (int)(0.264 * RGB_DATA_ARR_LEN * pixelsPerStep);
                g.DrawRectangle(p1, gx1 - 2, gy1 - 2, 4, 4);
                gx1 = m_nLeft + (int)(0.265 * RGB_DATA_ARR_LEN * pixelsPerStep);
                gy1 = r.Bottom - m_nBottoum - (int)(0.724 * RGB_DATA_ARR_LEN * pixelsPerStep);
                g.DrawRectangle(p1, gx1 - 2, gy1 - 2, 4, 4);
                gx1 = m_nLeft + (int)(0.166 * RGB_DATA_ARR_LEN * pixelsPerStep);
                gy1 = r.Bottom - m_nBottoum - (int)(0.008 * RGB_DATA_ARR_LEN * pixelsPerStep);
                g.DrawRectangle(p1, gx1 - 2, gy1 - 2, 4, 4);
                gx1 = m_nLeft + (int)(m_classColorSpace.xW_E * RGB_DATA_ARR_LEN * pixelsPerStep);
                gy1 = r.Bottom - m_nBottoum - (int)(m_classColorSpace.yW_E * RGB_DATA_ARR_LEN * pixelsPerStep);
                g.DrawRectangle(p1, gx1 - 2, gy1 - 2, 4, 4);

            }

            f0.Dispose();
            f1.Dispose();
            mySolidBrush.Dispose();
            mPath.Dispose();
            myRegion.Dispose();
            g.Dispose();

            // CreateGraphics draws onto the panel directly, so this drawing is lost on the next
            // repaint; cie1931Panel_Paint calls this method again to restore it. The bitmap is
            // aligned to the panel's bottom edge.
            g = this.cie1931Panel.CreateGraphics();
            g.DrawImage(img_RGB, 0, r.Bottom - img_RGB.Height);

            // The vertices come from the coordinate texts currently shown, not from the parameter
            // object, so unsaved edits are drawn. With chartSize 412, red at 0.64, 0.33 maps to x
            // = 20 + 263 = 283 and y = 491 - 30 - 135 = 326.
            double redX = Convert.ToDouble(redXDomainUpDown.Text.Trim());
            double redY = Convert.ToDouble(redYDomainUpDown.Text.Trim());
            double greenX = Convert.ToDouble(greenXDomainUpDown.Text.Trim());
            double greenY = Convert.ToDouble(greenYDomainUpDown.Text.Trim());
            double blueX = Convert.ToDouble(blueXDomainUpDown.Text.Trim());
            double blueY = Convert.ToDouble(blueYDomainUpDown.Text.Trim());

            gx = m_nLeft + (int)(redX * RGB_DATA_ARR_LEN * pixelsPerStep);
            gy = r.Bottom - m_nBottoum - (int)(redY * RGB_DATA_ARR_LEN * pixelsPerStep);
            Point rgbPointRG = new Point(gx, gy);
            gx = m_nLeft + (int)(greenX * RGB_DATA_ARR_LEN * pixelsPerStep);
            gy = r.Bottom - m_nBottoum - (int)(greenY * RGB_DATA_ARR_LEN * pixelsPerStep);
            Point rgbPointGB = new Point(gx, gy);
            gx = m_nLeft + (int)(blueX * RGB_DATA_ARR_LEN * pixelsPerStep);
            gy = r.Bottom - m_nBottoum - (int)(blueY * RGB_DATA_ARR_LEN * pixelsPerStep);
            Point rgbPointBR = new Point(gx, gy);
            p1.Color = Color.Black;
            g.DrawLine(p1, rgbPointRG, rgbPointGB);
            g.DrawLine(p1, rgbPointRG, rgbPointBR);
            g.DrawLine(p1, rgbPointBR, rgbPointGB);

            g.Dispose();
            p1.Dispose();
        }

        /// <summary>
        /// Redraws only when the XY tab, which is index 1 when present, becomes selected.
        /// </summary>
        private void oneWireTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (oneWireTabControl.SelectedIndex != 1)
            {
                return;
            }
            DrawCIE1931();
        }

        /// <summary>
        /// Paint restores the panel drawing, which lives only on the screen surface, while the XY
        /// tab is selected.
        /// </summary>
        private void cie1931Panel_Paint(object sender, PaintEventArgs e)
        {
            if (oneWireTabControl.SelectedIndex != 1)
            {
                return;
            }
            DrawCIE1931();
        }

        /// <summary>
        /// Shared by all six coordinate boxes. They are read-only, so their text changes only
        /// through the arrows or code, and each change redraws the triangle while the XY tab is
        /// selected.
        /// </summary>
        private void redXDomainUpDown_TextChanged(object sender, EventArgs e)
        {
            if (oneWireTabControl.SelectedIndex != 1)
            {
                return;
            }
            DrawCIE1931();
        }

        /// <summary>
        /// Live check of the delay text against 1 to 65535. Values below 1000 pass here, but
        /// PushFailureLevel raises them to 1000.
        /// </summary>
        private void delayTimeTextBox_TextChanged(object sender, EventArgs e)
        {
            int delayTime;
            InputValueValidCheck.CheckTextBoxValueValid(delayTimeTextBox, 65535, 1, out delayTime);
        }

        /// <summary>
        /// Shared by the power-on level and CT boxes. Nothing is checked while the minimum level is
        /// invalid. Otherwise the level must be 0 to 100, and the CT, when its group is shown, must
        /// lie within the logic CCT range from CCTAttr.
        /// </summary>
        private void PowerOnTextChange(object sender, EventArgs e)
        {
            if (!InputValueValidCheck.CheckUpDownDomainValid(minLevelDomainUpDown, DIM_LEVEL_MAX, DIM_LEVEL_MIN, out double minLevel))
            {
                return;
            }
            InputValueValidCheck.CheckTextBoxValueValid(powerOnTextBox, DIM_LEVEL_MAX, 0.0, out double powerOnLevel);
            if (CheckGroupBoxVisible(powerOnCTGroupBox))
            {
                InputValueValidCheck.CheckTextBoxValueValid(powerONCTTextBox, oneWireDeviceParameter.CCTAttr.LogicCoolest, oneWireDeviceParameter.CCTAttr.LogicWarmest, out int powerONCTValue);
            }
        }

        /// <summary>
        /// Hold resets a box to black text. Any other level text is checked against 0 to 100 while
        /// the minimum level is valid, and an invalid minimum level ends the check before the CT
        /// box. The CT box is checked against the logic CCT range only when its group is shown.
        /// </summary>
        private void FailureTextChange(object sender, EventArgs e)
        {
            if (failureLevelComboBox.Text == HOLD)
            {
                failureLevelComboBox.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                if (!InputValueValidCheck.CheckUpDownDomainValid(minLevelDomainUpDown, DIM_LEVEL_MAX, DIM_LEVEL_MIN, out double minLevel))
                {
                    return;
                }
                InputValueValidCheck.CheckComboBoxValueValid(failureLevelComboBox, DIM_LEVEL_MAX, 0.0, out double levelValue);
            }
            if (!CheckGroupBoxVisible(failureCTGroupBox))
            {
                return;
            }
            if (failureCTComboBox.Text == HOLD)
            {
                failureCTComboBox.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                InputValueValidCheck.CheckComboBoxValueValid(failureCTComboBox, oneWireDeviceParameter.CCTAttr.LogicCoolest, oneWireDeviceParameter.CCTAttr.LogicWarmest, out int CTValue);
            }
        }
    }
}

namespace SmartKeyTool
{
    partial class DmxDevicePanel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.dmx512Timer = new System.Windows.Forms.Timer(this.components);
            this.sensorTabPage = new System.Windows.Forms.TabPage();
            this.sensorGroupBox = new System.Windows.Forms.GroupBox();
            this.sensorListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.valueColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.highestColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.lowestColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.maxColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.minColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dimmingTabPage = new System.Windows.Forms.TabPage();
            this.dmxAddressNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.dimmingCurveComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.percentLabel2 = new System.Windows.Forms.Label();
            this.percentLabel8 = new System.Windows.Forms.Label();
            this.percentLabel7 = new System.Windows.Forms.Label();
            this.percentLabel6 = new System.Windows.Forms.Label();
            this.percentLabel5 = new System.Windows.Forms.Label();
            this.percentLabel4 = new System.Windows.Forms.Label();
            this.percentLabel3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.percentLabel1 = new System.Windows.Forms.Label();
            this.ch4DimmingSilder = new ElriMex.Controls.CustomSilder();
            this.ch3DimmingSilder = new ElriMex.Controls.CustomSilder();
            this.ch8DimmingSilder = new ElriMex.Controls.CustomSilder();
            this.ch7DimmingSilder = new ElriMex.Controls.CustomSilder();
            this.ch6DimmingSilder = new ElriMex.Controls.CustomSilder();
            this.ch5DimmingSilder = new ElriMex.Controls.CustomSilder();
            this.ch2DimmingSilder = new ElriMex.Controls.CustomSilder();
            this.ch1DimmingSilder = new ElriMex.Controls.CustomSilder();
            this.rdmInformationTabPage = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.leftUFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.firmwareVersionTextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.deviceDescTextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.footPrintTextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.deviceModelIdTextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.uidTextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.manufactureTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.leftDFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ch1CurrentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.ch1CurrentTextBox = new System.Windows.Forms.TextBox();
            this.ch2CurrentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.ch2CurrentTextBox = new System.Windows.Forms.TextBox();
            this.ch3CurrentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.ch3CurrentTextBox = new System.Windows.Forms.TextBox();
            this.ch4CurrentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.ch4CurrentTextBox = new System.Windows.Forms.TextBox();
            this.powerOnTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.powerOnLevelTextBox = new System.Windows.Forms.TextBox();
            this.powerOnCTTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.PowerOnCTText = new System.Windows.Forms.TextBox();
            this.failureLevelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.failureLevelComboBox = new System.Windows.Forms.ComboBox();
            this.failureCTTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.failureCTComboBox = new System.Windows.Forms.ComboBox();
            this.delayTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.delayTimeTextBox = new System.Windows.Forms.TextBox();
            this.fadeTimeTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fadeTimeLabel = new System.Windows.Forms.Label();
            this.fadeTimeComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rightDFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.physicalWarmTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label22 = new System.Windows.Forms.Label();
            this.physicalWarmTextBox = new System.Windows.Forms.TextBox();
            this.physicalCoolTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label23 = new System.Windows.Forms.Label();
            this.physicalCoolTextBox = new System.Windows.Forms.TextBox();
            this.logicalWarmTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.logicalWarmTextBox = new System.Windows.Forms.TextBox();
            this.logicalCoolTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label25 = new System.Windows.Forms.Label();
            this.logicalCoolTextBox = new System.Windows.Forms.TextBox();
            this.daisyTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label27 = new System.Windows.Forms.Label();
            this.daisyComboBox = new System.Windows.Forms.ComboBox();
            this.slaveTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label28 = new System.Windows.Forms.Label();
            this.slaveNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.i_LossOfSignalDelaytableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_i_LossOfSignalDelay = new System.Windows.Forms.Label();
            this.txt_i_LossOfSignalDelay = new System.Windows.Forms.TextBox();
            this.i_LossOfSignalLeveltableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_i_LossOfSignalLevel = new System.Windows.Forms.Label();
            this.txt_i_LossOfSignalLevel = new System.Windows.Forms.TextBox();
            this.minVBusVoltableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.du_MinVBusVoltage = new System.Windows.Forms.DomainUpDown();
            this.lbl_minVBusVol = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rightUFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.personalityTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.personalityComboBox = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dmxAddresstableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dmxStartAddressTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.deviceLabelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.deviceLabelTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.curveTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dmxCruveComboBox = new System.Windows.Forms.ComboBox();
            this.curveLabel = new System.Windows.Forms.Label();
            this.minLevelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.minLevelDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.bitCtrlTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bitControlComboBox = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.ntcTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label29 = new System.Windows.Forms.Label();
            this.ntcNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.dmxTabControl = new System.Windows.Forms.TabControl();
            this.sensorTabPage.SuspendLayout();
            this.sensorGroupBox.SuspendLayout();
            this.dimmingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dmxAddressNumericUpDown)).BeginInit();
            this.rdmInformationTabPage.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.leftUFlowLayoutPanel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.leftDFlowLayoutPanel.SuspendLayout();
            this.ch1CurrentTableLayoutPanel.SuspendLayout();
            this.ch2CurrentTableLayoutPanel.SuspendLayout();
            this.ch3CurrentTableLayoutPanel.SuspendLayout();
            this.ch4CurrentTableLayoutPanel.SuspendLayout();
            this.powerOnTableLayoutPanel.SuspendLayout();
            this.powerOnCTTableLayoutPanel.SuspendLayout();
            this.failureLevelTableLayoutPanel.SuspendLayout();
            this.failureCTTableLayoutPanel.SuspendLayout();
            this.delayTableLayoutPanel.SuspendLayout();
            this.fadeTimeTableLayoutPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.rightDFlowLayoutPanel.SuspendLayout();
            this.physicalWarmTableLayoutPanel.SuspendLayout();
            this.physicalCoolTableLayoutPanel.SuspendLayout();
            this.logicalWarmTableLayoutPanel.SuspendLayout();
            this.logicalCoolTableLayoutPanel.SuspendLayout();
            this.daisyTableLayoutPanel.SuspendLayout();
            this.slaveTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slaveNumericUpDown)).BeginInit();
            this.i_LossOfSignalDelaytableLayoutPanel.SuspendLayout();
            this.i_LossOfSignalLeveltableLayoutPanel.SuspendLayout();
            this.minVBusVoltableLayoutPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.rightUFlowLayoutPanel.SuspendLayout();
            this.personalityTableLayoutPanel.SuspendLayout();
            this.dmxAddresstableLayoutPanel.SuspendLayout();
            this.deviceLabelTableLayoutPanel.SuspendLayout();
            this.curveTableLayoutPanel.SuspendLayout();
            this.minLevelTableLayoutPanel.SuspendLayout();
            this.bitCtrlTableLayoutPanel.SuspendLayout();
            this.ntcTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ntcNumericUpDown)).BeginInit();
            this.dmxTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // dmx512Timer
            // 
            this.dmx512Timer.Interval = 50;
            this.dmx512Timer.Tick += new System.EventHandler(this.Dmx512TimerTick);
            // 
            // sensorTabPage
            // 
            this.sensorTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.sensorTabPage.Controls.Add(this.sensorGroupBox);
            this.sensorTabPage.Location = new System.Drawing.Point(4, 22);
            this.sensorTabPage.Name = "sensorTabPage";
            this.sensorTabPage.Size = new System.Drawing.Size(713, 534);
            this.sensorTabPage.TabIndex = 2;
            this.sensorTabPage.Text = "Sensor";
            // 
            // sensorGroupBox
            // 
            this.sensorGroupBox.Controls.Add(this.sensorListView);
            this.sensorGroupBox.Location = new System.Drawing.Point(3, 14);
            this.sensorGroupBox.Name = "sensorGroupBox";
            this.sensorGroupBox.Size = new System.Drawing.Size(700, 227);
            this.sensorGroupBox.TabIndex = 3;
            this.sensorGroupBox.TabStop = false;
            this.sensorGroupBox.Text = "Sensor";
            // 
            // sensorListView
            // 
            this.sensorListView.AutoArrange = false;
            this.sensorListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.valueColumnHeader,
            this.highestColumnHeader,
            this.lowestColumnHeader,
            this.maxColumnHeader,
            this.minColumnHeader});
            this.sensorListView.GridLines = true;
            this.sensorListView.Location = new System.Drawing.Point(13, 21);
            this.sensorListView.Name = "sensorListView";
            this.sensorListView.Size = new System.Drawing.Size(669, 200);
            this.sensorListView.TabIndex = 3;
            this.sensorListView.UseCompatibleStateImageBehavior = false;
            this.sensorListView.View = System.Windows.Forms.View.Details;
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "Sensor Name";
            this.nameColumnHeader.Width = 153;
            // 
            // valueColumnHeader
            // 
            this.valueColumnHeader.Text = "value";
            this.valueColumnHeader.Width = 61;
            // 
            // highestColumnHeader
            // 
            this.highestColumnHeader.Text = "Detect Max Value";
            this.highestColumnHeader.Width = 113;
            // 
            // lowestColumnHeader
            // 
            this.lowestColumnHeader.Text = "Detect Min Value";
            this.lowestColumnHeader.Width = 146;
            // 
            // maxColumnHeader
            // 
            this.maxColumnHeader.Text = "Max Value";
            this.maxColumnHeader.Width = 85;
            // 
            // minColumnHeader
            // 
            this.minColumnHeader.Text = "Min Value";
            this.minColumnHeader.Width = 112;
            // 
            // dimmingTabPage
            // 
            this.dimmingTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.dimmingTabPage.Controls.Add(this.dmxAddressNumericUpDown);
            this.dimmingTabPage.Controls.Add(this.dimmingCurveComboBox);
            this.dimmingTabPage.Controls.Add(this.label9);
            this.dimmingTabPage.Controls.Add(this.percentLabel2);
            this.dimmingTabPage.Controls.Add(this.percentLabel8);
            this.dimmingTabPage.Controls.Add(this.percentLabel7);
            this.dimmingTabPage.Controls.Add(this.percentLabel6);
            this.dimmingTabPage.Controls.Add(this.percentLabel5);
            this.dimmingTabPage.Controls.Add(this.percentLabel4);
            this.dimmingTabPage.Controls.Add(this.percentLabel3);
            this.dimmingTabPage.Controls.Add(this.label10);
            this.dimmingTabPage.Controls.Add(this.percentLabel1);
            this.dimmingTabPage.Controls.Add(this.ch4DimmingSilder);
            this.dimmingTabPage.Controls.Add(this.ch3DimmingSilder);
            this.dimmingTabPage.Controls.Add(this.ch8DimmingSilder);
            this.dimmingTabPage.Controls.Add(this.ch7DimmingSilder);
            this.dimmingTabPage.Controls.Add(this.ch6DimmingSilder);
            this.dimmingTabPage.Controls.Add(this.ch5DimmingSilder);
            this.dimmingTabPage.Controls.Add(this.ch2DimmingSilder);
            this.dimmingTabPage.Controls.Add(this.ch1DimmingSilder);
            this.dimmingTabPage.Location = new System.Drawing.Point(4, 22);
            this.dimmingTabPage.Name = "dimmingTabPage";
            this.dimmingTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.dimmingTabPage.Size = new System.Drawing.Size(713, 534);
            this.dimmingTabPage.TabIndex = 1;
            this.dimmingTabPage.Text = "Dimming";
            // 
            // dmxAddressNumericUpDown
            // 
            this.dmxAddressNumericUpDown.Location = new System.Drawing.Point(113, 18);
            this.dmxAddressNumericUpDown.Maximum = new decimal(new int[] {
            505,
            0,
            0,
            0});
            this.dmxAddressNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dmxAddressNumericUpDown.Name = "dmxAddressNumericUpDown";
            this.dmxAddressNumericUpDown.Size = new System.Drawing.Size(122, 21);
            this.dmxAddressNumericUpDown.TabIndex = 20;
            this.dmxAddressNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dmxAddressNumericUpDown.ValueChanged += new System.EventHandler(this.dmxAddressNumericUpDown_ValueChanged);
            // 
            // dimmingCurveComboBox
            // 
            this.dimmingCurveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dimmingCurveComboBox.FormattingEnabled = true;
            this.dimmingCurveComboBox.Location = new System.Drawing.Point(332, 20);
            this.dimmingCurveComboBox.Name = "dimmingCurveComboBox";
            this.dimmingCurveComboBox.Size = new System.Drawing.Size(77, 20);
            this.dimmingCurveComboBox.TabIndex = 19;
            this.dimmingCurveComboBox.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(273, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "Curve:";
            this.label9.Visible = false;
            // 
            // percentLabel2
            // 
            this.percentLabel2.AutoSize = true;
            this.percentLabel2.Location = new System.Drawing.Point(194, 497);
            this.percentLabel2.Name = "percentLabel2";
            this.percentLabel2.Size = new System.Drawing.Size(41, 12);
            this.percentLabel2.TabIndex = 17;
            this.percentLabel2.Text = "label9";
            // 
            // percentLabel8
            // 
            this.percentLabel8.AutoSize = true;
            this.percentLabel8.Location = new System.Drawing.Point(644, 497);
            this.percentLabel8.Name = "percentLabel8";
            this.percentLabel8.Size = new System.Drawing.Size(41, 12);
            this.percentLabel8.TabIndex = 16;
            this.percentLabel8.Text = "label9";
            // 
            // percentLabel7
            // 
            this.percentLabel7.AutoSize = true;
            this.percentLabel7.Location = new System.Drawing.Point(569, 497);
            this.percentLabel7.Name = "percentLabel7";
            this.percentLabel7.Size = new System.Drawing.Size(41, 12);
            this.percentLabel7.TabIndex = 15;
            this.percentLabel7.Text = "label9";
            // 
            // percentLabel6
            // 
            this.percentLabel6.AutoSize = true;
            this.percentLabel6.Location = new System.Drawing.Point(494, 497);
            this.percentLabel6.Name = "percentLabel6";
            this.percentLabel6.Size = new System.Drawing.Size(41, 12);
            this.percentLabel6.TabIndex = 14;
            this.percentLabel6.Text = "label9";
            // 
            // percentLabel5
            // 
            this.percentLabel5.AutoSize = true;
            this.percentLabel5.Location = new System.Drawing.Point(419, 497);
            this.percentLabel5.Name = "percentLabel5";
            this.percentLabel5.Size = new System.Drawing.Size(41, 12);
            this.percentLabel5.TabIndex = 13;
            this.percentLabel5.Text = "label9";
            // 
            // percentLabel4
            // 
            this.percentLabel4.AutoSize = true;
            this.percentLabel4.Location = new System.Drawing.Point(344, 497);
            this.percentLabel4.Name = "percentLabel4";
            this.percentLabel4.Size = new System.Drawing.Size(41, 12);
            this.percentLabel4.TabIndex = 12;
            this.percentLabel4.Text = "label9";
            // 
            // percentLabel3
            // 
            this.percentLabel3.AutoSize = true;
            this.percentLabel3.Location = new System.Drawing.Point(269, 497);
            this.percentLabel3.Name = "percentLabel3";
            this.percentLabel3.Size = new System.Drawing.Size(41, 12);
            this.percentLabel3.TabIndex = 11;
            this.percentLabel3.Text = "label9";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "StartAddress:";
            // 
            // percentLabel1
            // 
            this.percentLabel1.AutoSize = true;
            this.percentLabel1.Location = new System.Drawing.Point(119, 497);
            this.percentLabel1.Name = "percentLabel1";
            this.percentLabel1.Size = new System.Drawing.Size(41, 12);
            this.percentLabel1.TabIndex = 8;
            this.percentLabel1.Text = "label9";
            // 
            // ch4DimmingSilder
            // 
            this.ch4DimmingSilder.BackColor = System.Drawing.Color.Transparent;
            this.ch4DimmingSilder.BarInnerColor = System.Drawing.Color.Azure;
            this.ch4DimmingSilder.BarOuterColor = System.Drawing.Color.Azure;
            this.ch4DimmingSilder.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch4DimmingSilder.DimmingPrecision = SmartKeyTool.Dimming.DimmingPrecision.Percent;
            this.ch4DimmingSilder.ElapsedInnerColor = System.Drawing.Color.SlateGray;
            this.ch4DimmingSilder.ElapsedOuterColor = System.Drawing.Color.SlateGray;
            this.ch4DimmingSilder.haschange = false;
            this.ch4DimmingSilder.IsNewPlatform = false;
            this.ch4DimmingSilder.LargeChange = ((uint)(5u));
            this.ch4DimmingSilder.Location = new System.Drawing.Point(348, 87);
            this.ch4DimmingSilder.Name = "ch4DimmingSilder";
            this.ch4DimmingSilder.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ch4DimmingSilder.Size = new System.Drawing.Size(32, 394);
            this.ch4DimmingSilder.SmallChange = ((uint)(1u));
            this.ch4DimmingSilder.TabIndex = 7;
            this.ch4DimmingSilder.Text = "customSilder7";
            this.ch4DimmingSilder.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch4DimmingSilder.Value = 50;
            this.ch4DimmingSilder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseDown);
            this.ch4DimmingSilder.MouseLeave += new System.EventHandler(this.SliderDimmingMouseLeave);
            this.ch4DimmingSilder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseMove);
            // 
            // ch3DimmingSilder
            // 
            this.ch3DimmingSilder.BackColor = System.Drawing.Color.Transparent;
            this.ch3DimmingSilder.BarInnerColor = System.Drawing.Color.Azure;
            this.ch3DimmingSilder.BarOuterColor = System.Drawing.Color.Azure;
            this.ch3DimmingSilder.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch3DimmingSilder.DimmingPrecision = SmartKeyTool.Dimming.DimmingPrecision.Percent;
            this.ch3DimmingSilder.ElapsedInnerColor = System.Drawing.Color.SlateGray;
            this.ch3DimmingSilder.ElapsedOuterColor = System.Drawing.Color.SlateGray;
            this.ch3DimmingSilder.haschange = false;
            this.ch3DimmingSilder.IsNewPlatform = false;
            this.ch3DimmingSilder.LargeChange = ((uint)(5u));
            this.ch3DimmingSilder.Location = new System.Drawing.Point(271, 87);
            this.ch3DimmingSilder.Name = "ch3DimmingSilder";
            this.ch3DimmingSilder.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ch3DimmingSilder.Size = new System.Drawing.Size(32, 394);
            this.ch3DimmingSilder.SmallChange = ((uint)(1u));
            this.ch3DimmingSilder.TabIndex = 6;
            this.ch3DimmingSilder.Text = "customSilder8";
            this.ch3DimmingSilder.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch3DimmingSilder.Value = 50;
            this.ch3DimmingSilder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseDown);
            this.ch3DimmingSilder.MouseLeave += new System.EventHandler(this.SliderDimmingMouseLeave);
            this.ch3DimmingSilder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseMove);
            // 
            // ch8DimmingSilder
            // 
            this.ch8DimmingSilder.BackColor = System.Drawing.Color.Transparent;
            this.ch8DimmingSilder.BarInnerColor = System.Drawing.Color.Azure;
            this.ch8DimmingSilder.BarOuterColor = System.Drawing.Color.Azure;
            this.ch8DimmingSilder.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch8DimmingSilder.DimmingPrecision = SmartKeyTool.Dimming.DimmingPrecision.Percent;
            this.ch8DimmingSilder.ElapsedInnerColor = System.Drawing.Color.SlateGray;
            this.ch8DimmingSilder.ElapsedOuterColor = System.Drawing.Color.SlateGray;
            this.ch8DimmingSilder.haschange = false;
            this.ch8DimmingSilder.IsNewPlatform = false;
            this.ch8DimmingSilder.LargeChange = ((uint)(5u));
            this.ch8DimmingSilder.Location = new System.Drawing.Point(646, 87);
            this.ch8DimmingSilder.Name = "ch8DimmingSilder";
            this.ch8DimmingSilder.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ch8DimmingSilder.Size = new System.Drawing.Size(32, 394);
            this.ch8DimmingSilder.SmallChange = ((uint)(1u));
            this.ch8DimmingSilder.TabIndex = 5;
            this.ch8DimmingSilder.Text = "customSilder5";
            this.ch8DimmingSilder.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch8DimmingSilder.Value = 50;
            this.ch8DimmingSilder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseDown);
            this.ch8DimmingSilder.MouseLeave += new System.EventHandler(this.SliderDimmingMouseLeave);
            this.ch8DimmingSilder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseMove);
            // 
            // ch7DimmingSilder
            // 
            this.ch7DimmingSilder.BackColor = System.Drawing.Color.Transparent;
            this.ch7DimmingSilder.BarInnerColor = System.Drawing.Color.Azure;
            this.ch7DimmingSilder.BarOuterColor = System.Drawing.Color.Azure;
            this.ch7DimmingSilder.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch7DimmingSilder.DimmingPrecision = SmartKeyTool.Dimming.DimmingPrecision.Percent;
            this.ch7DimmingSilder.ElapsedInnerColor = System.Drawing.Color.SlateGray;
            this.ch7DimmingSilder.ElapsedOuterColor = System.Drawing.Color.SlateGray;
            this.ch7DimmingSilder.haschange = false;
            this.ch7DimmingSilder.IsNewPlatform = false;
            this.ch7DimmingSilder.LargeChange = ((uint)(5u));
            this.ch7DimmingSilder.Location = new System.Drawing.Point(571, 87);
            this.ch7DimmingSilder.Name = "ch7DimmingSilder";
            this.ch7DimmingSilder.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ch7DimmingSilder.Size = new System.Drawing.Size(32, 394);
            this.ch7DimmingSilder.SmallChange = ((uint)(1u));
            this.ch7DimmingSilder.TabIndex = 4;
            this.ch7DimmingSilder.Text = "customSilder6";
            this.ch7DimmingSilder.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch7DimmingSilder.Value = 50;
            this.ch7DimmingSilder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseDown);
            this.ch7DimmingSilder.MouseLeave += new System.EventHandler(this.SliderDimmingMouseLeave);
            this.ch7DimmingSilder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseMove);
            // 
            // ch6DimmingSilder
            // 
            this.ch6DimmingSilder.BackColor = System.Drawing.Color.Transparent;
            this.ch6DimmingSilder.BarInnerColor = System.Drawing.Color.Azure;
            this.ch6DimmingSilder.BarOuterColor = System.Drawing.Color.Azure;
            this.ch6DimmingSilder.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch6DimmingSilder.DimmingPrecision = SmartKeyTool.Dimming.DimmingPrecision.Percent;
            this.ch6DimmingSilder.ElapsedInnerColor = System.Drawing.Color.SlateGray;
            this.ch6DimmingSilder.ElapsedOuterColor = System.Drawing.Color.SlateGray;
            this.ch6DimmingSilder.haschange = false;
            this.ch6DimmingSilder.IsNewPlatform = false;
            this.ch6DimmingSilder.LargeChange = ((uint)(5u));
            this.ch6DimmingSilder.Location = new System.Drawing.Point(496, 87);
            this.ch6DimmingSilder.Name = "ch6DimmingSilder";
            this.ch6DimmingSilder.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ch6DimmingSilder.Size = new System.Drawing.Size(32, 394);
            this.ch6DimmingSilder.SmallChange = ((uint)(1u));
            this.ch6DimmingSilder.TabIndex = 3;
            this.ch6DimmingSilder.Text = "customSilder3";
            this.ch6DimmingSilder.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch6DimmingSilder.Value = 50;
            this.ch6DimmingSilder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseDown);
            this.ch6DimmingSilder.MouseLeave += new System.EventHandler(this.SliderDimmingMouseLeave);
            this.ch6DimmingSilder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseMove);
            // 
            // ch5DimmingSilder
            // 
            this.ch5DimmingSilder.BackColor = System.Drawing.Color.Transparent;
            this.ch5DimmingSilder.BarInnerColor = System.Drawing.Color.Azure;
            this.ch5DimmingSilder.BarOuterColor = System.Drawing.Color.Azure;
            this.ch5DimmingSilder.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch5DimmingSilder.DimmingPrecision = SmartKeyTool.Dimming.DimmingPrecision.Percent;
            this.ch5DimmingSilder.ElapsedInnerColor = System.Drawing.Color.SlateGray;
            this.ch5DimmingSilder.ElapsedOuterColor = System.Drawing.Color.SlateGray;
            this.ch5DimmingSilder.haschange = false;
            this.ch5DimmingSilder.IsNewPlatform = false;
            this.ch5DimmingSilder.LargeChange = ((uint)(5u));
            this.ch5DimmingSilder.Location = new System.Drawing.Point(421, 87);
            this.ch5DimmingSilder.Name = "ch5DimmingSilder";
            this.ch5DimmingSilder.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ch5DimmingSilder.Size = new System.Drawing.Size(32, 394);
            this.ch5DimmingSilder.SmallChange = ((uint)(1u));
            this.ch5DimmingSilder.TabIndex = 2;
            this.ch5DimmingSilder.Text = "customSilder4";
            this.ch5DimmingSilder.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch5DimmingSilder.Value = 50;
            this.ch5DimmingSilder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseDown);
            this.ch5DimmingSilder.MouseLeave += new System.EventHandler(this.SliderDimmingMouseLeave);
            this.ch5DimmingSilder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseMove);
            // 
            // ch2DimmingSilder
            // 
            this.ch2DimmingSilder.BackColor = System.Drawing.Color.Transparent;
            this.ch2DimmingSilder.BarInnerColor = System.Drawing.Color.Azure;
            this.ch2DimmingSilder.BarOuterColor = System.Drawing.Color.Azure;
            this.ch2DimmingSilder.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch2DimmingSilder.DimmingPrecision = SmartKeyTool.Dimming.DimmingPrecision.Percent;
            this.ch2DimmingSilder.ElapsedInnerColor = System.Drawing.Color.SlateGray;
            this.ch2DimmingSilder.ElapsedOuterColor = System.Drawing.Color.SlateGray;
            this.ch2DimmingSilder.haschange = false;
            this.ch2DimmingSilder.IsNewPlatform = false;
            this.ch2DimmingSilder.LargeChange = ((uint)(5u));
            this.ch2DimmingSilder.Location = new System.Drawing.Point(196, 87);
            this.ch2DimmingSilder.Name = "ch2DimmingSilder";
            this.ch2DimmingSilder.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ch2DimmingSilder.Size = new System.Drawing.Size(32, 394);
            this.ch2DimmingSilder.SmallChange = ((uint)(1u));
            this.ch2DimmingSilder.TabIndex = 1;
            this.ch2DimmingSilder.Text = "customSilder2";
            this.ch2DimmingSilder.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch2DimmingSilder.Value = 50;
            this.ch2DimmingSilder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseDown);
            this.ch2DimmingSilder.MouseLeave += new System.EventHandler(this.SliderDimmingMouseLeave);
            this.ch2DimmingSilder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseMove);
            // 
            // ch1DimmingSilder
            // 
            this.ch1DimmingSilder.BackColor = System.Drawing.Color.Transparent;
            this.ch1DimmingSilder.BarInnerColor = System.Drawing.Color.Azure;
            this.ch1DimmingSilder.BarOuterColor = System.Drawing.Color.Azure;
            this.ch1DimmingSilder.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch1DimmingSilder.DimmingPrecision = SmartKeyTool.Dimming.DimmingPrecision.Percent;
            this.ch1DimmingSilder.ElapsedInnerColor = System.Drawing.Color.SlateGray;
            this.ch1DimmingSilder.ElapsedOuterColor = System.Drawing.Color.SlateGray;
            this.ch1DimmingSilder.haschange = false;
            this.ch1DimmingSilder.IsNewPlatform = false;
            this.ch1DimmingSilder.LargeChange = ((uint)(5u));
            this.ch1DimmingSilder.Location = new System.Drawing.Point(121, 87);
            this.ch1DimmingSilder.Name = "ch1DimmingSilder";
            this.ch1DimmingSilder.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ch1DimmingSilder.Size = new System.Drawing.Size(32, 394);
            this.ch1DimmingSilder.SmallChange = ((uint)(1u));
            this.ch1DimmingSilder.TabIndex = 0;
            this.ch1DimmingSilder.Text = "customSilder1";
            this.ch1DimmingSilder.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.ch1DimmingSilder.Value = 50;
            this.ch1DimmingSilder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseDown);
            this.ch1DimmingSilder.MouseLeave += new System.EventHandler(this.SliderDimmingMouseLeave);
            this.ch1DimmingSilder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseMove);
            // 
            // rdmInformationTabPage
            // 
            this.rdmInformationTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.rdmInformationTabPage.Controls.Add(this.groupBox4);
            this.rdmInformationTabPage.Controls.Add(this.groupBox3);
            this.rdmInformationTabPage.Controls.Add(this.groupBox2);
            this.rdmInformationTabPage.Controls.Add(this.groupBox1);
            this.rdmInformationTabPage.Location = new System.Drawing.Point(4, 22);
            this.rdmInformationTabPage.Name = "rdmInformationTabPage";
            this.rdmInformationTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.rdmInformationTabPage.Size = new System.Drawing.Size(713, 534);
            this.rdmInformationTabPage.TabIndex = 0;
            this.rdmInformationTabPage.Text = "RDM Information";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.leftUFlowLayoutPanel);
            this.groupBox4.Location = new System.Drawing.Point(4, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(342, 220);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            // 
            // leftUFlowLayoutPanel
            // 
            this.leftUFlowLayoutPanel.Controls.Add(this.tableLayoutPanel3);
            this.leftUFlowLayoutPanel.Controls.Add(this.tableLayoutPanel4);
            this.leftUFlowLayoutPanel.Controls.Add(this.tableLayoutPanel6);
            this.leftUFlowLayoutPanel.Controls.Add(this.tableLayoutPanel7);
            this.leftUFlowLayoutPanel.Controls.Add(this.tableLayoutPanel8);
            this.leftUFlowLayoutPanel.Controls.Add(this.tableLayoutPanel9);
            this.leftUFlowLayoutPanel.Location = new System.Drawing.Point(2, 8);
            this.leftUFlowLayoutPanel.Name = "leftUFlowLayoutPanel";
            this.leftUFlowLayoutPanel.Size = new System.Drawing.Size(330, 211);
            this.leftUFlowLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.firmwareVersionTextBox, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(330, 27);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Firmware Version:";
            // 
            // firmwareVersionTextBox
            // 
            this.firmwareVersionTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.firmwareVersionTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.firmwareVersionTextBox.Location = new System.Drawing.Point(168, 3);
            this.firmwareVersionTextBox.Name = "firmwareVersionTextBox";
            this.firmwareVersionTextBox.ReadOnly = true;
            this.firmwareVersionTextBox.Size = new System.Drawing.Size(159, 21);
            this.firmwareVersionTextBox.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.deviceDescTextBox, 1, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 27);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(330, 27);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(3, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 11);
            this.label3.TabIndex = 18;
            this.label3.Text = "Device Description:";
            // 
            // deviceDescTextBox
            // 
            this.deviceDescTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.deviceDescTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.deviceDescTextBox.Location = new System.Drawing.Point(168, 3);
            this.deviceDescTextBox.Name = "deviceDescTextBox";
            this.deviceDescTextBox.ReadOnly = true;
            this.deviceDescTextBox.Size = new System.Drawing.Size(159, 21);
            this.deviceDescTextBox.TabIndex = 19;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.footPrintTextBox, 1, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 54);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(330, 27);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "Foot Print:";
            // 
            // footPrintTextBox
            // 
            this.footPrintTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.footPrintTextBox.Location = new System.Drawing.Point(168, 3);
            this.footPrintTextBox.Name = "footPrintTextBox";
            this.footPrintTextBox.ReadOnly = true;
            this.footPrintTextBox.Size = new System.Drawing.Size(159, 21);
            this.footPrintTextBox.TabIndex = 21;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.deviceModelIdTextBox, 1, 0);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 81);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(330, 27);
            this.tableLayoutPanel7.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 12);
            this.label7.TabIndex = 22;
            this.label7.Text = "Device Model Id:";
            // 
            // deviceModelIdTextBox
            // 
            this.deviceModelIdTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.deviceModelIdTextBox.Location = new System.Drawing.Point(168, 3);
            this.deviceModelIdTextBox.Name = "deviceModelIdTextBox";
            this.deviceModelIdTextBox.ReadOnly = true;
            this.deviceModelIdTextBox.Size = new System.Drawing.Size(159, 21);
            this.deviceModelIdTextBox.TabIndex = 23;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.uidTextBox, 1, 0);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 108);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(330, 27);
            this.tableLayoutPanel8.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 28;
            this.label11.Text = "UID:";
            // 
            // uidTextBox
            // 
            this.uidTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.uidTextBox.Location = new System.Drawing.Point(168, 3);
            this.uidTextBox.Name = "uidTextBox";
            this.uidTextBox.ReadOnly = true;
            this.uidTextBox.Size = new System.Drawing.Size(159, 21);
            this.uidTextBox.TabIndex = 29;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.manufactureTextBox, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 138);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(330, 27);
            this.tableLayoutPanel9.TabIndex = 4;
            // 
            // manufactureTextBox
            // 
            this.manufactureTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.manufactureTextBox.Location = new System.Drawing.Point(168, 3);
            this.manufactureTextBox.Name = "manufactureTextBox";
            this.manufactureTextBox.ReadOnly = true;
            this.manufactureTextBox.Size = new System.Drawing.Size(159, 21);
            this.manufactureTextBox.TabIndex = 27;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 12);
            this.label12.TabIndex = 26;
            this.label12.Text = "Manufacturer:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.leftDFlowLayoutPanel);
            this.groupBox3.Location = new System.Drawing.Point(6, 227);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(342, 315);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            // 
            // leftDFlowLayoutPanel
            // 
            this.leftDFlowLayoutPanel.Controls.Add(this.ch1CurrentTableLayoutPanel);
            this.leftDFlowLayoutPanel.Controls.Add(this.ch2CurrentTableLayoutPanel);
            this.leftDFlowLayoutPanel.Controls.Add(this.ch3CurrentTableLayoutPanel);
            this.leftDFlowLayoutPanel.Controls.Add(this.ch4CurrentTableLayoutPanel);
            this.leftDFlowLayoutPanel.Controls.Add(this.powerOnTableLayoutPanel);
            this.leftDFlowLayoutPanel.Controls.Add(this.powerOnCTTableLayoutPanel);
            this.leftDFlowLayoutPanel.Controls.Add(this.failureLevelTableLayoutPanel);
            this.leftDFlowLayoutPanel.Controls.Add(this.failureCTTableLayoutPanel);
            this.leftDFlowLayoutPanel.Controls.Add(this.delayTableLayoutPanel);
            this.leftDFlowLayoutPanel.Controls.Add(this.fadeTimeTableLayoutPanel);
            this.leftDFlowLayoutPanel.Location = new System.Drawing.Point(2, 8);
            this.leftDFlowLayoutPanel.Name = "leftDFlowLayoutPanel";
            this.leftDFlowLayoutPanel.Size = new System.Drawing.Size(338, 298);
            this.leftDFlowLayoutPanel.TabIndex = 2;
            // 
            // ch1CurrentTableLayoutPanel
            // 
            this.ch1CurrentTableLayoutPanel.ColumnCount = 2;
            this.ch1CurrentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch1CurrentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch1CurrentTableLayoutPanel.Controls.Add(this.label14, 0, 0);
            this.ch1CurrentTableLayoutPanel.Controls.Add(this.ch1CurrentTextBox, 1, 0);
            this.ch1CurrentTableLayoutPanel.Location = new System.Drawing.Point(3, 0);
            this.ch1CurrentTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ch1CurrentTableLayoutPanel.Name = "ch1CurrentTableLayoutPanel";
            this.ch1CurrentTableLayoutPanel.RowCount = 1;
            this.ch1CurrentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch1CurrentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch1CurrentTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.ch1CurrentTableLayoutPanel.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(101, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "Ch1 Current(ma):";
            // 
            // ch1CurrentTextBox
            // 
            this.ch1CurrentTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ch1CurrentTextBox.Location = new System.Drawing.Point(168, 3);
            this.ch1CurrentTextBox.Name = "ch1CurrentTextBox";
            this.ch1CurrentTextBox.Size = new System.Drawing.Size(159, 21);
            this.ch1CurrentTextBox.TabIndex = 1;
            this.ch1CurrentTextBox.TextChanged += new System.EventHandler(this.ch1CurrentTextBox_TextChanged);
            // 
            // ch2CurrentTableLayoutPanel
            // 
            this.ch2CurrentTableLayoutPanel.ColumnCount = 2;
            this.ch2CurrentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch2CurrentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch2CurrentTableLayoutPanel.Controls.Add(this.label15, 0, 0);
            this.ch2CurrentTableLayoutPanel.Controls.Add(this.ch2CurrentTextBox, 1, 0);
            this.ch2CurrentTableLayoutPanel.Location = new System.Drawing.Point(3, 27);
            this.ch2CurrentTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ch2CurrentTableLayoutPanel.Name = "ch2CurrentTableLayoutPanel";
            this.ch2CurrentTableLayoutPanel.RowCount = 1;
            this.ch2CurrentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch2CurrentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch2CurrentTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.ch2CurrentTableLayoutPanel.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "Ch2 Current(ma):";
            // 
            // ch2CurrentTextBox
            // 
            this.ch2CurrentTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ch2CurrentTextBox.Location = new System.Drawing.Point(168, 3);
            this.ch2CurrentTextBox.Name = "ch2CurrentTextBox";
            this.ch2CurrentTextBox.Size = new System.Drawing.Size(159, 21);
            this.ch2CurrentTextBox.TabIndex = 1;
            this.ch2CurrentTextBox.TextChanged += new System.EventHandler(this.ch1CurrentTextBox_TextChanged);
            // 
            // ch3CurrentTableLayoutPanel
            // 
            this.ch3CurrentTableLayoutPanel.ColumnCount = 2;
            this.ch3CurrentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch3CurrentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch3CurrentTableLayoutPanel.Controls.Add(this.label16, 0, 0);
            this.ch3CurrentTableLayoutPanel.Controls.Add(this.ch3CurrentTextBox, 1, 0);
            this.ch3CurrentTableLayoutPanel.Location = new System.Drawing.Point(3, 54);
            this.ch3CurrentTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ch3CurrentTableLayoutPanel.Name = "ch3CurrentTableLayoutPanel";
            this.ch3CurrentTableLayoutPanel.RowCount = 1;
            this.ch3CurrentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch3CurrentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch3CurrentTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.ch3CurrentTableLayoutPanel.TabIndex = 2;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(3, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(101, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "Ch3 Current(ma):";
            // 
            // ch3CurrentTextBox
            // 
            this.ch3CurrentTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ch3CurrentTextBox.Location = new System.Drawing.Point(168, 3);
            this.ch3CurrentTextBox.Name = "ch3CurrentTextBox";
            this.ch3CurrentTextBox.Size = new System.Drawing.Size(159, 21);
            this.ch3CurrentTextBox.TabIndex = 1;
            this.ch3CurrentTextBox.TextChanged += new System.EventHandler(this.ch1CurrentTextBox_TextChanged);
            // 
            // ch4CurrentTableLayoutPanel
            // 
            this.ch4CurrentTableLayoutPanel.ColumnCount = 2;
            this.ch4CurrentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch4CurrentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch4CurrentTableLayoutPanel.Controls.Add(this.label17, 0, 0);
            this.ch4CurrentTableLayoutPanel.Controls.Add(this.ch4CurrentTextBox, 1, 0);
            this.ch4CurrentTableLayoutPanel.Location = new System.Drawing.Point(3, 81);
            this.ch4CurrentTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ch4CurrentTableLayoutPanel.Name = "ch4CurrentTableLayoutPanel";
            this.ch4CurrentTableLayoutPanel.RowCount = 1;
            this.ch4CurrentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch4CurrentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ch4CurrentTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.ch4CurrentTableLayoutPanel.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(101, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "Ch4 Current(ma):";
            // 
            // ch4CurrentTextBox
            // 
            this.ch4CurrentTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ch4CurrentTextBox.Location = new System.Drawing.Point(168, 3);
            this.ch4CurrentTextBox.Name = "ch4CurrentTextBox";
            this.ch4CurrentTextBox.Size = new System.Drawing.Size(159, 21);
            this.ch4CurrentTextBox.TabIndex = 1;
            this.ch4CurrentTextBox.TextChanged += new System.EventHandler(this.ch1CurrentTextBox_TextChanged);
            // 
            // powerOnTableLayoutPanel
            // 
            this.powerOnTableLayoutPanel.ColumnCount = 2;
            this.powerOnTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.powerOnTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.powerOnTableLayoutPanel.Controls.Add(this.label18, 0, 0);
            this.powerOnTableLayoutPanel.Controls.Add(this.powerOnLevelTextBox, 1, 0);
            this.powerOnTableLayoutPanel.Location = new System.Drawing.Point(3, 108);
            this.powerOnTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.powerOnTableLayoutPanel.Name = "powerOnTableLayoutPanel";
            this.powerOnTableLayoutPanel.RowCount = 1;
            this.powerOnTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.powerOnTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.powerOnTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.powerOnTableLayoutPanel.TabIndex = 4;
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 7);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(113, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "Power On Level(%):";
            // 
            // powerOnLevelTextBox
            // 
            this.powerOnLevelTextBox.Location = new System.Drawing.Point(168, 3);
            this.powerOnLevelTextBox.Name = "powerOnLevelTextBox";
            this.powerOnLevelTextBox.Size = new System.Drawing.Size(159, 21);
            this.powerOnLevelTextBox.TabIndex = 1;
            this.powerOnLevelTextBox.TextChanged += new System.EventHandler(this.PowerOnTextChange);
            // 
            // powerOnCTTableLayoutPanel
            // 
            this.powerOnCTTableLayoutPanel.ColumnCount = 2;
            this.powerOnCTTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.powerOnCTTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.powerOnCTTableLayoutPanel.Controls.Add(this.label19, 0, 0);
            this.powerOnCTTableLayoutPanel.Controls.Add(this.PowerOnCTText, 1, 0);
            this.powerOnCTTableLayoutPanel.Location = new System.Drawing.Point(3, 135);
            this.powerOnCTTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.powerOnCTTableLayoutPanel.Name = "powerOnCTTableLayoutPanel";
            this.powerOnCTTableLayoutPanel.RowCount = 1;
            this.powerOnCTTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.powerOnCTTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.powerOnCTTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.powerOnCTTableLayoutPanel.TabIndex = 5;
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 7);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(95, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "Power On CT(K):";
            // 
            // PowerOnCTText
            // 
            this.PowerOnCTText.Location = new System.Drawing.Point(168, 3);
            this.PowerOnCTText.Name = "PowerOnCTText";
            this.PowerOnCTText.Size = new System.Drawing.Size(159, 21);
            this.PowerOnCTText.TabIndex = 1;
            this.PowerOnCTText.TextChanged += new System.EventHandler(this.PowerOnTextChange);
            // 
            // failureLevelTableLayoutPanel
            // 
            this.failureLevelTableLayoutPanel.ColumnCount = 2;
            this.failureLevelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.failureLevelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.failureLevelTableLayoutPanel.Controls.Add(this.label20, 0, 0);
            this.failureLevelTableLayoutPanel.Controls.Add(this.failureLevelComboBox, 1, 0);
            this.failureLevelTableLayoutPanel.Location = new System.Drawing.Point(3, 162);
            this.failureLevelTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.failureLevelTableLayoutPanel.Name = "failureLevelTableLayoutPanel";
            this.failureLevelTableLayoutPanel.RowCount = 1;
            this.failureLevelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.failureLevelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.failureLevelTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.failureLevelTableLayoutPanel.TabIndex = 6;
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 7);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(107, 12);
            this.label20.TabIndex = 0;
            this.label20.Text = "Failure Level(%):";
            // 
            // failureLevelComboBox
            // 
            this.failureLevelComboBox.FormattingEnabled = true;
            this.failureLevelComboBox.Items.AddRange(new object[] {
            "Hold"});
            this.failureLevelComboBox.Location = new System.Drawing.Point(168, 3);
            this.failureLevelComboBox.Name = "failureLevelComboBox";
            this.failureLevelComboBox.Size = new System.Drawing.Size(159, 20);
            this.failureLevelComboBox.TabIndex = 1;
            // 
            // failureCTTableLayoutPanel
            // 
            this.failureCTTableLayoutPanel.ColumnCount = 2;
            this.failureCTTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.failureCTTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.failureCTTableLayoutPanel.Controls.Add(this.label21, 0, 0);
            this.failureCTTableLayoutPanel.Controls.Add(this.failureCTComboBox, 1, 0);
            this.failureCTTableLayoutPanel.Location = new System.Drawing.Point(3, 189);
            this.failureCTTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.failureCTTableLayoutPanel.Name = "failureCTTableLayoutPanel";
            this.failureCTTableLayoutPanel.RowCount = 1;
            this.failureCTTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.failureCTTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.failureCTTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.failureCTTableLayoutPanel.TabIndex = 7;
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 7);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 12);
            this.label21.TabIndex = 0;
            this.label21.Text = "Failure CT(K):";
            // 
            // failureCTComboBox
            // 
            this.failureCTComboBox.FormattingEnabled = true;
            this.failureCTComboBox.Items.AddRange(new object[] {
            "Hold"});
            this.failureCTComboBox.Location = new System.Drawing.Point(168, 3);
            this.failureCTComboBox.Name = "failureCTComboBox";
            this.failureCTComboBox.Size = new System.Drawing.Size(159, 20);
            this.failureCTComboBox.TabIndex = 1;
            // 
            // delayTableLayoutPanel
            // 
            this.delayTableLayoutPanel.ColumnCount = 2;
            this.delayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.delayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.delayTableLayoutPanel.Controls.Add(this.label8, 0, 0);
            this.delayTableLayoutPanel.Controls.Add(this.delayTimeTextBox, 1, 0);
            this.delayTableLayoutPanel.Location = new System.Drawing.Point(3, 216);
            this.delayTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.delayTableLayoutPanel.Name = "delayTableLayoutPanel";
            this.delayTableLayoutPanel.RowCount = 1;
            this.delayTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.delayTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.delayTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.delayTableLayoutPanel.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "Delay Time (ms):";
            // 
            // delayTimeTextBox
            // 
            this.delayTimeTextBox.Location = new System.Drawing.Point(168, 3);
            this.delayTimeTextBox.Name = "delayTimeTextBox";
            this.delayTimeTextBox.Size = new System.Drawing.Size(159, 21);
            this.delayTimeTextBox.TabIndex = 1;
            this.delayTimeTextBox.TextChanged += new System.EventHandler(this.delayTimeTextBox_TextChanged);
            // 
            // fadeTimeTableLayoutPanel
            // 
            this.fadeTimeTableLayoutPanel.ColumnCount = 2;
            this.fadeTimeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fadeTimeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fadeTimeTableLayoutPanel.Controls.Add(this.fadeTimeLabel, 0, 0);
            this.fadeTimeTableLayoutPanel.Controls.Add(this.fadeTimeComboBox, 1, 0);
            this.fadeTimeTableLayoutPanel.Location = new System.Drawing.Point(3, 243);
            this.fadeTimeTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fadeTimeTableLayoutPanel.Name = "fadeTimeTableLayoutPanel";
            this.fadeTimeTableLayoutPanel.RowCount = 1;
            this.fadeTimeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fadeTimeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fadeTimeTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.fadeTimeTableLayoutPanel.TabIndex = 9;
            // 
            // fadeTimeLabel
            // 
            this.fadeTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fadeTimeLabel.AutoSize = true;
            this.fadeTimeLabel.Location = new System.Drawing.Point(3, 7);
            this.fadeTimeLabel.Name = "fadeTimeLabel";
            this.fadeTimeLabel.Size = new System.Drawing.Size(65, 12);
            this.fadeTimeLabel.TabIndex = 0;
            this.fadeTimeLabel.Text = "Fade Time:";
            // 
            // fadeTimeComboBox
            // 
            this.fadeTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fadeTimeComboBox.FormattingEnabled = true;
            this.fadeTimeComboBox.Items.AddRange(new object[] {
            "Hold"});
            this.fadeTimeComboBox.Location = new System.Drawing.Point(168, 3);
            this.fadeTimeComboBox.Name = "fadeTimeComboBox";
            this.fadeTimeComboBox.Size = new System.Drawing.Size(159, 20);
            this.fadeTimeComboBox.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rightDFlowLayoutPanel);
            this.groupBox2.Location = new System.Drawing.Point(350, 227);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(360, 315);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // rightDFlowLayoutPanel
            // 
            this.rightDFlowLayoutPanel.Controls.Add(this.physicalWarmTableLayoutPanel);
            this.rightDFlowLayoutPanel.Controls.Add(this.physicalCoolTableLayoutPanel);
            this.rightDFlowLayoutPanel.Controls.Add(this.logicalWarmTableLayoutPanel);
            this.rightDFlowLayoutPanel.Controls.Add(this.logicalCoolTableLayoutPanel);
            this.rightDFlowLayoutPanel.Controls.Add(this.daisyTableLayoutPanel);
            this.rightDFlowLayoutPanel.Controls.Add(this.slaveTableLayoutPanel);
            this.rightDFlowLayoutPanel.Controls.Add(this.i_LossOfSignalDelaytableLayoutPanel);
            this.rightDFlowLayoutPanel.Controls.Add(this.i_LossOfSignalLeveltableLayoutPanel);
            this.rightDFlowLayoutPanel.Controls.Add(this.minVBusVoltableLayoutPanel);
            this.rightDFlowLayoutPanel.Location = new System.Drawing.Point(5, 8);
            this.rightDFlowLayoutPanel.Name = "rightDFlowLayoutPanel";
            this.rightDFlowLayoutPanel.Size = new System.Drawing.Size(350, 298);
            this.rightDFlowLayoutPanel.TabIndex = 3;
            // 
            // physicalWarmTableLayoutPanel
            // 
            this.physicalWarmTableLayoutPanel.ColumnCount = 2;
            this.physicalWarmTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.physicalWarmTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.physicalWarmTableLayoutPanel.Controls.Add(this.label22, 0, 0);
            this.physicalWarmTableLayoutPanel.Controls.Add(this.physicalWarmTextBox, 1, 0);
            this.physicalWarmTableLayoutPanel.Location = new System.Drawing.Point(3, 0);
            this.physicalWarmTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.physicalWarmTableLayoutPanel.Name = "physicalWarmTableLayoutPanel";
            this.physicalWarmTableLayoutPanel.RowCount = 1;
            this.physicalWarmTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.physicalWarmTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.physicalWarmTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.physicalWarmTableLayoutPanel.TabIndex = 4;
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(3, 7);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(149, 12);
            this.label22.TabIndex = 0;
            this.label22.Text = "CCT Physical Warmest(K):";
            // 
            // physicalWarmTextBox
            // 
            this.physicalWarmTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.physicalWarmTextBox.Location = new System.Drawing.Point(168, 3);
            this.physicalWarmTextBox.Name = "physicalWarmTextBox";
            this.physicalWarmTextBox.Size = new System.Drawing.Size(159, 21);
            this.physicalWarmTextBox.TabIndex = 1;
            this.physicalWarmTextBox.TextChanged += new System.EventHandler(this.CCTTextChange);
            // 
            // physicalCoolTableLayoutPanel
            // 
            this.physicalCoolTableLayoutPanel.ColumnCount = 2;
            this.physicalCoolTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.physicalCoolTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.physicalCoolTableLayoutPanel.Controls.Add(this.label23, 0, 0);
            this.physicalCoolTableLayoutPanel.Controls.Add(this.physicalCoolTextBox, 1, 0);
            this.physicalCoolTableLayoutPanel.Location = new System.Drawing.Point(3, 27);
            this.physicalCoolTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.physicalCoolTableLayoutPanel.Name = "physicalCoolTableLayoutPanel";
            this.physicalCoolTableLayoutPanel.RowCount = 1;
            this.physicalCoolTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.physicalCoolTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.physicalCoolTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.physicalCoolTableLayoutPanel.TabIndex = 5;
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 7);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(149, 12);
            this.label23.TabIndex = 0;
            this.label23.Text = "CCT Physical Coolest(K):";
            // 
            // physicalCoolTextBox
            // 
            this.physicalCoolTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.physicalCoolTextBox.Location = new System.Drawing.Point(168, 3);
            this.physicalCoolTextBox.Name = "physicalCoolTextBox";
            this.physicalCoolTextBox.Size = new System.Drawing.Size(159, 21);
            this.physicalCoolTextBox.TabIndex = 1;
            this.physicalCoolTextBox.TextChanged += new System.EventHandler(this.CCTTextChange);
            // 
            // logicalWarmTableLayoutPanel
            // 
            this.logicalWarmTableLayoutPanel.ColumnCount = 2;
            this.logicalWarmTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.logicalWarmTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.logicalWarmTableLayoutPanel.Controls.Add(this.label24, 0, 0);
            this.logicalWarmTableLayoutPanel.Controls.Add(this.logicalWarmTextBox, 1, 0);
            this.logicalWarmTableLayoutPanel.Location = new System.Drawing.Point(3, 54);
            this.logicalWarmTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.logicalWarmTableLayoutPanel.Name = "logicalWarmTableLayoutPanel";
            this.logicalWarmTableLayoutPanel.RowCount = 1;
            this.logicalWarmTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.logicalWarmTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.logicalWarmTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.logicalWarmTableLayoutPanel.TabIndex = 6;
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(3, 7);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(143, 12);
            this.label24.TabIndex = 0;
            this.label24.Text = "CCT Logical Warmest(K):";
            // 
            // logicalWarmTextBox
            // 
            this.logicalWarmTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.logicalWarmTextBox.Location = new System.Drawing.Point(168, 3);
            this.logicalWarmTextBox.Name = "logicalWarmTextBox";
            this.logicalWarmTextBox.Size = new System.Drawing.Size(159, 21);
            this.logicalWarmTextBox.TabIndex = 1;
            this.logicalWarmTextBox.TextChanged += new System.EventHandler(this.CCTTextChange);
            // 
            // logicalCoolTableLayoutPanel
            // 
            this.logicalCoolTableLayoutPanel.ColumnCount = 2;
            this.logicalCoolTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.logicalCoolTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.logicalCoolTableLayoutPanel.Controls.Add(this.label25, 0, 0);
            this.logicalCoolTableLayoutPanel.Controls.Add(this.logicalCoolTextBox, 1, 0);
            this.logicalCoolTableLayoutPanel.Location = new System.Drawing.Point(3, 81);
            this.logicalCoolTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.logicalCoolTableLayoutPanel.Name = "logicalCoolTableLayoutPanel";
            this.logicalCoolTableLayoutPanel.RowCount = 1;
            this.logicalCoolTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.logicalCoolTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.logicalCoolTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.logicalCoolTableLayoutPanel.TabIndex = 7;
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(3, 7);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(143, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "CCT Logical Coolest(K):";
            // 
            // logicalCoolTextBox
            // 
            this.logicalCoolTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.logicalCoolTextBox.Location = new System.Drawing.Point(168, 3);
            this.logicalCoolTextBox.Name = "logicalCoolTextBox";
            this.logicalCoolTextBox.Size = new System.Drawing.Size(159, 21);
            this.logicalCoolTextBox.TabIndex = 1;
            this.logicalCoolTextBox.TextChanged += new System.EventHandler(this.CCTTextChange);
            // 
            // daisyTableLayoutPanel
            // 
            this.daisyTableLayoutPanel.ColumnCount = 2;
            this.daisyTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.daisyTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.daisyTableLayoutPanel.Controls.Add(this.label27, 0, 0);
            this.daisyTableLayoutPanel.Controls.Add(this.daisyComboBox, 1, 0);
            this.daisyTableLayoutPanel.Location = new System.Drawing.Point(3, 108);
            this.daisyTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.daisyTableLayoutPanel.Name = "daisyTableLayoutPanel";
            this.daisyTableLayoutPanel.RowCount = 1;
            this.daisyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.daisyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.daisyTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.daisyTableLayoutPanel.TabIndex = 8;
            // 
            // label27
            // 
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(3, 7);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(107, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "Daisy Chain Mode:";
            // 
            // daisyComboBox
            // 
            this.daisyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.daisyComboBox.FormattingEnabled = true;
            this.daisyComboBox.Items.AddRange(new object[] {
            "Auto-addressing mode",
            "Forwarding mode",
            "Manual mode",
            "Master mode"});
            this.daisyComboBox.Location = new System.Drawing.Point(168, 3);
            this.daisyComboBox.Name = "daisyComboBox";
            this.daisyComboBox.Size = new System.Drawing.Size(159, 20);
            this.daisyComboBox.TabIndex = 1;
            // 
            // slaveTableLayoutPanel
            // 
            this.slaveTableLayoutPanel.ColumnCount = 2;
            this.slaveTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.slaveTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.slaveTableLayoutPanel.Controls.Add(this.label28, 0, 0);
            this.slaveTableLayoutPanel.Controls.Add(this.slaveNumericUpDown, 1, 0);
            this.slaveTableLayoutPanel.Location = new System.Drawing.Point(3, 138);
            this.slaveTableLayoutPanel.Name = "slaveTableLayoutPanel";
            this.slaveTableLayoutPanel.RowCount = 1;
            this.slaveTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.slaveTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.slaveTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.slaveTableLayoutPanel.TabIndex = 9;
            // 
            // label28
            // 
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(3, 7);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(77, 12);
            this.label28.TabIndex = 0;
            this.label28.Text = "Slave Count:";
            // 
            // slaveNumericUpDown
            // 
            this.slaveNumericUpDown.Location = new System.Drawing.Point(168, 3);
            this.slaveNumericUpDown.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.slaveNumericUpDown.Name = "slaveNumericUpDown";
            this.slaveNumericUpDown.Size = new System.Drawing.Size(159, 21);
            this.slaveNumericUpDown.TabIndex = 1;
            // 
            // i_LossOfSignalDelaytableLayoutPanel
            // 
            this.i_LossOfSignalDelaytableLayoutPanel.ColumnCount = 2;
            this.i_LossOfSignalDelaytableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.i_LossOfSignalDelaytableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.i_LossOfSignalDelaytableLayoutPanel.Controls.Add(this.lbl_i_LossOfSignalDelay, 0, 0);
            this.i_LossOfSignalDelaytableLayoutPanel.Controls.Add(this.txt_i_LossOfSignalDelay, 1, 0);
            this.i_LossOfSignalDelaytableLayoutPanel.Location = new System.Drawing.Point(3, 168);
            this.i_LossOfSignalDelaytableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.i_LossOfSignalDelaytableLayoutPanel.Name = "i_LossOfSignalDelaytableLayoutPanel";
            this.i_LossOfSignalDelaytableLayoutPanel.RowCount = 1;
            this.i_LossOfSignalDelaytableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.i_LossOfSignalDelaytableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.i_LossOfSignalDelaytableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.i_LossOfSignalDelaytableLayoutPanel.TabIndex = 10;
            // 
            // lbl_i_LossOfSignalDelay
            // 
            this.lbl_i_LossOfSignalDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_i_LossOfSignalDelay.AutoSize = true;
            this.lbl_i_LossOfSignalDelay.Location = new System.Drawing.Point(3, 7);
            this.lbl_i_LossOfSignalDelay.Name = "lbl_i_LossOfSignalDelay";
            this.lbl_i_LossOfSignalDelay.Size = new System.Drawing.Size(89, 12);
            this.lbl_i_LossOfSignalDelay.TabIndex = 0;
            this.lbl_i_LossOfSignalDelay.Text = "Delay Time(ms)";
            // 
            // txt_i_LossOfSignalDelay
            // 
            this.txt_i_LossOfSignalDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_i_LossOfSignalDelay.Location = new System.Drawing.Point(168, 3);
            this.txt_i_LossOfSignalDelay.Name = "txt_i_LossOfSignalDelay";
            this.txt_i_LossOfSignalDelay.Size = new System.Drawing.Size(159, 21);
            this.txt_i_LossOfSignalDelay.TabIndex = 1;
            this.txt_i_LossOfSignalDelay.TextChanged += new System.EventHandler(this.txt_i_LossOfSignalDelay_TextChanged);
            // 
            // i_LossOfSignalLeveltableLayoutPanel
            // 
            this.i_LossOfSignalLeveltableLayoutPanel.ColumnCount = 2;
            this.i_LossOfSignalLeveltableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.i_LossOfSignalLeveltableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.i_LossOfSignalLeveltableLayoutPanel.Controls.Add(this.lbl_i_LossOfSignalLevel, 0, 0);
            this.i_LossOfSignalLeveltableLayoutPanel.Controls.Add(this.txt_i_LossOfSignalLevel, 1, 0);
            this.i_LossOfSignalLeveltableLayoutPanel.Location = new System.Drawing.Point(3, 195);
            this.i_LossOfSignalLeveltableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.i_LossOfSignalLeveltableLayoutPanel.Name = "i_LossOfSignalLeveltableLayoutPanel";
            this.i_LossOfSignalLeveltableLayoutPanel.RowCount = 1;
            this.i_LossOfSignalLeveltableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.i_LossOfSignalLeveltableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.i_LossOfSignalLeveltableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.i_LossOfSignalLeveltableLayoutPanel.TabIndex = 11;
            // 
            // lbl_i_LossOfSignalLevel
            // 
            this.lbl_i_LossOfSignalLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_i_LossOfSignalLevel.AutoSize = true;
            this.lbl_i_LossOfSignalLevel.Location = new System.Drawing.Point(3, 7);
            this.lbl_i_LossOfSignalLevel.Name = "lbl_i_LossOfSignalLevel";
            this.lbl_i_LossOfSignalLevel.Size = new System.Drawing.Size(131, 12);
            this.lbl_i_LossOfSignalLevel.TabIndex = 0;
            this.lbl_i_LossOfSignalLevel.Text = "Failure Level (0-255)";
            // 
            // txt_i_LossOfSignalLevel
            // 
            this.txt_i_LossOfSignalLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_i_LossOfSignalLevel.Location = new System.Drawing.Point(168, 3);
            this.txt_i_LossOfSignalLevel.Name = "txt_i_LossOfSignalLevel";
            this.txt_i_LossOfSignalLevel.Size = new System.Drawing.Size(159, 21);
            this.txt_i_LossOfSignalLevel.TabIndex = 1;
            this.txt_i_LossOfSignalLevel.TextChanged += new System.EventHandler(this.txt_i_LossOfSignalLevel_TextChanged);
            // 
            // minVBusVoltableLayoutPanel
            // 
            this.minVBusVoltableLayoutPanel.ColumnCount = 2;
            this.minVBusVoltableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.minVBusVoltableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.minVBusVoltableLayoutPanel.Controls.Add(this.du_MinVBusVoltage, 0, 0);
            this.minVBusVoltableLayoutPanel.Controls.Add(this.lbl_minVBusVol, 0, 0);
            this.minVBusVoltableLayoutPanel.Location = new System.Drawing.Point(3, 222);
            this.minVBusVoltableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.minVBusVoltableLayoutPanel.Name = "minVBusVoltableLayoutPanel";
            this.minVBusVoltableLayoutPanel.RowCount = 1;
            this.minVBusVoltableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.minVBusVoltableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.minVBusVoltableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.minVBusVoltableLayoutPanel.TabIndex = 12;
            // 
            // du_MinVBusVoltage
            // 
            this.du_MinVBusVoltage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.du_MinVBusVoltage.Location = new System.Drawing.Point(168, 3);
            this.du_MinVBusVoltage.Name = "du_MinVBusVoltage";
            this.du_MinVBusVoltage.Size = new System.Drawing.Size(159, 21);
            this.du_MinVBusVoltage.TabIndex = 2;
            // 
            // lbl_minVBusVol
            // 
            this.lbl_minVBusVol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_minVBusVol.AutoSize = true;
            this.lbl_minVBusVol.Location = new System.Drawing.Point(3, 7);
            this.lbl_minVBusVol.Name = "lbl_minVBusVol";
            this.lbl_minVBusVol.Size = new System.Drawing.Size(101, 12);
            this.lbl_minVBusVol.TabIndex = 0;
            this.lbl_minVBusVol.Text = "Min VBus Voltage";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rightUFlowLayoutPanel);
            this.groupBox1.Location = new System.Drawing.Point(350, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 220);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // rightUFlowLayoutPanel
            // 
            this.rightUFlowLayoutPanel.Controls.Add(this.personalityTableLayoutPanel);
            this.rightUFlowLayoutPanel.Controls.Add(this.dmxAddresstableLayoutPanel);
            this.rightUFlowLayoutPanel.Controls.Add(this.deviceLabelTableLayoutPanel);
            this.rightUFlowLayoutPanel.Controls.Add(this.curveTableLayoutPanel);
            this.rightUFlowLayoutPanel.Controls.Add(this.minLevelTableLayoutPanel);
            this.rightUFlowLayoutPanel.Controls.Add(this.bitCtrlTableLayoutPanel);
            this.rightUFlowLayoutPanel.Controls.Add(this.ntcTableLayoutPanel);
            this.rightUFlowLayoutPanel.Location = new System.Drawing.Point(5, 8);
            this.rightUFlowLayoutPanel.Name = "rightUFlowLayoutPanel";
            this.rightUFlowLayoutPanel.Size = new System.Drawing.Size(350, 211);
            this.rightUFlowLayoutPanel.TabIndex = 1;
            // 
            // personalityTableLayoutPanel
            // 
            this.personalityTableLayoutPanel.ColumnCount = 2;
            this.personalityTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.personalityTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.personalityTableLayoutPanel.Controls.Add(this.personalityComboBox, 0, 0);
            this.personalityTableLayoutPanel.Controls.Add(this.label13, 0, 0);
            this.personalityTableLayoutPanel.Location = new System.Drawing.Point(3, 0);
            this.personalityTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.personalityTableLayoutPanel.Name = "personalityTableLayoutPanel";
            this.personalityTableLayoutPanel.RowCount = 1;
            this.personalityTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.personalityTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.personalityTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.personalityTableLayoutPanel.TabIndex = 0;
            // 
            // personalityComboBox
            // 
            this.personalityComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.personalityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.personalityComboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.personalityComboBox.FormattingEnabled = true;
            this.personalityComboBox.Location = new System.Drawing.Point(168, 3);
            this.personalityComboBox.Name = "personalityComboBox";
            this.personalityComboBox.Size = new System.Drawing.Size(159, 20);
            this.personalityComboBox.TabIndex = 2;
            this.personalityComboBox.SelectedIndexChanged += new System.EventHandler(this.personalityComboBox_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 12);
            this.label13.TabIndex = 1;
            this.label13.Text = "Personality:";
            // 
            // dmxAddresstableLayoutPanel
            // 
            this.dmxAddresstableLayoutPanel.ColumnCount = 2;
            this.dmxAddresstableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dmxAddresstableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dmxAddresstableLayoutPanel.Controls.Add(this.dmxStartAddressTextBox, 0, 0);
            this.dmxAddresstableLayoutPanel.Controls.Add(this.label6, 0, 0);
            this.dmxAddresstableLayoutPanel.Location = new System.Drawing.Point(3, 27);
            this.dmxAddresstableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.dmxAddresstableLayoutPanel.Name = "dmxAddresstableLayoutPanel";
            this.dmxAddresstableLayoutPanel.RowCount = 1;
            this.dmxAddresstableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dmxAddresstableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dmxAddresstableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.dmxAddresstableLayoutPanel.TabIndex = 1;
            // 
            // dmxStartAddressTextBox
            // 
            this.dmxStartAddressTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dmxStartAddressTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dmxStartAddressTextBox.Location = new System.Drawing.Point(168, 3);
            this.dmxStartAddressTextBox.Name = "dmxStartAddressTextBox";
            this.dmxStartAddressTextBox.Size = new System.Drawing.Size(159, 21);
            this.dmxStartAddressTextBox.TabIndex = 32;
            this.dmxStartAddressTextBox.TextChanged += new System.EventHandler(this.dmxStartAddressTextBox_TextChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 12);
            this.label6.TabIndex = 31;
            this.label6.Text = "Dmx Start Address:";
            // 
            // deviceLabelTableLayoutPanel
            // 
            this.deviceLabelTableLayoutPanel.ColumnCount = 2;
            this.deviceLabelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.deviceLabelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.deviceLabelTableLayoutPanel.Controls.Add(this.deviceLabelTextBox, 0, 0);
            this.deviceLabelTableLayoutPanel.Controls.Add(this.label4, 0, 0);
            this.deviceLabelTableLayoutPanel.Location = new System.Drawing.Point(3, 54);
            this.deviceLabelTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.deviceLabelTableLayoutPanel.Name = "deviceLabelTableLayoutPanel";
            this.deviceLabelTableLayoutPanel.RowCount = 1;
            this.deviceLabelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.deviceLabelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.deviceLabelTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.deviceLabelTableLayoutPanel.TabIndex = 2;
            // 
            // deviceLabelTextBox
            // 
            this.deviceLabelTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.deviceLabelTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.deviceLabelTextBox.Location = new System.Drawing.Point(168, 3);
            this.deviceLabelTextBox.Name = "deviceLabelTextBox";
            this.deviceLabelTextBox.Size = new System.Drawing.Size(159, 21);
            this.deviceLabelTextBox.TabIndex = 30;
            this.deviceLabelTextBox.TextChanged += new System.EventHandler(this.deviceLabelTextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 29;
            this.label4.Text = "Device Label:";
            // 
            // curveTableLayoutPanel
            // 
            this.curveTableLayoutPanel.ColumnCount = 2;
            this.curveTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.curveTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.curveTableLayoutPanel.Controls.Add(this.dmxCruveComboBox, 0, 0);
            this.curveTableLayoutPanel.Controls.Add(this.curveLabel, 0, 0);
            this.curveTableLayoutPanel.Location = new System.Drawing.Point(3, 84);
            this.curveTableLayoutPanel.Name = "curveTableLayoutPanel";
            this.curveTableLayoutPanel.RowCount = 1;
            this.curveTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.curveTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.curveTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.curveTableLayoutPanel.TabIndex = 3;
            // 
            // dmxCruveComboBox
            // 
            this.dmxCruveComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dmxCruveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dmxCruveComboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dmxCruveComboBox.FormattingEnabled = true;
            this.dmxCruveComboBox.Location = new System.Drawing.Point(168, 3);
            this.dmxCruveComboBox.Name = "dmxCruveComboBox";
            this.dmxCruveComboBox.Size = new System.Drawing.Size(159, 20);
            this.dmxCruveComboBox.TabIndex = 28;
            // 
            // curveLabel
            // 
            this.curveLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.curveLabel.AutoSize = true;
            this.curveLabel.Location = new System.Drawing.Point(3, 7);
            this.curveLabel.Name = "curveLabel";
            this.curveLabel.Size = new System.Drawing.Size(41, 12);
            this.curveLabel.TabIndex = 27;
            this.curveLabel.Text = "Curve:";
            // 
            // minLevelTableLayoutPanel
            // 
            this.minLevelTableLayoutPanel.ColumnCount = 2;
            this.minLevelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.minLevelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.minLevelTableLayoutPanel.Controls.Add(this.label2, 0, 0);
            this.minLevelTableLayoutPanel.Controls.Add(this.minLevelDomainUpDown, 1, 0);
            this.minLevelTableLayoutPanel.Location = new System.Drawing.Point(3, 114);
            this.minLevelTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.minLevelTableLayoutPanel.Name = "minLevelTableLayoutPanel";
            this.minLevelTableLayoutPanel.RowCount = 1;
            this.minLevelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.minLevelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.minLevelTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.minLevelTableLayoutPanel.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Min Level(%):";
            // 
            // minLevelDomainUpDown
            // 
            this.minLevelDomainUpDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.minLevelDomainUpDown.Location = new System.Drawing.Point(168, 3);
            this.minLevelDomainUpDown.Name = "minLevelDomainUpDown";
            this.minLevelDomainUpDown.Size = new System.Drawing.Size(159, 21);
            this.minLevelDomainUpDown.TabIndex = 1;
            this.minLevelDomainUpDown.Text = "minLevelDomainUpDown";
            // 
            // bitCtrlTableLayoutPanel
            // 
            this.bitCtrlTableLayoutPanel.ColumnCount = 2;
            this.bitCtrlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.bitCtrlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.bitCtrlTableLayoutPanel.Controls.Add(this.bitControlComboBox, 0, 0);
            this.bitCtrlTableLayoutPanel.Controls.Add(this.label26, 0, 0);
            this.bitCtrlTableLayoutPanel.Location = new System.Drawing.Point(3, 141);
            this.bitCtrlTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.bitCtrlTableLayoutPanel.Name = "bitCtrlTableLayoutPanel";
            this.bitCtrlTableLayoutPanel.RowCount = 1;
            this.bitCtrlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.bitCtrlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bitCtrlTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.bitCtrlTableLayoutPanel.TabIndex = 5;
            // 
            // bitControlComboBox
            // 
            this.bitControlComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bitControlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bitControlComboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bitControlComboBox.FormattingEnabled = true;
            this.bitControlComboBox.Items.AddRange(new object[] {
            "16 Bit",
            "8 Bit"});
            this.bitControlComboBox.Location = new System.Drawing.Point(168, 3);
            this.bitControlComboBox.Name = "bitControlComboBox";
            this.bitControlComboBox.Size = new System.Drawing.Size(159, 20);
            this.bitControlComboBox.TabIndex = 2;
            // 
            // label26
            // 
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 7);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 12);
            this.label26.TabIndex = 1;
            this.label26.Text = "Bit Control:";
            // 
            // ntcTableLayoutPanel
            // 
            this.ntcTableLayoutPanel.ColumnCount = 2;
            this.ntcTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ntcTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ntcTableLayoutPanel.Controls.Add(this.label29, 0, 0);
            this.ntcTableLayoutPanel.Controls.Add(this.ntcNumericUpDown, 1, 0);
            this.ntcTableLayoutPanel.Location = new System.Drawing.Point(3, 171);
            this.ntcTableLayoutPanel.Name = "ntcTableLayoutPanel";
            this.ntcTableLayoutPanel.RowCount = 1;
            this.ntcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ntcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ntcTableLayoutPanel.Size = new System.Drawing.Size(330, 27);
            this.ntcTableLayoutPanel.TabIndex = 6;
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(3, 7);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(29, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "NTC:";
            // 
            // ntcNumericUpDown
            // 
            this.ntcNumericUpDown.Location = new System.Drawing.Point(168, 3);
            this.ntcNumericUpDown.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.ntcNumericUpDown.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.ntcNumericUpDown.Name = "ntcNumericUpDown";
            this.ntcNumericUpDown.Size = new System.Drawing.Size(159, 21);
            this.ntcNumericUpDown.TabIndex = 1;
            this.ntcNumericUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // dmxTabControl
            // 
            this.dmxTabControl.Controls.Add(this.rdmInformationTabPage);
            this.dmxTabControl.Controls.Add(this.dimmingTabPage);
            this.dmxTabControl.Controls.Add(this.sensorTabPage);
            this.dmxTabControl.Location = new System.Drawing.Point(4, 0);
            this.dmxTabControl.Name = "dmxTabControl";
            this.dmxTabControl.SelectedIndex = 0;
            this.dmxTabControl.Size = new System.Drawing.Size(721, 560);
            this.dmxTabControl.TabIndex = 0;
            // 
            // DmxDevicePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dmxTabControl);
            this.Name = "DmxDevicePanel";
            this.Size = new System.Drawing.Size(725, 560);
            this.sensorTabPage.ResumeLayout(false);
            this.sensorGroupBox.ResumeLayout(false);
            this.dimmingTabPage.ResumeLayout(false);
            this.dimmingTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dmxAddressNumericUpDown)).EndInit();
            this.rdmInformationTabPage.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.leftUFlowLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.leftDFlowLayoutPanel.ResumeLayout(false);
            this.ch1CurrentTableLayoutPanel.ResumeLayout(false);
            this.ch1CurrentTableLayoutPanel.PerformLayout();
            this.ch2CurrentTableLayoutPanel.ResumeLayout(false);
            this.ch2CurrentTableLayoutPanel.PerformLayout();
            this.ch3CurrentTableLayoutPanel.ResumeLayout(false);
            this.ch3CurrentTableLayoutPanel.PerformLayout();
            this.ch4CurrentTableLayoutPanel.ResumeLayout(false);
            this.ch4CurrentTableLayoutPanel.PerformLayout();
            this.powerOnTableLayoutPanel.ResumeLayout(false);
            this.powerOnTableLayoutPanel.PerformLayout();
            this.powerOnCTTableLayoutPanel.ResumeLayout(false);
            this.powerOnCTTableLayoutPanel.PerformLayout();
            this.failureLevelTableLayoutPanel.ResumeLayout(false);
            this.failureLevelTableLayoutPanel.PerformLayout();
            this.failureCTTableLayoutPanel.ResumeLayout(false);
            this.failureCTTableLayoutPanel.PerformLayout();
            this.delayTableLayoutPanel.ResumeLayout(false);
            this.delayTableLayoutPanel.PerformLayout();
            this.fadeTimeTableLayoutPanel.ResumeLayout(false);
            this.fadeTimeTableLayoutPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.rightDFlowLayoutPanel.ResumeLayout(false);
            this.physicalWarmTableLayoutPanel.ResumeLayout(false);
            this.physicalWarmTableLayoutPanel.PerformLayout();
            this.physicalCoolTableLayoutPanel.ResumeLayout(false);
            this.physicalCoolTableLayoutPanel.PerformLayout();
            this.logicalWarmTableLayoutPanel.ResumeLayout(false);
            this.logicalWarmTableLayoutPanel.PerformLayout();
            this.logicalCoolTableLayoutPanel.ResumeLayout(false);
            this.logicalCoolTableLayoutPanel.PerformLayout();
            this.daisyTableLayoutPanel.ResumeLayout(false);
            this.daisyTableLayoutPanel.PerformLayout();
            this.slaveTableLayoutPanel.ResumeLayout(false);
            this.slaveTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slaveNumericUpDown)).EndInit();
            this.i_LossOfSignalDelaytableLayoutPanel.ResumeLayout(false);
            this.i_LossOfSignalDelaytableLayoutPanel.PerformLayout();
            this.i_LossOfSignalLeveltableLayoutPanel.ResumeLayout(false);
            this.i_LossOfSignalLeveltableLayoutPanel.PerformLayout();
            this.minVBusVoltableLayoutPanel.ResumeLayout(false);
            this.minVBusVoltableLayoutPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.rightUFlowLayoutPanel.ResumeLayout(false);
            this.personalityTableLayoutPanel.ResumeLayout(false);
            this.personalityTableLayoutPanel.PerformLayout();
            this.dmxAddresstableLayoutPanel.ResumeLayout(false);
            this.dmxAddresstableLayoutPanel.PerformLayout();
            this.deviceLabelTableLayoutPanel.ResumeLayout(false);
            this.deviceLabelTableLayoutPanel.PerformLayout();
            this.curveTableLayoutPanel.ResumeLayout(false);
            this.curveTableLayoutPanel.PerformLayout();
            this.minLevelTableLayoutPanel.ResumeLayout(false);
            this.minLevelTableLayoutPanel.PerformLayout();
            this.bitCtrlTableLayoutPanel.ResumeLayout(false);
            this.bitCtrlTableLayoutPanel.PerformLayout();
            this.ntcTableLayoutPanel.ResumeLayout(false);
            this.ntcTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ntcNumericUpDown)).EndInit();
            this.dmxTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer dmx512Timer;
        private System.Windows.Forms.TabPage sensorTabPage;
        private System.Windows.Forms.GroupBox sensorGroupBox;
        private System.Windows.Forms.ListView sensorListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader valueColumnHeader;
        private System.Windows.Forms.ColumnHeader highestColumnHeader;
        private System.Windows.Forms.ColumnHeader lowestColumnHeader;
        private System.Windows.Forms.ColumnHeader maxColumnHeader;
        private System.Windows.Forms.ColumnHeader minColumnHeader;
        private System.Windows.Forms.TabPage dimmingTabPage;
        private System.Windows.Forms.ComboBox dimmingCurveComboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label percentLabel2;
        private System.Windows.Forms.Label percentLabel8;
        private System.Windows.Forms.Label percentLabel7;
        private System.Windows.Forms.Label percentLabel6;
        private System.Windows.Forms.Label percentLabel5;
        private System.Windows.Forms.Label percentLabel4;
        private System.Windows.Forms.Label percentLabel3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label percentLabel1;
        private ElriMex.Controls.CustomSilder ch4DimmingSilder;
        private ElriMex.Controls.CustomSilder ch3DimmingSilder;
        private ElriMex.Controls.CustomSilder ch8DimmingSilder;
        private ElriMex.Controls.CustomSilder ch7DimmingSilder;
        private ElriMex.Controls.CustomSilder ch6DimmingSilder;
        private ElriMex.Controls.CustomSilder ch5DimmingSilder;
        private ElriMex.Controls.CustomSilder ch2DimmingSilder;
        private ElriMex.Controls.CustomSilder ch1DimmingSilder;
        private System.Windows.Forms.TabPage rdmInformationTabPage;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.FlowLayoutPanel leftUFlowLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox firmwareVersionTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox deviceDescTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox footPrintTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox deviceModelIdTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox uidTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TextBox manufactureTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.FlowLayoutPanel leftDFlowLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel ch1CurrentTableLayoutPanel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox ch1CurrentTextBox;
        private System.Windows.Forms.TableLayoutPanel ch2CurrentTableLayoutPanel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox ch2CurrentTextBox;
        private System.Windows.Forms.TableLayoutPanel ch3CurrentTableLayoutPanel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox ch3CurrentTextBox;
        private System.Windows.Forms.TableLayoutPanel ch4CurrentTableLayoutPanel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox ch4CurrentTextBox;
        private System.Windows.Forms.TableLayoutPanel powerOnTableLayoutPanel;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox powerOnLevelTextBox;
        private System.Windows.Forms.TableLayoutPanel powerOnCTTableLayoutPanel;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox PowerOnCTText;
        private System.Windows.Forms.TableLayoutPanel failureLevelTableLayoutPanel;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox failureLevelComboBox;
        private System.Windows.Forms.TableLayoutPanel failureCTTableLayoutPanel;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox failureCTComboBox;
        private System.Windows.Forms.TableLayoutPanel delayTableLayoutPanel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox delayTimeTextBox;
        private System.Windows.Forms.TableLayoutPanel fadeTimeTableLayoutPanel;
        private System.Windows.Forms.Label fadeTimeLabel;
        private System.Windows.Forms.ComboBox fadeTimeComboBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.FlowLayoutPanel rightDFlowLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel physicalWarmTableLayoutPanel;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox physicalWarmTextBox;
        private System.Windows.Forms.TableLayoutPanel physicalCoolTableLayoutPanel;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox physicalCoolTextBox;
        private System.Windows.Forms.TableLayoutPanel logicalWarmTableLayoutPanel;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox logicalWarmTextBox;
        private System.Windows.Forms.TableLayoutPanel logicalCoolTableLayoutPanel;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox logicalCoolTextBox;
        private System.Windows.Forms.TableLayoutPanel daisyTableLayoutPanel;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox daisyComboBox;
        private System.Windows.Forms.TableLayoutPanel slaveTableLayoutPanel;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown slaveNumericUpDown;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel rightUFlowLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel personalityTableLayoutPanel;
        private System.Windows.Forms.ComboBox personalityComboBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TableLayoutPanel dmxAddresstableLayoutPanel;
        private System.Windows.Forms.TextBox dmxStartAddressTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TableLayoutPanel deviceLabelTableLayoutPanel;
        private System.Windows.Forms.TextBox deviceLabelTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel curveTableLayoutPanel;
        private System.Windows.Forms.ComboBox dmxCruveComboBox;
        private System.Windows.Forms.Label curveLabel;
        private System.Windows.Forms.TableLayoutPanel minLevelTableLayoutPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DomainUpDown minLevelDomainUpDown;
        private System.Windows.Forms.TableLayoutPanel bitCtrlTableLayoutPanel;
        private System.Windows.Forms.ComboBox bitControlComboBox;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TableLayoutPanel ntcTableLayoutPanel;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown ntcNumericUpDown;
        private System.Windows.Forms.TabControl dmxTabControl;
        private System.Windows.Forms.NumericUpDown dmxAddressNumericUpDown;
        private System.Windows.Forms.TableLayoutPanel i_LossOfSignalDelaytableLayoutPanel;
        private System.Windows.Forms.Label lbl_i_LossOfSignalDelay;
        private System.Windows.Forms.TableLayoutPanel i_LossOfSignalLeveltableLayoutPanel;
        private System.Windows.Forms.Label lbl_i_LossOfSignalLevel;        
        private System.Windows.Forms.TextBox txt_i_LossOfSignalLevel;
        private System.Windows.Forms.TextBox txt_i_LossOfSignalDelay;
        private System.Windows.Forms.TableLayoutPanel minVBusVoltableLayoutPanel;
        private System.Windows.Forms.Label lbl_minVBusVol;
        private System.Windows.Forms.DomainUpDown du_MinVBusVoltage;
    }
}

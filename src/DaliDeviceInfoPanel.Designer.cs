namespace SmartKeyTool
{
    partial class DaliDeviceInfoPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DaliParameterTabControl = new System.Windows.Forms.TabControl();
            this.tp_Control = new System.Windows.Forms.TabPage();
            this.offButton = new System.Windows.Forms.Button();
            this.minButton = new System.Windows.Forms.Button();
            this.upButton = new ElriMex.Controls.PolygonButton();
            this.downButton = new ElriMex.Controls.PolygonButton();
            this.levelLabel = new System.Windows.Forms.Label();
            this.daliDimmingSilder = new ElriMex.Controls.CustomSilder();
            this.levelDimmingCheckBox = new System.Windows.Forms.CheckBox();
            this.ctLabel = new System.Windows.Forms.Label();
            this.ctAdjustSlider = new ElriMex.Controls.CustomSilder();
            this.ctMirekcheckBox = new System.Windows.Forms.CheckBox();
            this.deviceInfoLabel = new System.Windows.Forms.Label();
            this.resetButton = new System.Windows.Forms.Button();
            this.deleteCheckBox = new System.Windows.Forms.CheckBox();
            this.firmwareUpdateButton = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.tp_Scene = new System.Windows.Forms.TabPage();
            this.sceneCheckBox0 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox0 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox1 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox1 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox2 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox2 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox3 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox3 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox4 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox4 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox5 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox5 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox6 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox6 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox7 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox7 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox8 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox8 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox9 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox9 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox10 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox10 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox11 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox11 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox12 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox12 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox13 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox13 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox14 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox14 = new System.Windows.Forms.ComboBox();
            this.sceneCheckBox15 = new System.Windows.Forms.CheckBox();
            this.sceneComboBox15 = new System.Windows.Forms.ComboBox();
            this.sceneReadButton = new System.Windows.Forms.Button();
            this.sceneSaveButton = new System.Windows.Forms.Button();
            this.tp_Group = new System.Windows.Forms.TabPage();
            this.groupCheckBox0 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox1 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox2 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox3 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox4 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox5 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox6 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox7 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox8 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox9 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox10 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox11 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox12 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox13 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox14 = new System.Windows.Forms.CheckBox();
            this.groupCheckBox15 = new System.Windows.Forms.CheckBox();
            this.groupReadButton = new System.Windows.Forms.Button();
            this.groupSaveButton = new System.Windows.Forms.Button();
            this.tp_Parameter = new System.Windows.Forms.TabPage();
            this.maxLevelLabel = new System.Windows.Forms.Label();
            this.maxLevelcomboBox = new System.Windows.Forms.ComboBox();
            this.minLevelLabel = new System.Windows.Forms.Label();
            this.minLevelComboBox = new System.Windows.Forms.ComboBox();
            this.powerOnLabel = new System.Windows.Forms.Label();
            this.powerOnComboBox = new System.Windows.Forms.ComboBox();
            this.systemFailLevelLabel = new System.Windows.Forms.Label();
            this.systemFailLevelcomboBox = new System.Windows.Forms.ComboBox();
            this.fadeTimeLabel = new System.Windows.Forms.Label();
            this.fadeTImecomboBox = new System.Windows.Forms.ComboBox();
            this.fadeRateLabel = new System.Windows.Forms.Label();
            this.fadeRatecomboBox = new System.Windows.Forms.ComboBox();
            this.dimmingCurveLabel = new System.Windows.Forms.Label();
            this.dimmingCurveComboBox = new System.Windows.Forms.ComboBox();
            this.fastFadeTimeLabel = new System.Windows.Forms.Label();
            this.cbFastFadeTime = new System.Windows.Forms.ComboBox();
            this.tcGroupBox = new System.Windows.Forms.GroupBox();
            this.physicalWarmCheckBox = new System.Windows.Forms.CheckBox();
            this.PhysicalWarmTextBox = new System.Windows.Forms.TextBox();
            this.physicalCoolCheckBox = new System.Windows.Forms.CheckBox();
            this.PhysicalCoolTextBox = new System.Windows.Forms.TextBox();
            this.warmestCheckBox = new System.Windows.Forms.CheckBox();
            this.warmestTextBox = new System.Windows.Forms.TextBox();
            this.coolesetCheckBox = new System.Windows.Forms.CheckBox();
            this.coolestTextBox = new System.Windows.Forms.TextBox();
            this.powerOnTCCheckBox = new System.Windows.Forms.CheckBox();
            this.powerONTCTextBox = new System.Windows.Forms.TextBox();
            this.systemTCFailCheckBox = new System.Windows.Forms.CheckBox();
            this.systemFailTCTextBox = new System.Windows.Forms.TextBox();
            this.parameterReadButton = new System.Windows.Forms.Button();
            this.parameterSaveButton = new System.Windows.Forms.Button();
            this.tp_Current = new System.Windows.Forms.TabPage();
            this.currentLabel1 = new System.Windows.Forms.Label();
            this.currentTextBox1 = new System.Windows.Forms.TextBox();
            this.currentLabel2 = new System.Windows.Forms.Label();
            this.currentTextBox2 = new System.Windows.Forms.TextBox();
            this.currentLabel3 = new System.Windows.Forms.Label();
            this.currentTextBox3 = new System.Windows.Forms.TextBox();
            this.currentLabel4 = new System.Windows.Forms.Label();
            this.currentTextBox4 = new System.Windows.Forms.TextBox();
            this.busPowerSupplyLabel = new System.Windows.Forms.Label();
            this.cmb_DaliBusPowerSupplyState = new System.Windows.Forms.ComboBox();
            this.saveCurrentButton = new System.Windows.Forms.Button();
            this.tp_Clo = new System.Windows.Forms.TabPage();
            this.rbCLOEnable = new System.Windows.Forms.RadioButton();
            this.rbCLODisable = new System.Windows.Forms.RadioButton();
            this.setModuleLabel = new System.Windows.Forms.Label();
            this.txtSetModule = new System.Windows.Forms.TextBox();
            this.cloLevelLabel1 = new System.Windows.Forms.Label();
            this.cloHourLabel1 = new System.Windows.Forms.Label();
            this.cloLevelLabel2 = new System.Windows.Forms.Label();
            this.cloHourLabel2 = new System.Windows.Forms.Label();
            this.cloLabel1 = new System.Windows.Forms.Label();
            this.txtCLOLev1 = new System.Windows.Forms.TextBox();
            this.txtCLOHour1 = new System.Windows.Forms.TextBox();
            this.cloLabel2 = new System.Windows.Forms.Label();
            this.txtCLOLev2 = new System.Windows.Forms.TextBox();
            this.txtCLOHour2 = new System.Windows.Forms.TextBox();
            this.cloLabel3 = new System.Windows.Forms.Label();
            this.txtCLOLev3 = new System.Windows.Forms.TextBox();
            this.txtCLOHour3 = new System.Windows.Forms.TextBox();
            this.cloLabel4 = new System.Windows.Forms.Label();
            this.txtCLOLev4 = new System.Windows.Forms.TextBox();
            this.txtCLOHour4 = new System.Windows.Forms.TextBox();
            this.cloLabel5 = new System.Windows.Forms.Label();
            this.txtCLOLev5 = new System.Windows.Forms.TextBox();
            this.txtCLOHour5 = new System.Windows.Forms.TextBox();
            this.cloLabel6 = new System.Windows.Forms.Label();
            this.txtCLOLev6 = new System.Windows.Forms.TextBox();
            this.txtCLOHour6 = new System.Windows.Forms.TextBox();
            this.cloLabel7 = new System.Windows.Forms.Label();
            this.txtCLOLev7 = new System.Windows.Forms.TextBox();
            this.txtCLOHour7 = new System.Windows.Forms.TextBox();
            this.cloLabel8 = new System.Windows.Forms.Label();
            this.txtCLOLev8 = new System.Windows.Forms.TextBox();
            this.txtCLOHour8 = new System.Windows.Forms.TextBox();
            this.cloLabel9 = new System.Windows.Forms.Label();
            this.txtCLOLev9 = new System.Windows.Forms.TextBox();
            this.txtCLOHour9 = new System.Windows.Forms.TextBox();
            this.cloLabel10 = new System.Windows.Forms.Label();
            this.txtCLOLev10 = new System.Windows.Forms.TextBox();
            this.txtCLOHour10 = new System.Windows.Forms.TextBox();
            this.cloLabel11 = new System.Windows.Forms.Label();
            this.txtCLOLev11 = new System.Windows.Forms.TextBox();
            this.txtCLOHour11 = new System.Windows.Forms.TextBox();
            this.cloLabel12 = new System.Windows.Forms.Label();
            this.txtCLOLev12 = new System.Windows.Forms.TextBox();
            this.txtCLOHour12 = new System.Windows.Forms.TextBox();
            this.cloLabel13 = new System.Windows.Forms.Label();
            this.txtCLOLev13 = new System.Windows.Forms.TextBox();
            this.txtCLOHour13 = new System.Windows.Forms.TextBox();
            this.cloLabel14 = new System.Windows.Forms.Label();
            this.txtCLOLev14 = new System.Windows.Forms.TextBox();
            this.txtCLOHour14 = new System.Windows.Forms.TextBox();
            this.cloLabel15 = new System.Windows.Forms.Label();
            this.txtCLOLev15 = new System.Windows.Forms.TextBox();
            this.txtCLOHour15 = new System.Windows.Forms.TextBox();
            this.cloLabel16 = new System.Windows.Forms.Label();
            this.txtCLOLev16 = new System.Windows.Forms.TextBox();
            this.txtCLOHour16 = new System.Windows.Forms.TextBox();
            this.pbCLO = new ElriMex.Controls.CLOLine();
            this.DriverInfoTabPanel = new System.Windows.Forms.TabPage();
            this.lblDesignVersion = new System.Windows.Forms.Label();
            this.txtDesignVersion = new System.Windows.Forms.TextBox();
            this.lblDriverTypeNum = new System.Windows.Forms.Label();
            this.txtDriverTypeNum = new System.Windows.Forms.TextBox();
            this.lblFirmwareSerialNum = new System.Windows.Forms.Label();
            this.txtFirmwareSerialNum = new System.Windows.Forms.TextBox();
            this.lblDriverVersion = new System.Windows.Forms.Label();
            this.txtDriverVersion = new System.Windows.Forms.TextBox();
            this.lblMaxPower = new System.Windows.Forms.Label();
            this.txtMaxPower = new System.Windows.Forms.TextBox();
            this.lblMaxCurrent = new System.Windows.Forms.Label();
            this.txtMaxCurrent = new System.Windows.Forms.TextBox();
            this.lblOutputChannelNum = new System.Windows.Forms.Label();
            this.txtOutputChannelNum = new System.Windows.Forms.TextBox();
            this.lblMinOutputCurrentRate = new System.Windows.Forms.Label();
            this.txtMinOutputCurrentRate = new System.Windows.Forms.TextBox();
            this.btnReadDriverInfo = new System.Windows.Forms.Button();
            this.btnWriteDriverInfo = new System.Windows.Forms.Button();
            this.deviceContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DaliParameterTabControl.SuspendLayout();
            this.tp_Control.SuspendLayout();
            this.tp_Scene.SuspendLayout();
            this.tp_Group.SuspendLayout();
            this.tp_Parameter.SuspendLayout();
            this.tcGroupBox.SuspendLayout();
            this.tp_Current.SuspendLayout();
            this.tp_Clo.SuspendLayout();
            this.DriverInfoTabPanel.SuspendLayout();
            this.deviceContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // DaliParameterTabControl
            // 
            this.DaliParameterTabControl.Controls.Add(this.tp_Control);
            this.DaliParameterTabControl.Controls.Add(this.tp_Scene);
            this.DaliParameterTabControl.Controls.Add(this.tp_Group);
            this.DaliParameterTabControl.Controls.Add(this.tp_Parameter);
            this.DaliParameterTabControl.Controls.Add(this.tp_Current);
            this.DaliParameterTabControl.Controls.Add(this.tp_Clo);
            this.DaliParameterTabControl.Controls.Add(this.DriverInfoTabPanel);
            this.DaliParameterTabControl.Location = new System.Drawing.Point(5, 5);
            this.DaliParameterTabControl.Name = "DaliParameterTabControl";
            this.DaliParameterTabControl.SelectedIndex = 0;
            this.DaliParameterTabControl.Size = new System.Drawing.Size(715, 550);
            this.DaliParameterTabControl.TabIndex = 0;
            // 
            // tp_Control
            // 
            this.tp_Control.Controls.Add(this.btnRead);
            this.tp_Control.Controls.Add(this.firmwareUpdateButton);
            this.tp_Control.Controls.Add(this.deleteCheckBox);
            this.tp_Control.Controls.Add(this.resetButton);
            this.tp_Control.Controls.Add(this.deviceInfoLabel);
            this.tp_Control.Controls.Add(this.ctMirekcheckBox);
            this.tp_Control.Controls.Add(this.ctAdjustSlider);
            this.tp_Control.Controls.Add(this.ctLabel);
            this.tp_Control.Controls.Add(this.levelDimmingCheckBox);
            this.tp_Control.Controls.Add(this.daliDimmingSilder);
            this.tp_Control.Controls.Add(this.levelLabel);
            this.tp_Control.Controls.Add(this.downButton);
            this.tp_Control.Controls.Add(this.upButton);
            this.tp_Control.Controls.Add(this.minButton);
            this.tp_Control.Controls.Add(this.offButton);
            this.tp_Control.Location = new System.Drawing.Point(4, 22);
            this.tp_Control.Name = "tp_Control";
            this.tp_Control.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Control.Size = new System.Drawing.Size(707, 524);
            this.tp_Control.TabIndex = 1;
            this.tp_Control.Text = "Control";
            this.tp_Control.UseVisualStyleBackColor = true;
            // 
            // offButton
            // 
            this.offButton.Location = new System.Drawing.Point(20, 20);
            this.offButton.Name = "offButton";
            this.offButton.Size = new System.Drawing.Size(100, 28);
            this.offButton.TabIndex = 2;
            this.offButton.Text = "Off";
            this.offButton.UseVisualStyleBackColor = true;
            this.offButton.Click += new System.EventHandler(this.offButton_Click);
            // 
            // minButton
            // 
            this.minButton.Location = new System.Drawing.Point(130, 20);
            this.minButton.Name = "minButton";
            this.minButton.Size = new System.Drawing.Size(100, 28);
            this.minButton.TabIndex = 3;
            this.minButton.Text = "Min";
            this.minButton.UseVisualStyleBackColor = true;
            this.minButton.Click += new System.EventHandler(this.minButton_Click);
            // 
            // upButton
            // 
            this.upButton.IsTop = true;
            this.upButton.Location = new System.Drawing.Point(240, 20);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(100, 28);
            this.upButton.TabIndex = 4;
            this.upButton.Text = "Up";
            this.upButton.UseVisualStyleBackColor = true;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // downButton
            // 
            this.downButton.Location = new System.Drawing.Point(350, 20);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(100, 28);
            this.downButton.TabIndex = 5;
            this.downButton.Text = "Down";
            this.downButton.UseVisualStyleBackColor = true;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // levelLabel
            // 
            this.levelLabel.AutoSize = true;
            this.levelLabel.Location = new System.Drawing.Point(20, 80);
            this.levelLabel.Name = "levelLabel";
            this.levelLabel.Size = new System.Drawing.Size(40, 12);
            this.levelLabel.TabIndex = 6;
            this.levelLabel.Text = "Level";
            // 
            // daliDimmingSilder
            // 
            this.daliDimmingSilder.BackColor = System.Drawing.Color.Transparent;
            this.daliDimmingSilder.BarInnerColor = System.Drawing.Color.Azure;
            this.daliDimmingSilder.BarOuterColor = System.Drawing.Color.Azure;
            this.daliDimmingSilder.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.daliDimmingSilder.DimmingPrecision = SmartKeyTool.Dimming.DimmingPrecision.Percent;
            this.daliDimmingSilder.ElapsedInnerColor = System.Drawing.Color.SlateGray;
            this.daliDimmingSilder.ElapsedOuterColor = System.Drawing.Color.SlateGray;
            this.daliDimmingSilder.haschange = false;
            this.daliDimmingSilder.IsNewPlatform = false;
            this.daliDimmingSilder.LargeChange = ((uint)(5u));
            this.daliDimmingSilder.Location = new System.Drawing.Point(20, 100);
            this.daliDimmingSilder.Maximum = 254;
            this.daliDimmingSilder.Minimum = 0;
            this.daliDimmingSilder.Name = "daliDimmingSilder";
            this.daliDimmingSilder.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.daliDimmingSilder.Size = new System.Drawing.Size(500, 32);
            this.daliDimmingSilder.SmallChange = ((uint)(1u));
            this.daliDimmingSilder.TabIndex = 7;
            this.daliDimmingSilder.Text = "daliDimmingSilder";
            this.daliDimmingSilder.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.daliDimmingSilder.Value = 0;
            this.daliDimmingSilder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseDown);
            this.daliDimmingSilder.MouseLeave += new System.EventHandler(this.SliderDimmingMouseLeave);
            this.daliDimmingSilder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SliderDimmingMouseMove);
            this.daliDimmingSilder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.daliDimmingSilder_MouseUp);
            // 
            // levelDimmingCheckBox
            // 
            this.levelDimmingCheckBox.AutoSize = true;
            this.levelDimmingCheckBox.Location = new System.Drawing.Point(540, 108);
            this.levelDimmingCheckBox.Name = "levelDimmingCheckBox";
            this.levelDimmingCheckBox.Size = new System.Drawing.Size(68, 16);
            this.levelDimmingCheckBox.TabIndex = 8;
            this.levelDimmingCheckBox.Text = "0.000%";
            this.levelDimmingCheckBox.UseVisualStyleBackColor = true;
            this.levelDimmingCheckBox.CheckedChanged += new System.EventHandler(this.levelDimmingCheckBox_CheckedChanged);
            // 
            // ctLabel
            // 
            this.ctLabel.AutoSize = true;
            this.ctLabel.Location = new System.Drawing.Point(20, 150);
            this.ctLabel.Name = "ctLabel";
            this.ctLabel.Size = new System.Drawing.Size(144, 12);
            this.ctLabel.TabIndex = 9;
            this.ctLabel.Text = "Colour Temperature";
            // 
            // ctAdjustSlider
            // 
            this.ctAdjustSlider.BackColor = System.Drawing.Color.Transparent;
            this.ctAdjustSlider.BarInnerColor = System.Drawing.Color.Azure;
            this.ctAdjustSlider.BarOuterColor = System.Drawing.Color.Azure;
            this.ctAdjustSlider.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.ctAdjustSlider.DimmingPrecision = SmartKeyTool.Dimming.DimmingPrecision.Percent;
            this.ctAdjustSlider.ElapsedInnerColor = System.Drawing.Color.SlateGray;
            this.ctAdjustSlider.ElapsedOuterColor = System.Drawing.Color.SlateGray;
            this.ctAdjustSlider.haschange = false;
            this.ctAdjustSlider.IsNewPlatform = false;
            this.ctAdjustSlider.LargeChange = ((uint)(5u));
            this.ctAdjustSlider.Location = new System.Drawing.Point(20, 170);
            this.ctAdjustSlider.Maximum = 6500;
            this.ctAdjustSlider.Minimum = 2700;
            this.ctAdjustSlider.Name = "ctAdjustSlider";
            this.ctAdjustSlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ctAdjustSlider.Size = new System.Drawing.Size(500, 32);
            this.ctAdjustSlider.SmallChange = ((uint)(1u));
            this.ctAdjustSlider.TabIndex = 10;
            this.ctAdjustSlider.Text = "ctAdjustSlider";
            this.ctAdjustSlider.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.ctAdjustSlider.Value = 4000;
            this.ctAdjustSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CTMouseDown);
            this.ctAdjustSlider.MouseLeave += new System.EventHandler(this.CTMouseLeave);
            this.ctAdjustSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CTMouseMove);
            this.ctAdjustSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ctAdjustSlider_MouseUp);
            // 
            // ctMirekcheckBox
            // 
            this.ctMirekcheckBox.AutoSize = true;
            this.ctMirekcheckBox.Location = new System.Drawing.Point(540, 178);
            this.ctMirekcheckBox.Name = "ctMirekcheckBox";
            this.ctMirekcheckBox.Size = new System.Drawing.Size(60, 16);
            this.ctMirekcheckBox.TabIndex = 11;
            this.ctMirekcheckBox.Text = "4000K";
            this.ctMirekcheckBox.UseVisualStyleBackColor = true;
            this.ctMirekcheckBox.CheckedChanged += new System.EventHandler(this.ctMirekcheckBox_CheckedChanged);
            // 
            // deviceInfoLabel
            // 
            this.deviceInfoLabel.AutoSize = true;
            this.deviceInfoLabel.Location = new System.Drawing.Point(20, 230);
            this.deviceInfoLabel.Name = "deviceInfoLabel";
            this.deviceInfoLabel.Size = new System.Drawing.Size(160, 12);
            this.deviceInfoLabel.TabIndex = 12;
            this.deviceInfoLabel.Text = "Device Type  Version";
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(20, 270);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(100, 28);
            this.resetButton.TabIndex = 13;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // deleteCheckBox
            // 
            this.deleteCheckBox.AutoSize = true;
            this.deleteCheckBox.Location = new System.Drawing.Point(130, 276);
            this.deleteCheckBox.Name = "deleteCheckBox";
            this.deleteCheckBox.Size = new System.Drawing.Size(180, 16);
            this.deleteCheckBox.TabIndex = 14;
            this.deleteCheckBox.Text = "Delete Short Address";
            this.deleteCheckBox.UseVisualStyleBackColor = true;
            // 
            // firmwareUpdateButton
            // 
            this.firmwareUpdateButton.Location = new System.Drawing.Point(20, 320);
            this.firmwareUpdateButton.Name = "firmwareUpdateButton";
            this.firmwareUpdateButton.Size = new System.Drawing.Size(130, 28);
            this.firmwareUpdateButton.TabIndex = 15;
            this.firmwareUpdateButton.Text = "Firmware Update";
            this.firmwareUpdateButton.UseVisualStyleBackColor = true;
            this.firmwareUpdateButton.Click += new System.EventHandler(this.firmwareUpdateButton_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(160, 320);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(180, 28);
            this.btnRead.TabIndex = 16;
            this.btnRead.Text = "Read All Device Version";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // tp_Scene
            // 
            this.tp_Scene.Controls.Add(this.sceneSaveButton);
            this.tp_Scene.Controls.Add(this.sceneReadButton);
            this.tp_Scene.Controls.Add(this.sceneComboBox15);
            this.tp_Scene.Controls.Add(this.sceneCheckBox15);
            this.tp_Scene.Controls.Add(this.sceneComboBox14);
            this.tp_Scene.Controls.Add(this.sceneCheckBox14);
            this.tp_Scene.Controls.Add(this.sceneComboBox13);
            this.tp_Scene.Controls.Add(this.sceneCheckBox13);
            this.tp_Scene.Controls.Add(this.sceneComboBox12);
            this.tp_Scene.Controls.Add(this.sceneCheckBox12);
            this.tp_Scene.Controls.Add(this.sceneComboBox11);
            this.tp_Scene.Controls.Add(this.sceneCheckBox11);
            this.tp_Scene.Controls.Add(this.sceneComboBox10);
            this.tp_Scene.Controls.Add(this.sceneCheckBox10);
            this.tp_Scene.Controls.Add(this.sceneComboBox9);
            this.tp_Scene.Controls.Add(this.sceneCheckBox9);
            this.tp_Scene.Controls.Add(this.sceneComboBox8);
            this.tp_Scene.Controls.Add(this.sceneCheckBox8);
            this.tp_Scene.Controls.Add(this.sceneComboBox7);
            this.tp_Scene.Controls.Add(this.sceneCheckBox7);
            this.tp_Scene.Controls.Add(this.sceneComboBox6);
            this.tp_Scene.Controls.Add(this.sceneCheckBox6);
            this.tp_Scene.Controls.Add(this.sceneComboBox5);
            this.tp_Scene.Controls.Add(this.sceneCheckBox5);
            this.tp_Scene.Controls.Add(this.sceneComboBox4);
            this.tp_Scene.Controls.Add(this.sceneCheckBox4);
            this.tp_Scene.Controls.Add(this.sceneComboBox3);
            this.tp_Scene.Controls.Add(this.sceneCheckBox3);
            this.tp_Scene.Controls.Add(this.sceneComboBox2);
            this.tp_Scene.Controls.Add(this.sceneCheckBox2);
            this.tp_Scene.Controls.Add(this.sceneComboBox1);
            this.tp_Scene.Controls.Add(this.sceneCheckBox1);
            this.tp_Scene.Controls.Add(this.sceneComboBox0);
            this.tp_Scene.Controls.Add(this.sceneCheckBox0);
            this.tp_Scene.Location = new System.Drawing.Point(4, 22);
            this.tp_Scene.Name = "tp_Scene";
            this.tp_Scene.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Scene.Size = new System.Drawing.Size(707, 524);
            this.tp_Scene.TabIndex = 17;
            this.tp_Scene.Text = "Scene";
            this.tp_Scene.UseVisualStyleBackColor = true;
            // 
            // sceneCheckBox0
            // 
            this.sceneCheckBox0.AutoSize = true;
            this.sceneCheckBox0.Location = new System.Drawing.Point(20, 23);
            this.sceneCheckBox0.Name = "sceneCheckBox0";
            this.sceneCheckBox0.Size = new System.Drawing.Size(76, 16);
            this.sceneCheckBox0.TabIndex = 18;
            this.sceneCheckBox0.Text = "Scene 0";
            this.sceneCheckBox0.UseVisualStyleBackColor = true;
            this.sceneCheckBox0.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox0
            // 
            this.sceneComboBox0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox0.FormattingEnabled = true;
            this.sceneComboBox0.Location = new System.Drawing.Point(120, 20);
            this.sceneComboBox0.Name = "sceneComboBox0";
            this.sceneComboBox0.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox0.TabIndex = 19;
            // 
            // sceneCheckBox1
            // 
            this.sceneCheckBox1.AutoSize = true;
            this.sceneCheckBox1.Location = new System.Drawing.Point(20, 58);
            this.sceneCheckBox1.Name = "sceneCheckBox1";
            this.sceneCheckBox1.Size = new System.Drawing.Size(76, 16);
            this.sceneCheckBox1.TabIndex = 20;
            this.sceneCheckBox1.Text = "Scene 1";
            this.sceneCheckBox1.UseVisualStyleBackColor = true;
            this.sceneCheckBox1.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox1
            // 
            this.sceneComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox1.FormattingEnabled = true;
            this.sceneComboBox1.Location = new System.Drawing.Point(120, 55);
            this.sceneComboBox1.Name = "sceneComboBox1";
            this.sceneComboBox1.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox1.TabIndex = 21;
            // 
            // sceneCheckBox2
            // 
            this.sceneCheckBox2.AutoSize = true;
            this.sceneCheckBox2.Location = new System.Drawing.Point(20, 93);
            this.sceneCheckBox2.Name = "sceneCheckBox2";
            this.sceneCheckBox2.Size = new System.Drawing.Size(76, 16);
            this.sceneCheckBox2.TabIndex = 22;
            this.sceneCheckBox2.Text = "Scene 2";
            this.sceneCheckBox2.UseVisualStyleBackColor = true;
            this.sceneCheckBox2.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox2
            // 
            this.sceneComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox2.FormattingEnabled = true;
            this.sceneComboBox2.Location = new System.Drawing.Point(120, 90);
            this.sceneComboBox2.Name = "sceneComboBox2";
            this.sceneComboBox2.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox2.TabIndex = 23;
            // 
            // sceneCheckBox3
            // 
            this.sceneCheckBox3.AutoSize = true;
            this.sceneCheckBox3.Location = new System.Drawing.Point(20, 128);
            this.sceneCheckBox3.Name = "sceneCheckBox3";
            this.sceneCheckBox3.Size = new System.Drawing.Size(76, 16);
            this.sceneCheckBox3.TabIndex = 24;
            this.sceneCheckBox3.Text = "Scene 3";
            this.sceneCheckBox3.UseVisualStyleBackColor = true;
            this.sceneCheckBox3.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox3
            // 
            this.sceneComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox3.FormattingEnabled = true;
            this.sceneComboBox3.Location = new System.Drawing.Point(120, 125);
            this.sceneComboBox3.Name = "sceneComboBox3";
            this.sceneComboBox3.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox3.TabIndex = 25;
            // 
            // sceneCheckBox4
            // 
            this.sceneCheckBox4.AutoSize = true;
            this.sceneCheckBox4.Location = new System.Drawing.Point(20, 163);
            this.sceneCheckBox4.Name = "sceneCheckBox4";
            this.sceneCheckBox4.Size = new System.Drawing.Size(76, 16);
            this.sceneCheckBox4.TabIndex = 26;
            this.sceneCheckBox4.Text = "Scene 4";
            this.sceneCheckBox4.UseVisualStyleBackColor = true;
            this.sceneCheckBox4.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox4
            // 
            this.sceneComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox4.FormattingEnabled = true;
            this.sceneComboBox4.Location = new System.Drawing.Point(120, 160);
            this.sceneComboBox4.Name = "sceneComboBox4";
            this.sceneComboBox4.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox4.TabIndex = 27;
            // 
            // sceneCheckBox5
            // 
            this.sceneCheckBox5.AutoSize = true;
            this.sceneCheckBox5.Location = new System.Drawing.Point(20, 198);
            this.sceneCheckBox5.Name = "sceneCheckBox5";
            this.sceneCheckBox5.Size = new System.Drawing.Size(76, 16);
            this.sceneCheckBox5.TabIndex = 28;
            this.sceneCheckBox5.Text = "Scene 5";
            this.sceneCheckBox5.UseVisualStyleBackColor = true;
            this.sceneCheckBox5.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox5
            // 
            this.sceneComboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox5.FormattingEnabled = true;
            this.sceneComboBox5.Location = new System.Drawing.Point(120, 195);
            this.sceneComboBox5.Name = "sceneComboBox5";
            this.sceneComboBox5.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox5.TabIndex = 29;
            // 
            // sceneCheckBox6
            // 
            this.sceneCheckBox6.AutoSize = true;
            this.sceneCheckBox6.Location = new System.Drawing.Point(20, 233);
            this.sceneCheckBox6.Name = "sceneCheckBox6";
            this.sceneCheckBox6.Size = new System.Drawing.Size(76, 16);
            this.sceneCheckBox6.TabIndex = 30;
            this.sceneCheckBox6.Text = "Scene 6";
            this.sceneCheckBox6.UseVisualStyleBackColor = true;
            this.sceneCheckBox6.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox6
            // 
            this.sceneComboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox6.FormattingEnabled = true;
            this.sceneComboBox6.Location = new System.Drawing.Point(120, 230);
            this.sceneComboBox6.Name = "sceneComboBox6";
            this.sceneComboBox6.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox6.TabIndex = 31;
            // 
            // sceneCheckBox7
            // 
            this.sceneCheckBox7.AutoSize = true;
            this.sceneCheckBox7.Location = new System.Drawing.Point(20, 268);
            this.sceneCheckBox7.Name = "sceneCheckBox7";
            this.sceneCheckBox7.Size = new System.Drawing.Size(76, 16);
            this.sceneCheckBox7.TabIndex = 32;
            this.sceneCheckBox7.Text = "Scene 7";
            this.sceneCheckBox7.UseVisualStyleBackColor = true;
            this.sceneCheckBox7.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox7
            // 
            this.sceneComboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox7.FormattingEnabled = true;
            this.sceneComboBox7.Location = new System.Drawing.Point(120, 265);
            this.sceneComboBox7.Name = "sceneComboBox7";
            this.sceneComboBox7.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox7.TabIndex = 33;
            // 
            // sceneCheckBox8
            // 
            this.sceneCheckBox8.AutoSize = true;
            this.sceneCheckBox8.Location = new System.Drawing.Point(320, 23);
            this.sceneCheckBox8.Name = "sceneCheckBox8";
            this.sceneCheckBox8.Size = new System.Drawing.Size(76, 16);
            this.sceneCheckBox8.TabIndex = 34;
            this.sceneCheckBox8.Text = "Scene 8";
            this.sceneCheckBox8.UseVisualStyleBackColor = true;
            this.sceneCheckBox8.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox8
            // 
            this.sceneComboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox8.FormattingEnabled = true;
            this.sceneComboBox8.Location = new System.Drawing.Point(420, 20);
            this.sceneComboBox8.Name = "sceneComboBox8";
            this.sceneComboBox8.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox8.TabIndex = 35;
            // 
            // sceneCheckBox9
            // 
            this.sceneCheckBox9.AutoSize = true;
            this.sceneCheckBox9.Location = new System.Drawing.Point(320, 58);
            this.sceneCheckBox9.Name = "sceneCheckBox9";
            this.sceneCheckBox9.Size = new System.Drawing.Size(76, 16);
            this.sceneCheckBox9.TabIndex = 36;
            this.sceneCheckBox9.Text = "Scene 9";
            this.sceneCheckBox9.UseVisualStyleBackColor = true;
            this.sceneCheckBox9.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox9
            // 
            this.sceneComboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox9.FormattingEnabled = true;
            this.sceneComboBox9.Location = new System.Drawing.Point(420, 55);
            this.sceneComboBox9.Name = "sceneComboBox9";
            this.sceneComboBox9.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox9.TabIndex = 37;
            // 
            // sceneCheckBox10
            // 
            this.sceneCheckBox10.AutoSize = true;
            this.sceneCheckBox10.Location = new System.Drawing.Point(320, 93);
            this.sceneCheckBox10.Name = "sceneCheckBox10";
            this.sceneCheckBox10.Size = new System.Drawing.Size(84, 16);
            this.sceneCheckBox10.TabIndex = 38;
            this.sceneCheckBox10.Text = "Scene 10";
            this.sceneCheckBox10.UseVisualStyleBackColor = true;
            this.sceneCheckBox10.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox10
            // 
            this.sceneComboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox10.FormattingEnabled = true;
            this.sceneComboBox10.Location = new System.Drawing.Point(420, 90);
            this.sceneComboBox10.Name = "sceneComboBox10";
            this.sceneComboBox10.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox10.TabIndex = 39;
            // 
            // sceneCheckBox11
            // 
            this.sceneCheckBox11.AutoSize = true;
            this.sceneCheckBox11.Location = new System.Drawing.Point(320, 128);
            this.sceneCheckBox11.Name = "sceneCheckBox11";
            this.sceneCheckBox11.Size = new System.Drawing.Size(84, 16);
            this.sceneCheckBox11.TabIndex = 40;
            this.sceneCheckBox11.Text = "Scene 11";
            this.sceneCheckBox11.UseVisualStyleBackColor = true;
            this.sceneCheckBox11.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox11
            // 
            this.sceneComboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox11.FormattingEnabled = true;
            this.sceneComboBox11.Location = new System.Drawing.Point(420, 125);
            this.sceneComboBox11.Name = "sceneComboBox11";
            this.sceneComboBox11.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox11.TabIndex = 41;
            // 
            // sceneCheckBox12
            // 
            this.sceneCheckBox12.AutoSize = true;
            this.sceneCheckBox12.Location = new System.Drawing.Point(320, 163);
            this.sceneCheckBox12.Name = "sceneCheckBox12";
            this.sceneCheckBox12.Size = new System.Drawing.Size(84, 16);
            this.sceneCheckBox12.TabIndex = 42;
            this.sceneCheckBox12.Text = "Scene 12";
            this.sceneCheckBox12.UseVisualStyleBackColor = true;
            this.sceneCheckBox12.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox12
            // 
            this.sceneComboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox12.FormattingEnabled = true;
            this.sceneComboBox12.Location = new System.Drawing.Point(420, 160);
            this.sceneComboBox12.Name = "sceneComboBox12";
            this.sceneComboBox12.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox12.TabIndex = 43;
            // 
            // sceneCheckBox13
            // 
            this.sceneCheckBox13.AutoSize = true;
            this.sceneCheckBox13.Location = new System.Drawing.Point(320, 198);
            this.sceneCheckBox13.Name = "sceneCheckBox13";
            this.sceneCheckBox13.Size = new System.Drawing.Size(84, 16);
            this.sceneCheckBox13.TabIndex = 44;
            this.sceneCheckBox13.Text = "Scene 13";
            this.sceneCheckBox13.UseVisualStyleBackColor = true;
            this.sceneCheckBox13.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox13
            // 
            this.sceneComboBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox13.FormattingEnabled = true;
            this.sceneComboBox13.Location = new System.Drawing.Point(420, 195);
            this.sceneComboBox13.Name = "sceneComboBox13";
            this.sceneComboBox13.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox13.TabIndex = 45;
            // 
            // sceneCheckBox14
            // 
            this.sceneCheckBox14.AutoSize = true;
            this.sceneCheckBox14.Location = new System.Drawing.Point(320, 233);
            this.sceneCheckBox14.Name = "sceneCheckBox14";
            this.sceneCheckBox14.Size = new System.Drawing.Size(84, 16);
            this.sceneCheckBox14.TabIndex = 46;
            this.sceneCheckBox14.Text = "Scene 14";
            this.sceneCheckBox14.UseVisualStyleBackColor = true;
            this.sceneCheckBox14.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox14
            // 
            this.sceneComboBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox14.FormattingEnabled = true;
            this.sceneComboBox14.Location = new System.Drawing.Point(420, 230);
            this.sceneComboBox14.Name = "sceneComboBox14";
            this.sceneComboBox14.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox14.TabIndex = 47;
            // 
            // sceneCheckBox15
            // 
            this.sceneCheckBox15.AutoSize = true;
            this.sceneCheckBox15.Location = new System.Drawing.Point(320, 268);
            this.sceneCheckBox15.Name = "sceneCheckBox15";
            this.sceneCheckBox15.Size = new System.Drawing.Size(84, 16);
            this.sceneCheckBox15.TabIndex = 48;
            this.sceneCheckBox15.Text = "Scene 15";
            this.sceneCheckBox15.UseVisualStyleBackColor = true;
            this.sceneCheckBox15.CheckedChanged += new System.EventHandler(this.SceneCheckedBoxChanged);
            // 
            // sceneComboBox15
            // 
            this.sceneComboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sceneComboBox15.FormattingEnabled = true;
            this.sceneComboBox15.Location = new System.Drawing.Point(420, 265);
            this.sceneComboBox15.Name = "sceneComboBox15";
            this.sceneComboBox15.Size = new System.Drawing.Size(80, 20);
            this.sceneComboBox15.TabIndex = 49;
            // 
            // sceneReadButton
            // 
            this.sceneReadButton.Location = new System.Drawing.Point(20, 320);
            this.sceneReadButton.Name = "sceneReadButton";
            this.sceneReadButton.Size = new System.Drawing.Size(100, 28);
            this.sceneReadButton.TabIndex = 50;
            this.sceneReadButton.Text = "Read";
            this.sceneReadButton.UseVisualStyleBackColor = true;
            this.sceneReadButton.Click += new System.EventHandler(this.sceneReadButton_Click);
            // 
            // sceneSaveButton
            // 
            this.sceneSaveButton.Location = new System.Drawing.Point(130, 320);
            this.sceneSaveButton.Name = "sceneSaveButton";
            this.sceneSaveButton.Size = new System.Drawing.Size(100, 28);
            this.sceneSaveButton.TabIndex = 51;
            this.sceneSaveButton.Text = "Save";
            this.sceneSaveButton.UseVisualStyleBackColor = true;
            this.sceneSaveButton.Click += new System.EventHandler(this.sceneSaveButton_Click);
            // 
            // tp_Group
            // 
            this.tp_Group.Controls.Add(this.groupSaveButton);
            this.tp_Group.Controls.Add(this.groupReadButton);
            this.tp_Group.Controls.Add(this.groupCheckBox15);
            this.tp_Group.Controls.Add(this.groupCheckBox14);
            this.tp_Group.Controls.Add(this.groupCheckBox13);
            this.tp_Group.Controls.Add(this.groupCheckBox12);
            this.tp_Group.Controls.Add(this.groupCheckBox11);
            this.tp_Group.Controls.Add(this.groupCheckBox10);
            this.tp_Group.Controls.Add(this.groupCheckBox9);
            this.tp_Group.Controls.Add(this.groupCheckBox8);
            this.tp_Group.Controls.Add(this.groupCheckBox7);
            this.tp_Group.Controls.Add(this.groupCheckBox6);
            this.tp_Group.Controls.Add(this.groupCheckBox5);
            this.tp_Group.Controls.Add(this.groupCheckBox4);
            this.tp_Group.Controls.Add(this.groupCheckBox3);
            this.tp_Group.Controls.Add(this.groupCheckBox2);
            this.tp_Group.Controls.Add(this.groupCheckBox1);
            this.tp_Group.Controls.Add(this.groupCheckBox0);
            this.tp_Group.Location = new System.Drawing.Point(4, 22);
            this.tp_Group.Name = "tp_Group";
            this.tp_Group.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Group.Size = new System.Drawing.Size(707, 524);
            this.tp_Group.TabIndex = 52;
            this.tp_Group.Text = "Group";
            this.tp_Group.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox0
            // 
            this.groupCheckBox0.AutoSize = true;
            this.groupCheckBox0.Location = new System.Drawing.Point(20, 20);
            this.groupCheckBox0.Name = "groupCheckBox0";
            this.groupCheckBox0.Size = new System.Drawing.Size(76, 16);
            this.groupCheckBox0.TabIndex = 53;
            this.groupCheckBox0.Text = "Group 0";
            this.groupCheckBox0.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox1
            // 
            this.groupCheckBox1.AutoSize = true;
            this.groupCheckBox1.Location = new System.Drawing.Point(170, 20);
            this.groupCheckBox1.Name = "groupCheckBox1";
            this.groupCheckBox1.Size = new System.Drawing.Size(76, 16);
            this.groupCheckBox1.TabIndex = 54;
            this.groupCheckBox1.Text = "Group 1";
            this.groupCheckBox1.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox2
            // 
            this.groupCheckBox2.AutoSize = true;
            this.groupCheckBox2.Location = new System.Drawing.Point(320, 20);
            this.groupCheckBox2.Name = "groupCheckBox2";
            this.groupCheckBox2.Size = new System.Drawing.Size(76, 16);
            this.groupCheckBox2.TabIndex = 55;
            this.groupCheckBox2.Text = "Group 2";
            this.groupCheckBox2.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox3
            // 
            this.groupCheckBox3.AutoSize = true;
            this.groupCheckBox3.Location = new System.Drawing.Point(470, 20);
            this.groupCheckBox3.Name = "groupCheckBox3";
            this.groupCheckBox3.Size = new System.Drawing.Size(76, 16);
            this.groupCheckBox3.TabIndex = 56;
            this.groupCheckBox3.Text = "Group 3";
            this.groupCheckBox3.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox4
            // 
            this.groupCheckBox4.AutoSize = true;
            this.groupCheckBox4.Location = new System.Drawing.Point(20, 55);
            this.groupCheckBox4.Name = "groupCheckBox4";
            this.groupCheckBox4.Size = new System.Drawing.Size(76, 16);
            this.groupCheckBox4.TabIndex = 57;
            this.groupCheckBox4.Text = "Group 4";
            this.groupCheckBox4.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox5
            // 
            this.groupCheckBox5.AutoSize = true;
            this.groupCheckBox5.Location = new System.Drawing.Point(170, 55);
            this.groupCheckBox5.Name = "groupCheckBox5";
            this.groupCheckBox5.Size = new System.Drawing.Size(76, 16);
            this.groupCheckBox5.TabIndex = 58;
            this.groupCheckBox5.Text = "Group 5";
            this.groupCheckBox5.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox6
            // 
            this.groupCheckBox6.AutoSize = true;
            this.groupCheckBox6.Location = new System.Drawing.Point(320, 55);
            this.groupCheckBox6.Name = "groupCheckBox6";
            this.groupCheckBox6.Size = new System.Drawing.Size(76, 16);
            this.groupCheckBox6.TabIndex = 59;
            this.groupCheckBox6.Text = "Group 6";
            this.groupCheckBox6.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox7
            // 
            this.groupCheckBox7.AutoSize = true;
            this.groupCheckBox7.Location = new System.Drawing.Point(470, 55);
            this.groupCheckBox7.Name = "groupCheckBox7";
            this.groupCheckBox7.Size = new System.Drawing.Size(76, 16);
            this.groupCheckBox7.TabIndex = 60;
            this.groupCheckBox7.Text = "Group 7";
            this.groupCheckBox7.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox8
            // 
            this.groupCheckBox8.AutoSize = true;
            this.groupCheckBox8.Location = new System.Drawing.Point(20, 90);
            this.groupCheckBox8.Name = "groupCheckBox8";
            this.groupCheckBox8.Size = new System.Drawing.Size(76, 16);
            this.groupCheckBox8.TabIndex = 61;
            this.groupCheckBox8.Text = "Group 8";
            this.groupCheckBox8.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox9
            // 
            this.groupCheckBox9.AutoSize = true;
            this.groupCheckBox9.Location = new System.Drawing.Point(170, 90);
            this.groupCheckBox9.Name = "groupCheckBox9";
            this.groupCheckBox9.Size = new System.Drawing.Size(76, 16);
            this.groupCheckBox9.TabIndex = 62;
            this.groupCheckBox9.Text = "Group 9";
            this.groupCheckBox9.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox10
            // 
            this.groupCheckBox10.AutoSize = true;
            this.groupCheckBox10.Location = new System.Drawing.Point(320, 90);
            this.groupCheckBox10.Name = "groupCheckBox10";
            this.groupCheckBox10.Size = new System.Drawing.Size(84, 16);
            this.groupCheckBox10.TabIndex = 63;
            this.groupCheckBox10.Text = "Group 10";
            this.groupCheckBox10.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox11
            // 
            this.groupCheckBox11.AutoSize = true;
            this.groupCheckBox11.Location = new System.Drawing.Point(470, 90);
            this.groupCheckBox11.Name = "groupCheckBox11";
            this.groupCheckBox11.Size = new System.Drawing.Size(84, 16);
            this.groupCheckBox11.TabIndex = 64;
            this.groupCheckBox11.Text = "Group 11";
            this.groupCheckBox11.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox12
            // 
            this.groupCheckBox12.AutoSize = true;
            this.groupCheckBox12.Location = new System.Drawing.Point(20, 125);
            this.groupCheckBox12.Name = "groupCheckBox12";
            this.groupCheckBox12.Size = new System.Drawing.Size(84, 16);
            this.groupCheckBox12.TabIndex = 65;
            this.groupCheckBox12.Text = "Group 12";
            this.groupCheckBox12.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox13
            // 
            this.groupCheckBox13.AutoSize = true;
            this.groupCheckBox13.Location = new System.Drawing.Point(170, 125);
            this.groupCheckBox13.Name = "groupCheckBox13";
            this.groupCheckBox13.Size = new System.Drawing.Size(84, 16);
            this.groupCheckBox13.TabIndex = 66;
            this.groupCheckBox13.Text = "Group 13";
            this.groupCheckBox13.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox14
            // 
            this.groupCheckBox14.AutoSize = true;
            this.groupCheckBox14.Location = new System.Drawing.Point(320, 125);
            this.groupCheckBox14.Name = "groupCheckBox14";
            this.groupCheckBox14.Size = new System.Drawing.Size(84, 16);
            this.groupCheckBox14.TabIndex = 67;
            this.groupCheckBox14.Text = "Group 14";
            this.groupCheckBox14.UseVisualStyleBackColor = true;
            // 
            // groupCheckBox15
            // 
            this.groupCheckBox15.AutoSize = true;
            this.groupCheckBox15.Location = new System.Drawing.Point(470, 125);
            this.groupCheckBox15.Name = "groupCheckBox15";
            this.groupCheckBox15.Size = new System.Drawing.Size(84, 16);
            this.groupCheckBox15.TabIndex = 68;
            this.groupCheckBox15.Text = "Group 15";
            this.groupCheckBox15.UseVisualStyleBackColor = true;
            // 
            // groupReadButton
            // 
            this.groupReadButton.Location = new System.Drawing.Point(20, 180);
            this.groupReadButton.Name = "groupReadButton";
            this.groupReadButton.Size = new System.Drawing.Size(100, 28);
            this.groupReadButton.TabIndex = 69;
            this.groupReadButton.Text = "Read";
            this.groupReadButton.UseVisualStyleBackColor = true;
            this.groupReadButton.Click += new System.EventHandler(this.groupReadButton_Click);
            // 
            // groupSaveButton
            // 
            this.groupSaveButton.Location = new System.Drawing.Point(130, 180);
            this.groupSaveButton.Name = "groupSaveButton";
            this.groupSaveButton.Size = new System.Drawing.Size(100, 28);
            this.groupSaveButton.TabIndex = 70;
            this.groupSaveButton.Text = "Save";
            this.groupSaveButton.UseVisualStyleBackColor = true;
            this.groupSaveButton.Click += new System.EventHandler(this.groupSaveButton_Click);
            // 
            // tp_Parameter
            // 
            this.tp_Parameter.Controls.Add(this.parameterSaveButton);
            this.tp_Parameter.Controls.Add(this.parameterReadButton);
            this.tp_Parameter.Controls.Add(this.tcGroupBox);
            this.tp_Parameter.Controls.Add(this.cbFastFadeTime);
            this.tp_Parameter.Controls.Add(this.fastFadeTimeLabel);
            this.tp_Parameter.Controls.Add(this.dimmingCurveComboBox);
            this.tp_Parameter.Controls.Add(this.dimmingCurveLabel);
            this.tp_Parameter.Controls.Add(this.fadeRatecomboBox);
            this.tp_Parameter.Controls.Add(this.fadeRateLabel);
            this.tp_Parameter.Controls.Add(this.fadeTImecomboBox);
            this.tp_Parameter.Controls.Add(this.fadeTimeLabel);
            this.tp_Parameter.Controls.Add(this.systemFailLevelcomboBox);
            this.tp_Parameter.Controls.Add(this.systemFailLevelLabel);
            this.tp_Parameter.Controls.Add(this.powerOnComboBox);
            this.tp_Parameter.Controls.Add(this.powerOnLabel);
            this.tp_Parameter.Controls.Add(this.minLevelComboBox);
            this.tp_Parameter.Controls.Add(this.minLevelLabel);
            this.tp_Parameter.Controls.Add(this.maxLevelcomboBox);
            this.tp_Parameter.Controls.Add(this.maxLevelLabel);
            this.tp_Parameter.Location = new System.Drawing.Point(4, 22);
            this.tp_Parameter.Name = "tp_Parameter";
            this.tp_Parameter.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Parameter.Size = new System.Drawing.Size(707, 524);
            this.tp_Parameter.TabIndex = 71;
            this.tp_Parameter.Text = "Parameter";
            this.tp_Parameter.UseVisualStyleBackColor = true;
            // 
            // maxLevelLabel
            // 
            this.maxLevelLabel.AutoSize = true;
            this.maxLevelLabel.Location = new System.Drawing.Point(20, 23);
            this.maxLevelLabel.Name = "maxLevelLabel";
            this.maxLevelLabel.Size = new System.Drawing.Size(72, 12);
            this.maxLevelLabel.TabIndex = 72;
            this.maxLevelLabel.Text = "Max Level";
            // 
            // maxLevelcomboBox
            // 
            this.maxLevelcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.maxLevelcomboBox.FormattingEnabled = true;
            this.maxLevelcomboBox.Location = new System.Drawing.Point(160, 20);
            this.maxLevelcomboBox.Name = "maxLevelcomboBox";
            this.maxLevelcomboBox.Size = new System.Drawing.Size(110, 20);
            this.maxLevelcomboBox.TabIndex = 73;
            this.maxLevelcomboBox.TextChanged += new System.EventHandler(this.LevelComboTextChange);
            // 
            // minLevelLabel
            // 
            this.minLevelLabel.AutoSize = true;
            this.minLevelLabel.Location = new System.Drawing.Point(20, 58);
            this.minLevelLabel.Name = "minLevelLabel";
            this.minLevelLabel.Size = new System.Drawing.Size(72, 12);
            this.minLevelLabel.TabIndex = 74;
            this.minLevelLabel.Text = "Min Level";
            // 
            // minLevelComboBox
            // 
            this.minLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.minLevelComboBox.FormattingEnabled = true;
            this.minLevelComboBox.Location = new System.Drawing.Point(160, 55);
            this.minLevelComboBox.Name = "minLevelComboBox";
            this.minLevelComboBox.Size = new System.Drawing.Size(110, 20);
            this.minLevelComboBox.TabIndex = 75;
            this.minLevelComboBox.TextChanged += new System.EventHandler(this.LevelComboTextChange);
            // 
            // powerOnLabel
            // 
            this.powerOnLabel.AutoSize = true;
            this.powerOnLabel.Location = new System.Drawing.Point(20, 93);
            this.powerOnLabel.Name = "powerOnLabel";
            this.powerOnLabel.Size = new System.Drawing.Size(112, 12);
            this.powerOnLabel.TabIndex = 76;
            this.powerOnLabel.Text = "Power On Level";
            // 
            // powerOnComboBox
            // 
            this.powerOnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.powerOnComboBox.FormattingEnabled = true;
            this.powerOnComboBox.Location = new System.Drawing.Point(160, 90);
            this.powerOnComboBox.Name = "powerOnComboBox";
            this.powerOnComboBox.Size = new System.Drawing.Size(110, 20);
            this.powerOnComboBox.TabIndex = 77;
            this.powerOnComboBox.TextChanged += new System.EventHandler(this.LevelComboTextChange);
            // 
            // systemFailLevelLabel
            // 
            this.systemFailLevelLabel.AutoSize = true;
            this.systemFailLevelLabel.Location = new System.Drawing.Point(20, 128);
            this.systemFailLevelLabel.Name = "systemFailLevelLabel";
            this.systemFailLevelLabel.Size = new System.Drawing.Size(160, 12);
            this.systemFailLevelLabel.TabIndex = 78;
            this.systemFailLevelLabel.Text = "System Failure Level";
            // 
            // systemFailLevelcomboBox
            // 
            this.systemFailLevelcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.systemFailLevelcomboBox.FormattingEnabled = true;
            this.systemFailLevelcomboBox.Location = new System.Drawing.Point(160, 125);
            this.systemFailLevelcomboBox.Name = "systemFailLevelcomboBox";
            this.systemFailLevelcomboBox.Size = new System.Drawing.Size(110, 20);
            this.systemFailLevelcomboBox.TabIndex = 79;
            this.systemFailLevelcomboBox.TextChanged += new System.EventHandler(this.LevelComboTextChange);
            // 
            // fadeTimeLabel
            // 
            this.fadeTimeLabel.AutoSize = true;
            this.fadeTimeLabel.Location = new System.Drawing.Point(20, 163);
            this.fadeTimeLabel.Name = "fadeTimeLabel";
            this.fadeTimeLabel.Size = new System.Drawing.Size(72, 12);
            this.fadeTimeLabel.TabIndex = 80;
            this.fadeTimeLabel.Text = "Fade Time";
            // 
            // fadeTImecomboBox
            // 
            this.fadeTImecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fadeTImecomboBox.FormattingEnabled = true;
            this.fadeTImecomboBox.Location = new System.Drawing.Point(160, 160);
            this.fadeTImecomboBox.Name = "fadeTImecomboBox";
            this.fadeTImecomboBox.Size = new System.Drawing.Size(110, 20);
            this.fadeTImecomboBox.TabIndex = 81;
            // 
            // fadeRateLabel
            // 
            this.fadeRateLabel.AutoSize = true;
            this.fadeRateLabel.Location = new System.Drawing.Point(20, 198);
            this.fadeRateLabel.Name = "fadeRateLabel";
            this.fadeRateLabel.Size = new System.Drawing.Size(72, 12);
            this.fadeRateLabel.TabIndex = 82;
            this.fadeRateLabel.Text = "Fade Rate";
            // 
            // fadeRatecomboBox
            // 
            this.fadeRatecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fadeRatecomboBox.FormattingEnabled = true;
            this.fadeRatecomboBox.Location = new System.Drawing.Point(160, 195);
            this.fadeRatecomboBox.Name = "fadeRatecomboBox";
            this.fadeRatecomboBox.Size = new System.Drawing.Size(110, 20);
            this.fadeRatecomboBox.TabIndex = 83;
            // 
            // dimmingCurveLabel
            // 
            this.dimmingCurveLabel.AutoSize = true;
            this.dimmingCurveLabel.Location = new System.Drawing.Point(20, 233);
            this.dimmingCurveLabel.Name = "dimmingCurveLabel";
            this.dimmingCurveLabel.Size = new System.Drawing.Size(104, 12);
            this.dimmingCurveLabel.TabIndex = 84;
            this.dimmingCurveLabel.Text = "Dimming Curve";
            // 
            // dimmingCurveComboBox
            // 
            this.dimmingCurveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dimmingCurveComboBox.FormattingEnabled = true;
            this.dimmingCurveComboBox.Location = new System.Drawing.Point(160, 230);
            this.dimmingCurveComboBox.Name = "dimmingCurveComboBox";
            this.dimmingCurveComboBox.Size = new System.Drawing.Size(110, 20);
            this.dimmingCurveComboBox.TabIndex = 85;
            // 
            // fastFadeTimeLabel
            // 
            this.fastFadeTimeLabel.AutoSize = true;
            this.fastFadeTimeLabel.Location = new System.Drawing.Point(20, 268);
            this.fastFadeTimeLabel.Name = "fastFadeTimeLabel";
            this.fastFadeTimeLabel.Size = new System.Drawing.Size(112, 12);
            this.fastFadeTimeLabel.TabIndex = 86;
            this.fastFadeTimeLabel.Text = "Fast Fade Time";
            // 
            // cbFastFadeTime
            // 
            this.cbFastFadeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFastFadeTime.FormattingEnabled = true;
            this.cbFastFadeTime.Location = new System.Drawing.Point(160, 265);
            this.cbFastFadeTime.Name = "cbFastFadeTime";
            this.cbFastFadeTime.Size = new System.Drawing.Size(110, 20);
            this.cbFastFadeTime.TabIndex = 87;
            // 
            // tcGroupBox
            // 
            this.tcGroupBox.Controls.Add(this.systemFailTCTextBox);
            this.tcGroupBox.Controls.Add(this.systemTCFailCheckBox);
            this.tcGroupBox.Controls.Add(this.powerONTCTextBox);
            this.tcGroupBox.Controls.Add(this.powerOnTCCheckBox);
            this.tcGroupBox.Controls.Add(this.coolestTextBox);
            this.tcGroupBox.Controls.Add(this.coolesetCheckBox);
            this.tcGroupBox.Controls.Add(this.warmestTextBox);
            this.tcGroupBox.Controls.Add(this.warmestCheckBox);
            this.tcGroupBox.Controls.Add(this.PhysicalCoolTextBox);
            this.tcGroupBox.Controls.Add(this.physicalCoolCheckBox);
            this.tcGroupBox.Controls.Add(this.PhysicalWarmTextBox);
            this.tcGroupBox.Controls.Add(this.physicalWarmCheckBox);
            this.tcGroupBox.Location = new System.Drawing.Point(300, 10);
            this.tcGroupBox.Name = "tcGroupBox";
            this.tcGroupBox.Size = new System.Drawing.Size(380, 240);
            this.tcGroupBox.TabIndex = 88;
            this.tcGroupBox.TabStop = false;
            this.tcGroupBox.Text = "Colour Temperature (K)";
            // 
            // physicalWarmCheckBox
            // 
            this.physicalWarmCheckBox.AutoSize = true;
            this.physicalWarmCheckBox.Location = new System.Drawing.Point(15, 27);
            this.physicalWarmCheckBox.Name = "physicalWarmCheckBox";
            this.physicalWarmCheckBox.Size = new System.Drawing.Size(148, 16);
            this.physicalWarmCheckBox.TabIndex = 89;
            this.physicalWarmCheckBox.Text = "Physical Warmest";
            this.physicalWarmCheckBox.UseVisualStyleBackColor = true;
            this.physicalWarmCheckBox.CheckedChanged += new System.EventHandler(this.TcEditCheckBox_CheckedChanged);
            // 
            // PhysicalWarmTextBox
            // 
            this.PhysicalWarmTextBox.Location = new System.Drawing.Point(200, 25);
            this.PhysicalWarmTextBox.Name = "PhysicalWarmTextBox";
            this.PhysicalWarmTextBox.Size = new System.Drawing.Size(100, 21);
            this.PhysicalWarmTextBox.TabIndex = 90;
            // 
            // physicalCoolCheckBox
            // 
            this.physicalCoolCheckBox.AutoSize = true;
            this.physicalCoolCheckBox.Location = new System.Drawing.Point(15, 62);
            this.physicalCoolCheckBox.Name = "physicalCoolCheckBox";
            this.physicalCoolCheckBox.Size = new System.Drawing.Size(148, 16);
            this.physicalCoolCheckBox.TabIndex = 91;
            this.physicalCoolCheckBox.Text = "Physical Coolest";
            this.physicalCoolCheckBox.UseVisualStyleBackColor = true;
            this.physicalCoolCheckBox.CheckedChanged += new System.EventHandler(this.TcEditCheckBox_CheckedChanged);
            // 
            // PhysicalCoolTextBox
            // 
            this.PhysicalCoolTextBox.Location = new System.Drawing.Point(200, 60);
            this.PhysicalCoolTextBox.Name = "PhysicalCoolTextBox";
            this.PhysicalCoolTextBox.Size = new System.Drawing.Size(100, 21);
            this.PhysicalCoolTextBox.TabIndex = 92;
            // 
            // warmestCheckBox
            // 
            this.warmestCheckBox.AutoSize = true;
            this.warmestCheckBox.Location = new System.Drawing.Point(15, 97);
            this.warmestCheckBox.Name = "warmestCheckBox";
            this.warmestCheckBox.Size = new System.Drawing.Size(76, 16);
            this.warmestCheckBox.TabIndex = 93;
            this.warmestCheckBox.Text = "Warmest";
            this.warmestCheckBox.UseVisualStyleBackColor = true;
            this.warmestCheckBox.CheckedChanged += new System.EventHandler(this.TcEditCheckBox_CheckedChanged);
            // 
            // warmestTextBox
            // 
            this.warmestTextBox.Location = new System.Drawing.Point(200, 95);
            this.warmestTextBox.Name = "warmestTextBox";
            this.warmestTextBox.Size = new System.Drawing.Size(100, 21);
            this.warmestTextBox.TabIndex = 94;
            // 
            // coolesetCheckBox
            // 
            this.coolesetCheckBox.AutoSize = true;
            this.coolesetCheckBox.Location = new System.Drawing.Point(15, 132);
            this.coolesetCheckBox.Name = "coolesetCheckBox";
            this.coolesetCheckBox.Size = new System.Drawing.Size(76, 16);
            this.coolesetCheckBox.TabIndex = 95;
            this.coolesetCheckBox.Text = "Coolest";
            this.coolesetCheckBox.UseVisualStyleBackColor = true;
            this.coolesetCheckBox.CheckedChanged += new System.EventHandler(this.TcEditCheckBox_CheckedChanged);
            // 
            // coolestTextBox
            // 
            this.coolestTextBox.Location = new System.Drawing.Point(200, 130);
            this.coolestTextBox.Name = "coolestTextBox";
            this.coolestTextBox.Size = new System.Drawing.Size(100, 21);
            this.coolestTextBox.TabIndex = 96;
            // 
            // powerOnTCCheckBox
            // 
            this.powerOnTCCheckBox.AutoSize = true;
            this.powerOnTCCheckBox.Location = new System.Drawing.Point(15, 167);
            this.powerOnTCCheckBox.Name = "powerOnTCCheckBox";
            this.powerOnTCCheckBox.Size = new System.Drawing.Size(84, 16);
            this.powerOnTCCheckBox.TabIndex = 97;
            this.powerOnTCCheckBox.Text = "Power On";
            this.powerOnTCCheckBox.UseVisualStyleBackColor = true;
            this.powerOnTCCheckBox.CheckedChanged += new System.EventHandler(this.TcEditCheckBox_CheckedChanged);
            // 
            // powerONTCTextBox
            // 
            this.powerONTCTextBox.Location = new System.Drawing.Point(200, 165);
            this.powerONTCTextBox.Name = "powerONTCTextBox";
            this.powerONTCTextBox.Size = new System.Drawing.Size(100, 21);
            this.powerONTCTextBox.TabIndex = 98;
            // 
            // systemTCFailCheckBox
            // 
            this.systemTCFailCheckBox.AutoSize = true;
            this.systemTCFailCheckBox.Location = new System.Drawing.Point(15, 202);
            this.systemTCFailCheckBox.Name = "systemTCFailCheckBox";
            this.systemTCFailCheckBox.Size = new System.Drawing.Size(132, 16);
            this.systemTCFailCheckBox.TabIndex = 99;
            this.systemTCFailCheckBox.Text = "System Failure";
            this.systemTCFailCheckBox.UseVisualStyleBackColor = true;
            this.systemTCFailCheckBox.CheckedChanged += new System.EventHandler(this.TcEditCheckBox_CheckedChanged);
            // 
            // systemFailTCTextBox
            // 
            this.systemFailTCTextBox.Location = new System.Drawing.Point(200, 200);
            this.systemFailTCTextBox.Name = "systemFailTCTextBox";
            this.systemFailTCTextBox.Size = new System.Drawing.Size(100, 21);
            this.systemFailTCTextBox.TabIndex = 100;
            // 
            // parameterReadButton
            // 
            this.parameterReadButton.Location = new System.Drawing.Point(20, 320);
            this.parameterReadButton.Name = "parameterReadButton";
            this.parameterReadButton.Size = new System.Drawing.Size(100, 28);
            this.parameterReadButton.TabIndex = 101;
            this.parameterReadButton.Text = "Read";
            this.parameterReadButton.UseVisualStyleBackColor = true;
            this.parameterReadButton.Click += new System.EventHandler(this.parameterReadButton_Click);
            // 
            // parameterSaveButton
            // 
            this.parameterSaveButton.Location = new System.Drawing.Point(130, 320);
            this.parameterSaveButton.Name = "parameterSaveButton";
            this.parameterSaveButton.Size = new System.Drawing.Size(100, 28);
            this.parameterSaveButton.TabIndex = 102;
            this.parameterSaveButton.Text = "Save";
            this.parameterSaveButton.UseVisualStyleBackColor = true;
            this.parameterSaveButton.Click += new System.EventHandler(this.parameterSaveButton_Click);
            // 
            // tp_Current
            // 
            this.tp_Current.Controls.Add(this.saveCurrentButton);
            this.tp_Current.Controls.Add(this.cmb_DaliBusPowerSupplyState);
            this.tp_Current.Controls.Add(this.busPowerSupplyLabel);
            this.tp_Current.Controls.Add(this.currentTextBox4);
            this.tp_Current.Controls.Add(this.currentLabel4);
            this.tp_Current.Controls.Add(this.currentTextBox3);
            this.tp_Current.Controls.Add(this.currentLabel3);
            this.tp_Current.Controls.Add(this.currentTextBox2);
            this.tp_Current.Controls.Add(this.currentLabel2);
            this.tp_Current.Controls.Add(this.currentTextBox1);
            this.tp_Current.Controls.Add(this.currentLabel1);
            this.tp_Current.Location = new System.Drawing.Point(4, 22);
            this.tp_Current.Name = "tp_Current";
            this.tp_Current.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Current.Size = new System.Drawing.Size(707, 524);
            this.tp_Current.TabIndex = 103;
            this.tp_Current.Text = "Current";
            this.tp_Current.UseVisualStyleBackColor = true;
            // 
            // currentLabel1
            // 
            this.currentLabel1.AutoSize = true;
            this.currentLabel1.Location = new System.Drawing.Point(20, 23);
            this.currentLabel1.Name = "currentLabel1";
            this.currentLabel1.Size = new System.Drawing.Size(112, 12);
            this.currentLabel1.TabIndex = 104;
            this.currentLabel1.Text = "Channel 1 (mA)";
            // 
            // currentTextBox1
            // 
            this.currentTextBox1.Location = new System.Drawing.Point(160, 20);
            this.currentTextBox1.Name = "currentTextBox1";
            this.currentTextBox1.Size = new System.Drawing.Size(100, 21);
            this.currentTextBox1.TabIndex = 105;
            // 
            // currentLabel2
            // 
            this.currentLabel2.AutoSize = true;
            this.currentLabel2.Location = new System.Drawing.Point(20, 58);
            this.currentLabel2.Name = "currentLabel2";
            this.currentLabel2.Size = new System.Drawing.Size(112, 12);
            this.currentLabel2.TabIndex = 106;
            this.currentLabel2.Text = "Channel 2 (mA)";
            // 
            // currentTextBox2
            // 
            this.currentTextBox2.Location = new System.Drawing.Point(160, 55);
            this.currentTextBox2.Name = "currentTextBox2";
            this.currentTextBox2.Size = new System.Drawing.Size(100, 21);
            this.currentTextBox2.TabIndex = 107;
            // 
            // currentLabel3
            // 
            this.currentLabel3.AutoSize = true;
            this.currentLabel3.Location = new System.Drawing.Point(20, 93);
            this.currentLabel3.Name = "currentLabel3";
            this.currentLabel3.Size = new System.Drawing.Size(112, 12);
            this.currentLabel3.TabIndex = 108;
            this.currentLabel3.Text = "Channel 3 (mA)";
            // 
            // currentTextBox3
            // 
            this.currentTextBox3.Location = new System.Drawing.Point(160, 90);
            this.currentTextBox3.Name = "currentTextBox3";
            this.currentTextBox3.Size = new System.Drawing.Size(100, 21);
            this.currentTextBox3.TabIndex = 109;
            // 
            // currentLabel4
            // 
            this.currentLabel4.AutoSize = true;
            this.currentLabel4.Location = new System.Drawing.Point(20, 128);
            this.currentLabel4.Name = "currentLabel4";
            this.currentLabel4.Size = new System.Drawing.Size(112, 12);
            this.currentLabel4.TabIndex = 110;
            this.currentLabel4.Text = "Channel 4 (mA)";
            // 
            // currentTextBox4
            // 
            this.currentTextBox4.Location = new System.Drawing.Point(160, 125);
            this.currentTextBox4.Name = "currentTextBox4";
            this.currentTextBox4.Size = new System.Drawing.Size(100, 21);
            this.currentTextBox4.TabIndex = 111;
            // 
            // busPowerSupplyLabel
            // 
            this.busPowerSupplyLabel.AutoSize = true;
            this.busPowerSupplyLabel.Location = new System.Drawing.Point(20, 168);
            this.busPowerSupplyLabel.Name = "busPowerSupplyLabel";
            this.busPowerSupplyLabel.Size = new System.Drawing.Size(168, 12);
            this.busPowerSupplyLabel.TabIndex = 112;
            this.busPowerSupplyLabel.Text = "DALI Bus Power Supply";
            // 
            // cmb_DaliBusPowerSupplyState
            // 
            this.cmb_DaliBusPowerSupplyState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DaliBusPowerSupplyState.FormattingEnabled = true;
            this.cmb_DaliBusPowerSupplyState.Location = new System.Drawing.Point(200, 165);
            this.cmb_DaliBusPowerSupplyState.Name = "cmb_DaliBusPowerSupplyState";
            this.cmb_DaliBusPowerSupplyState.Size = new System.Drawing.Size(100, 20);
            this.cmb_DaliBusPowerSupplyState.TabIndex = 113;
            // 
            // saveCurrentButton
            // 
            this.saveCurrentButton.Location = new System.Drawing.Point(20, 210);
            this.saveCurrentButton.Name = "saveCurrentButton";
            this.saveCurrentButton.Size = new System.Drawing.Size(100, 28);
            this.saveCurrentButton.TabIndex = 114;
            this.saveCurrentButton.Text = "Save";
            this.saveCurrentButton.UseVisualStyleBackColor = true;
            this.saveCurrentButton.Click += new System.EventHandler(this.SaveCurrent_Click);
            // 
            // tp_Clo
            // 
            this.tp_Clo.Controls.Add(this.pbCLO);
            this.tp_Clo.Controls.Add(this.txtCLOHour16);
            this.tp_Clo.Controls.Add(this.txtCLOLev16);
            this.tp_Clo.Controls.Add(this.cloLabel16);
            this.tp_Clo.Controls.Add(this.txtCLOHour15);
            this.tp_Clo.Controls.Add(this.txtCLOLev15);
            this.tp_Clo.Controls.Add(this.cloLabel15);
            this.tp_Clo.Controls.Add(this.txtCLOHour14);
            this.tp_Clo.Controls.Add(this.txtCLOLev14);
            this.tp_Clo.Controls.Add(this.cloLabel14);
            this.tp_Clo.Controls.Add(this.txtCLOHour13);
            this.tp_Clo.Controls.Add(this.txtCLOLev13);
            this.tp_Clo.Controls.Add(this.cloLabel13);
            this.tp_Clo.Controls.Add(this.txtCLOHour12);
            this.tp_Clo.Controls.Add(this.txtCLOLev12);
            this.tp_Clo.Controls.Add(this.cloLabel12);
            this.tp_Clo.Controls.Add(this.txtCLOHour11);
            this.tp_Clo.Controls.Add(this.txtCLOLev11);
            this.tp_Clo.Controls.Add(this.cloLabel11);
            this.tp_Clo.Controls.Add(this.txtCLOHour10);
            this.tp_Clo.Controls.Add(this.txtCLOLev10);
            this.tp_Clo.Controls.Add(this.cloLabel10);
            this.tp_Clo.Controls.Add(this.txtCLOHour9);
            this.tp_Clo.Controls.Add(this.txtCLOLev9);
            this.tp_Clo.Controls.Add(this.cloLabel9);
            this.tp_Clo.Controls.Add(this.txtCLOHour8);
            this.tp_Clo.Controls.Add(this.txtCLOLev8);
            this.tp_Clo.Controls.Add(this.cloLabel8);
            this.tp_Clo.Controls.Add(this.txtCLOHour7);
            this.tp_Clo.Controls.Add(this.txtCLOLev7);
            this.tp_Clo.Controls.Add(this.cloLabel7);
            this.tp_Clo.Controls.Add(this.txtCLOHour6);
            this.tp_Clo.Controls.Add(this.txtCLOLev6);
            this.tp_Clo.Controls.Add(this.cloLabel6);
            this.tp_Clo.Controls.Add(this.txtCLOHour5);
            this.tp_Clo.Controls.Add(this.txtCLOLev5);
            this.tp_Clo.Controls.Add(this.cloLabel5);
            this.tp_Clo.Controls.Add(this.txtCLOHour4);
            this.tp_Clo.Controls.Add(this.txtCLOLev4);
            this.tp_Clo.Controls.Add(this.cloLabel4);
            this.tp_Clo.Controls.Add(this.txtCLOHour3);
            this.tp_Clo.Controls.Add(this.txtCLOLev3);
            this.tp_Clo.Controls.Add(this.cloLabel3);
            this.tp_Clo.Controls.Add(this.txtCLOHour2);
            this.tp_Clo.Controls.Add(this.txtCLOLev2);
            this.tp_Clo.Controls.Add(this.cloLabel2);
            this.tp_Clo.Controls.Add(this.txtCLOHour1);
            this.tp_Clo.Controls.Add(this.txtCLOLev1);
            this.tp_Clo.Controls.Add(this.cloLabel1);
            this.tp_Clo.Controls.Add(this.cloHourLabel2);
            this.tp_Clo.Controls.Add(this.cloLevelLabel2);
            this.tp_Clo.Controls.Add(this.cloHourLabel1);
            this.tp_Clo.Controls.Add(this.cloLevelLabel1);
            this.tp_Clo.Controls.Add(this.txtSetModule);
            this.tp_Clo.Controls.Add(this.setModuleLabel);
            this.tp_Clo.Controls.Add(this.rbCLODisable);
            this.tp_Clo.Controls.Add(this.rbCLOEnable);
            this.tp_Clo.Location = new System.Drawing.Point(4, 22);
            this.tp_Clo.Name = "tp_Clo";
            this.tp_Clo.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Clo.Size = new System.Drawing.Size(707, 524);
            this.tp_Clo.TabIndex = 115;
            this.tp_Clo.Text = "CLO";
            this.tp_Clo.UseVisualStyleBackColor = true;
            // 
            // rbCLOEnable
            // 
            this.rbCLOEnable.AutoSize = true;
            this.rbCLOEnable.Location = new System.Drawing.Point(380, 15);
            this.rbCLOEnable.Name = "rbCLOEnable";
            this.rbCLOEnable.Size = new System.Drawing.Size(60, 16);
            this.rbCLOEnable.TabIndex = 116;
            this.rbCLOEnable.TabStop = true;
            this.rbCLOEnable.Text = "Enable";
            this.rbCLOEnable.UseVisualStyleBackColor = true;
            // 
            // rbCLODisable
            // 
            this.rbCLODisable.AutoSize = true;
            this.rbCLODisable.Location = new System.Drawing.Point(460, 15);
            this.rbCLODisable.Name = "rbCLODisable";
            this.rbCLODisable.Size = new System.Drawing.Size(66, 16);
            this.rbCLODisable.TabIndex = 117;
            this.rbCLODisable.TabStop = true;
            this.rbCLODisable.Text = "Disable";
            this.rbCLODisable.UseVisualStyleBackColor = true;
            // 
            // setModuleLabel
            // 
            this.setModuleLabel.AutoSize = true;
            this.setModuleLabel.Location = new System.Drawing.Point(380, 48);
            this.setModuleLabel.Name = "setModuleLabel";
            this.setModuleLabel.Size = new System.Drawing.Size(24, 12);
            this.setModuleLabel.TabIndex = 118;
            this.setModuleLabel.Text = "MSB";
            // 
            // txtSetModule
            // 
            this.txtSetModule.Location = new System.Drawing.Point(440, 45);
            this.txtSetModule.Name = "txtSetModule";
            this.txtSetModule.Size = new System.Drawing.Size(100, 21);
            this.txtSetModule.TabIndex = 119;
            this.txtSetModule.TextChanged += new System.EventHandler(this.txtSetModule_TextChanged);
            // 
            // cloLevelLabel1
            // 
            this.cloLevelLabel1.AutoSize = true;
            this.cloLevelLabel1.Location = new System.Drawing.Point(40, 15);
            this.cloLevelLabel1.Name = "cloLevelLabel1";
            this.cloLevelLabel1.Size = new System.Drawing.Size(72, 12);
            this.cloLevelLabel1.TabIndex = 120;
            this.cloLevelLabel1.Text = "Level (%)";
            // 
            // cloHourLabel1
            // 
            this.cloHourLabel1.AutoSize = true;
            this.cloHourLabel1.Location = new System.Drawing.Point(100, 15);
            this.cloHourLabel1.Name = "cloHourLabel1";
            this.cloHourLabel1.Size = new System.Drawing.Size(40, 12);
            this.cloHourLabel1.TabIndex = 121;
            this.cloHourLabel1.Text = "Hours";
            // 
            // cloLevelLabel2
            // 
            this.cloLevelLabel2.AutoSize = true;
            this.cloLevelLabel2.Location = new System.Drawing.Point(210, 15);
            this.cloLevelLabel2.Name = "cloLevelLabel2";
            this.cloLevelLabel2.Size = new System.Drawing.Size(72, 12);
            this.cloLevelLabel2.TabIndex = 122;
            this.cloLevelLabel2.Text = "Level (%)";
            // 
            // cloHourLabel2
            // 
            this.cloHourLabel2.AutoSize = true;
            this.cloHourLabel2.Location = new System.Drawing.Point(270, 15);
            this.cloHourLabel2.Name = "cloHourLabel2";
            this.cloHourLabel2.Size = new System.Drawing.Size(40, 12);
            this.cloHourLabel2.TabIndex = 123;
            this.cloHourLabel2.Text = "Hours";
            // 
            // cloLabel1
            // 
            this.cloLabel1.AutoSize = true;
            this.cloLabel1.Location = new System.Drawing.Point(10, 43);
            this.cloLabel1.Name = "cloLabel1";
            this.cloLabel1.Size = new System.Drawing.Size(8, 12);
            this.cloLabel1.TabIndex = 124;
            this.cloLabel1.Text = "1";
            // 
            // txtCLOLev1
            // 
            this.txtCLOLev1.Location = new System.Drawing.Point(40, 40);
            this.txtCLOLev1.Name = "txtCLOLev1";
            this.txtCLOLev1.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev1.TabIndex = 125;
            this.txtCLOLev1.Text = "0";
            this.txtCLOLev1.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev1.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour1
            // 
            this.txtCLOHour1.Location = new System.Drawing.Point(100, 40);
            this.txtCLOHour1.Name = "txtCLOHour1";
            this.txtCLOHour1.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour1.TabIndex = 126;
            this.txtCLOHour1.Text = "0";
            this.txtCLOHour1.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour1.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel2
            // 
            this.cloLabel2.AutoSize = true;
            this.cloLabel2.Location = new System.Drawing.Point(10, 71);
            this.cloLabel2.Name = "cloLabel2";
            this.cloLabel2.Size = new System.Drawing.Size(8, 12);
            this.cloLabel2.TabIndex = 127;
            this.cloLabel2.Text = "2";
            // 
            // txtCLOLev2
            // 
            this.txtCLOLev2.Location = new System.Drawing.Point(40, 68);
            this.txtCLOLev2.Name = "txtCLOLev2";
            this.txtCLOLev2.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev2.TabIndex = 128;
            this.txtCLOLev2.Text = "0";
            this.txtCLOLev2.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev2.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour2
            // 
            this.txtCLOHour2.Location = new System.Drawing.Point(100, 68);
            this.txtCLOHour2.Name = "txtCLOHour2";
            this.txtCLOHour2.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour2.TabIndex = 129;
            this.txtCLOHour2.Text = "0";
            this.txtCLOHour2.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour2.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel3
            // 
            this.cloLabel3.AutoSize = true;
            this.cloLabel3.Location = new System.Drawing.Point(10, 99);
            this.cloLabel3.Name = "cloLabel3";
            this.cloLabel3.Size = new System.Drawing.Size(8, 12);
            this.cloLabel3.TabIndex = 130;
            this.cloLabel3.Text = "3";
            // 
            // txtCLOLev3
            // 
            this.txtCLOLev3.Location = new System.Drawing.Point(40, 96);
            this.txtCLOLev3.Name = "txtCLOLev3";
            this.txtCLOLev3.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev3.TabIndex = 131;
            this.txtCLOLev3.Text = "0";
            this.txtCLOLev3.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev3.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour3
            // 
            this.txtCLOHour3.Location = new System.Drawing.Point(100, 96);
            this.txtCLOHour3.Name = "txtCLOHour3";
            this.txtCLOHour3.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour3.TabIndex = 132;
            this.txtCLOHour3.Text = "0";
            this.txtCLOHour3.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour3.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel4
            // 
            this.cloLabel4.AutoSize = true;
            this.cloLabel4.Location = new System.Drawing.Point(10, 127);
            this.cloLabel4.Name = "cloLabel4";
            this.cloLabel4.Size = new System.Drawing.Size(8, 12);
            this.cloLabel4.TabIndex = 133;
            this.cloLabel4.Text = "4";
            // 
            // txtCLOLev4
            // 
            this.txtCLOLev4.Location = new System.Drawing.Point(40, 124);
            this.txtCLOLev4.Name = "txtCLOLev4";
            this.txtCLOLev4.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev4.TabIndex = 134;
            this.txtCLOLev4.Text = "0";
            this.txtCLOLev4.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev4.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour4
            // 
            this.txtCLOHour4.Location = new System.Drawing.Point(100, 124);
            this.txtCLOHour4.Name = "txtCLOHour4";
            this.txtCLOHour4.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour4.TabIndex = 135;
            this.txtCLOHour4.Text = "0";
            this.txtCLOHour4.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour4.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel5
            // 
            this.cloLabel5.AutoSize = true;
            this.cloLabel5.Location = new System.Drawing.Point(10, 155);
            this.cloLabel5.Name = "cloLabel5";
            this.cloLabel5.Size = new System.Drawing.Size(8, 12);
            this.cloLabel5.TabIndex = 136;
            this.cloLabel5.Text = "5";
            // 
            // txtCLOLev5
            // 
            this.txtCLOLev5.Location = new System.Drawing.Point(40, 152);
            this.txtCLOLev5.Name = "txtCLOLev5";
            this.txtCLOLev5.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev5.TabIndex = 137;
            this.txtCLOLev5.Text = "0";
            this.txtCLOLev5.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev5.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour5
            // 
            this.txtCLOHour5.Location = new System.Drawing.Point(100, 152);
            this.txtCLOHour5.Name = "txtCLOHour5";
            this.txtCLOHour5.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour5.TabIndex = 138;
            this.txtCLOHour5.Text = "0";
            this.txtCLOHour5.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour5.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel6
            // 
            this.cloLabel6.AutoSize = true;
            this.cloLabel6.Location = new System.Drawing.Point(10, 183);
            this.cloLabel6.Name = "cloLabel6";
            this.cloLabel6.Size = new System.Drawing.Size(8, 12);
            this.cloLabel6.TabIndex = 139;
            this.cloLabel6.Text = "6";
            // 
            // txtCLOLev6
            // 
            this.txtCLOLev6.Location = new System.Drawing.Point(40, 180);
            this.txtCLOLev6.Name = "txtCLOLev6";
            this.txtCLOLev6.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev6.TabIndex = 140;
            this.txtCLOLev6.Text = "0";
            this.txtCLOLev6.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev6.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour6
            // 
            this.txtCLOHour6.Location = new System.Drawing.Point(100, 180);
            this.txtCLOHour6.Name = "txtCLOHour6";
            this.txtCLOHour6.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour6.TabIndex = 141;
            this.txtCLOHour6.Text = "0";
            this.txtCLOHour6.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour6.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel7
            // 
            this.cloLabel7.AutoSize = true;
            this.cloLabel7.Location = new System.Drawing.Point(10, 211);
            this.cloLabel7.Name = "cloLabel7";
            this.cloLabel7.Size = new System.Drawing.Size(8, 12);
            this.cloLabel7.TabIndex = 142;
            this.cloLabel7.Text = "7";
            // 
            // txtCLOLev7
            // 
            this.txtCLOLev7.Location = new System.Drawing.Point(40, 208);
            this.txtCLOLev7.Name = "txtCLOLev7";
            this.txtCLOLev7.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev7.TabIndex = 143;
            this.txtCLOLev7.Text = "0";
            this.txtCLOLev7.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev7.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour7
            // 
            this.txtCLOHour7.Location = new System.Drawing.Point(100, 208);
            this.txtCLOHour7.Name = "txtCLOHour7";
            this.txtCLOHour7.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour7.TabIndex = 144;
            this.txtCLOHour7.Text = "0";
            this.txtCLOHour7.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour7.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel8
            // 
            this.cloLabel8.AutoSize = true;
            this.cloLabel8.Location = new System.Drawing.Point(10, 239);
            this.cloLabel8.Name = "cloLabel8";
            this.cloLabel8.Size = new System.Drawing.Size(8, 12);
            this.cloLabel8.TabIndex = 145;
            this.cloLabel8.Text = "8";
            // 
            // txtCLOLev8
            // 
            this.txtCLOLev8.Location = new System.Drawing.Point(40, 236);
            this.txtCLOLev8.Name = "txtCLOLev8";
            this.txtCLOLev8.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev8.TabIndex = 146;
            this.txtCLOLev8.Text = "0";
            this.txtCLOLev8.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev8.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour8
            // 
            this.txtCLOHour8.Location = new System.Drawing.Point(100, 236);
            this.txtCLOHour8.Name = "txtCLOHour8";
            this.txtCLOHour8.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour8.TabIndex = 147;
            this.txtCLOHour8.Text = "0";
            this.txtCLOHour8.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour8.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel9
            // 
            this.cloLabel9.AutoSize = true;
            this.cloLabel9.Location = new System.Drawing.Point(180, 43);
            this.cloLabel9.Name = "cloLabel9";
            this.cloLabel9.Size = new System.Drawing.Size(8, 12);
            this.cloLabel9.TabIndex = 148;
            this.cloLabel9.Text = "9";
            // 
            // txtCLOLev9
            // 
            this.txtCLOLev9.Location = new System.Drawing.Point(210, 40);
            this.txtCLOLev9.Name = "txtCLOLev9";
            this.txtCLOLev9.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev9.TabIndex = 149;
            this.txtCLOLev9.Text = "0";
            this.txtCLOLev9.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev9.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour9
            // 
            this.txtCLOHour9.Location = new System.Drawing.Point(270, 40);
            this.txtCLOHour9.Name = "txtCLOHour9";
            this.txtCLOHour9.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour9.TabIndex = 150;
            this.txtCLOHour9.Text = "0";
            this.txtCLOHour9.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour9.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel10
            // 
            this.cloLabel10.AutoSize = true;
            this.cloLabel10.Location = new System.Drawing.Point(180, 71);
            this.cloLabel10.Name = "cloLabel10";
            this.cloLabel10.Size = new System.Drawing.Size(16, 12);
            this.cloLabel10.TabIndex = 151;
            this.cloLabel10.Text = "10";
            // 
            // txtCLOLev10
            // 
            this.txtCLOLev10.Location = new System.Drawing.Point(210, 68);
            this.txtCLOLev10.Name = "txtCLOLev10";
            this.txtCLOLev10.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev10.TabIndex = 152;
            this.txtCLOLev10.Text = "0";
            this.txtCLOLev10.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev10.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour10
            // 
            this.txtCLOHour10.Location = new System.Drawing.Point(270, 68);
            this.txtCLOHour10.Name = "txtCLOHour10";
            this.txtCLOHour10.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour10.TabIndex = 153;
            this.txtCLOHour10.Text = "0";
            this.txtCLOHour10.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour10.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel11
            // 
            this.cloLabel11.AutoSize = true;
            this.cloLabel11.Location = new System.Drawing.Point(180, 99);
            this.cloLabel11.Name = "cloLabel11";
            this.cloLabel11.Size = new System.Drawing.Size(16, 12);
            this.cloLabel11.TabIndex = 154;
            this.cloLabel11.Text = "11";
            // 
            // txtCLOLev11
            // 
            this.txtCLOLev11.Location = new System.Drawing.Point(210, 96);
            this.txtCLOLev11.Name = "txtCLOLev11";
            this.txtCLOLev11.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev11.TabIndex = 155;
            this.txtCLOLev11.Text = "0";
            this.txtCLOLev11.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev11.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour11
            // 
            this.txtCLOHour11.Location = new System.Drawing.Point(270, 96);
            this.txtCLOHour11.Name = "txtCLOHour11";
            this.txtCLOHour11.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour11.TabIndex = 156;
            this.txtCLOHour11.Text = "0";
            this.txtCLOHour11.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour11.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel12
            // 
            this.cloLabel12.AutoSize = true;
            this.cloLabel12.Location = new System.Drawing.Point(180, 127);
            this.cloLabel12.Name = "cloLabel12";
            this.cloLabel12.Size = new System.Drawing.Size(16, 12);
            this.cloLabel12.TabIndex = 157;
            this.cloLabel12.Text = "12";
            // 
            // txtCLOLev12
            // 
            this.txtCLOLev12.Location = new System.Drawing.Point(210, 124);
            this.txtCLOLev12.Name = "txtCLOLev12";
            this.txtCLOLev12.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev12.TabIndex = 158;
            this.txtCLOLev12.Text = "0";
            this.txtCLOLev12.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev12.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour12
            // 
            this.txtCLOHour12.Location = new System.Drawing.Point(270, 124);
            this.txtCLOHour12.Name = "txtCLOHour12";
            this.txtCLOHour12.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour12.TabIndex = 159;
            this.txtCLOHour12.Text = "0";
            this.txtCLOHour12.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour12.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel13
            // 
            this.cloLabel13.AutoSize = true;
            this.cloLabel13.Location = new System.Drawing.Point(180, 155);
            this.cloLabel13.Name = "cloLabel13";
            this.cloLabel13.Size = new System.Drawing.Size(16, 12);
            this.cloLabel13.TabIndex = 160;
            this.cloLabel13.Text = "13";
            // 
            // txtCLOLev13
            // 
            this.txtCLOLev13.Location = new System.Drawing.Point(210, 152);
            this.txtCLOLev13.Name = "txtCLOLev13";
            this.txtCLOLev13.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev13.TabIndex = 161;
            this.txtCLOLev13.Text = "0";
            this.txtCLOLev13.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev13.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour13
            // 
            this.txtCLOHour13.Location = new System.Drawing.Point(270, 152);
            this.txtCLOHour13.Name = "txtCLOHour13";
            this.txtCLOHour13.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour13.TabIndex = 162;
            this.txtCLOHour13.Text = "0";
            this.txtCLOHour13.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour13.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel14
            // 
            this.cloLabel14.AutoSize = true;
            this.cloLabel14.Location = new System.Drawing.Point(180, 183);
            this.cloLabel14.Name = "cloLabel14";
            this.cloLabel14.Size = new System.Drawing.Size(16, 12);
            this.cloLabel14.TabIndex = 163;
            this.cloLabel14.Text = "14";
            // 
            // txtCLOLev14
            // 
            this.txtCLOLev14.Location = new System.Drawing.Point(210, 180);
            this.txtCLOLev14.Name = "txtCLOLev14";
            this.txtCLOLev14.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev14.TabIndex = 164;
            this.txtCLOLev14.Text = "0";
            this.txtCLOLev14.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev14.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour14
            // 
            this.txtCLOHour14.Location = new System.Drawing.Point(270, 180);
            this.txtCLOHour14.Name = "txtCLOHour14";
            this.txtCLOHour14.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour14.TabIndex = 165;
            this.txtCLOHour14.Text = "0";
            this.txtCLOHour14.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour14.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel15
            // 
            this.cloLabel15.AutoSize = true;
            this.cloLabel15.Location = new System.Drawing.Point(180, 211);
            this.cloLabel15.Name = "cloLabel15";
            this.cloLabel15.Size = new System.Drawing.Size(16, 12);
            this.cloLabel15.TabIndex = 166;
            this.cloLabel15.Text = "15";
            // 
            // txtCLOLev15
            // 
            this.txtCLOLev15.Location = new System.Drawing.Point(210, 208);
            this.txtCLOLev15.Name = "txtCLOLev15";
            this.txtCLOLev15.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev15.TabIndex = 167;
            this.txtCLOLev15.Text = "0";
            this.txtCLOLev15.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev15.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour15
            // 
            this.txtCLOHour15.Location = new System.Drawing.Point(270, 208);
            this.txtCLOHour15.Name = "txtCLOHour15";
            this.txtCLOHour15.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour15.TabIndex = 168;
            this.txtCLOHour15.Text = "0";
            this.txtCLOHour15.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour15.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // cloLabel16
            // 
            this.cloLabel16.AutoSize = true;
            this.cloLabel16.Location = new System.Drawing.Point(180, 239);
            this.cloLabel16.Name = "cloLabel16";
            this.cloLabel16.Size = new System.Drawing.Size(16, 12);
            this.cloLabel16.TabIndex = 169;
            this.cloLabel16.Text = "16";
            // 
            // txtCLOLev16
            // 
            this.txtCLOLev16.Location = new System.Drawing.Point(210, 236);
            this.txtCLOLev16.Name = "txtCLOLev16";
            this.txtCLOLev16.Size = new System.Drawing.Size(50, 21);
            this.txtCLOLev16.TabIndex = 170;
            this.txtCLOLev16.Text = "0";
            this.txtCLOLev16.TextChanged += new System.EventHandler(this.txtCLOLev_TextChanged);
            this.txtCLOLev16.Leave += new System.EventHandler(this.txtCLOLev_Leave);
            // 
            // txtCLOHour16
            // 
            this.txtCLOHour16.Location = new System.Drawing.Point(270, 236);
            this.txtCLOHour16.Name = "txtCLOHour16";
            this.txtCLOHour16.Size = new System.Drawing.Size(70, 21);
            this.txtCLOHour16.TabIndex = 171;
            this.txtCLOHour16.Text = "0";
            this.txtCLOHour16.TextChanged += new System.EventHandler(this.txtCLOHour_TextChanged);
            this.txtCLOHour16.Leave += new System.EventHandler(this.txtCLOHour_Leave);
            // 
            // pbCLO
            // 
            this.pbCLO.Location = new System.Drawing.Point(380, 75);
            this.pbCLO.Name = "pbCLO";
            this.pbCLO.Size = new System.Drawing.Size(320, 260);
            this.pbCLO.TabIndex = 172;
            this.pbCLO.Text = "pbCLO";
            // 
            // DriverInfoTabPanel
            // 
            this.DriverInfoTabPanel.Controls.Add(this.btnWriteDriverInfo);
            this.DriverInfoTabPanel.Controls.Add(this.btnReadDriverInfo);
            this.DriverInfoTabPanel.Controls.Add(this.txtMinOutputCurrentRate);
            this.DriverInfoTabPanel.Controls.Add(this.lblMinOutputCurrentRate);
            this.DriverInfoTabPanel.Controls.Add(this.txtOutputChannelNum);
            this.DriverInfoTabPanel.Controls.Add(this.lblOutputChannelNum);
            this.DriverInfoTabPanel.Controls.Add(this.txtMaxCurrent);
            this.DriverInfoTabPanel.Controls.Add(this.lblMaxCurrent);
            this.DriverInfoTabPanel.Controls.Add(this.txtMaxPower);
            this.DriverInfoTabPanel.Controls.Add(this.lblMaxPower);
            this.DriverInfoTabPanel.Controls.Add(this.txtDriverVersion);
            this.DriverInfoTabPanel.Controls.Add(this.lblDriverVersion);
            this.DriverInfoTabPanel.Controls.Add(this.txtFirmwareSerialNum);
            this.DriverInfoTabPanel.Controls.Add(this.lblFirmwareSerialNum);
            this.DriverInfoTabPanel.Controls.Add(this.txtDriverTypeNum);
            this.DriverInfoTabPanel.Controls.Add(this.lblDriverTypeNum);
            this.DriverInfoTabPanel.Controls.Add(this.txtDesignVersion);
            this.DriverInfoTabPanel.Controls.Add(this.lblDesignVersion);
            this.DriverInfoTabPanel.Location = new System.Drawing.Point(4, 22);
            this.DriverInfoTabPanel.Name = "DriverInfoTabPanel";
            this.DriverInfoTabPanel.Padding = new System.Windows.Forms.Padding(3);
            this.DriverInfoTabPanel.Size = new System.Drawing.Size(707, 524);
            this.DriverInfoTabPanel.TabIndex = 173;
            this.DriverInfoTabPanel.Text = "Driver Info";
            this.DriverInfoTabPanel.UseVisualStyleBackColor = true;
            // 
            // lblDesignVersion
            // 
            this.lblDesignVersion.AutoSize = true;
            this.lblDesignVersion.Location = new System.Drawing.Point(20, 23);
            this.lblDesignVersion.Name = "lblDesignVersion";
            this.lblDesignVersion.Size = new System.Drawing.Size(128, 12);
            this.lblDesignVersion.TabIndex = 174;
            this.lblDesignVersion.Text = "Hardware Version";
            // 
            // txtDesignVersion
            // 
            this.txtDesignVersion.Location = new System.Drawing.Point(180, 20);
            this.txtDesignVersion.Name = "txtDesignVersion";
            this.txtDesignVersion.Size = new System.Drawing.Size(120, 21);
            this.txtDesignVersion.TabIndex = 175;
            // 
            // lblDriverTypeNum
            // 
            this.lblDriverTypeNum.AutoSize = true;
            this.lblDriverTypeNum.Location = new System.Drawing.Point(20, 58);
            this.lblDriverTypeNum.Name = "lblDriverTypeNum";
            this.lblDriverTypeNum.Size = new System.Drawing.Size(104, 12);
            this.lblDriverTypeNum.TabIndex = 176;
            this.lblDriverTypeNum.Text = "Firmware Type";
            // 
            // txtDriverTypeNum
            // 
            this.txtDriverTypeNum.Location = new System.Drawing.Point(180, 55);
            this.txtDriverTypeNum.Name = "txtDriverTypeNum";
            this.txtDriverTypeNum.Size = new System.Drawing.Size(120, 21);
            this.txtDriverTypeNum.TabIndex = 177;
            // 
            // lblFirmwareSerialNum
            // 
            this.lblFirmwareSerialNum.AutoSize = true;
            this.lblFirmwareSerialNum.Location = new System.Drawing.Point(20, 93);
            this.lblFirmwareSerialNum.Name = "lblFirmwareSerialNum";
            this.lblFirmwareSerialNum.Size = new System.Drawing.Size(104, 12);
            this.lblFirmwareSerialNum.TabIndex = 178;
            this.lblFirmwareSerialNum.Text = "Serial Number";
            // 
            // txtFirmwareSerialNum
            // 
            this.txtFirmwareSerialNum.Location = new System.Drawing.Point(180, 90);
            this.txtFirmwareSerialNum.Name = "txtFirmwareSerialNum";
            this.txtFirmwareSerialNum.Size = new System.Drawing.Size(120, 21);
            this.txtFirmwareSerialNum.TabIndex = 179;
            // 
            // lblDriverVersion
            // 
            this.lblDriverVersion.AutoSize = true;
            this.lblDriverVersion.Location = new System.Drawing.Point(20, 128);
            this.lblDriverVersion.Name = "lblDriverVersion";
            this.lblDriverVersion.Size = new System.Drawing.Size(128, 12);
            this.lblDriverVersion.TabIndex = 180;
            this.lblDriverVersion.Text = "Firmware Version";
            // 
            // txtDriverVersion
            // 
            this.txtDriverVersion.Location = new System.Drawing.Point(180, 125);
            this.txtDriverVersion.Name = "txtDriverVersion";
            this.txtDriverVersion.Size = new System.Drawing.Size(120, 21);
            this.txtDriverVersion.TabIndex = 181;
            // 
            // lblMaxPower
            // 
            this.lblMaxPower.AutoSize = true;
            this.lblMaxPower.Location = new System.Drawing.Point(20, 163);
            this.lblMaxPower.Name = "lblMaxPower";
            this.lblMaxPower.Size = new System.Drawing.Size(104, 12);
            this.lblMaxPower.TabIndex = 182;
            this.lblMaxPower.Text = "Max Power (W)";
            // 
            // txtMaxPower
            // 
            this.txtMaxPower.Location = new System.Drawing.Point(180, 160);
            this.txtMaxPower.Name = "txtMaxPower";
            this.txtMaxPower.Size = new System.Drawing.Size(120, 21);
            this.txtMaxPower.TabIndex = 183;
            // 
            // lblMaxCurrent
            // 
            this.lblMaxCurrent.AutoSize = true;
            this.lblMaxCurrent.Location = new System.Drawing.Point(20, 198);
            this.lblMaxCurrent.Name = "lblMaxCurrent";
            this.lblMaxCurrent.Size = new System.Drawing.Size(128, 12);
            this.lblMaxCurrent.TabIndex = 184;
            this.lblMaxCurrent.Text = "Max Current (mA)";
            // 
            // txtMaxCurrent
            // 
            this.txtMaxCurrent.Location = new System.Drawing.Point(180, 195);
            this.txtMaxCurrent.Name = "txtMaxCurrent";
            this.txtMaxCurrent.Size = new System.Drawing.Size(120, 21);
            this.txtMaxCurrent.TabIndex = 185;
            // 
            // lblOutputChannelNum
            // 
            this.lblOutputChannelNum.AutoSize = true;
            this.lblOutputChannelNum.Location = new System.Drawing.Point(20, 233);
            this.lblOutputChannelNum.Name = "lblOutputChannelNum";
            this.lblOutputChannelNum.Size = new System.Drawing.Size(64, 12);
            this.lblOutputChannelNum.TabIndex = 186;
            this.lblOutputChannelNum.Text = "Channels";
            // 
            // txtOutputChannelNum
            // 
            this.txtOutputChannelNum.Location = new System.Drawing.Point(180, 230);
            this.txtOutputChannelNum.Name = "txtOutputChannelNum";
            this.txtOutputChannelNum.Size = new System.Drawing.Size(120, 21);
            this.txtOutputChannelNum.TabIndex = 187;
            // 
            // lblMinOutputCurrentRate
            // 
            this.lblMinOutputCurrentRate.AutoSize = true;
            this.lblMinOutputCurrentRate.Location = new System.Drawing.Point(20, 268);
            this.lblMinOutputCurrentRate.Name = "lblMinOutputCurrentRate";
            this.lblMinOutputCurrentRate.Size = new System.Drawing.Size(160, 12);
            this.lblMinOutputCurrentRate.TabIndex = 188;
            this.lblMinOutputCurrentRate.Text = "Min Current Rate (%)";
            // 
            // txtMinOutputCurrentRate
            // 
            this.txtMinOutputCurrentRate.Location = new System.Drawing.Point(180, 265);
            this.txtMinOutputCurrentRate.Name = "txtMinOutputCurrentRate";
            this.txtMinOutputCurrentRate.Size = new System.Drawing.Size(120, 21);
            this.txtMinOutputCurrentRate.TabIndex = 189;
            // 
            // btnReadDriverInfo
            // 
            this.btnReadDriverInfo.Location = new System.Drawing.Point(20, 320);
            this.btnReadDriverInfo.Name = "btnReadDriverInfo";
            this.btnReadDriverInfo.Size = new System.Drawing.Size(100, 28);
            this.btnReadDriverInfo.TabIndex = 190;
            this.btnReadDriverInfo.Text = "Read";
            this.btnReadDriverInfo.UseVisualStyleBackColor = true;
            this.btnReadDriverInfo.Click += new System.EventHandler(this.ReadDriverInfo);
            // 
            // btnWriteDriverInfo
            // 
            this.btnWriteDriverInfo.Location = new System.Drawing.Point(130, 320);
            this.btnWriteDriverInfo.Name = "btnWriteDriverInfo";
            this.btnWriteDriverInfo.Size = new System.Drawing.Size(100, 28);
            this.btnWriteDriverInfo.TabIndex = 191;
            this.btnWriteDriverInfo.Text = "Write";
            this.btnWriteDriverInfo.UseVisualStyleBackColor = true;
            this.btnWriteDriverInfo.Click += new System.EventHandler(this.WriteDriverInfo);
            // 
            // deviceContextMenuStrip
            // 
            this.deviceContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.deviceContextMenuStrip.Name = "deviceContextMenuStrip";
            this.deviceContextMenuStrip.Size = new System.Drawing.Size(113, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // DaliDeviceInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DaliParameterTabControl);
            this.Name = "DaliDeviceInfoPanel";
            this.Size = new System.Drawing.Size(725, 560);
            this.DaliParameterTabControl.ResumeLayout(false);
            this.tp_Control.ResumeLayout(false);
            this.tp_Control.PerformLayout();
            this.tp_Scene.ResumeLayout(false);
            this.tp_Scene.PerformLayout();
            this.tp_Group.ResumeLayout(false);
            this.tp_Group.PerformLayout();
            this.tp_Parameter.ResumeLayout(false);
            this.tp_Parameter.PerformLayout();
            this.tcGroupBox.ResumeLayout(false);
            this.tcGroupBox.PerformLayout();
            this.tp_Current.ResumeLayout(false);
            this.tp_Current.PerformLayout();
            this.tp_Clo.ResumeLayout(false);
            this.tp_Clo.PerformLayout();
            this.DriverInfoTabPanel.ResumeLayout(false);
            this.DriverInfoTabPanel.PerformLayout();
            this.deviceContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl DaliParameterTabControl;
        private System.Windows.Forms.TabPage tp_Control;
        private System.Windows.Forms.Button offButton;
        private System.Windows.Forms.Button minButton;
        private ElriMex.Controls.PolygonButton upButton;
        private ElriMex.Controls.PolygonButton downButton;
        private System.Windows.Forms.Label levelLabel;
        private ElriMex.Controls.CustomSilder daliDimmingSilder;
        private System.Windows.Forms.CheckBox levelDimmingCheckBox;
        private System.Windows.Forms.Label ctLabel;
        private ElriMex.Controls.CustomSilder ctAdjustSlider;
        private System.Windows.Forms.CheckBox ctMirekcheckBox;
        private System.Windows.Forms.Label deviceInfoLabel;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.CheckBox deleteCheckBox;
        private System.Windows.Forms.Button firmwareUpdateButton;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TabPage tp_Scene;
        private System.Windows.Forms.CheckBox sceneCheckBox0;
        private System.Windows.Forms.ComboBox sceneComboBox0;
        private System.Windows.Forms.CheckBox sceneCheckBox1;
        private System.Windows.Forms.ComboBox sceneComboBox1;
        private System.Windows.Forms.CheckBox sceneCheckBox2;
        private System.Windows.Forms.ComboBox sceneComboBox2;
        private System.Windows.Forms.CheckBox sceneCheckBox3;
        private System.Windows.Forms.ComboBox sceneComboBox3;
        private System.Windows.Forms.CheckBox sceneCheckBox4;
        private System.Windows.Forms.ComboBox sceneComboBox4;
        private System.Windows.Forms.CheckBox sceneCheckBox5;
        private System.Windows.Forms.ComboBox sceneComboBox5;
        private System.Windows.Forms.CheckBox sceneCheckBox6;
        private System.Windows.Forms.ComboBox sceneComboBox6;
        private System.Windows.Forms.CheckBox sceneCheckBox7;
        private System.Windows.Forms.ComboBox sceneComboBox7;
        private System.Windows.Forms.CheckBox sceneCheckBox8;
        private System.Windows.Forms.ComboBox sceneComboBox8;
        private System.Windows.Forms.CheckBox sceneCheckBox9;
        private System.Windows.Forms.ComboBox sceneComboBox9;
        private System.Windows.Forms.CheckBox sceneCheckBox10;
        private System.Windows.Forms.ComboBox sceneComboBox10;
        private System.Windows.Forms.CheckBox sceneCheckBox11;
        private System.Windows.Forms.ComboBox sceneComboBox11;
        private System.Windows.Forms.CheckBox sceneCheckBox12;
        private System.Windows.Forms.ComboBox sceneComboBox12;
        private System.Windows.Forms.CheckBox sceneCheckBox13;
        private System.Windows.Forms.ComboBox sceneComboBox13;
        private System.Windows.Forms.CheckBox sceneCheckBox14;
        private System.Windows.Forms.ComboBox sceneComboBox14;
        private System.Windows.Forms.CheckBox sceneCheckBox15;
        private System.Windows.Forms.ComboBox sceneComboBox15;
        private System.Windows.Forms.Button sceneReadButton;
        private System.Windows.Forms.Button sceneSaveButton;
        private System.Windows.Forms.TabPage tp_Group;
        private System.Windows.Forms.CheckBox groupCheckBox0;
        private System.Windows.Forms.CheckBox groupCheckBox1;
        private System.Windows.Forms.CheckBox groupCheckBox2;
        private System.Windows.Forms.CheckBox groupCheckBox3;
        private System.Windows.Forms.CheckBox groupCheckBox4;
        private System.Windows.Forms.CheckBox groupCheckBox5;
        private System.Windows.Forms.CheckBox groupCheckBox6;
        private System.Windows.Forms.CheckBox groupCheckBox7;
        private System.Windows.Forms.CheckBox groupCheckBox8;
        private System.Windows.Forms.CheckBox groupCheckBox9;
        private System.Windows.Forms.CheckBox groupCheckBox10;
        private System.Windows.Forms.CheckBox groupCheckBox11;
        private System.Windows.Forms.CheckBox groupCheckBox12;
        private System.Windows.Forms.CheckBox groupCheckBox13;
        private System.Windows.Forms.CheckBox groupCheckBox14;
        private System.Windows.Forms.CheckBox groupCheckBox15;
        private System.Windows.Forms.Button groupReadButton;
        private System.Windows.Forms.Button groupSaveButton;
        private System.Windows.Forms.TabPage tp_Parameter;
        private System.Windows.Forms.Label maxLevelLabel;
        private System.Windows.Forms.ComboBox maxLevelcomboBox;
        private System.Windows.Forms.Label minLevelLabel;
        private System.Windows.Forms.ComboBox minLevelComboBox;
        private System.Windows.Forms.Label powerOnLabel;
        private System.Windows.Forms.ComboBox powerOnComboBox;
        private System.Windows.Forms.Label systemFailLevelLabel;
        private System.Windows.Forms.ComboBox systemFailLevelcomboBox;
        private System.Windows.Forms.Label fadeTimeLabel;
        private System.Windows.Forms.ComboBox fadeTImecomboBox;
        private System.Windows.Forms.Label fadeRateLabel;
        private System.Windows.Forms.ComboBox fadeRatecomboBox;
        private System.Windows.Forms.Label dimmingCurveLabel;
        private System.Windows.Forms.ComboBox dimmingCurveComboBox;
        private System.Windows.Forms.Label fastFadeTimeLabel;
        private System.Windows.Forms.ComboBox cbFastFadeTime;
        private System.Windows.Forms.GroupBox tcGroupBox;
        private System.Windows.Forms.CheckBox physicalWarmCheckBox;
        private System.Windows.Forms.TextBox PhysicalWarmTextBox;
        private System.Windows.Forms.CheckBox physicalCoolCheckBox;
        private System.Windows.Forms.TextBox PhysicalCoolTextBox;
        private System.Windows.Forms.CheckBox warmestCheckBox;
        private System.Windows.Forms.TextBox warmestTextBox;
        private System.Windows.Forms.CheckBox coolesetCheckBox;
        private System.Windows.Forms.TextBox coolestTextBox;
        private System.Windows.Forms.CheckBox powerOnTCCheckBox;
        private System.Windows.Forms.TextBox powerONTCTextBox;
        private System.Windows.Forms.CheckBox systemTCFailCheckBox;
        private System.Windows.Forms.TextBox systemFailTCTextBox;
        private System.Windows.Forms.Button parameterReadButton;
        private System.Windows.Forms.Button parameterSaveButton;
        private System.Windows.Forms.TabPage tp_Current;
        private System.Windows.Forms.Label currentLabel1;
        private System.Windows.Forms.TextBox currentTextBox1;
        private System.Windows.Forms.Label currentLabel2;
        private System.Windows.Forms.TextBox currentTextBox2;
        private System.Windows.Forms.Label currentLabel3;
        private System.Windows.Forms.TextBox currentTextBox3;
        private System.Windows.Forms.Label currentLabel4;
        private System.Windows.Forms.TextBox currentTextBox4;
        private System.Windows.Forms.Label busPowerSupplyLabel;
        private System.Windows.Forms.ComboBox cmb_DaliBusPowerSupplyState;
        private System.Windows.Forms.Button saveCurrentButton;
        private System.Windows.Forms.TabPage tp_Clo;
        private System.Windows.Forms.RadioButton rbCLOEnable;
        private System.Windows.Forms.RadioButton rbCLODisable;
        private System.Windows.Forms.Label setModuleLabel;
        private System.Windows.Forms.TextBox txtSetModule;
        private System.Windows.Forms.Label cloLevelLabel1;
        private System.Windows.Forms.Label cloHourLabel1;
        private System.Windows.Forms.Label cloLevelLabel2;
        private System.Windows.Forms.Label cloHourLabel2;
        private System.Windows.Forms.Label cloLabel1;
        private System.Windows.Forms.TextBox txtCLOLev1;
        private System.Windows.Forms.TextBox txtCLOHour1;
        private System.Windows.Forms.Label cloLabel2;
        private System.Windows.Forms.TextBox txtCLOLev2;
        private System.Windows.Forms.TextBox txtCLOHour2;
        private System.Windows.Forms.Label cloLabel3;
        private System.Windows.Forms.TextBox txtCLOLev3;
        private System.Windows.Forms.TextBox txtCLOHour3;
        private System.Windows.Forms.Label cloLabel4;
        private System.Windows.Forms.TextBox txtCLOLev4;
        private System.Windows.Forms.TextBox txtCLOHour4;
        private System.Windows.Forms.Label cloLabel5;
        private System.Windows.Forms.TextBox txtCLOLev5;
        private System.Windows.Forms.TextBox txtCLOHour5;
        private System.Windows.Forms.Label cloLabel6;
        private System.Windows.Forms.TextBox txtCLOLev6;
        private System.Windows.Forms.TextBox txtCLOHour6;
        private System.Windows.Forms.Label cloLabel7;
        private System.Windows.Forms.TextBox txtCLOLev7;
        private System.Windows.Forms.TextBox txtCLOHour7;
        private System.Windows.Forms.Label cloLabel8;
        private System.Windows.Forms.TextBox txtCLOLev8;
        private System.Windows.Forms.TextBox txtCLOHour8;
        private System.Windows.Forms.Label cloLabel9;
        private System.Windows.Forms.TextBox txtCLOLev9;
        private System.Windows.Forms.TextBox txtCLOHour9;
        private System.Windows.Forms.Label cloLabel10;
        private System.Windows.Forms.TextBox txtCLOLev10;
        private System.Windows.Forms.TextBox txtCLOHour10;
        private System.Windows.Forms.Label cloLabel11;
        private System.Windows.Forms.TextBox txtCLOLev11;
        private System.Windows.Forms.TextBox txtCLOHour11;
        private System.Windows.Forms.Label cloLabel12;
        private System.Windows.Forms.TextBox txtCLOLev12;
        private System.Windows.Forms.TextBox txtCLOHour12;
        private System.Windows.Forms.Label cloLabel13;
        private System.Windows.Forms.TextBox txtCLOLev13;
        private System.Windows.Forms.TextBox txtCLOHour13;
        private System.Windows.Forms.Label cloLabel14;
        private System.Windows.Forms.TextBox txtCLOLev14;
        private System.Windows.Forms.TextBox txtCLOHour14;
        private System.Windows.Forms.Label cloLabel15;
        private System.Windows.Forms.TextBox txtCLOLev15;
        private System.Windows.Forms.TextBox txtCLOHour15;
        private System.Windows.Forms.Label cloLabel16;
        private System.Windows.Forms.TextBox txtCLOLev16;
        private System.Windows.Forms.TextBox txtCLOHour16;
        private ElriMex.Controls.CLOLine pbCLO;
        private System.Windows.Forms.TabPage DriverInfoTabPanel;
        private System.Windows.Forms.Label lblDesignVersion;
        private System.Windows.Forms.TextBox txtDesignVersion;
        private System.Windows.Forms.Label lblDriverTypeNum;
        private System.Windows.Forms.TextBox txtDriverTypeNum;
        private System.Windows.Forms.Label lblFirmwareSerialNum;
        private System.Windows.Forms.TextBox txtFirmwareSerialNum;
        private System.Windows.Forms.Label lblDriverVersion;
        private System.Windows.Forms.TextBox txtDriverVersion;
        private System.Windows.Forms.Label lblMaxPower;
        private System.Windows.Forms.TextBox txtMaxPower;
        private System.Windows.Forms.Label lblMaxCurrent;
        private System.Windows.Forms.TextBox txtMaxCurrent;
        private System.Windows.Forms.Label lblOutputChannelNum;
        private System.Windows.Forms.TextBox txtOutputChannelNum;
        private System.Windows.Forms.Label lblMinOutputCurrentRate;
        private System.Windows.Forms.TextBox txtMinOutputCurrentRate;
        private System.Windows.Forms.Button btnReadDriverInfo;
        private System.Windows.Forms.Button btnWriteDriverInfo;
        private System.Windows.Forms.ContextMenuStrip deviceContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
    }
}

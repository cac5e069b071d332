/*
 * Shows one DMX/RDM device as a tabbed user control and turns its controls into device writes and
 * DMX512 output. Reading runs the protocol's read method on a delegate thread behind a modal
 * progress form. Its callback then clears and refills four flow panels, adding only the rows the
 * device reported. Saving walks those same rows and validates their text. Valid values go into the
 * shared DmxRdmDeviceParameter, and the matching protocol write methods are queued for
 * WriteAllParameter. A background thread runs for the life of the process, building a DMX512 frame
 * from eight sliders and resending it. The startAddress, disableSend and handleAction fields are
 * shared between the UI thread and that worker.
 */
namespace SmartKeyTool
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    using SmartKeyTool.ProtocolHandle;

    /// <summary>
    ///  Dmx Device设备面板
    /// </summary>
    public partial class DmxDevicePanel : DeviceInfoPanelControl
    {
        #region 常量定义

        /// <summary>
        /// The MAX current channel number of the device 
        /// </summary>
        private const int MAX_CURRENT_CH_NUM = 4;

        /// <summary>
        /// The hold text string 
        /// </summary>
        private const string HOLD = "Hold";

        /// <summary>
        ///  The minimum value for the device dimming level
        /// </summary>
        private const double DIM_LEVEL_MIN = 0.1;

        /// <summary>
        ///  The maximum value for the device dimming level
        /// </summary>
        private const double DIM_LEVEL_MAX = 100.0;

        /// <summary>
        ///  The scale for the device dimming level
        /// </summary>
        private const double DIM_SCALE = 0.1;

        /// <summary>
        ///  The minimum value for the device level
        /// </summary>
        private const int LEVEL_MIN = 0;

        /// <summary>
        ///  The maximum value for the device level
        /// </summary>
        private const int LEVEL_MAX = 255;

        /// <summary>
        ///  The scale for the device level
        /// </summary>
        private const int LEVEL_STEP = 1;

        /// <summary>
        /// The MIN value of the VBus
        /// </summary>
        private const int MinVBusVoltage = 30;

        /// <summary>
        /// The MAX value of the VBus
        /// </summary>
        private const int MaxVBusVoltage = 60;

        #endregion

        /// <summary>
        /// 操作状态的枚举值
        /// </summary>
        private enum HandleAction
        {
            /// <summary>
            /// The dmx device panel ready to active 
            /// and  no action is executing
            /// </summary>
            HandleIdle,

            /// <summary>
            /// The operation is handling RDM 
            /// </summary>
            HandleRDM,

            /// <summary>
            /// The operation is handling DMX512
            /// </summary>
            HandleDmx512
        }

        /// <summary>
        /// RDM Dmx设备的属性
        /// </summary>
        private DmxRdmDeviceParameter dmxRdmDeviceParameter = new DmxRdmDeviceParameter(new byte[] { 255, 255, 255, 255, 255, 255 });

        /// <summary>
        /// Dmx 512或者RDM协议的通信接口
        /// </summary>
        private DmxRdmProtocolImplement dmxRdmProtocolImplement = null;

        /// <summary>
        /// 状态显示的回调函数
        /// </summary>
        private Action<string> updateStatusFunc;

        /// <summary>
        /// 调光输出控制控件的集合
        /// </summary>
        private Dictionary<ElriMex.Controls.CustomSilder, Label> dimmingDictionary = new Dictionary<ElriMex.Controls.CustomSilder, Label>();

        /// <summary>
        /// 当前的通道电流容器
        /// </summary>
        private TableLayoutPanel[] currentLayoutPanel;

        /// <summary>
        /// 当前的通道电流输入
        /// </summary>
        private TextBox[] currentTextBox;

        /// <summary>
        /// 曲线选择控件
        /// </summary>
        private ComboBox curveComboBox;

        /// <summary>
        /// 是否开始调光的标志
        /// </summary>
        private bool startDimming = false;

        /// <summary>
        /// 是否正在发射调光信息
        /// </summary>
        private bool sendDimming = false;

        /// <summary>
        /// 用户正在进行的操作
        /// </summary>
        private HandleAction handleAction = HandleAction.HandleIdle;

        /// <summary>
        /// 起始地址
        /// </summary>
        private int startAddress = 1;

        /// <summary>
        /// 关闭发送调光信息的标志
        /// </summary>
        private bool disableSend = false;

        #region 色温参数的设定

        /// <summary>
        /// Initializes a new instance of the DmxDevicePanel class.
        /// Dmx控制面板的构造函数
        /// </summary>
        /// <param name="dmxRdmProtocolImplement">
        /// Dmx512或者RDM协议的对象接口
        /// </param>
        /// <param name="updateStatusFunc">
        /// 更新状态的回调函数
        /// </param>
        public DmxDevicePanel(DmxRdmProtocolImplement dmxRdmProtocolImplement, Action<string> updateStatusFunc = null)
        {
            // Must run first: every control field used below is created here, and the dimming
            // thread started at the end reads them.
            this.InitializeComponent();
            // Outer Kelvin bounds for the physical CCT pair in PushCCTProfile and CCTTextChange;
            // the logical pair is then checked against the physical values, so 1500..6700 bounds
            // both.
            this.CoolestCCT = 6700;
            this.WarmestCCT = 1500;
            // Stored before any read or write; every Push method enqueues a method bound to this
            // object, and the dimming thread calls it continuously.
            this.dmxRdmProtocolImplement = dmxRdmProtocolImplement;
            this.updateStatusFunc = updateStatusFunc;

            // 清空选项内容
            this.dmxTabControl.Controls.Clear();

            // 添加dimming选项
            this.dmxTabControl.Controls.Add(this.dimmingTabPage);

            // 生成调光控制控件的词典
            this.dimmingDictionary.Add(this.ch1DimmingSilder, this.percentLabel1);
            this.dimmingDictionary.Add(this.ch2DimmingSilder, this.percentLabel2);
            this.dimmingDictionary.Add(this.ch3DimmingSilder, this.percentLabel3);
            this.dimmingDictionary.Add(this.ch4DimmingSilder, this.percentLabel4);
            this.dimmingDictionary.Add(this.ch5DimmingSilder, this.percentLabel5);
            this.dimmingDictionary.Add(this.ch6DimmingSilder, this.percentLabel6);
            this.dimmingDictionary.Add(this.ch7DimmingSilder, this.percentLabel7);
            // The dimming thread gives each slider the address startAddress plus its position in
            // this dictionary's enumeration. SendDimmingValue finds a slider's label by scanning
            // the dictionary, so every slider must be added here.
            this.dimmingDictionary.Add(this.ch8DimmingSilder, this.percentLabel8);

            // 初始化通道调光控件
            this.InitDimmingControl();

            // 输出调光曲线
            this.dimmingCurveComboBox.Items.Add("Gamma");
            // Index 0 is Gamma and 1 is Linear, as tested in DimmingThread and SendDimmingValue.
            // The designer hides this combo and no selection is made here, so SelectedIndex stays
            // -1 and the linear branch is the one taken.
            this.dimmingCurveComboBox.Items.Add("Linear");

            // 初始化输出电流控件
            this.currentLayoutPanel = new TableLayoutPanel[4] { this.ch1CurrentTableLayoutPanel, this.ch2CurrentTableLayoutPanel, this.ch3CurrentTableLayoutPanel, this.ch4CurrentTableLayoutPanel };
            // Index i of both arrays is channel i+1. UpdateLeftDPanelContent and
            // PushCurrentSetting index them in step with the device's Current array, so they hold
            // four entries to match MAX_CURRENT_CH_NUM.
            this.currentTextBox = new TextBox[4] { this.ch1CurrentTextBox, this.ch2CurrentTextBox, this.ch3CurrentTextBox, this.ch4CurrentTextBox };

            // 初始化最小亮度设置
            this.InitLevelUpDown(this.minLevelDomainUpDown);
            // Fills the VBus list before any read so that UpdateMinVBus can select by index.
            this.InitMinVBusVol();

            // 设置TextChanged时修改字体为红色
            this.failureLevelComboBox.TextChanged += this.FailureTextChange;
            // Wired here rather than in the designer. Both failure combos share one handler, which
            // recolours whichever entry is out of range while the user types.
            this.failureCTComboBox.TextChanged += this.FailureTextChange;

            // The designer places every row in the flow panels. Emptying three of them here means
            // no device field shows until a read adds back the supported rows. CheckControlVisible
            // tests panel membership, so no Push method writes these fields either.
            this.ClearLayOutPanelPanel(this.rightUFlowLayoutPanel);
            this.ClearLayOutPanelPanel(this.rightDFlowLayoutPanel);
            this.ClearLayOutPanelPanel(this.leftDFlowLayoutPanel);

            // 启动调光线程
            Thread dimmingThread = new Thread(this.DimmingThread)
                                       {
                                           IsBackground = true
                                       };
            // Started last, after the dictionary is filled, because the thread enumerates it
            // straight away. As a background thread with no exit from its loop, it ends only when
            // the process does.
            dimmingThread.Start();
        }

        /// <summary>
        /// Gets or sets the CoolestCCT of the devicePanel
        /// 获取或设置设备的最冷色温
        /// </summary>
        private int CoolestCCT { get; set; }

        /// <summary>
        /// Gets or sets the WarmestCCT of the devicePanel
        /// 获取或设置设备的最暖色温
        /// </summary>
        private int WarmestCCT { get; set; }
        #endregion

        #region 工作线程

        /// <summary>
        /// The Dimming thread for updating the dimming values
        /// 不断更新调光值的线程
        /// </summary>
        private void DimmingThread()
        {
            // Counts down idle passes; at zero the frame is sent even when nothing changed, so the
            // output is refreshed about every ten 20 ms sleeps.
            int sendCounter = 0;
            while (true)
            {
                try
                {
                    int channel = 0;
                    int startAddress;
                    System.Windows.Forms.Label dimmingLabel = null;

                    // Copied into a local so one pass works from one start address even if the
                    // up-down control changes it meanwhile; the loop below overwrites it per
                    // channel.
                    startAddress = this.startAddress;

                    // Set by UpdateFirmware for as long as the firmware dialog is open, so no
                    // DMX512 frames go out during a download.
                    if (this.disableSend)
                    {
                        Thread.Sleep(20);
                        continue;
                    }

                    // The panel's Enabled state also pauses output; UpdatePanelContent sets it
                    // back to true after a read.
                    if (!this.Enabled)
                    {
                        Thread.Sleep(20);
                        continue;
                    }

                    // 检查是否有数据更新必须发送
                    bool changeFlag = false;

                    // One pass covers all eight sliders. Each slider's level is compared with what
                    // the protocol object already holds for its address, and then written into the
                    // frame.
                    foreach (var v in this.dimmingDictionary)
                    {
                        // 调光控件
                        ElriMex.Controls.CustomSilder dimmingControl = v.Key;
                        dimmingLabel = v.Value;
                        // InitDimmingControl sets the slider range to 0..1000, so dividing by 10
                        // gives a percent with one decimal; for example 505 becomes 50.5.
                        double dimmingLevel = dimmingControl.Value / 10.0;
                        // Consecutive addresses from the start address: with start 10, the sliders
                        // map to 10 through 17.
                        startAddress = this.startAddress + channel;
                        channel++;

                        // 调光值预处理
                        int level8Bit = this.dimmingCurveComboBox.SelectedIndex == 0 ? SmartKeyTool.Dimming.DimmingValue.GetGamma8BitValue(dimmingLevel) : SmartKeyTool.Dimming.DimmingValue.Get8BitLinearValue(dimmingLevel);

                        // Invoke blocks until the UI thread has run the lambda, so the captured
                        // label is still this iteration's. The label shows the 8-bit output value,
                        // not a percent.
                        this.Invoke(new Action(() => dimmingLabel.Text = level8Bit.ToString()));

                        // 当前数值与发送数值不同时必须发送
                        if (this.dmxRdmProtocolImplement.GetDmx512ChannelLevel(startAddress) != (byte)level8Bit)
                        {
                            changeFlag = true;
                        }

                        // 合成发射帧
                        this.dmxRdmProtocolImplement.BuildDmx512DimmingFrame(startAddress, new[] { (byte)level8Bit });
                    }

                    // Sends immediately whenever any channel differs, without sleeping, so while a
                    // slider moves frames go out as fast as the loop can build them.
                    if (changeFlag || sendCounter == 0)
                    {
                        this.dmxRdmProtocolImplement.SendDmx512DimmingFrame();
                        sendCounter = 10;
                    }
                    else
                    {
                        // Nothing changed: wait 20 ms and count down toward the next forced
                        // resend.
                        Thread.Sleep(20);
                        sendCounter--;
                    }
                }
                catch (Exception)
                {
                    // Without a window (another bus's panel is shown) Invoke throws here.
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// Initial lebel domain crontrol
        /// </summary>
        /// <param name="levelUpDowm">level up down </param>
        private void InitLevelUpDown(DomainUpDown levelUpDowm)
        {
            levelUpDowm.Items.Clear();
            // Builds the list from 100.0 down in 0.1 steps while the running value stays at or
            // above 0.1. Each entry is formatted "0.0", which matches the string
            // UpdateRightUPanelContent uses to select an item.
            for (double value = DIM_LEVEL_MAX; value >= DIM_LEVEL_MIN;)
            {
                levelUpDowm.Items.Add(value.ToString("0.0"));
                value -= DIM_LEVEL_MIN;
            }

            // The last item is the smallest level, so a fresh control shows the minimum.
            levelUpDowm.SelectedIndex = levelUpDowm.Items.Count - 1;
        }

        /// <summary>
        /// Initial min VBus voltage
        /// </summary>
        private void InitMinVBusVol()
        {
            this.du_MinVBusVoltage.Items.Clear();
            // Items run from 60 down to 30, one volt apart, so a voltage v sits at index 60 - v.
            for (int i = MaxVBusVoltage; i >= MinVBusVoltage; i--)
            {
                this.du_MinVBusVoltage.Items.Add(i);
            }

            // Index 60 - 30 = 30 is the last item, selecting 30 V as the default.
            this.du_MinVBusVoltage.SelectedIndex = MaxVBusVoltage - MinVBusVoltage;
        }

        /// <summary>
        /// 初始化调光控件
        /// </summary>
        private void InitDimmingControl()
        {
            foreach (var v in this.dimmingDictionary)
            {
                // Placeholder text until the dimming thread writes the first 8-bit value into each
                // label.
                v.Value.Text = "0%";
                ElriMex.Controls.CustomSilder dimmingControl = v.Key;
                // Range 0..1000 gives 0.1 % per step once divided by 10. Starting at 1000 means
                // every channel begins at full level on the first frame.
                dimmingControl.Maximum = 1000;
                dimmingControl.Value = 1000;
            }
        }

        #endregion



        #region 私有成员函数

        /// <summary>
        /// The send all parameter function
        /// </summary>
        /// <param name="ir">  the async result</param>
        private void SaveAllParameterCallback(IAsyncResult ir)
        {
            try
            {
                // The callback receives only IAsyncResult; casting to AsyncResult recovers the
                // delegate that BeginInvoke started, so that EndInvoke can be called on it.
                var result = (System.Runtime.Remoting.Messaging.AsyncResult)ir;
                var writedelegate = (Action<DmxRdmDeviceParameter, Queue<Action<DmxRdmDeviceParameter>>>)result.AsyncDelegate;
                // EndInvoke rethrows any exception raised inside WriteAllParameter, which sends
                // control to the catch below.
                writedelegate.EndInvoke(ir);
                var form = (ProgressForm)ir.AsyncState;
                // The callback runs on a worker thread, so status updates go through Invoke to the
                // UI thread. AsyncState is the ProgressForm passed to BeginInvoke.
                this.Invoke(new Action(() => { if (this.updateStatusFunc != null) { this.updateStatusFunc(form.LabelText + " Success"); } }));
            }
            catch (Exception ex)
            {
                var form = (ProgressForm)ir.AsyncState;
                this.Invoke(new Action(() =>
                {
                    if (this.updateStatusFunc != null)
                    {
                        if (ex.Message != null)
                        {
                            this.updateStatusFunc(form.LabelText + " Error: " + ex.Message);
                        }
                        else
                        {
                            this.updateStatusFunc(form.LabelText + " Error");
                        }
                    }
                    // Shown even when no status callback was supplied, so a failed write is always
                    // reported.
                    MessageBox.Show(form.LabelText + " Error", "Error");
                }));
            }
            finally
            {
                // Runs after success and failure alike, redrawing every row from the parameter
                // object as it stands after the write attempt.
                this.Invoke(new Action(this.UpdatePanelContent));

                var form = (ProgressForm)ir.AsyncState;
                // Closing the form ends the ShowDialog call that SaveAllParameter is blocked in.
                if (form != null)
                {
                    this.Invoke(new Action<Form>((Form frm) => { if (frm != null) { frm.Close(); } }), form);
                }

                // Undoes the timer stop made by DisablePanelFunction before the write started.
                Action resetdmx512 = new Action(() =>
                {
                    this.dmx512Timer.Enabled = true;
                });
                this.Invoke(resetdmx512);
            }
        }

        /// <summary>
        /// The save dimming parameter finish call back
        /// </summary>
        /// <param name="ir"> the async result</param>
        private void DimmingDmx512Finish(IAsyncResult ir)
        {
            try
            {
                // Same delegate recovery as the other callbacks, but for a parameterless Action.
                var result = (System.Runtime.Remoting.Messaging.AsyncResult)ir;
                var writedelegate = (Action)result.AsyncDelegate;
                writedelegate.EndInvoke(ir);
                Action resetdmx512 = new Action(() =>
                {
                    // Leaves the timer off if an RDM operation took over while the send was
                    // running.
                    if (this.handleAction != HandleAction.HandleRDM)
                    {
                        this.dmx512Timer.Enabled = true;
                    }
                });
                this.Invoke(resetdmx512);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Cleared even on failure, so SendDimmingValue can start the timer again on the
                // next slider change.
                this.sendDimming = false;
            }
        }

        /// <summary>
        /// A new parameter will be read, clear all the before content
        /// </summary>
        /// <param name="flowlayoutPanel"> container </param>
        private void ClearLayOutPanelPanel(FlowLayoutPanel flowlayoutPanel)
        {
            // Rows are hidden before removal; EnableLayOutPanelPanel makes visible again only the
            // rows an Update method adds back.
            foreach (Control control in flowlayoutPanel.Controls)
            {
                if (control is TableLayoutPanel)
                {
                    (control as TableLayoutPanel).Visible = false;
                }
            }

            // Controls.Clear detaches the rows but does not dispose them. The row fields stay
            // valid and can be added again on the next read.
            flowlayoutPanel.Controls.Clear();
        }

        /// <summary>
        /// A new parameter will be read, show all the new content
        /// </summary>
        /// <param name="flowlayoutPanel"> container </param>
        private void EnableLayOutPanelPanel(FlowLayoutPanel flowlayoutPanel)
        {
            // Re-shows and re-enables only the rows now inside the panel, and resets their margin
            // to match the designer's compact spacing.
            foreach (Control control in flowlayoutPanel.Controls)
            {
                if (control is TableLayoutPanel)
                {
                    (control as TableLayoutPanel).Visible = true;
                    (control as TableLayoutPanel).Enabled = true;
                    (control as TableLayoutPanel).Margin = new Padding(3, 0, 3, 0);
                }
            }
        }

        /// <summary>
        /// A new parameter will be read,Initial the rightU FlowLayoutPanel
        /// </summary>
        private void UpdateRightUPanelContent()
        {
            // The order of the Add calls below is the top-to-bottom order of the rows.
            this.ClearLayOutPanelPanel(this.rightUFlowLayoutPanel);

            // A null description list means the device reported no personalities, so that row is
            // left out and PushPersonality skips it.
            if (this.dmxRdmDeviceParameter.PersonalityDescription != null)
            {
                this.rightUFlowLayoutPanel.Controls.Add(this.personalityTableLayoutPanel);
                this.personalityComboBox.Items.Clear();
                foreach (var v in this.dmxRdmDeviceParameter.PersonalityDescription)
                {
                    this.personalityComboBox.Items.Add(v);
                }
            }

            // The start address and label rows are always shown; PushDmxStartAddressParameter and
            // PushDeviceLabelParameter run on every save.
            this.rightUFlowLayoutPanel.Controls.Add(this.dmxAddresstableLayoutPanel);
            this.dmxStartAddressTextBox.Text = string.Format("{0:d}", this.dmxRdmDeviceParameter.DmxStartAddress);

            this.rightUFlowLayoutPanel.Controls.Add(this.deviceLabelTableLayoutPanel);
            this.deviceLabelTextBox.Text = this.dmxRdmDeviceParameter.DeviceLabel;

            this.rightUFlowLayoutPanel.Controls.Add(this.curveTableLayoutPanel);

            // A negative MinLevel is treated as "not reported" and hides the row. BitControl and
            // NTCValue below use the same rule.
            if (!(this.dmxRdmDeviceParameter.MinLevel < 0.0))
            {
                // display min level
                this.rightUFlowLayoutPanel.Controls.Add(this.minLevelTableLayoutPanel);
                string value = this.dmxRdmDeviceParameter.MinLevelPercent.ToString("0.0");
                this.minLevelDomainUpDown.SelectedItem = value;
            }

            if (!(this.dmxRdmDeviceParameter.BitControl < 0.0))
            {
                // display bit control
                this.rightUFlowLayoutPanel.Controls.Add(this.bitCtrlTableLayoutPanel);
                // A stored 0 selects "16 Bit" (index 0); any other value selects "8 Bit".
                if (this.dmxRdmDeviceParameter.BitControl == 0)
                {
                    this.bitControlComboBox.SelectedIndex = 0;
                }
                else
                {
                    this.bitControlComboBox.SelectedIndex = 1;
                }
            }

            if (!(this.dmxRdmDeviceParameter.NTCValue < 0.0))
            {
                this.rightUFlowLayoutPanel.Controls.Add(this.ntcTableLayoutPanel);
                // The designer limits this control to 25..125, and assigning Value outside that
                // range throws. The throw inside the read callback's Invoke is caught there and
                // reported as a read error.
                this.ntcNumericUpDown.Value = this.dmxRdmDeviceParameter.NTCValue;
                this.ntcNumericUpDown.Text = this.dmxRdmDeviceParameter.NTCValue.ToString();
            }

            // The curve row was added above regardless; this call fills it or disables it.
            this.UpdateCurveCombox();

            // Must follow all Adds, since only rows already in the panel are made visible.
            this.EnableLayOutPanelPanel(this.rightUFlowLayoutPanel);

            if (this.dmxRdmDeviceParameter.PersonalityDescription != null)
            {
                // Done last because the change fires personalityComboBox_SelectedIndexChanged,
                // which rebuilds the lower panels from this text. CurrentPersonality is 1-based,
                // so personality 2 selects description index 1.
                this.personalityComboBox.SelectedItem =
                    this.dmxRdmDeviceParameter.PersonalityDescription[this.dmxRdmDeviceParameter.CurrentPersonality - 1];
            }
        }

        /// <summary>
        ///  A new parameter will be read, and update lebel crontrol's context
        /// </summary>
        private void UpdateSensorValue()
        {
            this.sensorListView.Items.Clear();
            // The sensor tab is added only once and never removed here. SetPanelParameter drops it
            // when it rebuilds the tabs for another device.
            if (this.dmxRdmDeviceParameter.RdmSensorArray != null)
            {
                if (!this.dmxTabControl.Controls.Contains(this.sensorTabPage))
                {
                    // 添加sensor选项
                    this.dmxTabControl.Controls.Add(this.sensorTabPage);
                }
            }

            // The list was already cleared above, so a device without sensors shows an empty list.
            if (this.dmxRdmDeviceParameter.RdmSensorArray == null)
            {
                return;
            }

            // 处理Sensor
            foreach (var sensor in this.dmxRdmDeviceParameter.RdmSensorArray)
            {
                ListViewItem item = new ListViewItem();
                // Null slots in the sensor array are skipped, so the list can hold fewer rows than
                // the array has entries.
                if (sensor == null)
                {
                    continue;
                }

                item.Text = sensor.Description;
                item.SubItems.Add(sensor.ValueString);
                item.SubItems.Add(sensor.HighestValueString);
                item.SubItems.Add(sensor.LowestValueString);
                item.SubItems.Add(sensor.MaxValueString);
                item.SubItems.Add(sensor.MinValueString);
                this.sensorListView.Items.Add(item);
            }
        }

        /// <summary>
        ///  A new parameter will be read, update the curve combox
        /// </summary>
        private void UpdateCurveCombox()
        {
            this.dmxCruveComboBox.Items.Clear();

            // A count of zero leaves the combo empty and disabled; PushCurveParameter checks
            // Enabled to skip the write.
            if (this.dmxRdmDeviceParameter.CurveCount == 0)
            {
                this.dmxCruveComboBox.Enabled = false;
            }
            else
            {
                this.dmxCruveComboBox.Enabled = true;

                foreach (var curveDescription in this.dmxRdmDeviceParameter.CurveDescriptionArray)
                {
                    this.dmxCruveComboBox.Items.Add(curveDescription.Description);
                }

                // The stored index is a zero-based position in CurveDescriptionArray, matching the
                // order the items were added.
                this.dmxCruveComboBox.SelectedIndex = this.dmxRdmDeviceParameter.CurrentCurveIndex;
            }
        }

        /// <summary>
        /// A new parameter will be read,Initial the rightD FlowLayoutPanel
        /// </summary>
        private void UpdateRightDPanelContent()
        {
            this.ClearLayOutPanelPanel(this.rightDFlowLayoutPanel);
            // CCT support depends on the personality currently shown in the combo. This is why the
            // personality change handler calls this method again.
            if (this.dmxRdmDeviceParameter.SupportCCTSetting(this.personalityComboBox.Text.Trim()))
            {
                this.rightDFlowLayoutPanel.Controls.Add(this.physicalWarmTableLayoutPanel);
                this.physicalWarmTextBox.Text = this.dmxRdmDeviceParameter.CCTAttr.PhysicalWarmest.ToString();

                this.rightDFlowLayoutPanel.Controls.Add(this.physicalCoolTableLayoutPanel);
                this.physicalCoolTextBox.Text = this.dmxRdmDeviceParameter.CCTAttr.PhysicalCoolest.ToString();

                this.rightDFlowLayoutPanel.Controls.Add(this.logicalWarmTableLayoutPanel);
                this.logicalWarmTextBox.Text = this.dmxRdmDeviceParameter.CCTAttr.LogicWarmest.ToString();

                this.rightDFlowLayoutPanel.Controls.Add(this.logicalCoolTableLayoutPanel);
                this.logicalCoolTextBox.Text = this.dmxRdmDeviceParameter.CCTAttr.LogicCoolest.ToString();
            }

            // A null PowerOnLevel array means the device did not report it, so that row is left
            // out; the failure setting below follows the same rule.
            if (this.dmxRdmDeviceParameter.PowerOnLevel != null)
            {
                this.UpdatePowerOnLevel(this.rightDFlowLayoutPanel);
            }

            if (this.dmxRdmDeviceParameter.SystemFailureLevelSetting != null)
            {
                this.UpdateFailureLevel(this.rightDFlowLayoutPanel);
            }

            // The single-channel, device-type-48 combination is the only case that shows the
            // loss-of-signal rows. The same test selects the raw 0-255 power-on format.
            if (this.dmxRdmDeviceParameter.ChannelNum == 1 && this.dmxRdmDeviceParameter.DeviceType == 48)
            {
                this.UpdateLossSignalDelayAndLevel(this.rightDFlowLayoutPanel);
            }

            // The VBus row is decided inside UpdateMinVBus from the stored voltage.
            this.UpdateMinVBus(this.rightDFlowLayoutPanel);
            this.EnableLayOutPanelPanel(this.rightDFlowLayoutPanel);
        }

        /// <summary>
        /// 更新信号丢失时的延时和亮度
        /// </summary>
        /// <param name="flowlayoutPanel">面板</param>
        private void UpdateLossSignalDelayAndLevel(FlowLayoutPanel flowlayoutPanel)
        {
            // 0xFFFF (65535) is stored for Hold, and PushILossOfSignalDelayAndLevel writes the
            // same value back when the text reads Hold.
            if (this.dmxRdmDeviceParameter.LossOfSignalDelay == (0xffff))
            {
                this.txt_i_LossOfSignalDelay.Text = HOLD;
            }
            else
            {
                if (this.dmxRdmDeviceParameter.DeviceType == 48)
                {
                    // The stored delay is in 100 ms units, shown in ms: 13 is shown as 1300. On
                    // save the text is divided by 100.
                    this.txt_i_LossOfSignalDelay.Text = (dmxRdmDeviceParameter.LossOfSignalDelay * 100).ToString();
                }
                else
                {
                    this.txt_i_LossOfSignalDelay.Text = (dmxRdmDeviceParameter.LossOfSignalDelay).ToString();
                }
            }

            flowlayoutPanel.Controls.Add(this.i_LossOfSignalDelaytableLayoutPanel);

            // The level is shown as a raw 0-255 value, not a percent.
            this.txt_i_LossOfSignalLevel.Text = dmxRdmDeviceParameter.LossOfSignalLevel.ToString();
            flowlayoutPanel.Controls.Add(this.i_LossOfSignalLeveltableLayoutPanel);
        }

        /// <summary>
        /// min Vbus
        /// </summary>
        /// <param name="flowlayoutPanel">面板</param>
        private void UpdateMinVBus(FlowLayoutPanel flowlayoutPanel)
        {
            // A stored 0 means the device gave no VBus minimum, so the row is not added and
            // PushMinVBusVol skips it.
            if (this.dmxRdmDeviceParameter.MinVBusVol == 0)
            {
                return;
            }
            else
            {
                // Index 60 - v selects voltage v: a stored 48 gives index 12, which holds 48.
                this.du_MinVBusVoltage.SelectedIndex = MaxVBusVoltage - this.dmxRdmDeviceParameter.MinVBusVol;
                flowlayoutPanel.Controls.Add(this.minVBusVoltableLayoutPanel);
            }
        }

        /// <summary>
        /// 更新设备的上电亮度
        /// </summary>
        /// <param name="flowlayoutPanel">面板</param>
        private void UpdatePowerOnLevel(FlowLayoutPanel flowlayoutPanel)
        {
            // 输出功率控件
            if (this.dmxRdmDeviceParameter.ChannelNum == 1 && this.dmxRdmDeviceParameter.DeviceType == 48)
            {
                // In this mode the text box takes a raw 0-255 level, which PushIPowerOnLevel
                // writes unchanged.
                this.label18.Text = @"Power On Level:";

                // 输出功率
                this.powerOnLevelTextBox.Text = this.dmxRdmDeviceParameter.PowerOnLevel[0].ToString();
                flowlayoutPanel.Controls.Add(this.powerOnTableLayoutPanel);
            }
            else
            {
                // Other devices show element 0 as a percent with one decimal and save through
                // PercentToLevel in PushPowerOnLevel.
                this.label18.Text = @"Power On Level(%):";

                // 输出功率
                this.powerOnLevelTextBox.Text = this.dmxRdmDeviceParameter.LevelToPercent(this.dmxRdmDeviceParameter.PowerOnLevel[0]).ToString("0.0");
                flowlayoutPanel.Controls.Add(this.powerOnTableLayoutPanel);

                // With CCT, element 1 of the power-on array holds the colour level, shown as
                // Kelvin through LevelToCT.
                if (this.dmxRdmDeviceParameter.SupportCCTSetting(this.personalityComboBox.Text.Trim()))
                {
                    this.PowerOnCTText.Text = this.dmxRdmDeviceParameter.LevelToCT(this.dmxRdmDeviceParameter.PowerOnLevel[1]).ToString();
                    flowlayoutPanel.Controls.Add(this.powerOnCTTableLayoutPanel);
                }
            }
        }

        /// <summary>
        /// 更新设备的故障亮度
        /// </summary>
        /// <param name="flowlayoutPanel">面板</param>
        private void UpdateFailureLevel(FlowLayoutPanel flowlayoutPanel)
        {
            // 控件
            if (this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Action[0] == 0)
            {
                // 调光值
                this.failureLevelComboBox.Text = HOLD;
            }
            else
            {
                // 输出功率
                this.failureLevelComboBox.Text = this.dmxRdmDeviceParameter.LevelToPercent(this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[0]).ToString("0.0");
            }

            // The failure-level row is always added once the failure setting exists.
            flowlayoutPanel.Controls.Add(this.failureLevelTableLayoutPanel);

            if (this.dmxRdmDeviceParameter.SupportCCTSetting(this.personalityComboBox.Text.Trim()))
            {
                // Action[1] == 0 means hold for colour; index 0 of the CT combo is its "Hold"
                // item.
                if (this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Action[1] == 0)
                {
                    // 调光值
                    this.failureCTComboBox.SelectedIndex = 0;
                }
                else
                {
                    // 输出功率
                    this.failureCTComboBox.Text = this.dmxRdmDeviceParameter.LevelToCT(this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[1]).ToString();
                }

                flowlayoutPanel.Controls.Add(this.failureCTTableLayoutPanel);
            }

            // The delay row is shown with the stored WaitTime; PushFailureLevel raises anything
            // under 1000 to 1000 on save.
            flowlayoutPanel.Controls.Add(this.delayTableLayoutPanel);
            this.delayTimeTextBox.Text = this.dmxRdmDeviceParameter.SystemFailureLevelSetting.WaitTime.ToString();
        }

        /// <summary>
        /// 更新设备的电流
        /// </summary>
        private void UpdateLeftDPanelContent()
        {
            this.ClearLayOutPanelPanel(this.leftDFlowLayoutPanel);

            // 最大四路电流
            if (this.dmxRdmDeviceParameter.Current != null)
            {
                // Only as many rows as the device has channels, and never more than the four
                // prepared rows; for example two currents show only Ch1 and Ch2.
                for (int i = 0; i < this.dmxRdmDeviceParameter.Current.Length; i++)
                {
                    // 控件
                    if (i >= this.currentLayoutPanel.Length)
                    {
                        break;
                    }

                    this.leftDFlowLayoutPanel.Controls.Add(this.currentLayoutPanel[i]);
                    this.currentTextBox[i].Text = this.dmxRdmDeviceParameter.Current[i].ToString();
                }
            }

            // -1 means no daisy-chain mode was reported. Otherwise the mode is used directly as a
            // combo index: 0 auto-addressing, 1 forwarding, 2 manual, 3 master.
            if (this.dmxRdmDeviceParameter.DaisyChainMode != -1)
            {
                this.leftDFlowLayoutPanel.Controls.Add(this.daisyTableLayoutPanel);
                this.daisyComboBox.SelectedIndex = this.dmxRdmDeviceParameter.DaisyChainMode;
            }

            // -1 marks a missing slave count; the numeric control then keeps its previous value.
            if (this.dmxRdmDeviceParameter.SlaveCount != -1.0)
            {
                this.leftDFlowLayoutPanel.Controls.Add(this.slaveTableLayoutPanel);
                this.slaveNumericUpDown.Value = this.dmxRdmDeviceParameter.SlaveCount;
            }

            if (this.dmxRdmDeviceParameter.DmxFadeTimeDesc != null)
            {
                this.fadeTimeComboBox.Items.Clear();

                foreach (var desc in this.dmxRdmDeviceParameter.DmxFadeTimeDesc)
                {
                    this.fadeTimeComboBox.Items.Add(desc);
                }

                // The fade row appears only when the stored index falls inside the described list;
                // for example index 3 needs at least four descriptions. An index outside the list
                // hides the row and so skips PushFadeTime.
                if (this.dmxRdmDeviceParameter.DmxFadeTime < this.fadeTimeComboBox.Items.Count &&
                    this.fadeTimeComboBox.Items.Count > 0 && this.dmxRdmDeviceParameter.DmxFadeTime >= 0.0)
                {
                    this.fadeTimeComboBox.SelectedIndex = this.dmxRdmDeviceParameter.DmxFadeTime;
                    this.leftDFlowLayoutPanel.Controls.Add(this.fadeTimeTableLayoutPanel);
                }
            }

            // Reveals only the rows added above; the current text boxes were filled before being
            // shown.
            this.EnableLayOutPanelPanel(this.leftDFlowLayoutPanel);
        }

        /// <summary>
        /// A new parameter will be read, update the panel context
        /// </summary>
        private void UpdatePanelContent()
        {
            // Re-enabling lets the dimming thread, which idles while Enabled is false, resume
            // output.
            this.Enabled = true;
            this.firmwareVersionTextBox.Text = this.dmxRdmDeviceParameter.Version;
            this.manufactureTextBox.Text = this.dmxRdmDeviceParameter.ManufacturerLabel;
            this.deviceDescTextBox.Text = this.dmxRdmDeviceParameter.DeviceModelDescription;
            // The model id is printed as four uppercase hex digits, for example 4660 as "1234".
            this.deviceModelIdTextBox.Text = string.Format("{0:X4}", this.dmxRdmDeviceParameter.DeviceModelId);
            this.footPrintTextBox.Text = string.Format("{0:d}", this.dmxRdmDeviceParameter.FootPrint);
            // The six UID bytes are printed as spaced hex pairs, for example 1,2,3,10,11,255 as
            // "01 02 03 0A 0B FF".
            this.uidTextBox.Text =
                string.Format(
                    "{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2}",
                    this.dmxRdmDeviceParameter.RdmUid[0],
                    this.dmxRdmDeviceParameter.RdmUid[1],
                    this.dmxRdmDeviceParameter.RdmUid[2],
                    this.dmxRdmDeviceParameter.RdmUid[3],
                    this.dmxRdmDeviceParameter.RdmUid[4],
                    this.dmxRdmDeviceParameter.RdmUid[5]);

            // Order matters: UpdateRightUPanelContent sets the personality that the two lower
            // panels read, and it may already trigger them through the selection event.
            this.UpdateSensorValue();
            this.UpdateRightUPanelContent();
            this.UpdateRightDPanelContent();
            this.UpdateLeftDPanelContent();
        }

        /// <summary>
        /// The read callback
        /// </summary>
        /// <param name="ir">异步返回结果</param>
        private void UpdateParameterCallback(IAsyncResult ir)
        {
            try
            {
                var result = (System.Runtime.Remoting.Messaging.AsyncResult)ir;
                var readdelegate = (Action<DmxRdmDeviceParameter>)result.AsyncDelegate;
                // EndInvoke rethrows any read failure, so the panel is redrawn only after a
                // successful read.
                readdelegate.EndInvoke(ir);
                var form = (ProgressForm)ir.AsyncState;
                this.Invoke(new Action(() => { if (this.updateStatusFunc != null) { this.updateStatusFunc(form.LabelText + " Success"); } }));
                // The redraw runs on the UI thread from the same parameter object the read
                // delegate was given.
                this.Invoke(new Action(this.UpdatePanelContent));
            }
            catch (Exception)
            {
                var form = (ProgressForm)ir.AsyncState;
                this.Invoke(new Action(() =>
                {
                    if (this.updateStatusFunc != null)
                    {
                        this.updateStatusFunc(form.LabelText + " Error");
                    }
                    MessageBox.Show(form.LabelText + " Error", "Error");
                }));
            }
            finally
            {
                // Closing the progress form releases the ShowDialog in ReadParameter, and the
                // timer stopped there is turned back on.
                var form = (ProgressForm)ir.AsyncState;
                if (form != null)
                {
                    this.Invoke(new Action<Form>((Form frm) => { if (frm != null) { frm.Close(); } }), form);
                }

                Action resetdmx512 = new Action(() =>
                {
                    this.dmx512Timer.Enabled = true;
                });
                this.Invoke(resetdmx512);
            }
        }

        #endregion

        #region 参数检查与写入

        /// <summary>
        /// 检查字符串的长度
        /// </summary>
        /// <param name="textBox">输入控件</param>
        /// <param name="MaxLength">最大长度</param>
        /// <param name="text">去掉尾部空白后的字符串</param>
        /// <returns>是否有效</returns>
        private bool CheckStringValid(TextBox textBox, int MaxLength, out string text)
        {
            text = null;
            try
            {
                // Trailing NUL and space characters are dropped before counting, so "Lamp\0\0"
                // counts as 4 characters and is what gets stored.
                text = textBox.Text.TrimEnd('\0', ' ');
                if (text == null)
                {
                    return true;
                }

                // Too long turns the text red and fails; a valid check sets it back to black, so
                // the colour always reflects the last check.
                if (text.Length > MaxLength)
                {
                    textBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
            }
            catch (Exception)
            {
                textBox.ForeColor = System.Drawing.Color.Red;
                return false;
            }

            textBox.ForeColor = System.Drawing.Color.Black;
            return true;
        }

        /// <summary>
        /// 检查Dmx起始地址
        /// </summary>
        /// <param name="dmxStartAddress">有效的起始地址</param>
        /// <returns>是否有效</returns>
        private bool CheckDmxStartAddressValid(out int dmxStartAddress)
        {
            // Starts from 1 so the out value is defined even when parsing fails.
            string text = this.dmxStartAddressTextBox.Text.Trim();
            dmxStartAddress = 1;
            try
            {
                // Empty or non-numeric text throws here and is caught below as invalid.
                int address = Convert.ToInt32(text);
                // DMX512 addresses run 1..512.
                if (address > 512 || address <= 0)
                {
                    this.dmxStartAddressTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }

                int footPrint = this.dmxRdmDeviceParameter.FootPrint;
                // Every slot of the footprint must fit in the universe: with footprint 4, 509 is
                // accepted (509 + 4 = 513) and 510 is rejected.
                if (address + footPrint > 513)
                {
                    this.dmxStartAddressTextBox.ForeColor = System.Drawing.Color.Red;
                    return false;
                }

                dmxStartAddress = address;
            }
            catch (Exception)
            {
                this.dmxStartAddressTextBox.ForeColor = System.Drawing.Color.Red;
                return false;
            }

            this.dmxStartAddressTextBox.ForeColor = System.Drawing.Color.Black;
            return true;
        }

        /// <summary>
        /// 检查控件是否在面板中显示
        /// </summary>
        /// <param name="control">控件</param>
        /// <returns>是否显示</returns>
        private bool CheckControlVisible(Control control)
        {
            // A row counts as shown when it sits in one of the four flow panels, not when its
            // Visible property is set. Push methods use this to write only fields the last read
            // exposed.
            if (this.leftUFlowLayoutPanel.Controls.Contains(control))
            {
                return true;
            }
            else if (this.leftDFlowLayoutPanel.Controls.Contains(control))
            {
                return true;
            }
            else if (this.rightUFlowLayoutPanel.Controls.Contains(control))
            {
                return true;
            }
            else if (this.rightDFlowLayoutPanel.Controls.Contains(control))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 写入Dmx起始地址
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushDmxStartAddressParameter(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            // Checked on every save, whatever rows are shown. An invalid address throws and aborts
            // the whole SaveDeviceParameter pass.
            int dmxStartAddress;
            if (!this.CheckDmxStartAddressValid(out dmxStartAddress))
            {
                throw new ArgumentException("wrong start dmx address");
            }

            this.dmxRdmDeviceParameter.DmxStartAddress = dmxStartAddress;
            // Each Push method stores its value in the shared parameter object and then enqueues
            // the bound protocol method that will write it.
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteDmxStartAddress);
        }

        /// <summary>
        /// 写入位控制
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushBitControl(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            // Hidden means the device did not report the field, so nothing is written.
            if (!this.CheckControlVisible(this.bitCtrlTableLayoutPanel))
            {
                return;
            }

            // With CCT support the selection is forced to index 1 ("8 Bit") before saving,
            // overriding what the user chose.
            if (this.dmxRdmDeviceParameter.SupportCCTSetting(this.personalityComboBox.Text.Trim()))
            {
                this.bitControlComboBox.SelectedIndex = 1;
            }

            // The combo index is stored as the value: 0 for 16 bit, 1 for 8 bit, mirroring
            // UpdateRightUPanelContent.
            this.dmxRdmDeviceParameter.BitControl = this.bitControlComboBox.SelectedIndex;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteBitControl);
        }

        /// <summary>
        /// 写入Personality
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushPersonality(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            if (!this.CheckControlVisible(this.personalityTableLayoutPanel))
            {
                return;
            }

            // Converts back to the 1-based personality number the device uses; index 0 becomes
            // personality 1.
            this.dmxRdmDeviceParameter.CurrentPersonality = this.personalityComboBox.SelectedIndex + 1;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WritePersonality);
        }

        /// <summary>
        /// 写入最小亮度
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushMinLevelParameter(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            if (!this.CheckControlVisible(this.minLevelTableLayoutPanel))
            {
                return;
            }

            double minLevel;
            // The selected text must parse within 0.1..100.0 percent; the arguments are given as
            // maximum then minimum.
            if (!Help.InputValueValidCheck.CheckUpDownDomainValid(this.minLevelDomainUpDown, DIM_LEVEL_MAX, DIM_LEVEL_MIN, out minLevel))
            {
                throw new ArgumentException("Min Level Parameter Wrong");
            }

            this.dmxRdmDeviceParameter.MinLevelPercent = minLevel;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteMinLevel);
        }

        /// <summary>
        /// 写入通道电流
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushCurrentSetting(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            // A device with no reported currents writes none.
            if (this.dmxRdmDeviceParameter.Current == null || this.dmxRdmDeviceParameter.Current.Length == 0)
            {
                return;
            }

            for (int i = 0; i < this.dmxRdmDeviceParameter.Current.Length; i++)
            {
                // Stops at the first channel whose row is not shown and returns without enqueuing
                // the write.
                if (!this.CheckControlVisible(this.currentLayoutPanel[i]))
                {
                    return;
                }

                int current;
                // Each channel is checked against its own maximum, with 200 as the lower bound.
                if (!Help.InputValueValidCheck.CheckTextBoxValueValid(this.currentTextBox[i], this.dmxRdmDeviceParameter.MaxCurrent[i], 200, out current))
                {
                    throw new ArgumentException("Channel " + (i + 1).ToString() + " Current Value Wrong");
                }

                // Values are written into the Current array in place, one channel at a time.
                // Channels stored before a later channel throws keep their new values.
                this.dmxRdmDeviceParameter.Current[i] = current;
            }

            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteCurrentSetting);
        }

        /// <summary>
        /// 写入菊花链模式
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushDaisyChain(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            if (!this.CheckControlVisible(this.daisyTableLayoutPanel))
            {
                return;
            }

            // The combo index is the mode number, as in UpdateLeftDPanelContent.
            this.dmxRdmDeviceParameter.DaisyChainMode = this.daisyComboBox.SelectedIndex;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteDaisyChain);
        }

        /// <summary>
        /// 写入从机数量
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushSlaveCount(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            if (!this.CheckControlVisible(this.slaveTableLayoutPanel))
            {
                return;
            }

            // The designer already limits the control to 0..32, so this check matches its maximum.
            int slaveCount = Convert.ToInt32(this.slaveNumericUpDown.Value);
            if (slaveCount > 32)
            {
                throw new ArgumentException("Slave Count Parameter Wrong");
            }

            this.dmxRdmDeviceParameter.SlaveCount = slaveCount;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteSlaveCount);
        }

        /// <summary>
        /// 写入NTC值
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushNTCValue(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            if (!this.CheckControlVisible(this.ntcTableLayoutPanel))
            {
                return;
            }

            // The numeric control allows 25..125, which is within the 250 checked here.
            int ntcValue = Convert.ToInt32(this.ntcNumericUpDown.Value);
            if (ntcValue > 250)
            {
                throw new ArgumentException("NTC Value Parameter Wrong");
            }

            this.dmxRdmDeviceParameter.NTCValue = ntcValue;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteNtcValue);
        }

        /// <summary>
        /// 写入调光曲线
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushCurveParameter(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            // Uses the combo's own state: UpdateCurveCombox disables it when the device has no
            // curves.
            if (!this.dmxCruveComboBox.Enabled || !this.dmxCruveComboBox.Visible)
            {
                return;
            }

            this.dmxRdmDeviceParameter.CurrentCurveIndex = this.dmxCruveComboBox.SelectedIndex;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteCurve);
        }

        /// <summary>
        /// 写入上电亮度(百分比)
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushPowerOnLevel(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            // Skips the single-channel, device-type-48 case, which PushIPowerOnLevel handles with
            // raw levels.
            if (!this.CheckControlVisible(this.powerOnTableLayoutPanel) || (this.dmxRdmDeviceParameter.ChannelNum == 1 && this.dmxRdmDeviceParameter.DeviceType == 48))
            {
                return;
            }

            double powerOnLevel;
            // Percent from 0 to 100.0; 0 is accepted here although the minimum-level list starts
            // at 0.1.
            if (!Help.InputValueValidCheck.CheckTextBoxValueValid(this.powerOnLevelTextBox, DIM_LEVEL_MAX, 0.0, out powerOnLevel))
            {
                throw new ArgumentException("powerOn Value Parameter Wrong");
            }

            if (!this.CheckControlVisible(this.powerOnCTTableLayoutPanel))
            {
                // Without a CCT row, every element of the power-on array gets the same level
                // converted from the percent.
                for (int i = 0; i < this.dmxRdmDeviceParameter.PowerOnLevel.Length; i++)
                {
                    this.dmxRdmDeviceParameter.PowerOnLevel[i] = this.dmxRdmDeviceParameter.PercentToLevel(powerOnLevel);
                }
            }
            else
            {
                this.dmxRdmDeviceParameter.PowerOnLevel[0] = this.dmxRdmDeviceParameter.PercentToLevel(powerOnLevel);

                int powerOnCT;
                // Kelvin must lie inside the logical range, with coolest (higher Kelvin) as the
                // maximum and warmest as the minimum.
                if (!Help.InputValueValidCheck.CheckTextBoxValueValid(this.PowerOnCTText, this.dmxRdmDeviceParameter.CCTAttr.LogicCoolest, this.dmxRdmDeviceParameter.CCTAttr.LogicWarmest, out powerOnCT))
                {
                    throw new ArgumentException("powerOn CT Value Parameter Wrong");
                }

                int ctValue;
                // Element 1 stores the colour as a device level; the adjusted Kelvin returned
                // through ctValue is not used.
                this.dmxRdmDeviceParameter.PowerOnLevel[1] = this.dmxRdmDeviceParameter.CTToLevel(powerOnCT, out ctValue);
            }

            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WritePowerOnLevel);
        }

        /// <summary>
        /// 写入上电亮度(0-255)
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushIPowerOnLevel(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            // Only the single-channel, device-type-48 case; all others go through
            // PushPowerOnLevel.
            if (!this.CheckControlVisible(this.powerOnTableLayoutPanel) || this.dmxRdmDeviceParameter.ChannelNum != 1 || this.dmxRdmDeviceParameter.DeviceType != 48)
            {
                return;
            }

            int powerOnLevel;
            // A raw 0..255 level with no percent conversion.
            if (!Help.InputValueValidCheck.CheckTextBoxValueValid(this.powerOnLevelTextBox, LEVEL_MAX, 0, out powerOnLevel))
            {
                throw new ArgumentException("powerOn Value Parameter Wrong");
            }

            // The level is stored only when no CCT row is shown; the write is queued either way.
            if (!this.CheckControlVisible(this.powerOnCTTableLayoutPanel))
            {
                this.dmxRdmDeviceParameter.PowerOnLevel[0] = powerOnLevel;
            }

            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WritePowerOnLevel);
        }

        /// <summary>
        /// 写入信号丢失时的延时和亮度
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushILossOfSignalDelayAndLevel(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            // Both loss-of-signal rows must be shown; UpdateRightDPanelContent adds them together.
            if (!this.CheckControlVisible(this.i_LossOfSignalDelaytableLayoutPanel) || !this.CheckControlVisible(this.i_LossOfSignalLeveltableLayoutPanel))
            {
                return;
            }

            // Trimmed and upper-cased, so "hold" or " Hold " also select the hold value.
            if (this.txt_i_LossOfSignalDelay.Text.Trim().ToUpper() == "HOLD")
            {
                this.dmxRdmDeviceParameter.LossOfSignalDelay = 0xffff;
            }
            else
            {
                int delayTime;
                // 1300..6553500 ms corresponds to 13..65535 stored units.
                if (!Help.InputValueValidCheck.CheckTextBoxValueValid(this.txt_i_LossOfSignalDelay, 6553500, 1300, out delayTime))
                {
                    throw new ArgumentException("Loss Of Signal Delay Time Value Parameter Wrong");
                }

                // Converts ms to 100 ms units with integer division, so 1350 is stored as 13.
                this.dmxRdmDeviceParameter.LossOfSignalDelay = delayTime / 100;
            }

            int level;
            // The loss-of-signal level is a raw value from 0 to 255.
            if (!Help.InputValueValidCheck.CheckTextBoxValueValid(this.txt_i_LossOfSignalLevel, LEVEL_MAX, 0, out level))
            {
                throw new ArgumentException("Loss Of Signal Delay Level Value Parameter Wrong");
            }

            this.dmxRdmDeviceParameter.LossOfSignalLevel = level;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteILossOfSignalDelayAndLevle);
        }

        /// <summary>
        /// 写入渐变时间
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushFadeTime(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            if (!this.CheckControlVisible(this.fadeTimeTableLayoutPanel))
            {
                return;
            }

            // The combo index is stored directly as the fade-time index.
            this.dmxRdmDeviceParameter.DmxFadeTime = this.fadeTimeComboBox.SelectedIndex;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteFadeTime);
        }

        /// <summary>
        /// 写入故障亮度
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushFailureLevel(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            int levelAction, ctAction;
            // Only read when the level is not Hold, in which case the combo check below overwrites
            // it.
            double failureLevel = DIM_LEVEL_MAX;
            if (!this.CheckControlVisible(this.failureLevelTableLayoutPanel))
            {
                return;
            }

            // An exact match on "Hold" selects hold action 0; anything else must parse as a
            // percent.
            if (this.failureLevelComboBox.Text == HOLD)
            {
                this.failureLevelComboBox.ForeColor = System.Drawing.Color.Black;
                levelAction = 0;
            }
            else
            {
                levelAction = 1;
                if (!Help.InputValueValidCheck.CheckComboBoxValueValid(this.failureLevelComboBox, DIM_LEVEL_MAX, 0.0, out failureLevel))
                {
                    throw new ArgumentException("Failure Level Parameter Wrong");
                }
            }

            if (!this.CheckControlVisible(this.failureCTTableLayoutPanel))
            {
                // Without a CCT row, every channel of the failure setting gets the same action and
                // level. Hold stores 255 as the level.
                for (int i = 0; i < this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Level.Length; i++)
                {
                    this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Action[i] = levelAction;
                    if (levelAction == 1)
                    {
                        this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[i] = this.dmxRdmDeviceParameter.PercentToLevel(failureLevel);
                    }
                    else
                    {
                        this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[i] = LEVEL_MAX;
                    }
                }
            }
            else
            {
                // With a CCT row, element 0 is the intensity and element 1 the colour, each with
                // its own hold action.
                this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Action[0] = levelAction;
                if (levelAction == 1)
                {
                    this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[0] = this.dmxRdmDeviceParameter.PercentToLevel(failureLevel);
                }
                else
                {
                    this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[0] = LEVEL_MAX;
                }

                int failureCT = this.dmxRdmDeviceParameter.CCTAttr.LogicCoolest;
                if (this.failureCTComboBox.Text == HOLD)
                {
                    this.failureCTComboBox.ForeColor = System.Drawing.Color.Black;
                    ctAction = 0;
                }
                else
                {
                    ctAction = 1;
                    // Kelvin must lie in the logical range, coolest as the maximum; CTToLevel
                    // turns it into the stored level.
                    if (!Help.InputValueValidCheck.CheckComboBoxValueValid(this.failureCTComboBox, this.dmxRdmDeviceParameter.CCTAttr.LogicCoolest, this.dmxRdmDeviceParameter.CCTAttr.LogicWarmest, out failureCT))
                    {
                        throw new ArgumentException("Failure CCT Parameter Wrong");
                    }
                }

                this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Action[1] = ctAction;
                if (ctAction == 1)
                {
                    int ctValue;
                    this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[1] = this.dmxRdmDeviceParameter.CTToLevel(failureCT, out ctValue);
                }
                else
                {
                    this.dmxRdmDeviceParameter.SystemFailureLevelSetting.Level[1] = LEVEL_MAX;
                }
            }

            // 1000 ms is used when the delay row is not shown.
            int delayTime = 1000;
            if (this.CheckControlVisible(this.delayTableLayoutPanel))
            {
                if (!Help.InputValueValidCheck.CheckTextBoxValueValid(this.delayTimeTextBox, 65535, 1, out delayTime))
                {
                    throw new ArgumentException("Delay Time Parameter Wrong");
                }
            }

            // The box accepts 1..65535, but anything below 1000 is raised: 500 is saved as 1000.
            if (delayTime < 1000)
            {
                delayTime = 1000;
            }

            // At most 65535 after the check above, so the cast to ushort keeps the value.
            this.dmxRdmDeviceParameter.SystemFailureLevelSetting.WaitTime = (ushort)delayTime;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteSystemFailureLevel);
        }

        /// <summary>
        /// 写入色温范围
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushCCTProfile(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            // All four CCT rows must be shown; UpdateRightDPanelContent adds them together.
            if (!this.CheckControlVisible(this.physicalWarmTableLayoutPanel) || !this.CheckControlVisible(this.physicalCoolTableLayoutPanel) || !this.CheckControlVisible(this.logicalWarmTableLayoutPanel) || !this.CheckControlVisible(this.logicalCoolTableLayoutPanel))
            {
                return;
            }

            int physicalWarm, physicalCool;
            // Physical warmest and coolest must fall within 1500..6700 K.
            if (!Help.InputValueValidCheck.CheckDoubleTextBoxValid(this.physicalWarmTextBox, this.physicalCoolTextBox, this.WarmestCCT, this.CoolestCCT, out physicalWarm, out physicalCool))
            {
                throw new ArgumentException("Physical CCT Parameter Wrong");
            }

            int logicWarm, logicCool;
            // The logical range must lie inside the physical range just parsed.
            if (!Help.InputValueValidCheck.CheckDoubleTextBoxValid(this.logicalWarmTextBox, this.logicalCoolTextBox, physicalWarm, physicalCool, out logicWarm, out logicCool))
            {
                throw new ArgumentException("Logic CCT Parameter Wrong");
            }

            this.dmxRdmDeviceParameter.CCTAttr.PhysicalCoolest = physicalCool;
            this.dmxRdmDeviceParameter.CCTAttr.PhysicalWarmest = physicalWarm;
            this.dmxRdmDeviceParameter.CCTAttr.LogicCoolest = logicCool;
            this.dmxRdmDeviceParameter.CCTAttr.LogicWarmest = logicWarm;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteCCTProfile);
        }

        /// <summary>
        /// 写入设备标签
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushDeviceLabelParameter(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            string text;
            // The device label is at most 32 characters after trailing NUL and space characters
            // are trimmed, and it is written on every save.
            if (!this.CheckStringValid(this.deviceLabelTextBox, 32, out text))
            {
                throw new ArgumentException("device label length is wrong");
            }

            this.dmxRdmDeviceParameter.DeviceLabel = text;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteDeviceLabel);
        }

        /// <summary>
        /// 写入最小VBus电压
        /// </summary>
        /// <param name="PushQueue">写入队列</param>
        private void PushMinVBusVol(Queue<Action<DmxRdmDeviceParameter>> PushQueue)
        {
            if (!this.CheckControlVisible(this.minVBusVoltableLayoutPanel))
            {
                return;
            }

            int minVBusVol;
            // The selected item must be a voltage from 30 to 60.
            if (!Help.InputValueValidCheck.CheckUpDownDomainValid(this.du_MinVBusVoltage, MaxVBusVoltage, MinVBusVoltage, out minVBusVol))
            {
                throw new ArgumentException("Min VBus Voltage Parameter Wrong");
            }

            this.dmxRdmDeviceParameter.MinVBusVol = minVBusVol;
            PushQueue.Enqueue(this.dmxRdmProtocolImplement.WriteMinVBusVol);
        }

        /// <summary>
        /// 检查并收集要写入的参数
        /// </summary>
        /// <param name="pushQueue">写入队列</param>
        /// <returns>参数是否全部有效</returns>
        public bool SaveDeviceParameter(Queue<Action<DmxRdmDeviceParameter>> pushQueue)
        {
            // Broadcast devices only have the dimming tab, so there is nothing to write.
            if (this.dmxRdmDeviceParameter == null || this.dmxRdmDeviceParameter.IsBroadcastDevice())
            {
                return false;
            }

            try
            {
                // The queue order, and so the write order, follows these calls. The first invalid
                // value throws, leaving the queue partly filled and earlier fields already changed
                // in the parameter object.
                this.PushPersonality(pushQueue);
                this.PushDmxStartAddressParameter(pushQueue);
                this.PushDeviceLabelParameter(pushQueue);
                this.PushCurveParameter(pushQueue);
                this.PushCCTProfile(pushQueue);
                this.PushCurrentSetting(pushQueue);
                this.PushMinLevelParameter(pushQueue);
                this.PushPowerOnLevel(pushQueue);
                this.PushFailureLevel(pushQueue);
                this.PushBitControl(pushQueue);
                this.PushDaisyChain(pushQueue);
                this.PushSlaveCount(pushQueue);
                this.PushNTCValue(pushQueue);
                this.PushFadeTime(pushQueue);
                this.PushIPowerOnLevel(pushQueue);
                this.PushILossOfSignalDelayAndLevel(pushQueue);
                this.PushMinVBusVol(pushQueue);
            }
            catch (ArgumentException ex)
            {
                // The user sees the message of the first invalid field, and false tells
                // SaveAllParameter not to start the write.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
                if (this.updateStatusFunc != null)
                {
                    this.updateStatusFunc(ex.Message);
                }

                return false;
            }

            return true;
        }

        #endregion

        #region IDeviceInfoPanel成员

        /// <summary>
        /// DMX devices have no tree menu; the base would throw on every right-click.
        /// </summary>
        public override void ShowTreeNodeContextMenu(Control control, TreeNode treeNode, object DeviceParameter)
        {
        }

        /// <summary>
        /// 禁用面板功能
        /// </summary>
        public override void DisablePanelFunction()
        {
            // The timer is stopped and the state marked as RDM before any RDM traffic begins.
            this.disableDmx512Timer();
        }

        /// <summary>
        /// disable dmx512 timer
        /// </summary>
        public void disableDmx512Timer()
        {
            // Marks RDM as the active operation so that DimmingDmx512Finish does not restart the
            // timer. The sleep below blocks the calling thread.
            this.handleAction = HandleAction.HandleRDM;
            this.dmx512Timer.Enabled = false;
            Thread.Sleep(120);   // 此处需要比dmx512Timer.Interval大, 否则会有冲突, 调光的时候突然亮灭 
        }

        ////固件升级对话框

        /// <summary>
        /// Update frimware
        /// </summary>
        public override void UpdateFirmware()
        {
            // Stops the dimming thread's frames for as long as the modal dialog is open.
            this.disableSend = true;

            if (this.dmxRdmDeviceParameter == null)
            {
                byte[] dummyUID = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                FirmwareDownloadDialog firmwareDownloadDialog = new FirmwareDownloadDialog(this.dmxRdmProtocolImplement, new DmxRdmDeviceParameter(dummyUID), null);
                firmwareDownloadDialog.ShowDialog(this);
            }
            else
            {
                FirmwareDownloadDialog firmwareDownloadDialog = new FirmwareDownloadDialog(this.dmxRdmProtocolImplement, this.dmxRdmDeviceParameter, null);
                firmwareDownloadDialog.ShowDialog(this);
            }

            // Runs after ShowDialog returns, so DMX512 output resumes once the dialog is closed.
            this.disableSend = false;
        }

        /// <summary>
        ///  set the panel parameter
        /// </summary>
        /// <param name="dmxDeviceParameter"> 
        /// 模组设备的属性
        /// </param>
        /// <param name="refresh"> 
        /// whether  updating the parameters
        /// </param>
        public override void SetPanelParameter(object dmxDeviceParameter, bool refresh)
        {
            // A reference comparison: a different object means another device, so the tabs are
            // rebuilt and the device is read.
            if (this.dmxRdmDeviceParameter != dmxDeviceParameter)
            {
                this.dmxRdmDeviceParameter = (DmxRdmDeviceParameter)dmxDeviceParameter;
                if (this.dmxRdmDeviceParameter.IsBroadcastDevice())
                {
                    // 清空选项内容
                    this.dmxTabControl.Controls.Clear();

                    // 添加dimming选项
                    this.dmxTabControl.Controls.Add(this.dimmingTabPage);
                }
                else
                {
                    // 清空选项内容
                    this.dmxTabControl.Controls.Clear();

                    // 添加rdmInformation选项
                    this.dmxTabControl.Controls.Add(this.rdmInformationTabPage);
                }

                // A broadcast device returns early inside ReadParameter, so only the dimming tab
                // is left.
                this.ReadParameter();
            }
            else
            {
                this.dmxRdmDeviceParameter = (DmxRdmDeviceParameter)dmxDeviceParameter;
                // The same device is read again only when the caller asks for a refresh.
                if (refresh)
                {
                    this.ReadParameter();
                }
            }
        }

        ////获取面板的属性

        /// <summary>
        ///  Read Parameter
        /// </summary>
        public override void ReadParameter()
        {
            // Neither a missing nor a broadcast device can be read over RDM.
            if (this.dmxRdmDeviceParameter == null)
            {
                return;
            }

            if (this.dmxRdmDeviceParameter.IsBroadcastDevice())
            {
                return;
            }

            ProgressForm progressForm = new ProgressForm("Read All Paramters");

            // 将dmx512定时器关掉
            this.disableDmx512Timer();

            // 开始读参数
            Action<DmxRdmDeviceParameter> action = this.dmxRdmProtocolImplement.ReadAllParamter;
            // BeginInvoke runs the read on a thread-pool thread. UpdateParameterCallback receives
            // the progress form as its state and closes it.
            action.BeginInvoke(this.dmxRdmDeviceParameter, this.UpdateParameterCallback, progressForm);
            // ShowDialog keeps pumping messages, which lets the callback's Invoke calls run on the
            // UI thread while this call waits.
            progressForm.ShowDialog();
            progressForm.Dispose();
            // Processes messages still queued once the dialog has closed.
            Application.DoEvents();
        }

        /// <summary>
        ///  Save all parameter
        /// </summary>
        public override void SaveAllParameter()
        {
            Queue<Action<DmxRdmDeviceParameter>> pushQueue = new Queue<Action<DmxRdmDeviceParameter>>();
            // Both checks are needed: an invalid field returns false, and a valid pass can still
            // queue nothing.
            bool saved = this.SaveDeviceParameter(pushQueue);
            if (pushQueue.Count == 0 || !saved)
            {
                return;
            }

            ProgressForm progressForm = new ProgressForm("Write All Paramters");
            Action<DmxRdmDeviceParameter, Queue<Action<DmxRdmDeviceParameter>>> action = this.dmxRdmProtocolImplement.WriteAllParameter;
            // DisablePanelFunction sets the same state and also stops the timer.
            this.handleAction = HandleAction.HandleRDM;
            this.DisablePanelFunction();
            // The filled queue goes to WriteAllParameter together with the parameter object;
            // SaveAllParameterCallback closes the form and redraws the panel.
            action.BeginInvoke(this.dmxRdmDeviceParameter, pushQueue, this.SaveAllParameterCallback, progressForm);
            progressForm.ShowDialog();
            progressForm.Dispose();
            Application.DoEvents();
        }

        #endregion

        /// <summary>
        /// send the dimming value
        /// </summary>
        /// <param name="dimmingSlider">当前调光的Slider</param>
        private void SendDimmingValue(ElriMex.Controls.CustomSilder dimmingSlider)
        {
            int channel = 0;
            System.Windows.Forms.Label dimmingLabel = null;

            // Finds the label paired with the moved slider; a slider that is not in the dictionary
            // sends nothing.
            foreach (var v in this.dimmingDictionary)
            {
                // Dimming 数值控件
                channel++;
                if (v.Key == dimmingSlider)
                {
                    dimmingLabel = v.Value;
                    break;
                }
            }

            if (dimmingLabel == null)
            {
                return;
            }

            // Same scale as the dimming thread: 0..1000 becomes 0..100.0 percent.
            double dimming = dimmingSlider.Value / 10.0;
            // The address comes from the start-address control itself rather than from the
            // startAddress field.
            int currentAddress = Convert.ToInt32(this.dmxAddressNumericUpDown.Value);

            // Dimming优化处理
            int level8Bit;
            if (this.dimmingCurveComboBox.SelectedIndex == 0)
            {
                // Gamma = 2.2
                level8Bit = SmartKeyTool.Dimming.DimmingValue.GetGamma8BitValue(dimming);
            }
            else
            {
                level8Bit = SmartKeyTool.Dimming.DimmingValue.Get8BitLinearValue(dimming);
            }

            // Shows the percent, for example "50.5%", while the dimming thread writes 8-bit values
            // into the same labels.
            dimmingLabel.Text = dimming + "%";

            this.dmxRdmProtocolImplement.BuildDmx512DimmingFrame(currentAddress, new[] { (byte)level8Bit });
            // While a send is in progress the frame is only updated; DimmingDmx512Finish restarts
            // the timer.
            if (!this.sendDimming)
            {
                this.handleAction = HandleAction.HandleDmx512;
                this.dmx512Timer.Enabled = true;
            }
        }

        /// <summary>
        /// 调光的按下
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发的MouseEventArgs</param>
        private void SliderDimmingMouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 调光Slider 失去焦点的处理
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件参数</param>
        private void SliderDimmingMouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 调光Slider移动事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件参数</param>
        private void SliderDimmingMouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Dmx512 定时器处理
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件参数</param>
        private void Dmx512TimerTick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Use to change the light color
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> event </param>
        private void personalityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CCT rows, power-on CT and failure CT depend on the selected personality, so both
            // lower panels are rebuilt from the new text.
            this.UpdateRightDPanelContent();
            this.UpdateLeftDPanelContent();
        }

        /// <summary>
        /// 限制数值的范围
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> event </param>
        private void CCTTextChange(object sender, EventArgs e)
        {
            int physicalWarm, physicalCool;
            // Only recolours the four CCT boxes while the user types, using the same two-stage
            // range check as PushCCTProfile; the parsed values are discarded.
            Help.InputValueValidCheck.CheckDoubleTextBoxValid(this.physicalWarmTextBox, this.physicalCoolTextBox, this.WarmestCCT, this.CoolestCCT, out physicalCool, out physicalWarm);

            int logicWarm, logicCool;
            Help.InputValueValidCheck.CheckDoubleTextBoxValid(this.logicalWarmTextBox, this.logicalCoolTextBox, physicalCool, physicalWarm, out logicCool, out logicWarm);
        }

        /// <summary>
        /// 限制数值的范围
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> event </param>
        private void PowerOnTextChange(object sender, EventArgs e)
        {
            // 功率
            if (this.dmxRdmDeviceParameter.ChannelNum == 1 && this.dmxRdmDeviceParameter.DeviceType == 48)
            {
                // 输出功率检查
                double powerOnLevel;
                // Raw 0..255 for single-channel device type 48; a percent from 0 to 100 for all
                // other devices.
                Help.InputValueValidCheck.CheckTextBoxValueValid(this.powerOnLevelTextBox, 255.0, 0.0, out powerOnLevel);
            }
            else
            {
                // 输出功率检查
                double powerOnLevel;
                Help.InputValueValidCheck.CheckTextBoxValueValid(this.powerOnLevelTextBox, DIM_LEVEL_MAX, 0.0, out powerOnLevel);

                // 如果支持色温设置
                if (this.CheckControlVisible(this.powerOnCTTableLayoutPanel))
                {
                    // 输出功率检查
                    int powerOnCT;
                    // The CT box is checked only while its row is shown.
                    Help.InputValueValidCheck.CheckTextBoxValueValid(this.PowerOnCTText, this.dmxRdmDeviceParameter.CCTAttr.LogicCoolest, this.dmxRdmDeviceParameter.CCTAttr.LogicWarmest, out powerOnCT);
                }
            }
        }

        /// <summary>
        /// 限制数值的范围
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> event </param>
        private void FailureTextChange(object sender, EventArgs e)
        {
            // 输出功率检查
            double failureLevel;
            // Exact, case-sensitive "Hold", the same test PushFailureLevel uses, so Hold text is
            // never marked red.
            if (this.failureLevelComboBox.Text == @"Hold")
            {
                this.failureLevelComboBox.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                Help.InputValueValidCheck.CheckComboBoxValueValid(this.failureLevelComboBox, DIM_LEVEL_MAX, 0.0, out failureLevel);
            }

            // 色温检查
            if (this.CheckControlVisible(this.failureCTTableLayoutPanel))
            {
                int failureCT;
                if (this.failureCTComboBox.Text == @"Hold")
                {
                    this.failureCTComboBox.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    Help.InputValueValidCheck.CheckComboBoxValueValid(this.failureCTComboBox, this.dmxRdmDeviceParameter.CCTAttr.LogicCoolest, this.dmxRdmDeviceParameter.CCTAttr.LogicWarmest, out failureCT);
                }
            }
        }

        /// <summary>
        /// The delay time text box changed
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> event </param>
        private void delayTimeTextBox_TextChanged(object sender, EventArgs e)
        {
            // 延时检查
            int delayTime = 1000;
            // Recolours only; the raise to a 1000 ms minimum is applied on save.
            Help.InputValueValidCheck.CheckTextBoxValueValid(this.delayTimeTextBox, 65535, 1, out delayTime);
        }

        /// <summary>
        /// 限制数值的范围
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> event </param>
        private void ch1CurrentTextBox_TextChanged(object sender, EventArgs e)
        {
            // Shared by all four current boxes; every shown channel is rechecked whichever box
            // changed.
            for (int i = 0; i < this.dmxRdmDeviceParameter.Current.Length; i++)
            {
                // 控件
                if (!this.CheckControlVisible(this.currentLayoutPanel[i]))
                {
                    return;
                }

                // 输出电流检查
                int current;
                Help.InputValueValidCheck.CheckTextBoxValueValid(this.currentTextBox[i], this.dmxRdmDeviceParameter.MaxCurrent[i], 200, out current);
            }
        }

        /// <summary>
        /// 限制数值的范围
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> event </param>
        private void deviceLabelTextBox_TextChanged(object sender, EventArgs e)
        {
            string text;
            // Recolours the label box when it exceeds 32 characters after trimming.
            this.CheckStringValid(this.deviceLabelTextBox, 32, out text);
        }

        /// <summary>
        /// 限制数值的范围
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> event </param>
        private void dmxStartAddressTextBox_TextChanged(object sender, EventArgs e)
        {
            int startAddress;
            // Recolours the address box; the checked value is discarded until save.
            this.CheckDmxStartAddressValid(out startAddress);
        }

        /// <summary>
        /// Dmx请求地址发生变化时
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> event </param>
        private void dmxAddressNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Read by the dimming thread on its next pass. The control allows 1..505, so the
            // eighth channel ends at 505 + 7 = 512 at most.
            this.startAddress = Convert.ToInt32(this.dmxAddressNumericUpDown.Value);
        }

        /// <summary>
        /// The loss of signal delay time text box changed
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> event </param>
        private void txt_i_LossOfSignalDelay_TextChanged(object sender, EventArgs e)
        {
            // A case-insensitive Hold is always shown as valid; any other text must be a delay
            // from 1300 to 6553500 ms.
            if (this.txt_i_LossOfSignalDelay.Text.Trim().ToUpper() == "HOLD")
            {
                this.txt_i_LossOfSignalDelay.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                // 延时检查
                int delayTime = 1000;
                Help.InputValueValidCheck.CheckTextBoxValueValid(this.txt_i_LossOfSignalDelay, 6553500, 1300, out delayTime);
            }
        }

        /// <summary>
        /// The loss of signal level text box changed
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> event </param>
        private void txt_i_LossOfSignalLevel_TextChanged(object sender, EventArgs e)
        {
            // 功率
            if (this.dmxRdmDeviceParameter.ChannelNum == 1 && this.dmxRdmDeviceParameter.DeviceType == 48)
            {
                // 输出功率检查
                int powerOnLevel;
                // Checked only in the single-channel, device-type-48 case, the only case in which
                // this row is shown.
                Help.InputValueValidCheck.CheckTextBoxValueValid(this.txt_i_LossOfSignalLevel, LEVEL_MAX, 0, out powerOnLevel);
            }
        }
    }
}

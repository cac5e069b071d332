/*
 * Shows one DALI device's settings in a WinForms panel and lets the user read and write them:
 * levels and fades, scenes, groups, channel currents, colour temperature and the CLO schedule.
 * Each bus operation runs on a pool thread through a delegate's BeginInvoke, and a modal
 * ProgressForm blocks the UI meanwhile; the completion callback calls EndInvoke, uses Invoke to
 * refresh the controls and the status line, and closes the form. daliDeviceParameter is the shared
 * model: the controls are filled from it, save handlers copy the controls into it before sending,
 * and reads update it before the panel is refilled. Slider moves are only queued, and a 20 ms
 * one-shot timer sends the newest value, one send at a time.
 */
#region Using

using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Concurrent;
using SmartKeyTool.ProtocolHandle;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Timers;
using SmartKeyTool.Dimming;
using SmartKeyTool.Help;
#endregion 

namespace SmartKeyTool
{
    public partial class DaliDeviceInfoPanel : DeviceInfoPanelControl 
    {
        #region Fields and constructor

        /// <summary>
        /// Bounds of a CLO dim percentage, passed to the row checks and shown in the out-of-range
        /// message.
        /// </summary>
        private const int CloPMin = 0;
        private const int CloPMax = 130;
        /// <summary>
        /// Name prefixes of the sixteen CLO rows; a row's boxes are found as prefix plus 1 to 16,
        /// e.g. txtCLOLev3 and txtCLOHour3 for row 3.
        /// </summary>
        private const string PreTxtLevel = "txtCLOLev";
        private const string PreTxtHour = "txtCLOHour";

        private DaliProtocolImplement daliProtocolImplement;
        private Action<string> updateStatusFunc;
        private DaliDeviceParameter daliDeviceParameter;
        /// <summary>
        /// The device right-clicked in the tree, kept apart from daliDeviceParameter so a delete
        /// goes to that device and not to the one shown.
        /// </summary>
        private DaliDeviceParameter deviceTreeSelectDeviceParameter;
        private DaliProtocolDeviceHandle daliProtocolDeviceHandle;
        /// <summary>
        /// Scene check box n paired with its level combo box; walking this map drives both the
        /// scene display and the save mask.
        /// </summary>
        private Dictionary<CheckBox, ComboBox> sceneDictionary = new Dictionary<CheckBox, ComboBox>();
        /// <summary>
        /// Channel index 0 to 3 mapped to its current text box; only keys below the device's
        /// ChannelNum are used.
        /// </summary>
        private Dictionary<int, TextBox> currentDictionary = new Dictionary<int, TextBox>();
        private CheckBox[] groupCheckBoxArray = new CheckBox[16];
        private List<string> ListVersion = new List<string>();

        /// <summary>
        /// Slider values wait here, written on the UI thread, until dimmingTimer sends them one at
        /// a time: levels in dimmingQueue, Tc in mirek in ctAdjustQueue. dimmingFinish is set
        /// while a send is on the bus; startDimming lets levels go out once the user has used the
        /// level slider, and DisablePanelFunction clears it.
        /// </summary>
        private ConcurrentQueue<int> dimmingQueue = new ConcurrentQueue<int>();
        private ConcurrentQueue<int> ctAdjustQueue = new ConcurrentQueue<int>();
        /// <summary>
        /// volatile because the timer's pool thread, the send callback's thread and the UI thread
        /// all read or write these flags.
        /// </summary>
        private volatile bool dimmingFinish;
        private volatile bool startDimming;
        private byte lastPushLevel = 255;
        /// <summary>
        /// lastDimmingLevel and lastMirek hold the values sent last, so SendQueuedDimming skips a
        /// repeat; the mouse-leave handlers put them back to these start values so the next value
        /// goes out even when it equals the last one.
        /// </summary>
        private int lastDimmingLevel = 255;
        private int lastMirek = -1;
        private System.Timers.Timer dimmingTimer;

        /// <summary>
        /// Fills the option lists so that a combo box's index equals the value it shows (0 to 255
        /// for levels, 0 to 15 for fade time, 0 to 27 for fast fade time); the fade rate list is
        /// the exception and starts at 1. It then starts the timer that sends queued slider values.
        /// </summary>
        public DaliDeviceInfoPanel(DaliProtocolImplement daliProtocolImplement, Action<string> updateStatusFunc = null)
        {
            InitializeComponent();
            this.daliProtocolImplement = daliProtocolImplement;
            this.updateStatusFunc = updateStatusFunc;
            // The handle gets a lambda and not the value, so it always sees the device the panel
            // holds now rather than the one present at construction, which is null here.
            daliProtocolDeviceHandle = new DaliProtocolDeviceHandle(daliProtocolImplement, () => daliDeviceParameter);

            for (int level = 0; level <= 255; level++)
            {
                maxLevelcomboBox.Items.Add(level.ToString());
                minLevelComboBox.Items.Add(level.ToString());
                powerOnComboBox.Items.Add(level.ToString());
                systemFailLevelcomboBox.Items.Add(level.ToString());
            }
            for (int i = 0; i < 16; i++)
            {
                fadeTImecomboBox.Items.Add(i.ToString());
                // Controls.Find also searches nested controls; the [0] throws if no control has
                // that name, so the sixteen scene and group controls must keep these numbered
                // names.
                CheckBox sceneCheckBox = (CheckBox)Controls.Find("sceneCheckBox" + i, true)[0];
                ComboBox sceneComboBox = (ComboBox)Controls.Find("sceneComboBox" + i, true)[0];
                // Each scene list copies the 256 level entries, so SelectedIndex equals the scene
                // level, 255 included.
                sceneComboBox.Items.AddRange(maxLevelcomboBox.Items.Cast<object>().ToArray());
                sceneComboBox.Enabled = false;
                sceneDictionary.Add(sceneCheckBox, sceneComboBox);
                groupCheckBoxArray[i] = (CheckBox)Controls.Find("groupCheckBox" + i, true)[0];
            }
            for (int rate = 1; rate <= 15; rate++)
            {
                fadeRatecomboBox.Items.Add(rate.ToString());
            }
            dimmingCurveComboBox.Items.AddRange(new object[] { "Logarithmic", "Linear" });
            for (int fastFadeTime = 0; fastFadeTime <= 27; fastFadeTime++)
            {
                cbFastFadeTime.Items.Add(fastFadeTime.ToString());
            }
            cmb_DaliBusPowerSupplyState.Items.AddRange(new object[] { "Disable", "Enable" });
            currentDictionary.Add(0, currentTextBox1);
            currentDictionary.Add(1, currentTextBox2);
            currentDictionary.Add(2, currentTextBox3);
            currentDictionary.Add(3, currentTextBox4);
            // Disables each Tc text box whose check box starts unticked.
            UpdateTCContentEditStatus();
            // The CLO tab is shown only once a device has answered its CheckAll bank.
            DaliParameterTabControl.TabPages.Remove(tp_Clo);

            // AutoReset false makes the timer fire once per Start; SendQueuedDimming starts it
            // again in its finally, so ticks never overlap. Adding it to components disposes it
            // with the panel. Elapsed runs on a pool thread, not the UI thread.
            dimmingTimer = new System.Timers.Timer(20);
            components.Add(dimmingTimer);
            dimmingTimer.AutoReset = false;
            dimmingTimer.Elapsed += SendQueuedDimming;
            dimmingTimer.Start();
        }

        #endregion

        #region Queued slider values

        /// <summary>
        /// Sends the newest queued level, else the newest queued Tc, unless it is the value sent
        /// last. Runs on a pool thread; the timer starts again when it is done.
        /// </summary>
        private void SendQueuedDimming(object sender, ElapsedEventArgs e)
        {
            try
            {
                // While a send is still on the bus nothing is taken; values keep queueing, and
                // only the newest survives the next TakeNewest.
                if (dimmingFinish || daliDeviceParameter == null)
                {
                    return;
                }
                int level;
                int mirek;
                // send stays null when neither queue holds a new value, and the tick then does
                // nothing.
                Func<DaliDeviceParameter, int, int> send = null;
                int value = 0;
                // Levels come first. With startDimming false the level queue is left untouched and
                // only Tc is checked. Example: the queue holds 10, 40, 80 and 40 was sent last;
                // TakeNewest drains all three and 80 is sent. Had 80 been sent last, the level
                // branch fails after draining and the Tc queue is tried instead.
                if (startDimming && TakeNewest(dimmingQueue, out level) && level != lastDimmingLevel)
                {
                    lastDimmingLevel = level;
                    send = daliProtocolImplement.SendDimmingCommand;
                    value = level;
                }
                else if (TakeNewest(ctAdjustQueue, out mirek) && mirek != lastMirek)
                {
                    lastMirek = mirek;
                    send = daliProtocolImplement.SendCTCommand;
                    value = mirek;
                }
                if (send != null)
                {
                    // Set before BeginInvoke so the next tick already skips;
                    // DirectDimmingCommandCallback clears it when the send ends, after success or
                    // error.
                    dimmingFinish = true;
                    send.BeginInvoke(daliDeviceParameter, value, DirectDimmingCommandCallback, null);
                }
            }
            finally
            {
                // The timer stops for good with the panel.
                if (!IsDisposed)
                {
                    dimmingTimer.Start();
                }
            }
        }

        /// <summary>
        /// Drains the queue and keeps only the last item dequeued, so a burst of slider moves
        /// collapses to the latest value. Returns false on an empty queue, leaving newest at 0.
        /// </summary>
        private static bool TakeNewest(ConcurrentQueue<int> queue, out int newest)
        {
            bool taken = false;
            newest = 0;
            int item;
            while (queue.TryDequeue(out item))
            {
                newest = item;
                taken = true;
            }
            return taken;
        }

        #endregion

        #region Panel content

        /// <summary>
        /// Loads the selected device. It is read when it is not the device shown, or when refresh
        /// asks for it; the Broadcast entry is only shown.
        /// </summary>
        public override void SetPanelParameter(object DeviceParameter, bool refresh)
        {
            // changed compares references, so reselecting the same object does not read the bus
            // again unless refresh is set. Short address 0xFF, the address UpdateFirmware gives
            // the broadcast device, is not read here; the panel just shows what the object holds.
            DaliDeviceParameter parameter = (DaliDeviceParameter)DeviceParameter;
            bool changed = parameter != daliDeviceParameter;
            daliDeviceParameter = parameter;
            if (parameter.ShortAddress != 0xFF && (changed || refresh))
            {
                ReadParameter();
            }
            else
            {
                UpdatePanelContent();
            }
        }

        public override void ReadParameter()
        {
            // ShowDialog blocks until UpdateParameterCallback closes the form after the worker
            // ends, so this returns only once the read is done and the panel is refilled or the
            // error shown.
            ProgressForm progressForm = new ProgressForm("Read Parameter");
            Action<DaliDeviceParameter> actionHandle = daliProtocolImplement.InitDaliDevicesParameter;
            actionHandle.BeginInvoke(daliDeviceParameter, UpdateParameterCallback, progressForm);
            progressForm.ShowDialog();
            Application.DoEvents();
        }

        public override void UpdateFirmware()
        {
            // Queued slider values are dropped and level sending stops before the download dialog
            // opens.
            DisablePanelFunction();
            DaliDeviceParameter downloadDevice = daliDeviceParameter;
            // With no device selected, the download goes to a broadcast parameter with short
            // address 0xFF.
            if (downloadDevice == null)
            {
                downloadDevice = new DaliDeviceParameter(0xFF, DaliDeviceParameter.DaliDeviceParameterType.broadcastType);
            }
            FirmwareDownloadDialog dialog = new FirmwareDownloadDialog(daliProtocolImplement, downloadDevice);
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Stops the queued slider sends until the level slider is used again.
        /// </summary>
        public override void DisablePanelFunction()
        {
            // Clearing startDimming stops levels from leaving, and draining both queues drops any
            // value still waiting. The Tc queue has no such flag, so a later Tc move is sent again
            // at once.
            startDimming = false;
            int value;
            TakeNewest(dimmingQueue, out value);
            TakeNewest(ctAdjustQueue, out value);
        }

        /// <summary>
        /// Fills every control from daliDeviceParameter. Runs on the UI thread.
        /// </summary>
        private void UpdatePanelContent()
        {
            DaliDeviceParameter parameter = daliDeviceParameter;
            if (parameter == null)
            {
                return;
            }
            // Each level list holds 0 to 255, so any byte level is a valid index.
            maxLevelcomboBox.SelectedIndex = parameter.MaxLevel;
            minLevelComboBox.SelectedIndex = parameter.MinLevel;
            powerOnComboBox.SelectedIndex = parameter.PowerOnLevel;
            systemFailLevelcomboBox.SelectedIndex = parameter.SystemFailLevel;
            // For fade time, fade rate and dimming curve, a stored value with no matching entry
            // clears the selection (-1) instead of throwing; e.g. fade rate 1 selects entry "1" at
            // index 0, and fade rate 0 clears it.
            fadeTImecomboBox.SelectedIndex = parameter.FadeTime < fadeTImecomboBox.Items.Count ? parameter.FadeTime : -1;
            // The fade rate is stored as SelectedIndex + 1.
            fadeRatecomboBox.SelectedIndex = parameter.FadeRate >= 1 && parameter.FadeRate <= fadeRatecomboBox.Items.Count ? parameter.FadeRate - 1 : -1;
            dimmingCurveComboBox.SelectedIndex = parameter.DimmingCurve < dimmingCurveComboBox.Items.Count ? parameter.DimmingCurve : -1;
            // FastFadeTime 0xFF marks a device without this setting: the box and its label are
            // hidden, and UpdateDaliDeviceBasicParameter then writes 255 back.
            cbFastFadeTime.Visible = fastFadeTimeLabel.Visible = parameter.FastFadeTime != 0xFF;
            if (cbFastFadeTime.Visible)
            {
                cbFastFadeTime.SelectedIndex = parameter.FastFadeTime;
            }

            int scene = 0;
            foreach (KeyValuePair<CheckBox, ComboBox> dicSceneGroup in sceneDictionary)
            {
                // GetScene's 0xFF shows as an unused scene: the box is unticked and the combo box
                // disabled but still set to index 255. The running counter gives the n-th pair
                // scene n, as sceneSaveButton_Click does, so reading and saving use the same
                // pairing.
                byte sceneLevel = parameter.GetScene(scene++);
                dicSceneGroup.Key.Checked = sceneLevel != 0xFF;
                dicSceneGroup.Value.Enabled = dicSceneGroup.Key.Checked;
                dicSceneGroup.Value.SelectedIndex = sceneLevel;
            }
            // The two group bytes form one 16-bit mask, bit n for group n; e.g. GroupH 0x80 and
            // GroupL 0x01 give 0x8001, ticking groups 0 and 15.
            int groupMask = parameter.GroupH << 8 | parameter.GroupL;
            for (int i = 0; i < 16; i++)
            {
                groupCheckBoxArray[i].Checked = ((groupMask >> i) & 0x01) != 0;
            }

            foreach (KeyValuePair<int, TextBox> dicCurrent in currentDictionary)
            {
                // A channel box is enabled and filled only when Current exists and its index is
                // below ChannelNum; e.g. ChannelNum 2 fills the first two boxes and blanks and
                // disables the other two.
                bool hasChannel = parameter.Current != null && dicCurrent.Key < parameter.ChannelNum;
                dicCurrent.Value.Enabled = hasChannel;
                dicCurrent.Value.Text = hasChannel ? parameter.Current[dicCurrent.Key] : "";
            }
            // Only 0 (Disable) and 1 (Enable) have entries; any other value, such as 0xFF,
            // disables the box, and SaveCurrent_Click then writes 0xFF back.
            bool hasBusPowerSupply = parameter.DaliBusPowerSupplyState < cmb_DaliBusPowerSupplyState.Items.Count;
            cmb_DaliBusPowerSupplyState.Enabled = hasBusPowerSupply;
            cmb_DaliBusPowerSupplyState.SelectedIndex = hasBusPowerSupply ? parameter.DaliBusPowerSupplyState : -1;

            // Tc controls apply only to device type 0x08 with colour type 0x02.
            bool tcDevice = parameter.DeviceType == 0x08 && parameter.ColorType == 0x02;
            tcGroupBox.Enabled = tcDevice;
            ctAdjustSlider.Enabled = tcDevice;
            if (tcDevice)
            {
                // The device holds Tc in mirek; KelvinText shows Kelvin and leaves 0 blank instead
                // of dividing by it.
                PhysicalWarmTextBox.Text = KelvinText(parameter.TCPhysicalWarmValue);
                PhysicalCoolTextBox.Text = KelvinText(parameter.TCPhysicalCoolValue);
                warmestTextBox.Text = KelvinText(parameter.TCWarmValue);
                coolestTextBox.Text = KelvinText(parameter.TCCoolValue);
                powerONTCTextBox.Text = KelvinText(parameter.TCPowerOnValue);
                systemFailTCTextBox.Text = KelvinText(parameter.TCSystemFailValue);
                if (parameter.TCPhysicalWarmValue > 0 && parameter.TCPhysicalCoolValue > 0)
                {
                    // The slider works in Kelvin: its minimum comes from the physical warmest and
                    // its maximum from the physical coolest, e.g. 370 mirek gives 2702 K and 153
                    // mirek gives 6535 K. The old range is kept when either limit is 0.
                    ctAdjustSlider.Minimum = CalculateMirekValue(parameter.TCPhysicalWarmValue);
                    ctAdjustSlider.Maximum = CalculateMirekValue(parameter.TCPhysicalCoolValue);
                }
                if (parameter.TCValue > 0)
                {
                    ctAdjustSlider.Value = CalculateMirekValue(parameter.TCValue);
                }
                CTDispaly();
            }
            UpdateTCContentEditStatus();
            deviceInfoLabel.Text = "Device Type " + parameter.DeviceType + "   Version " + parameter.DeviceVerion;
            SetDimmingValue();
            UpdateTabClo();
        }

        /// <summary>
        /// The panel can be used while the serial port is open.
        /// </summary>
        private void RefreshDeviceState()
        {
            Enabled = daliProtocolDeviceHandle.IsOpenedSerialPort();
        }

        private string KelvinText(int mirek)
        {
            return mirek > 0 ? CalculateMirekValue(mirek).ToString() : "";
        }

        /// <summary>
        /// Each Tc text box can be edited while its check box is ticked.
        /// </summary>
        private void UpdateTCContentEditStatus()
        {
            PhysicalWarmTextBox.Enabled = physicalWarmCheckBox.Checked;
            PhysicalCoolTextBox.Enabled = physicalCoolCheckBox.Checked;
            warmestTextBox.Enabled = warmestCheckBox.Checked;
            coolestTextBox.Enabled = coolesetCheckBox.Checked;
            powerONTCTextBox.Enabled = powerOnTCCheckBox.Checked;
            systemFailTCTextBox.Enabled = systemTCFailCheckBox.Checked;
        }

        /// <summary>
        /// Completion of a read or write of daliDeviceParameter: the panel shows the device, the
        /// status tells the result, and the progress form in AsyncState closes.
        /// </summary>
        private void UpdateParameterCallback(IAsyncResult ir)
        {
            // Runs on the worker's pool thread. AsyncState is the ProgressForm passed to
            // BeginInvoke; the cast to AsyncResult yields the delegate, whose EndInvoke rethrows
            // any exception from the worker, so a failure lands in the catch. The cast needs an
            // Action<DaliDeviceParameter>, which is what each caller passes.
            ProgressForm form = (ProgressForm)ir.AsyncState;
            try
            {
                AsyncResult result = (AsyncResult)ir;
                Action<DaliDeviceParameter> actionHandle = (Action<DaliDeviceParameter>)result.AsyncDelegate;
                actionHandle.EndInvoke(ir);
                // Invoke runs on the UI thread and waits, so the panel is refilled before the form
                // closes and the starter's ShowDialog returns.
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
                if (form != null)
                {
                    // Closing the form ends the ShowDialog the starter is blocked in, on success
                    // and on error alike.
                    this.Invoke(new Action<Form>(frm => frm.Close()), form);
                }
            }
        }

        /// <summary>
        /// Completion of Off, Min, Up and Down.
        /// </summary>
        private void FinishHandleControlCommand(IAsyncResult ir)
        {
            // Off, Min, Up and Down have no progress form; only the status line reports the
            // outcome, and an error shows no message box.
            string status = "Control Success";
            try
            {
                AsyncResult result = (AsyncResult)ir;
                Action<DaliDeviceParameter> actionHandle = (Action<DaliDeviceParameter>)result.AsyncDelegate;
                actionHandle.EndInvoke(ir);
            }
            catch (Exception)
            {
                status = "Control Error";
            }
            this.Invoke(new Action(() =>
            {
                if (updateStatusFunc != null)
                {
                    updateStatusFunc(status);
                }
            }));
        }

        #endregion

        private void offButton_Click(object sender, EventArgs e)
        {
            // Each control button starts its command on a pool thread and returns at once;
            // FinishHandleControlCommand reports the result.
            Action<DaliDeviceParameter> actionHandle = daliProtocolImplement.OffCommand;
            actionHandle.BeginInvoke(daliDeviceParameter, FinishHandleControlCommand, null);
        }

        private void minButton_Click(object sender, EventArgs e)
        {
            Action<DaliDeviceParameter> actionHandle = daliProtocolImplement.MinCommand;
            actionHandle.BeginInvoke(daliDeviceParameter, FinishHandleControlCommand, null);
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            Action<DaliDeviceParameter> actionHandle = daliProtocolImplement.DownCommand;
            actionHandle.BeginInvoke(daliDeviceParameter, FinishHandleControlCommand, null);
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            Action<DaliDeviceParameter> actionHandle = daliProtocolImplement.UpCommand;
            actionHandle.BeginInvoke(daliDeviceParameter, FinishHandleControlCommand, null);
        }

        private void LevelComboTextChange(object sender,EventArgs e)
        {
            // Text that is not a number is left as typed; a number outside 0 to 255 is replaced by
            // selecting entry 255, so typing 300 shows 255.
            ComboBox sendCombox = (ComboBox)sender;
            string value = sendCombox.Text;
            int  intValue;
            if (!int.TryParse(value, out intValue))
            {
                return;
            }
            if (intValue < 0||intValue > 255)
            {
                sendCombox.SelectedIndex = 255;
            }
        }

        private void sceneReadButton_Click(object sender, EventArgs e)
        {
            if (daliDeviceParameter == null )
            {
                return;
            }
            ProgressForm progressForm = new ProgressForm("Read Scene");
           
            Action<DaliDeviceParameter> actionHandle = daliProtocolImplement.ReadDeviceScene;
            actionHandle.BeginInvoke(daliDeviceParameter, UpdateParameterCallback, progressForm);
            progressForm.ShowDialog();
            Application.DoEvents();
        }

        private void WriteSceneCallback(IAsyncResult ir)
        {
            // Same completion steps as UpdateParameterCallback for the two-argument scene
            // delegate, but the panel is refilled in the finally, so it runs after an error too,
            // once the form is closed.
            try
            {
                AsyncResult result = ir as AsyncResult;
                Action<DaliDeviceParameter, int> actionHandle = result.AsyncDelegate as Action<DaliDeviceParameter, int>;
                actionHandle.EndInvoke(ir);
                this.Invoke(new Action(() =>
                {
                    if (updateStatusFunc != null)
                    {
                        updateStatusFunc("Write Success");
                    }
                }));
            }
            catch (Exception)
            {
                this.Invoke(new Action(() =>
                {
                    if (updateStatusFunc != null)
                    {
                        updateStatusFunc("Wirte Error");
                    }
                    MessageBox.Show("Wirte Error");
                }));
            }
            finally
            {
                ProgressForm progressForm = (ProgressForm)ir.AsyncState;
                if (progressForm != null)
                {
                    this.Invoke(new Action<Form>((Form frm) =>
                    {
                        if (frm != null)
                        {
                            frm.Close();
                        }
                    }), progressForm);
                }
                this.Invoke(new Action(UpdatePanelContent));
            }
        }

        private void sceneSaveButton_Click(object sender, EventArgs e)
        {
            if (daliDeviceParameter == null)
            {
                return;
            }

            ProgressForm progressForm = new ProgressForm("Save Scene");

            Action<DaliDeviceParameter, int> actionHandle = daliProtocolImplement.SaveAllScene;
            // check gets bit n for each ticked scene n, e.g. scenes 0 and 3 give 0b1001 = 9,
            // telling SaveAllScene which scenes to write. Unticked scenes keep whatever level the
            // parameter already holds.
            int check = 0;
            int index = 0;
            foreach (KeyValuePair<CheckBox, ComboBox> dicSceneGroup in sceneDictionary)
            {
                ComboBox comboBox = dicSceneGroup.Value;
                CheckBox checkBox = dicSceneGroup.Key;
                if (checkBox.Checked)
                {
                    // Non-numeric text makes Convert.ToInt32 throw, and a level above 255 throws
                    // below; both happen on the UI thread before BeginInvoke, so nothing is sent
                    // and no progress form opens, though earlier ticked scenes are already set in
                    // daliDeviceParameter.
                    int sceneLevel = Convert.ToInt32(comboBox.Text);
                    if (sceneLevel > 255)
                    {
                        throw new ArgumentException("wrong scene level");
                    }
                    daliDeviceParameter.SetScene(index, (byte)sceneLevel);
                    check |= 1 << index;
                }
                index += 1;
            }
            actionHandle.BeginInvoke(daliDeviceParameter, check, WriteSceneCallback, progressForm);
            progressForm.ShowDialog();
            Application.DoEvents();
        }

        private void SceneCheckedBoxChanged(object sender, EventArgs e)
        {
            CheckBox sendCheckBox = (CheckBox)sender;
            if (sceneDictionary.ContainsKey(sendCheckBox))
            {
                var selectCombox = sceneDictionary[sendCheckBox];
                if (sendCheckBox.Checked)
                {
                    selectCombox.Enabled = true;
                }
                else
                {
                    selectCombox.Enabled = false;
                }
            }
        }

        private void WriteCurrentCallback(IAsyncResult ir) 
        {
            // Completion of SaveCurrent_Click; as with scenes, the panel is refilled after success
            // or error once the form is closed.
            try
            {
                AsyncResult result = ir as AsyncResult;
                Action<DaliDeviceParameter, string[]> actionHandle = result.AsyncDelegate as Action<DaliDeviceParameter, string[]>;
                actionHandle.EndInvoke(ir);
                this.Invoke(new Action(() =>
                {
                    if (updateStatusFunc != null)
                    {
                        updateStatusFunc("Write Success");
                    }
                }));
            }
            catch (Exception)
            {
                this.Invoke(new Action(() =>
                {
                    if (updateStatusFunc != null)
                    {
                        updateStatusFunc("Wirte Error");
                    }
                    MessageBox.Show("Wirte Error");
                }));
            }
            finally
            {
                ProgressForm progressForm = (ProgressForm)ir.AsyncState;
                if (progressForm != null)
                {
                    this.Invoke(new Action<Form>((Form frm) =>
                    {
                        if (frm != null)
                        {
                            frm.Close();
                        }
                    }), progressForm);
                }
                this.Invoke(new Action(UpdatePanelContent));
            }
        }

        private void SaveCurrent_Click(object sender, EventArgs e)
        {
            if (daliDeviceParameter == null)
            {
                return;
            }
            int channelNum = daliDeviceParameter.ChannelNum;
            if (channelNum == 0) return;
            // The array has ChannelNum slots and a box is copied only when its channel is below
            // ChannelNum, e.g. ChannelNum 3 sends the first three boxes. Slots beyond the fourth
            // box stay null.
            string[] current = new string[channelNum];
            foreach (KeyValuePair<int, TextBox> dicCurrent in currentDictionary)
            {
                TextBox textBox = dicCurrent.Value;
                int index = dicCurrent.Key;
                if (dicCurrent.Key < channelNum)
                {
                    current[index] = textBox.Text;
                }   
            }
            // A disabled state box means the device reported no 0 or 1 state, and 0xFF is written
            // back in its place.
            if (cmb_DaliBusPowerSupplyState.Enabled)
            {
                daliDeviceParameter.DaliBusPowerSupplyState = Convert.ToByte(cmb_DaliBusPowerSupplyState.SelectedIndex);
            }
            else
            {
                daliDeviceParameter.DaliBusPowerSupplyState = 0xff;
            }
            ProgressForm progressForm = new ProgressForm("Save Current");
            Action<DaliDeviceParameter, string[]> actionHandle = daliProtocolImplement.WriteDeivceCurrent;
            actionHandle.BeginInvoke(daliDeviceParameter,current, WriteCurrentCallback, progressForm);
            progressForm.ShowDialog();
            Application.DoEvents();

        }


        private void groupReadButton_Click(object sender, EventArgs e)
        {
            if (daliDeviceParameter == null)
            {
                return;
            }
            ProgressForm progressForm = new ProgressForm("Read Group");

            Action<DaliDeviceParameter> actionHandle = daliProtocolImplement.ReadDaliDeviceGroup;
            actionHandle.BeginInvoke(daliDeviceParameter, UpdateParameterCallback, progressForm);
            progressForm.ShowDialog();
            Application.DoEvents();
        }

        private void groupSaveButton_Click(object sender, EventArgs e)
        {
            int groupMask = 0;
            if(daliDeviceParameter == null)
            {
                return;
            }
            // Bit i of the mask is group box i, and the mask is split back into the two bytes;
            // e.g. boxes 0, 2 and 8 give 0x0105, so GroupH is 0x01 and GroupL 0x05.
            for (int i = 0; i < 16; i++)
            {
                if (groupCheckBoxArray[i].Checked)
                {
                    groupMask |= 1 << i;
                }
            }

            daliDeviceParameter.GroupH = (byte)(groupMask >> 8);
            daliDeviceParameter.GroupL = (byte)(groupMask);

            ProgressForm progressForm = new ProgressForm("Write Group");
            Action<DaliDeviceParameter> actionHandle = daliProtocolImplement.SetDaliGroup;
            actionHandle.BeginInvoke(daliDeviceParameter, UpdateParameterCallback, progressForm);
            progressForm.ShowDialog();
            Application.DoEvents();
        }

        private void parameterReadButton_Click(object sender, EventArgs e)
        {
            if (daliDeviceParameter == null)
            {
                return;
            }

            ProgressForm progressForm = new ProgressForm("Read Parameter");

            Action<DaliDeviceParameter> actionHandle = daliProtocolImplement.ReadBasicParameter;
            actionHandle.BeginInvoke(daliDeviceParameter, UpdateParameterCallback, progressForm);
            progressForm.ShowDialog();
            Application.DoEvents();
        }
 

        private void UpdateDaliDeviceTCBasicParameter()
        {
            // Non-Tc devices are left as they are. For each ticked box the Kelvin text is turned
            // into mirek by CalculateMirekValue, e.g. 2700 K becomes 370; unticked boxes keep
            // their stored value.
            if (daliDeviceParameter.DeviceType != 0x08
                || daliDeviceParameter.ColorType != 0x02)  //TC devcie
            {
                return;
            }
            int kelvinValue = 0;
            // Non-numeric text makes Convert.ToInt32 throw FormatException, 0 makes
            // CalculateMirekValue divide by zero, and above 10000 K throws ArgumentException.
            // Fields set before a throw stay changed.
            if (physicalWarmCheckBox.Checked)
            {
                kelvinValue = Convert.ToInt32(PhysicalWarmTextBox.Text);
                if (kelvinValue > 10000)
                {
                    throw new ArgumentException("Wrong mirek value");
                }
                daliDeviceParameter.TCPhysicalWarmValue = CalculateMirekValue(kelvinValue);
            }

            if (physicalCoolCheckBox.Checked)
            {
                kelvinValue = Convert.ToInt32(PhysicalCoolTextBox.Text);
                if (kelvinValue > 10000)
                {
                    throw new ArgumentException("Wrong mirek value");
                }
                daliDeviceParameter.TCPhysicalCoolValue = CalculateMirekValue(kelvinValue);
            }

            if (warmestCheckBox.Checked)
            {
                kelvinValue = Convert.ToInt32(warmestTextBox.Text);
                if (kelvinValue > 10000)
                {
                    throw new ArgumentException("Wrong mirek value");
                }
                daliDeviceParameter.TCWarmValue = CalculateMirekValue(kelvinValue);
            }

            if (coolesetCheckBox.Checked)
            {
                kelvinValue = Convert.ToInt32(coolestTextBox.Text);
                if (kelvinValue > 10000)
                {
                    throw new ArgumentException("Wrong mirek value");
                }
                daliDeviceParameter.TCCoolValue = CalculateMirekValue(kelvinValue);
            }

            if (powerOnTCCheckBox.Checked)
            {
                kelvinValue = Convert.ToInt32(powerONTCTextBox.Text);
                daliDeviceParameter.TCPowerOnValue = CalculateMirekValue(kelvinValue);
            }

            if (systemTCFailCheckBox.Checked)
            {
                kelvinValue = Convert.ToInt32(systemFailTCTextBox.Text);
                if (kelvinValue > 10000)
                {
                    throw new ArgumentException("Wrong mirek value");
                }
                daliDeviceParameter.TCSystemFailValue = CalculateMirekValue(kelvinValue);
            }
        }

        private void UpdateDaliDeviceBasicParameter()
        {
            // Indexes equal the values, so each selection is copied as is. With nothing selected
            // the index is -1, which the byte cast turns into 255; for the fade rate, -1 plus 1
            // gives 0.
            if (powerOnComboBox.SelectedIndex > 255)
            {
                throw new ArgumentException("wrong power on parameter");
            }
            
            daliDeviceParameter.PowerOnLevel = (byte)powerOnComboBox.SelectedIndex;
            
            if (systemFailLevelcomboBox.SelectedIndex > 255)
            {
                throw new ArgumentException("wrong system failure level  parameter");
            }
            daliDeviceParameter.SystemFailLevel = (byte)systemFailLevelcomboBox.SelectedIndex;

            if (maxLevelcomboBox.SelectedIndex > 255)
            {
                throw new ArgumentException("wrong max level parameter");
            }
            daliDeviceParameter.MaxLevel = (byte)maxLevelcomboBox.SelectedIndex;
            if (minLevelComboBox.SelectedIndex > 255)
            {
                throw new ArgumentException("wrong min level parameter");
            }
            daliDeviceParameter.MinLevel = (byte)minLevelComboBox.SelectedIndex;

            if (fadeTImecomboBox.SelectedIndex > 15)
            {
                throw new ArgumentException("wrong fade time parameter");
            }
            daliDeviceParameter.FadeTime = (byte)fadeTImecomboBox.SelectedIndex;

            if (fadeRatecomboBox.SelectedIndex > 15)
            {
                throw new ArgumentException("wrong fade rate parameter");
            }
            daliDeviceParameter.FadeRate = (byte)(fadeRatecomboBox.SelectedIndex + 1);

            if (dimmingCurveComboBox.SelectedIndex > 1)
            {
                throw new ArgumentException("wrong dimming curve parameter");
            }
            daliDeviceParameter.DimmingCurve = (byte)dimmingCurveComboBox.SelectedIndex;

            // A hidden fast fade box stores 255, the value UpdatePanelContent reads as having no
            // fast fade time.
            if (cbFastFadeTime.Visible)
            {
                if (cbFastFadeTime.SelectedIndex > 27)
                {
                    throw new ArgumentException("wrong fast fadt time parameter");
                }
                daliDeviceParameter.FastFadeTime = (byte)cbFastFadeTime.SelectedIndex;
            }
            else
            {
                daliDeviceParameter.FastFadeTime = 255;
            }
           
            SetDimmingValue();
        }

        private void parameterSaveButton_Click(object sender, EventArgs e)
        {
            ProgressForm progressForm = new ProgressForm("Write Parameter");

            // Both copy steps run before BeginInvoke; if either throws, the exception leaves the
            // click handler, nothing is written to the device and the progress form above is never
            // shown.
            UpdateDaliDeviceBasicParameter();
            UpdateDaliDeviceTCBasicParameter();
            
            Action<DaliDeviceParameter> actionHandle = daliProtocolImplement.WriteBasicParameter;
            actionHandle.BeginInvoke(daliDeviceParameter, UpdateParameterCallback, progressForm);

            progressForm.ShowDialog();
            Application.DoEvents();
        }


        private void firmwareUpdateButton_Click(object sender, EventArgs e)
        {
            UpdateFirmware();
        }   

        /// <summary>
        /// show tree content menu
        /// </summary>
        /// <param name="control"></param>
        /// <param name="treeNode"></param>
        /// <param name="DeviceParameter"></param>
        public override void ShowTreeNodeContextMenu(Control control, TreeNode treeNode, object DeviceParameter)
        {
            deviceTreeSelectDeviceParameter = (DaliDeviceParameter)DeviceParameter;
            
            // Only unicast device entries get the context menu, shown below the node.
            if (deviceTreeSelectDeviceParameter.DaliParameterType == DaliDeviceParameter.DaliDeviceParameterType.unicastType)
            {
                // The menu opens at the horizontal centre of the node's bounds, on its bottom
                // edge.
                Point point = new Point(treeNode.Bounds.X + treeNode.Bounds.Width / 2, treeNode.Bounds.Y + treeNode.Bounds.Height);
                deviceContextMenuStrip.Show(control, point);
            }
        }

        /// <summary>
        /// Deletes the short address of the device right-clicked in the tree.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProgressForm progressForm = new ProgressForm("Delete Short Address");
            // 0xFF is sent as the new short address. The target is the tree's right-clicked
            // device, while the callback then refills the panel from daliDeviceParameter, the
            // device shown.
            Action<DaliDeviceParameter> actionHandle = device => daliProtocolImplement.ChangeDaliShortAddress(device, 0xFF);
            actionHandle.BeginInvoke(deviceTreeSelectDeviceParameter, UpdateParameterCallback, progressForm);
            progressForm.ShowDialog();
            Application.DoEvents();
        }

        private void ResetCallback(IAsyncResult ir)
        {
            // Unlike the write callbacks, this one does not refill the panel afterwards.
            try
            {
                AsyncResult result = ir as AsyncResult;
                Action<DaliDeviceParameter, bool> actionHandle = result.AsyncDelegate as Action<DaliDeviceParameter, bool>;
                actionHandle.EndInvoke(ir);
                this.Invoke(new Action(() =>
                {
                    if (updateStatusFunc != null)
                    {
                        updateStatusFunc("Reset Success");
                    }
                }));
            }
            catch (Exception)
            {
                this.Invoke(new Action(() =>
                {
                    if (updateStatusFunc != null)
                    {
                        updateStatusFunc("Reset Error");
                    }
                    MessageBox.Show("Reset Error");
                }));
            }
            finally
            {
                ProgressForm progressForm = (ProgressForm)ir.AsyncState;
                if (progressForm != null)
                {
                    this.Invoke(new Action<Form>((Form frm) =>
                    {
                        if (frm != null)
                        {
                            frm.Close();
                        }
                    }), progressForm);
                }
            }
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            ProgressForm progressForm = new ProgressForm("Reset Device");

            // The current combo box values are copied into daliDeviceParameter before the reset is
            // sent.
            UpdateDaliDeviceBasicParameter();

            Action<DaliDeviceParameter,bool> actionHandle = daliProtocolImplement.ResetDaliDevice;
            // deleteCheckBox becomes the bool argument of ResetDaliDevice.
            if (deleteCheckBox.Checked)
            {
                actionHandle.BeginInvoke(daliDeviceParameter, true,ResetCallback, progressForm);
            }
            else
            {
                actionHandle.BeginInvoke(daliDeviceParameter, false, ResetCallback, progressForm);
            }
            progressForm.ShowDialog();
            Application.DoEvents();
        }

        private void SetDimmingValue()
        {
            // The slider position comes from the device's ActualLevel; setting it here queues no
            // send, since only the mouse handlers do that.
            daliDimmingSilder.Value = daliDeviceParameter.ActualLevel;
            DisplayDimmingValue();
        }

        private void DisplayDimmingValue()
        {
            // Ticked shows the raw slider level; otherwise the level shows as a percentage with
            // three decimals, using the logarithmic curve for DimmingCurve 0 and the linear one
            // for any other value.
            if (levelDimmingCheckBox.Checked)
            {
                levelDimmingCheckBox.Text = daliDimmingSilder.Value.ToString();
            }
            else
            {
                if(daliDeviceParameter.DimmingCurve == 0x00)
                {
                    double value = DimmingValue.GetDaliLogDimValue(daliDimmingSilder.Value);
                    levelDimmingCheckBox.Text = value.ToString("0.000") + "%";
                }
                else
                {
                    double value = DimmingValue.GetDaliLinerDimValue(daliDimmingSilder.Value);
                    levelDimmingCheckBox.Text = value.ToString("0.000") + "%";
                }
               
            }
        }

        private void DirectDimmingCommandCallback(IAsyncResult ir)
        {
            try
            {
                AsyncResult result = ir as AsyncResult;
                // SendDimmingCommand and SendCTCommand both start as Func<DaliDeviceParameter,
                // int, int>, so one callback ends either; the int result is dropped.
                Func< DaliDeviceParameter,int, int> actionHandle = result.AsyncDelegate as Func<DaliDeviceParameter,int,int>;
                actionHandle.EndInvoke(ir);
                this.Invoke(new Action(() =>
                {
                    if (updateStatusFunc != null)
                    {
                        updateStatusFunc("Dimming Success");
                    }
                }));
            }
            catch (Exception)
            {
                // Invoke waits for the message box, so dimmingFinish stays set and no further
                // slider value goes out until it is dismissed.
                this.Invoke(new Action(() =>
                {
                    if (updateStatusFunc != null)
                    {
                        updateStatusFunc("Dimming Error");
                    }
                    MessageBox.Show("Dimming Error");
                }));
            }
            finally
            {
                // Cleared in every case, so a failed send does not block later ones.
                dimmingFinish = false;
            }
        }

        private void DirectDimmingCommand()
        {
            // The slider value is cast to a byte and queued; SendQueuedDimming decides whether it
            // goes out.
            byte level = (byte)daliDimmingSilder.Value;

            dimmingQueue.Enqueue(level);

            lastPushLevel = level;
        }

        private void SliderDimmingMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // A left press turns level sending on and queues the position pressed.
            startDimming = true;
            DirectDimmingCommand();
            DisplayDimmingValue();
            Console.WriteLine("Down" + daliDimmingSilder.Value.ToString());
        }

        private void SliderDimmingMouseLeave(object sender, EventArgs e)
        {
            // Resetting the remembered values lets the next press send a level even if it equals
            // the last one sent.
            lastDimmingLevel = 255;
            lastPushLevel = 255;
        }

        private void SliderDimmingMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            DirectDimmingCommand();
            DisplayDimmingValue();
        }

        private void levelDimmingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DisplayDimmingValue();
        }

        private void CTAdjustCommand()
        {
            // The slider holds Kelvin and the queue takes mirek, e.g. 4000 K is queued as 250.
            int mirek = CalculateMirekValue(ctAdjustSlider.Value);
           
            ctAdjustQueue.Enqueue(mirek);
            Console.WriteLine("push queue" + mirek.ToString());
        }

        /// <summary>
        /// calc mirek or calc ctvalue
        /// </summary>
        /// <param name="ctValue"></param>
        /// <returns></returns>
        private int CalculateMirekValue(int ctValue)
        {
            // The same formula converts either way: 4000 K gives 250 mirek, and 250 mirek gives
            // 4000 K. Integer division truncates, e.g. 2700 K gives 370 and 370 gives 2702, so a
            // round trip can drift a few Kelvin. A value of 0 throws DivideByZeroException.
            return 1000000 / ctValue;
        }

        private void CTDispaly()
        {
            // Ticked shows the slider's value in mirek; otherwise it shows Kelvin with a K suffix.
            if (ctMirekcheckBox.Checked)
            {
                ctMirekcheckBox.Text = CalculateMirekValue(ctAdjustSlider.Value).ToString();
            }
            else
            {
                ctMirekcheckBox.Text = ctAdjustSlider.Value.ToString() + "K";
            }
        }

        private void CTMouseDown(object sender, MouseEventArgs e)
        {
        }

        private void CTMouseLeave(object sender, EventArgs e)
        {
            // -1 matches no mirek, so the next Tc move is sent even if it equals the last one.
            lastMirek = -1;            
        }

        private void CTMouseMove(object sender, MouseEventArgs e)
        {
            if(e.Button != MouseButtons.Left)
            {
                return;
            }
            Console.WriteLine("CTMouseMove" + ctAdjustSlider.Value.ToString() + "K");
            CTDispaly();
            CTAdjustCommand();
        }

        private void ctMirekcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CTDispaly();
        }

        private void TcEditCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTCContentEditStatus();
        }

        private void ctAdjustSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if(e.Button != MouseButtons.Left)
            {
                return;
            }
            Console.WriteLine("CTMouseMove" + ctAdjustSlider.Value.ToString() + "K");
            CTDispaly();
            // The two entries are equal, so TakeNewest and the lastMirek check turn them into at
            // most one send.
            CTAdjustCommand();
            CTAdjustCommand();

        }

        private void daliDimmingSilder_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            startDimming = true;
            // Release also turns level sending on; the two equal entries give at most one send, as
            // TakeNewest and lastDimmingLevel drop the repeat.
            DirectDimmingCommand();
            DirectDimmingCommand();
            DisplayDimmingValue();
            Console.WriteLine("Up" + daliDimmingSilder.Value.ToString());
        }

        private void txtCLOLev_TextChanged(object sender, EventArgs e)
        {
            // Text changes update the schedule only while every level and hour is valid. Invalid
            // edits are reported when focus leaves the box.
            if (ValidateCLOLevel(true) && ValidateCLOHour(true))
            {
                SetMemoryBank20();
            }
        }
   
        private CLO SetMemoryBank20()
        {
            // Builds a fresh CLO from all sixteen rows on each call and replaces the one on
            // daliDeviceParameter; rows 1 to 16 fill the level and time lists in order.
            daliDeviceParameter.DaliCpClo = new CLO();
            for (int i = 1; i <= 16; i++)
            {
                TextBox txtCLOLev = (TextBox)this.Controls.Find(PreTxtLevel + i, true)[0];
                // Convert.ToByte rounds the hour quotient to the nearest step, ties to even: 1250
                // h gives 2.5, stored as 2 and shown again as 1000 h.
                TextBox txtCLOHour = (TextBox)this.Controls.Find(PreTxtHour + i, true)[0];
                // Convert.ToByte throws on text that is not a whole number from 0 to 255; both
                // callers run this only after the level and hour checks pass.
                daliDeviceParameter.DaliCpClo.CLOLevelList.Add(Convert.ToByte(txtCLOLev.Text));
                // Hours are stored as one byte in steps of 500, e.g. 25000 h is stored as 50.
                // LoadCLO multiplies by 500 to show them again. ValidateCLOHour keeps the hours at
                // 127500 h at most, the most one byte holds.
                daliDeviceParameter.DaliCpClo.CLOTimeList.Add(Convert.ToByte((Convert.ToSingle(txtCLOHour.Text))/500));
            }
            return daliDeviceParameter.DaliCpClo;
        }

        private void txtCLOLev_Leave(object sender, EventArgs e)
        {
            // The message gives the range from CloPMin and CloPMax; a valid box redraws the chart
            // through InitCLO.
            string message = string.Format("Invalid input: CLO dim percentage is out of range. Valid range is {0}% to {1}%", CloPMin, CloPMax);
            if (!ValidateCLOLevel(true))
            {
                MessageBox.Show(message);

            }
            else
            {
                InitCLO();
            }
        }

        private void txtCLOHour_TextChanged(object sender, EventArgs e)
        {
            // Same as txtCLOLev_TextChanged with the two checks in the other order; && skips the
            // second when the first fails.
            if (ValidateCLOHour(true) && ValidateCLOLevel(true))
            {
                SetMemoryBank20();
            }
        }

        private void txtCLOHour_Leave(object sender, EventArgs e)
        {
            string message = "Invalid input: CLO working hours is out of range. Valid range is 0hrs-127500hrs.";
            if (!ValidateCLOHour(true))
            {
                MessageBox.Show(message);
            }
            else
            {
                InitCLO();
            }
        }

        private void txtSetModule_TextChanged(object sender, EventArgs e)
        {
            // Non-empty text is parsed as a number, a comma taken as the decimal point, so "12,5"
            // reads as 12.5; text that does not parse throws FormatException. An out-of-range
            // value is replaced by its bound, which raises this handler again with a value inside
            // 0 to 999999.
            if (!string.IsNullOrEmpty(txtSetModule.Text.Trim()))
            {
                string[] SplitStr = txtSetModule.Text.Trim().Split(',');
                double moduleValue = 0;
                if (SplitStr.Length > 1)
                {
                    moduleValue = Convert.ToDouble(SplitStr[0] + "." + SplitStr[1]);
                }
                else
                {
                    moduleValue = Convert.ToDouble(txtSetModule.Text.Trim());
                }
                if (moduleValue > 999999)
                {
                    txtSetModule.Text = "999999.0";
                }
                if (moduleValue < 0)
                {
                    txtSetModule.Text = "0.0";
                }
            }
        }

        private void GetMemoryBank19()
        {
            // When the device has CheckAll data, the CLO tab is copied back into it: the enable
            // radio button, and the module value times 60 as MSB, so 1.5 becomes 90. An empty box
            // leaves MSB as it was.
            if (daliDeviceParameter.DaliCpCheckAll != null)
            {
                daliDeviceParameter.DaliCpCheckAll.EnableCLO = rbCLOEnable.Checked;
                if (!string.IsNullOrEmpty(txtSetModule.Text.Trim()))
                {
                    string[] SplitStr = txtSetModule.Text.Trim().Split(',');
                    if (SplitStr.Length > 1)
                    {
                        daliDeviceParameter.DaliCpCheckAll.MSB = Convert.ToUInt32(Convert.ToDecimal(SplitStr[0] + "." + SplitStr[1]) * 60);
                    }
                    else
                    {
                        daliDeviceParameter.DaliCpCheckAll.MSB = Convert.ToUInt32(Convert.ToDecimal(txtSetModule.Text.Trim()) * 60);
                    }
                }
            }
        }

        private void UpdateTabClo()
        {
            // The CLO tab exists only for devices whose CheckAll data was read. MSB is shown
            // divided by 60 with two decimals, e.g. 90 shows 1.50, the inverse of GetMemoryBank19;
            // then the rows are filled and the chart drawn.
            if (daliDeviceParameter.DaliCpCheckAll != null)
            {
                // Contains keeps the page from being added twice when the panel is refilled.
                if (!DaliParameterTabControl.TabPages.Contains(tp_Clo))
                    DaliParameterTabControl.TabPages.Add(tp_Clo);
                if (daliDeviceParameter.DaliCpCheckAll.EnableCLO)
                {
                    rbCLOEnable.Checked = true;
                }
                else
                {
                    rbCLODisable.Checked = true;
                }
                txtSetModule.Text = ((double)daliDeviceParameter.DaliCpCheckAll.MSB / 60).ToString("0.00");
                LoadCLO(daliDeviceParameter.DaliCpClo);
                InitCLO();

            }
            else
            {
                DaliParameterTabControl.TabPages.Remove(tp_Clo);
            }
        }

        private void LoadCLO(CLO items)
        {
            // List index i fills row i + 1, and stored time steps are multiplied by 500, e.g. 50
            // shows 25000 h. Both lists need at least 16 entries or the indexing throws.
            for (int i = 0; i < 16; i++)
            {
                TextBox txtCLOLev = (TextBox)this.Controls.Find(PreTxtLevel + (i + 1), true)[0];
                TextBox txtCLOHour = (TextBox)this.Controls.Find(PreTxtHour + (i + 1), true)[0];
                if (txtCLOLev != null && txtCLOHour != null)
                {
                    txtCLOLev.Text = items.CLOLevelList[i].ToString();
                    txtCLOHour.Text = (items.CLOTimeList[i] * 500).ToString();
                }
            }
        }
  
        private void InitCLO()
        {
            // The chart is redrawn only when ValidateCLO passes; each row becomes a point with
            // hours on X and level on Y, in row order.
            if (ValidateCLO())
            {
                List<PointF> clovalues = new List<PointF>();
                for (int i = 1; i <= 16; i++)
                {
                    TextBox txtCLOLev = (TextBox)this.Controls.Find(PreTxtLevel + i, true)[0];
                    TextBox txtCLOHour = (TextBox)this.Controls.Find(PreTxtHour + i, true)[0];
                    clovalues.Add(new PointF(
                        Convert.ToSingle(txtCLOHour.Text),
                        Convert.ToSingle(txtCLOLev.Text)));
                }
                pbCLO.CLOValues = clovalues.ToArray();
            }
        }

        public  bool ValidateCLO()
        {
            // Rows are checked only for a device with CheckAll data and CLO enabled, stopping at
            // the first failing row; otherwise the result is true.
            if (daliDeviceParameter.DaliCpCheckAll != null)
            {
                if (daliDeviceParameter.DaliCpCheckAll.EnableCLO)
                {
                    return ValidateCLOLevel(false) && ValidateCLOHour(false);
                }
            }
            return true;
        }

        /// <summary>
        ///  CLO level must lie within the allowed percentage range
        /// </summary>
        /// <param name="isAllLoop">all input box is out of range</param>
        /// <returns></returns>
        public  bool ValidateCLOLevel(bool isAllLoop)
        {
            bool result = true;
            for (int i = 1; i <= 16; i++)
            {
                // Row i is checked within CloPMin to CloPMax against row i - 1 with ">=" and
                // against row i + 1 with "<=". Row 1 has no row 0 and row 16 no row 17, so those
                // neighbours are null.
                Control[] textBoxLastRows = this.Controls.Find(PreTxtLevel + (i - 1), true);
                TextBox textBoxLastRow = (textBoxLastRows.Count() > 0 ? (TextBox)textBoxLastRows[0] : null);
                TextBox textBoxCurrentRow = (TextBox)this.Controls.Find(PreTxtLevel + i, true)[0];
                if (textBoxCurrentRow != null)
                {
                    // Each row's colour is reset to black before its checks run.
                    textBoxCurrentRow.ForeColor = Color.Black;
                }

                Control[] textBoxNextRows = this.Controls.Find(PreTxtLevel + (i + 1), true);
                TextBox textBoxNextRow = (textBoxNextRows.Count() > 0 ? (TextBox)textBoxNextRows[0] : null);

                bool isCurrent = DaliCpCommon.ValidateNumber(true, true, CloPMin, CloPMax, textBoxCurrentRow, textBoxLastRow, ">=", 0);
                bool isNext = DaliCpCommon.ValidateNumber(true, true, CloPMin, CloPMax, textBoxCurrentRow, textBoxNextRow, "<=", 0);
                if (!isCurrent || !isNext)
                {
                    result = false;
                    // With isAllLoop false the loop stops at the first failing row; with true,
                    // every row still reaches ValidateNumber. The return value is the same either
                    // way.
                    if (!isAllLoop)
                    {
                        break;
                    }
                }
            }
            return result;
        }
    }       
}

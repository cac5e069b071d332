/*
 * Runs a DALI device search from a small dialog and fills a dictionary supplied by the caller with
 * the devices found, keyed by display name and starting with a "Broadcast" entry. Pressing Search
 * starts a chain of asynchronous protocol calls on worker threads: in Search All Device mode every
 * address is deleted first, then addressed devices are queried, then auto-addressing runs; in
 * unaddressed mode the delete step is skipped. Each completion callback starts the next step
 * unless the shared abort flag is set. Every callback sends its control updates through Invoke,
 * and each progress callback returns abort to the protocol routine. The button caption doubles as
 * the running state, and it also blocks closing the form.
 */
using SmartKeyTool.ProtocolHandle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SmartKeyTool
{
    public partial class DaliAddressDialog : Form
    {
        /// <summary>
        /// 构造窗体
        /// </summary>
        /// <param name="daliProtocolImplement">地址操作引用</param>
        /// <param name="deviceDictionary">搜索到的设备列表</param>
        /// <param name="updateStatus">更新日志委托</param>
        public DaliAddressDialog(DaliProtocolImplement daliProtocolImplement, Dictionary<string, object> deviceDictionary, Action<string> updateStatus = null)
        {
            InitializeComponent();
            this.daliProtocolImplement = daliProtocolImplement;
            this.deviceDictionary = deviceDictionary;
            // searchDeviceNum counts the devices reported in the current run and is reset again on
            // each Search press.
            searchDeviceNum = 0;
            this.searchProgressBar.MarqueeAnimationSpeed = 10;
            this.updateStatus = updateStatus;
            // Unaddressed mode is the default: SearchButton_Click then skips the delete-all step,
            // and AutoAddressDevices is later called with false.
            unAddressRadioButton.Checked = true;
        }

        /// <summary>
        /// 查询地址进度条
        /// </summary>
        /// <param name="deviceParameter">返回设备</param>
        /// <param name="step">当前步骤</param>
        /// <param name="maxStep">最大步骤</param>
        /// <returns></returns>
        private bool QueryAddressedDeviceProcess(DaliDeviceParameter daliDeviceParameter, int step, int maxStep)
        {
            // A null parameter adds no device and only advances the progress bar and label.
            if (daliDeviceParameter != null)
            {
                String key = null;
                // Device type 0x08 with colour type 0x02 gets the "Led TC Device A" prefix and
                // every other device gets "Led Device A"; both end in the decimal short address,
                // so short address 5 gives "Led Device A5".
                if ((daliDeviceParameter.DeviceType == 0x08) && (daliDeviceParameter.ColorType == 0x02))
                {
                    key = "Led TC Device A" + daliDeviceParameter.ShortAddress.ToString();
                }
                else
                {
                    key = "Led Device A" + daliDeviceParameter.ShortAddress.ToString();
                }
                // Dictionary.Add throws ArgumentException for a key already present, so each short
                // address must be reported once per run; the dictionary is cleared only when
                // Search starts.
                deviceDictionary.Add(key, daliDeviceParameter);
                searchDeviceNum++;
            }

            // This runs on a worker thread, so control updates go through Invoke, which blocks
            // until the UI thread has applied them.
            Invoke(new Action<int>((p) =>
            {
                this.searchProgressBar.Maximum = maxStep;
                // step is treated as zero-based: with maxStep 64, step 63 sets Value to 64 and
                // fills the bar, while a step of maxStep or more would exceed Maximum.
                this.searchProgressBar.Value = p + 1;
                // The denominator 64 is the number of DALI short addresses.
                this.addressLabel.Text = "Query Addressed Devices " + searchDeviceNum.ToString() + " / 64";

            }), step);


            // Returning the shared flag is how a press of Abort reaches the running protocol
            // routine.
            return abort;
        }

        /// <summary>
        /// 自动射钉进度条-回调
        /// </summary>
        /// <param name="daliDeviceParameter">返回地址</param>
        /// <returns>退出标记</returns>
        private bool AutoAddressedDeviceProcess(DaliDeviceParameter daliDeviceParameter)
        {
            if (daliDeviceParameter != null)
            {
                // Auto-addressing makes no device-type check, so every key here uses the "Led
                // Device A" prefix.
                searchDeviceNum++;
                String key = "Led Device A" + daliDeviceParameter.ShortAddress.ToString();
                deviceDictionary.Add(key, daliDeviceParameter);

                Invoke(new Action<int>((p) =>
                {
                    this.addressLabel.Text = "Addressed Devices " + searchDeviceNum.ToString() + " / 64";

                }), daliDeviceParameter.ShortAddress);
            }
            return abort;
        }
        /// <summary>
        /// 删除射钉进度条-回调
        /// </summary>
        /// <param name="step">进度</param>
        /// <param name="maxStep">最大值</param>
        /// <returns>退出标记</returns>
        private bool DeleteAddressedDeviceProcess(int step, int maxStep)
        {
            Invoke(new Action<int>((p) =>
            {
                this.searchProgressBar.Maximum = maxStep;
                // Uses the same zero-based step mapping as the query callback, while the label
                // shows the raw step number.
                this.searchProgressBar.Value = p + 1;
                this.addressLabel.Text = "Delete Addressed Devices " + p;

            }), step);

            return abort;
        }
        /// <summary>
        /// 射钉异步执行完成回调函数
        /// </summary>
        /// <param name="ir"></param>
        private void AutoAddressedCallback(IAsyncResult ir)
        {
            try
            {
                // The completion callback receives the AsyncResult of the delegate's BeginInvoke,
                // and casting to it recovers the delegate so EndInvoke can be called.
                System.Runtime.Remoting.Messaging.AsyncResult asyncResult = (System.Runtime.Remoting.Messaging.AsyncResult)ir;
                Action<Boolean, Func<byte, byte, byte, Boolean>, Func<DaliDeviceParameter, Boolean>> returnDelegate = (Action<Boolean, Func<byte, byte, byte, Boolean>, Func<DaliDeviceParameter, Boolean>>)asyncResult.AsyncDelegate;
                // EndInvoke rethrows any exception raised by AutoAddressDevices, which sends
                // control to the catch block that reports the error and resets the dialog.
                returnDelegate.EndInvoke(ir);

                // On completion the timer stops, the bar fills and the caption returns to Search,
                // which also lets the form close again.
                Invoke(new Action<Boolean>((p) =>
                {
                    this.processBarTimer.Enabled = p;
                    this.searchProgressBar.Value = 10;
                    searchButton.Text = "Search";
                    MessageBox.Show("Find " + searchDeviceNum.ToString() + " Devices", "Message");

                }), false);

                progressStep = 10;
                Invoke(new Action(Init));
            }
            catch (Exception)
            {

                Invoke(new Action(() =>
                {
                    addressLabel.Text = "Query Addressed Error";
                    searchButton.Text = "Search";
                    MessageBox.Show(addressLabel.Text, "Error");
                    Init();
                }));
            }



        }
        /// <summary>
        /// 自动射钉进度条刷新
        /// </summary>
        /// <param name="upperAddress"></param>
        /// <param name="midAddress"></param>
        /// <param name="lowerAddress"></param>
        /// <returns></returns>
        private Boolean AutoAddressSearchProcessCallback(Byte upperAddress, Byte midAddress, Byte lowerAddress)
        {
            // The three bytes form a 24-bit search address shown as six hex digits, upper byte
            // first: 0x12, 0xAB and 0x05 give "12AB05".
            string searchAddress = string.Format("{0:X2}", upperAddress) + string.Format("{0:X2}", midAddress) + string.Format("{0:X2}", lowerAddress);
            Invoke(new Action<String>((p) =>
            {
                addressLabel.Text = "Addressed Devices " + searchDeviceNum.ToString() + " / 64" + "   " + searchAddress;

            }), searchAddress);
            return abort;
        }

        /// <summary>
        /// 搜索按钮状态
        /// </summary>
        private void ChangeSearchButtonAction()
        {

            // Keeps the caption in step with abort, because the caption is what SearchButton_Click
            // and CloseEventHandle test as the running state.
            if (abort)
            {
                searchButton.Text = "Search";
            }
            else
            {
                searchButton.Text = "Abort";
            }



        }

        /// <summary>
        /// 初始化设置
        /// </summary>
        private void Init()
        {
            // This is the common reset after completion, abort or error: the bar is left full and
            // the timer stopped, while each caller restores the caption itself.
            this.processBarTimer.Enabled = false;
            this.searchProgressBar.Maximum = 10;
            this.searchProgressBar.Value = 10;
        }
        /// <summary>
        /// 查询地址网关射钉回调
        /// </summary>
        /// <param name="ir"></param>
        private void QueryAddressedCallback(IAsyncResult ir)
        {
            try
            {
                System.Runtime.Remoting.Messaging.AsyncResult asyncResult = (System.Runtime.Remoting.Messaging.AsyncResult)ir;
                Action<Func<DaliDeviceParameter, Int32, Int32, Boolean>> returnDelegate = (Action<Func<DaliDeviceParameter, Int32, Int32, Boolean>>)asyncResult.AsyncDelegate;
                // Any exception from QueryAddressedDevices surfaces here and ends the chain in the
                // catch block before auto-addressing starts.
                returnDelegate.EndInvoke(ir);

                // Auto-addressing shows a 100 ms timer animation; if Abort was pressed during the
                // query, Init switches the timer off again at once and the chain ends here.
                Invoke(new Action<Boolean>((p) =>
                {
                    this.processBarTimer.Enabled = p;
                    this.processBarTimer.Interval = 100;
                    if (abort)
                    {
                        searchButton.Text = "Search";
                        Init();
                    }
                }), true);
                if (!abort)
                {
                    // The next step is started from this worker thread, with AutoAddressedCallback
                    // as its completion callback.
                    Action<Boolean, Func<byte, byte, byte, Boolean>, Func<DaliDeviceParameter, Boolean>> autoAddressDelegate = new Action<Boolean, Func<byte, byte, byte, Boolean>, Func<DaliDeviceParameter, Boolean>>(daliProtocolImplement.AutoAddressDevices);

                    processBarTimer.Enabled = true;
                    // AutoAddressDevices receives false in unaddressed mode and true in Search All
                    // Device mode, whose run began by deleting all addresses.
                    if (unAddressRadioButton.Checked)
                    {
                        autoAddressDelegate.BeginInvoke(false, AutoAddressSearchProcessCallback, AutoAddressedDeviceProcess, AutoAddressedCallback, null);
                    }
                    else
                    {
                        autoAddressDelegate.BeginInvoke(true, AutoAddressSearchProcessCallback, AutoAddressedDeviceProcess, AutoAddressedCallback, null);
                    }
                }

                // Restarts the timer animation from an empty bar.
                progressStep = 0;
            }
            catch (Exception)
            {

                Invoke(new Action(() =>
                {
                    addressLabel.Text = "Query Addressed Error";
                    searchButton.Text = "Search";
                    Init();
                    MessageBox.Show(addressLabel.Text, "Error");
                }));
            }






        }

        /// <summary>
        /// 删除地址网关射钉回调
        /// </summary>
        /// <param name="ir"></param>
        private void DeleteAllAddressCallback(IAsyncResult ir)
        {
            try
            {
                System.Runtime.Remoting.Messaging.AsyncResult asyncResult = (System.Runtime.Remoting.Messaging.AsyncResult)ir;
                Action<Func<Int32, Int32, Boolean>> returnDelegate = (Action<Func<Int32, Int32, Boolean>>)asyncResult.AsyncDelegate;
                returnDelegate.EndInvoke(ir);

                Invoke(new Action(() =>
                {
                    // If Abort came during deletion, the dialog is reset here and no query
                    // follows.
                    if (abort)
                    {
                        searchButton.Text = "Search";
                        Init();
                    }

                }));

                if (!abort)
                {
                    // After deletion the same query runs as in unaddressed mode, so both modes
                    // share QueryAddressedCallback and the rest of the chain.
                    Action<Func<DaliDeviceParameter, Int32, Int32, Boolean>> queryAddressedDelegate = new Action<Func<DaliDeviceParameter, Int32, Int32, Boolean>>(daliProtocolImplement.QueryAddressedDevices);
                    queryAddressedDelegate.BeginInvoke(QueryAddressedDeviceProcess, QueryAddressedCallback, null);
                }


            }
            catch (Exception)
            {

                Invoke(new Action(() =>
                {
                    addressLabel.Text = "Delete Addressed Error";
                    searchButton.Text = "Search";
                    MessageBox.Show(addressLabel.Text, "Error");
                    Init();
                }));
            }




        }

        /// <summary>
        /// 搜索按下按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            // The caption "Search" means idle and starts a run; any other caption means a run is
            // active, so the press only sets abort and returns, and the next progress callback
            // hands that flag to the worker.
            if (string.Compare(searchButton.Text, "Search") == 0)
            {
                searchDeviceNum = 0;
                searchProgressBar.Maximum = 10;
                searchProgressBar.Value = 0;
                searchButton.Text = "Abort";
                abort = false;

            }
            else
            {
                abort = true;
                return;
            }




            // The caller's dictionary is emptied and re-seeded with a Broadcast entry at address
            // 0xff, so after a run it holds Broadcast followed by this run's devices.
            deviceDictionary.Clear();
            deviceDictionary.Add("Broadcast", new DaliDeviceParameter(0xff, DaliDeviceParameter.DaliDeviceParameterType.broadcastType));

            if (unAddressRadioButton.Checked)
            {
                addressLabel.Text = "Query";
                Action<Func<DaliDeviceParameter, Int32, Int32, Boolean>> queryAddressedDelegate = new Action<Func<DaliDeviceParameter, Int32, Int32, Boolean>>(daliProtocolImplement.QueryAddressedDevices);
                queryAddressedDelegate.BeginInvoke(QueryAddressedDeviceProcess, QueryAddressedCallback, null);
            }
            else
            {
                addressLabel.Text = "Delete";
                Action<Func<Int32, Int32, Boolean>> deleteAddressedDelegate = new Action<Func<int, int, bool>>(daliProtocolImplement.DeleteAllAddressedDevices);
                deleteAddressedDelegate.BeginInvoke(DeleteAddressedDeviceProcess, DeleteAllAddressCallback, null);
            }
        }
        /// <summary>
        /// 进度条刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void processBarTimer_Tick(object sender, EventArgs e)
        {
            searchProgressBar.Maximum = 10;
            // Value takes progressStep before the increment, so it steps through 0 to 10 and then
            // wraps: at 10 the increment gives 11, which resets to 0.
            searchProgressBar.Value = progressStep++;
            if (progressStep > 10)
            {
                progressStep = 0;
            }
        }
        /// <summary>
        /// 点击abort按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void abortButton_Click(object sender, EventArgs e)
        {
            // Sets the same abort flag that each progress callback returns, and stops the
            // animation.
            abort = true;
            this.processBarTimer.Enabled = false;
        }

        private void CloseEventHandle(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled while the caption reads Abort, because worker callbacks keep
            // calling Invoke on this form until the run ends.
            if (string.Compare(searchButton.Text, "Abort") == 0)
            {
                e.Cancel = true;
            }
        }



        /// <summary>
        /// 释放组件
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件初始化
        /// <summary>
        /// 组件初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.addressRadioButton = new System.Windows.Forms.RadioButton();
            this.unAddressRadioButton = new System.Windows.Forms.RadioButton();
            this.searchProgressBar = new System.Windows.Forms.ProgressBar();
            this.searchButton = new System.Windows.Forms.Button();
            this.addressLabel = new System.Windows.Forms.Label();
            this.processBarTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // addressRadioButton
            // 
            this.addressRadioButton.AutoSize = true;
            this.addressRadioButton.Location = new System.Drawing.Point(40, 28);
            this.addressRadioButton.Name = "addressRadioButton";
            this.addressRadioButton.Size = new System.Drawing.Size(125, 16);
            this.addressRadioButton.TabIndex = 0;
            this.addressRadioButton.TabStop = true;
            this.addressRadioButton.Text = "Search All Device";
            this.addressRadioButton.UseVisualStyleBackColor = true;
            // 
            // unAddressRadioButton
            // 
            this.unAddressRadioButton.AutoSize = true;
            this.unAddressRadioButton.Location = new System.Drawing.Point(289, 28);
            this.unAddressRadioButton.Name = "unAddressRadioButton";
            this.unAddressRadioButton.Size = new System.Drawing.Size(173, 16);
            this.unAddressRadioButton.TabIndex = 1;
            this.unAddressRadioButton.TabStop = true;
            this.unAddressRadioButton.Text = "Search Unaddressed Device";
            this.unAddressRadioButton.UseVisualStyleBackColor = true;
            // 
            // searchProgressBar
            // 
            this.searchProgressBar.Location = new System.Drawing.Point(40, 91);
            this.searchProgressBar.Name = "searchProgressBar";
            this.searchProgressBar.Size = new System.Drawing.Size(422, 23);
            this.searchProgressBar.TabIndex = 2;
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(380, 137);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(82, 23);
            this.searchButton.TabIndex = 3;
            this.searchButton.Text = "Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(40, 73);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(89, 12);
            this.addressLabel.TabIndex = 5;
            this.addressLabel.Text = "Search Device ";
            // 
            // processBarTimer
            // 
            this.processBarTimer.Tick += new System.EventHandler(this.processBarTimer_Tick);
            // 
            // DaliAddressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 172);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.searchProgressBar);
            this.Controls.Add(this.unAddressRadioButton);
            this.Controls.Add(this.addressRadioButton);
            this.MaximizeBox = false;
            this.Name = "DaliAddressDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DALI Addressing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CloseEventHandle);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Position of the timer-driven progress animation, kept within 0 to 10 by
        /// processBarTimer_Tick.
        /// </summary>
        private int progressStep = 0;
        /// <summary>
        /// Written on the UI thread and read by the worker-thread callbacks, each of which returns
        /// it to the protocol routine.
        /// </summary>
        private bool abort = false;

        #region variable declare
        private System.Windows.Forms.RadioButton addressRadioButton;
        private System.Windows.Forms.RadioButton unAddressRadioButton;
        private System.Windows.Forms.ProgressBar searchProgressBar;
        private System.Windows.Forms.Button searchButton;
        private DaliProtocolImplement daliProtocolImplement;
        private System.ComponentModel.IContainer components = null;
        private int searchDeviceNum;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Timer processBarTimer;
        /// <summary>
        /// Map owned by the caller, from display name to device parameter, refilled during each
        /// run.
        /// </summary>
        private Dictionary<String, Object> deviceDictionary;

        Action<String> updateStatus;
        #endregion
    }



}

/*
 * Window that self-tests a serial-attached interface. The constructor builds one
 * MacToolBoxProtocolImplement transport and shares it among the DALI, smart key, one-wire and
 * DMX/RDM protocol objects, so every test runs over the same link. Pressing Test opens the chosen
 * port at 256000 baud and starts StartTest on a thread-pool thread through BeginInvoke, while a
 * modal progress dialog holds the UI. FinishTest runs as the completion callback: it reports the
 * results on the UI thread, closes the dialog and disconnects. The result fields carry each test
 * outcome from the worker thread to the callback.
 */
using System;
using System.Windows.Forms;
using SmartKeyTool.ProtocolHandle;
using SmartKeyTool.Help;
using System.IO.Ports;
using System.Runtime.Remoting.Messaging;
using System.Text;

namespace SmartKeyTool
{
    public class TestForm : Form
    {
        /// <summary>
        /// A new SerialPort is created on each test run and passed to Connect and Disconnect as the
        /// handle.
        /// </summary>
        private SerialPort serialPort = null;
        private MacProtocolFrameImplement macProtocolFrameImplement = null;
        private DaliProtocolImplement daliProtocolImplement = null;
        private OneWireProtocolImplement oneWireProtocolImplement = null;

        SmartKeyProtocolImplement smartKeyProtocolImplement = null;
        DmxRdmProtocolImplement  dmxRdmProtocolImplement = null;

        /// <summary>
        /// Written by StartTest on the worker thread and read by FinishTest; a null version counts
        /// as a failure.
        /// </summary>
        String smartKeyVersion;
        bool oneWireTestResult = false;
        bool daliTestResult = false;
        bool dmxWireTestResult = false;

        public TestForm()
        {
            InitializeComponent();

            InitCom();
    
            macProtocolFrameImplement = new MacToolBoxProtocolImplement(null);

            daliProtocolImplement = new DaliProtocolImplement(macProtocolFrameImplement);
            smartKeyProtocolImplement = new SmartKeyProtocolImplement(macProtocolFrameImplement);
            oneWireProtocolImplement = new OneWireProtocolImplement(macProtocolFrameImplement);
            dmxRdmProtocolImplement = new DmxRdmProtocolImplement(macProtocolFrameImplement);

            //测试接口默认不打开电源.
            oneWireProtocolImplement.AutoEnablePower = false;
       
        }

        /// <summary>
        /// Fills the combo box with the non-null names from GetActiveComArray and selects the first
        /// one. Returns that name, or null when the helper returns null or no name remains; the
        /// callers here ignore the return value.
        /// </summary>
        private String InitCom()
        {
            String[] com = SerialPortHelp.GetActiveComArray();

            serialPortComboBox.Items.Clear();

            if (com == null)
            {
                return null;
            }

            foreach (String s in com)
            {
                if (s != null)
                {
                    serialPortComboBox.Items.Add(s);
                }
            }

            if (serialPortComboBox.Items.Count == 0)
            {
                return null;
            }
            serialPortComboBox.SelectedIndex = 0;

            return serialPortComboBox.Text;
        }

        /// <summary>
        /// Completion callback for BeginInvoke, running off the UI thread. ir.AsyncState is the
        /// ProgressForm that testButton_Click passed in.
        /// </summary>
        private void FinishTest(IAsyncResult ir)
        {

            Form form = null;
            try
            {
                AsyncResult result = (AsyncResult)ir;
                // The Action is recovered from the AsyncResult so EndInvoke can be called on it.
                // EndInvoke rethrows any exception from StartTest, such as a missing version,
                // which sends control to the catch block and shows an error box instead of the
                // report.
                Action del = (Action)result.AsyncDelegate;
                del.EndInvoke(ir);
                StringBuilder testResult = new StringBuilder();
                String testConfirm = "Pass";

                form = (Form)ir.AsyncState;
                // Invoke moves the report onto the UI thread, which owns the controls. Tests whose
                // check box is cleared are left out of the report and cannot change the overall
                // verdict.
                this.Invoke(new Action(() =>
                {

                    if (smartKeyVersion != null)
                    {
                        testResult.AppendLine("Smart Key Version: " + smartKeyVersion + " \n");
                    }
                    else
                    {
                        testResult.AppendLine("Smart Key Version: " + "Fail" + " \n");
                        testConfirm = "Fail";
                    }

                    if (oneWireCheckBox.Checked)
                    {
                        if (!oneWireTestResult)
                        {
                            testResult.AppendLine("One Wire Test: " + "Fail" + " \n");
                            // For example, if the version is read but the RDM UID read fails with
                            // DMX checked, the report shows "DMX Test: Fail" and the message box
                            // shows "Test:Fail".
                            testConfirm = "Fail";
                        }
                        else
                        {
                            testResult.AppendLine("One Wire Test: " + "Pass" + " \n");
                        }
                    }

                    if (dmxCheckBox.Checked)
                    {
                        if (!dmxWireTestResult)
                        {
                            testResult.AppendLine("DMX Test: " + "Fail" + " \n");
                            testConfirm = "Fail";
                        }
                        else
                        {
                            testResult.AppendLine("DMX Test: " + "Pass" + " \n");
                        }
                    }

                    if (daliCheckBox.Checked)
                    {
                        if (!daliTestResult)
                        {
                            testResult.AppendLine("dali Test: " + "Fail" + " \n");
                            testConfirm = "Fail";
                        }
                        else
                        {
                            testResult.AppendLine("dali Test: " + "Pass" + " \n");
                        }
                    }

                    MessageBox.Show("Test:" + testConfirm);
                    resultTextBox.Text = testResult.ToString();

                }));

            }
            catch (Exception ex)
            {
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show(ex.Message, "Error");
                }));
            }
            finally
            {

                // Runs on success and on error. Closing the progress form through Invoke ends its
                // ShowDialog in testButton_Click, and the port is then disconnected.
                form = (Form)ir.AsyncState;
                if(form != null)
                {
                    this.Invoke(new Action<Form>((frm) =>
                    {
                        if(frm != null)
                        {
                            frm.Close();
                        }
                    }), form);
                }
   
                macProtocolFrameImplement.Disconnect(serialPort);
            }
         }

        /// <summary>
        /// Worker body. It runs the tests in this order: version read, one wire, DMX, DALI. A
        /// missing version throws and skips every later test. Each protocol test catches its own
        /// exceptions and records false, so one failing interface does not stop the next.
        /// </summary>
        private void StartTest()
        {
            //read smart key version
            smartKeyVersion = smartKeyProtocolImplement.GetDeviceVersion();
            if (smartKeyVersion == null)
            {
                throw new Exception("Can Not Read Smart Key Version");
            }

            //test one wire
            if (oneWireCheckBox.Checked)
            {
                try
                {
                    // Sets the one-wire voltage on or off from its check box before sniffing. A
                    // failed switch throws into the catch below and fails the test. A pass needs
                    // only SendSniffDriverCmd to return without throwing.
                    if (!oneWireProtocolImplement.EnableVoltage(oneWireVoltageCheckBox.Checked))
                    {
                        throw new Exception("Can Not Set one wire woltage");
                    }

                    oneWireProtocolImplement.SendSniffDriverCmd(new OneWireDeviceParameter());
                    oneWireTestResult = true;

                }
                catch(Exception ex)
                {
                    oneWireTestResult = false;
                   
                }
            }
            //test dmx
            if (dmxCheckBox.Checked)
            {
                try
                {
                    // Any non-null UID counts as a pass; null or an exception counts as a failure.
                    byte[] uid = dmxRdmProtocolImplement.ReadRdmUid(new DmxRdmDeviceParameter(new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff }));
                    if (uid != null)
                    {
                        dmxWireTestResult = true;
                    }
                    else
                    {
                        dmxWireTestResult = false;
                        }
                }
                catch (Exception ex)
                {
                    dmxWireTestResult = false;
                }
            }

            //test dali
            if (daliCheckBox.Checked)
            {
                try
                {
                    ReceiveAppPackage recv = daliProtocolImplement.QueryDevice(0xff);
                    // A pass needs a returned package whose AckCode is PackageValid.
                    if ((recv == null) || (recv.AckCode != ReceiveAppPackage.PackageAck.PackageValid))
                    {
                        daliTestResult = false;
                    }
                    else
                    {
                        daliTestResult = true;

                    }
                }
                catch (Exception ex)
                {
                    daliTestResult = false;
                }
            }
        }
        
        private void ResetTestResult()
        {
            //clear test result
            smartKeyVersion = null;
            oneWireTestResult = false;
            dmxWireTestResult = false;
            daliTestResult = false;
        }

        /// <summary>
        /// Refreshes the port list first when auto-detect is checked, and stops with a message when
        /// no port name is set. The port is configured as 256000 baud, 8 data bits, no parity and
        /// one stop bit, and Connect runs before the worker starts.
        /// </summary>
        private void testButton_Click(object sender, EventArgs e)
        {
            if (autoCheckBox.Checked)
            {
                InitCom();
            }

            //检测协议接口是否存在？
            String portName = serialPortComboBox.Text.Trim();
            if (String.IsNullOrEmpty(portName))
            {
                MessageBox.Show("Need Set Serial Port");
                return;
            }

            //init interface
            serialPort = new System.IO.Ports.SerialPort();
            serialPort.PortName = portName;
            serialPort.Parity = System.IO.Ports.Parity.None;
            serialPort.BaudRate = 256000;
            serialPort.DataBits = 8;
            serialPort.StopBits = System.IO.Ports.StopBits.One;

            //connect
            macProtocolFrameImplement.Connect(serialPort);

            ProgressForm progress = new ProgressForm("Test HW Interface");

            Action Test = StartTest;
            // The progress form travels as async state so FinishTest can close it. ShowDialog
            // blocks this handler but keeps pumping messages, which lets the worker's Invoke calls
            // run until the dialog is closed.
            Test.BeginInvoke(FinishTest, progress);
            progress.ShowDialog();
            progress.Dispose();

            System.Windows.Forms.Application.DoEvents();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
             InitCom();
         }

        #region ToolBox form

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three test check boxes start checked; the voltage and auto-detect boxes start
        /// unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new System.Windows.Forms.GroupBox();
            testButton = new System.Windows.Forms.Button();
            serialPortComboBox = new System.Windows.Forms.ComboBox();
            oneWireCheckBox = new System.Windows.Forms.CheckBox();
            daliCheckBox = new System.Windows.Forms.CheckBox();
            dmxCheckBox = new System.Windows.Forms.CheckBox();
            oneWireVoltageCheckBox = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            resultTextBox = new System.Windows.Forms.TextBox();
            autoCheckBox = new System.Windows.Forms.CheckBox();
            refreshButton = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(autoCheckBox);
            groupBox1.Controls.Add(refreshButton);
            groupBox1.Controls.Add(testButton);
            groupBox1.Controls.Add(serialPortComboBox);
            groupBox1.Controls.Add(oneWireCheckBox);
            groupBox1.Controls.Add(daliCheckBox);
            groupBox1.Controls.Add(dmxCheckBox);
            groupBox1.Controls.Add(oneWireVoltageCheckBox);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new System.Drawing.Point(13, 22);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(649, 121);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Setting";
            // 
            // testButton
            // 
            testButton.Location = new System.Drawing.Point(568, 80);
            testButton.Name = "testButton";
            testButton.Size = new System.Drawing.Size(75, 23);
            testButton.TabIndex = 1;
            testButton.Text = "Test";
            testButton.UseVisualStyleBackColor = true;
            testButton.Click += testButton_Click;
            // 
            // serialPortComboBox
            // 
            serialPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            serialPortComboBox.FormattingEnabled = true;
            serialPortComboBox.Location = new System.Drawing.Point(123, 32);
            serialPortComboBox.Name = "serialPortComboBox";
            serialPortComboBox.Size = new System.Drawing.Size(121, 20);
            serialPortComboBox.TabIndex = 6;
            // 
            // oneWireCheckBox
            // 
            oneWireCheckBox.AutoSize = true;
            oneWireCheckBox.Checked = true;
            oneWireCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            oneWireCheckBox.Location = new System.Drawing.Point(289, 87);
            oneWireCheckBox.Name = "oneWireCheckBox";
            oneWireCheckBox.Size = new System.Drawing.Size(72, 16);
            oneWireCheckBox.TabIndex = 5;
            oneWireCheckBox.Text = "One Wire";
            oneWireCheckBox.UseVisualStyleBackColor = true;
            // 
            // daliCheckBox
            // 
            daliCheckBox.AutoSize = true;
            daliCheckBox.Checked = true;
            daliCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            daliCheckBox.Location = new System.Drawing.Point(178, 87);
            daliCheckBox.Name = "daliCheckBox";
            daliCheckBox.Size = new System.Drawing.Size(48, 16);
            daliCheckBox.TabIndex = 4;
            daliCheckBox.Text = "Dali";
            daliCheckBox.UseVisualStyleBackColor = true;
            // 
            // dmxCheckBox
            // 
            dmxCheckBox.AutoSize = true;
            dmxCheckBox.Checked = true;
            dmxCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            dmxCheckBox.Location = new System.Drawing.Point(20, 87);
            dmxCheckBox.Name = "dmxCheckBox";
            dmxCheckBox.Size = new System.Drawing.Size(42, 16);
            dmxCheckBox.TabIndex = 3;
            dmxCheckBox.Text = "DMX";
            dmxCheckBox.UseVisualStyleBackColor = true;
            // 
            // oneWireVoltageCheckBox
            // 
            oneWireVoltageCheckBox.AutoSize = true;
            oneWireVoltageCheckBox.Location = new System.Drawing.Point(450, 36);
            oneWireVoltageCheckBox.Name = "oneWireVoltageCheckBox";
            oneWireVoltageCheckBox.Size = new System.Drawing.Size(162, 16);
            oneWireVoltageCheckBox.TabIndex = 2;
            oneWireVoltageCheckBox.Text = "One Wire Voltage Enable";
            oneWireVoltageCheckBox.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(18, 33);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 12);
            label1.TabIndex = 0;
            label1.Text = "Serial Port:";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(resultTextBox);
            groupBox2.Location = new System.Drawing.Point(13, 150);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(649, 100);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Result";
            // 
            // resultTextBox
            // 
            resultTextBox.Location = new System.Drawing.Point(7, 21);
            resultTextBox.Multiline = true;
            resultTextBox.Name = "resultTextBox";
            resultTextBox.ReadOnly = true;
            resultTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            resultTextBox.Size = new System.Drawing.Size(636, 73);
            resultTextBox.TabIndex = 0;
            // 
            // autoCheckBox
            // 
            autoCheckBox.AutoSize = true;
            autoCheckBox.Location = new System.Drawing.Point(450, 87);
            autoCheckBox.Name = "autoCheckBox";
            autoCheckBox.Size = new System.Drawing.Size(96, 16);
            autoCheckBox.TabIndex = 8;
            autoCheckBox.Text = "串口自动检测";
            autoCheckBox.UseVisualStyleBackColor = true;
            // 
            // refreshButton
            // 
            refreshButton.Location = new System.Drawing.Point(289, 29);
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new System.Drawing.Size(101, 23);
            refreshButton.TabIndex = 7;
            refreshButton.Text = " 刷新";
            refreshButton.UseVisualStyleBackColor = true;
            refreshButton.Click += refreshButton_Click;
            // 
            // TestForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(691, 258);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Name = "TestForm";
            Text = "Test Smart Key HW Interface1.1";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox oneWireVoltageCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox serialPortComboBox;
        private System.Windows.Forms.CheckBox oneWireCheckBox;
        private System.Windows.Forms.CheckBox daliCheckBox;
        private System.Windows.Forms.CheckBox dmxCheckBox;
        private System.Windows.Forms.Button testButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox resultTextBox;
        private System.Windows.Forms.CheckBox autoCheckBox;
        private System.Windows.Forms.Button refreshButton;

        #endregion
    }
}

/*
 * Dialog that shows the serial port and protocol stored in Configure and writes back what the user
 * picks. The constructor builds the controls, fills the port list, then checks the radio button
 * that matches the saved protocol. The OK button saves the combo box text and the checked protocol
 * through a new Configure and closes the dialog. A saved port stays selected when the scan finds
 * it, and is added back to the list if its name begins with "COM".
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Generic;
using SmartKeyTool.Help;

namespace SmartKeyTool
{
    public class SettingForm : Form
    {
        public SettingForm()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            Configure config  = new Configure();

            //init port
            InitCom(config);

            //init protocol
            InitProtocol(config);
        }

        /// <summary>
        /// Any stored protocol other than Dali or OneWire checks the DMX button, so DMX acts as the
        /// default.
        /// </summary>
        private void InitProtocol(Configure config)
        {
            if (config.GetCommunicationProtocol() == Configure.CommunicationProtocol.DaliProtocol)
            {
                DaliRadioButton.Checked = true;
            }
            else if (config.GetCommunicationProtocol() == Configure.CommunicationProtocol.OneWireProtocol)
            {
                oneWireRadioButton.Checked = true;
            }
            else
            {
                DmxRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Names come from SerialPortHelp.GetConnectionPort when it succeeds with at least one
        /// entry, otherwise from SerialPort.GetPortNames. eraesd records whether the saved port
        /// name is among them.
        /// </summary>
        private void InitCom(Configure config)
        {
            bool eraesd = false;
            SerialPort port = config.GetPortConfig();
            String erasedComName = String.Empty;
            String backupName = String.Empty;
            if (port != null)
            {
                erasedComName = port.PortName;
            }

            portComboBox.Items.Clear();
            List<String> getlist = new List<string>();
            if (SerialPortHelp.GetConnectionPort(ref getlist) && (getlist.Count > 0))
            {
                foreach (String erase in getlist)
                {
                    portComboBox.Text = erase;
                    if (String.Equals(erasedComName, erase))
                    {
                        eraesd = true;
                    }

                    backupName = erase;

                    portComboBox.Items.Add(erase);
                }
            }
            else
            {
                foreach (String s in SerialPort.GetPortNames())
                {
                    portComboBox.Text = s;
                    if (String.Equals(erasedComName, s))
                    {
                        eraesd = true;
                    }

                    portComboBox.Items.Add(s);
                }
            }

            if (eraesd)
            {
                portComboBox.Text = erasedComName;
            }
            else
            {
                String find = "COM";
                // Compares the first three characters of the saved name with "COM". For example, a
                // saved "COM7" that the scan did not report is appended and selected, so the
                // stored choice survives an unplugged adapter. Any other saved name, or no saved
                // port at all, falls through to the first listed entry.
                if ((erasedComName != null) && (String.Compare(erasedComName, 0, find, 0, find.Length) == 0))
                {
                    portComboBox.Items.Add(erasedComName);
                    portComboBox.Text = erasedComName;
                }
                else if (portComboBox.Items.Count > 0)
                {
                    // When the list is empty, nothing is selected.
                    portComboBox.SelectedIndex = 0;
                }
            }
        }

        private void InitializeComponent()
        {
            groupBox1 = new System.Windows.Forms.GroupBox();
            portComboBox = new System.Windows.Forms.ComboBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            oneWireRadioButton = new System.Windows.Forms.RadioButton();
            DmxRadioButton = new System.Windows.Forms.RadioButton();
            DaliRadioButton = new System.Windows.Forms.RadioButton();
            confirmbutton = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(portComboBox);
            groupBox1.Location = new System.Drawing.Point(26, 27);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(229, 68);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Port Setting";
            // 
            // portComboBox
            // 
            portComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            portComboBox.FormattingEnabled = true;
            portComboBox.Location = new System.Drawing.Point(16, 31);
            portComboBox.Name = "portComboBox";
            portComboBox.Size = new System.Drawing.Size(192, 20);
            portComboBox.TabIndex = 0;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(oneWireRadioButton);
            groupBox2.Controls.Add(DmxRadioButton);
            groupBox2.Controls.Add(DaliRadioButton);
            groupBox2.Location = new System.Drawing.Point(26, 101);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(229, 76);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Protocol";
            // 
            // oneWireRadioButton
            // 
            oneWireRadioButton.AutoSize = true;
            oneWireRadioButton.Location = new System.Drawing.Point(16, 54);
            oneWireRadioButton.Name = "oneWireRadioButton";
            oneWireRadioButton.Size = new System.Drawing.Size(71, 16);
            oneWireRadioButton.TabIndex = 2;
            oneWireRadioButton.TabStop = true;
            oneWireRadioButton.Text = "One Wire";
            oneWireRadioButton.UseVisualStyleBackColor = true;
            // 
            // DmxRadioButton
            // 
            DmxRadioButton.AutoSize = true;
            DmxRadioButton.Location = new System.Drawing.Point(149, 34);
            DmxRadioButton.Name = "DmxRadioButton";
            DmxRadioButton.Size = new System.Drawing.Size(59, 16);
            DmxRadioButton.TabIndex = 1;
            DmxRadioButton.TabStop = true;
            DmxRadioButton.Text = "DMX512";
            DmxRadioButton.UseVisualStyleBackColor = true;
            // 
            // DaliRadioButton
            // 
            DaliRadioButton.AutoSize = true;
            DaliRadioButton.Location = new System.Drawing.Point(16, 30);
            DaliRadioButton.Name = "DaliRadioButton";
            DaliRadioButton.Size = new System.Drawing.Size(47, 16);
            DaliRadioButton.TabIndex = 0;
            DaliRadioButton.TabStop = true;
            DaliRadioButton.Text = "Dali";
            DaliRadioButton.UseVisualStyleBackColor = true;
            // 
            // confirmbutton
            // 
            confirmbutton.Location = new System.Drawing.Point(179, 183);
            confirmbutton.Name = "confirmbutton";
            confirmbutton.Size = new System.Drawing.Size(75, 23);
            confirmbutton.TabIndex = 2;
            confirmbutton.Text = "OK";
            confirmbutton.UseVisualStyleBackColor = true;
            confirmbutton.Click += confirmbutton_Click;
            // 
            // SettingForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(267, 218);
            Controls.Add(confirmbutton);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Setting";
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);

        }
        

        /// <summary>
        /// Reads the controls and stores them through a fresh Configure. The port text is saved
        /// even when nothing is selected in the list.
        /// </summary>
        private void confirmbutton_Click(object sender, EventArgs e)
        {
            Configure config = new Configure();

            if(portComboBox.Text != null)
            {
                config.SavePortConfig(portComboBox.Text);
            }

            if (DaliRadioButton.Checked)
            {
                config.SaveCommunicationProtocol(Configure.CommunicationProtocol.DaliProtocol);
            }
            else if (DmxRadioButton.Checked)
            {
                config.SaveCommunicationProtocol(Configure.CommunicationProtocol.DMXProtocol);
            }
            else
            {
                // OneWire is saved whenever neither Dali nor DMX is checked.
                config.SaveCommunicationProtocol(Configure.CommunicationProtocol.OneWireProtocol);
            }


            Close();
        }
    

        #region Control Field
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox portComboBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton DmxRadioButton;
        private System.Windows.Forms.RadioButton DaliRadioButton;
        private System.Windows.Forms.Button confirmbutton;
        private System.Windows.Forms.RadioButton oneWireRadioButton;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
    }
}

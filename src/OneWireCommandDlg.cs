/*
 * Dialog that sends a single one-wire command. It reads a hex command byte, an optional hex
 * address byte and an optional hex payload from text boxes and sends them through the protocol
 * object passed to the constructor. The reply bytes are shown as space-separated hex. Input
 * parsing errors show their exception message, while failures during sending or an invalid
 * acknowledgement show "No Response".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SmartKeyTool.ProtocolHandle;

namespace SmartKeyTool
{
    public partial class OneWireCommandDlg : Form
    {
        OneWireProtocolImplement oneWireProtocolImplement;

        public OneWireCommandDlg(AppProtocolImplement appProtocolImplement)
        {
            InitializeComponent();
            // The caller must pass a OneWireProtocolImplement; any other AppProtocolImplement
            // throws InvalidCastException here.
            oneWireProtocolImplement = (OneWireProtocolImplement)appProtocolImplement;
        }

        private byte GetCommandFromTextBox()
        {
            String text = this.commandTextBox.Text.Trim();

            // The text is parsed as hex, so "1A" gives 26. Empty text or a value above FF throws,
            // and that is reported by the outer catch.
            byte command = Convert.ToByte(text, 16);

            return command;
        }

        private byte GetAddressFromTextBox()
        {
            String text = this.addressTextBox.Text.Trim();
            // An empty address falls back to 0.
            if (text == null || text.Length == 0 || text == String.Empty)
                return 0;
            else
                return Convert.ToByte(text, 16);
        }

        private byte[] GetContentFromTextBox()
        {
            String text = this.contentTextBox.Text.Trim();
            // Empty content becomes null, which is passed to SendCommand as no payload.
            if (text == null || text.Length == 0 || text == String.Empty)
                return null;

            // Each space-separated group must have an even length and is split into two-digit hex
            // bytes, so "0102 FF" gives 01, 02 and FF. A double space yields an empty group, which
            // adds nothing.
            String[] byteTexts = text.Split(' ');
            List<byte> buffers = new List<byte>();
            foreach (String byteText in byteTexts)
            {
                if (byteText.Length % 2 != 0)
                {
                    throw new Exception("Wrong Content Format");
                }

                for (int i = 0; i < byteText.Length; i += 2)
                {
                    byte buffer = Convert.ToByte(byteText.Substring(i, 2), 16);
                    buffers.Add(buffer);
                }
            }            

            return buffers.ToArray();
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            try
            {
                byte command = GetCommandFromTextBox();
                byte address = GetAddressFromTextBox();
                byte[] buffer = GetContentFromTextBox();

                // This inner try keeps sending failures apart from input errors, so any exception
                // here shows "No Response" instead of its message.
                try
                {
                    ReceiveAppPackage receiveAppPackage = oneWireProtocolImplement.SendCommand(address, command, buffer);
                    if (receiveAppPackage == null || receiveAppPackage.AckCode != ReceiveAppPackage.PackageAck.PackageValid)
                    {
                        MessageBox.Show("No Response", "Error");
                        return;
                    }

                    // A valid acknowledgement with no payload is shown as OK.
                    if (receiveAppPackage.Package == null)
                    {
                        responeTextBox.Text = "OK";
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (byte b in receiveAppPackage.Package)
                        {
                            // X2 pads each byte to two uppercase hex digits, and a space follows
                            // each one.
                            sb.Append(String.Format("{0:X2} ", b));
                        }
                        responeTextBox.Text = sb.ToString();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("No Response", "Error");
                }
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message, "Error");
                return;
            }
        }
    }
}

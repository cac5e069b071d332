using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartKeyTool.Help;
using SmartKeyTool.ProtocolHandle;



namespace SmartKeyTool
{
    public partial class DaliDeviceInfoPanel : DeviceInfoPanelControl
    {
        /// <summary>
        /// Validate CLO Hour0-CLO Hour15
        /// </summary>
        public bool ValidateCLOHour(bool isAllLoop)
        {
            // 累计时间0～127500小时, 一个字节按500小时一步所能存的最大值
            int min = 0;
            int max = 127500;
            bool isPass = true;
            // Checks fields txtCLOHour1 through txtCLOHour16; each one is compared against the
            // field numbered one below it, so txtCLOHour1 is checked against txtCLOHour0.
            for (int i = 1; i <= 16; i++)
            {
                Control[] previousControls = Controls.Find(PreTxtHour + (i - 1), true);
                // txtCLOHour0 may be absent, in which case the lower bound passed on is null
                // instead of a text box.
                TextBox txtPreviousHour = previousControls.Count() > 0 ? previousControls[0] as TextBox : null;
                // Indexing [0] throws if txtCLOHour{i} does not exist, so all sixteen fields must
                // be present on the panel.
                TextBox txtCurrentHour = (TextBox)Controls.Find(PreTxtHour + i, true)[0];

                if (txtCurrentHour != null)
                {
                    // Resets the colour before each check so that a field which now passes does
                    // not keep the colour of an earlier failure.
                    txtCurrentHour.ForeColor = Color.Black;
                }

                // Allowed range is 0 to 127500 hours, and each value must be >= the value of the
                // field before it.
                bool isValid = DaliCpCommon.ValidateNumber(true, true, min, max, txtCurrentHour, txtPreviousHour, ">=", 0, 500);

                if (!isValid)
                {
                    isPass = false;
                    // With isAllLoop set, every field is still checked after a failure; otherwise
                    // the loop stops at the first failing field.
                    if (!isAllLoop)//isAllLoop全部验证 ？ 循环验证所有Loop
                    {
                        break;
                    }
                }
            }

            return isPass;
        }

        #region Save CLO and EnergyMeter parameters

        /// <summary>
        /// Saves CLO hour.
        /// </summary>
        /// <param name="daliDeviceParameter">The dali device parameter.</param>
        private void SaveCLOAndEnergyMeter(DaliDeviceParameter daliDeviceParameter)
        {
            if (!ValidateCLO())
            {
                return;
            }
        }

        #endregion
        /// <summary>
        /// Saves all parameter.
        /// </summary>
        public override void SaveAllParameter()
        {
            if (daliDeviceParameter == null)
            {
                return;
            }

            if (!ValidateCLO())
            {
                return;
            }
            // Collects the values to send before the background save begins.
            GetMemoryBank19();
            ProgressForm progressForm = new ProgressForm("Update CLO and EnergyMeter");
            Action<DaliDeviceParameter> actionHandle = daliProtocolImplement.SaveCLOAndEnergyMeter;
            // The save runs on a thread-pool thread while the modal progress dialog blocks the
            // panel; UpdateParameterCallback receives progressForm so it can close the dialog.
            actionHandle.BeginInvoke(daliDeviceParameter, UpdateParameterCallback, progressForm);
            progressForm.ShowDialog();
            progressForm.Dispose();
            Application.DoEvents();

        }
        private void btnRead_Click(object sender, EventArgs e)
        {
            List<byte> addressList = null;
            if (Parent.Parent is MainForm)
            {
                MainForm form = Parent.Parent as MainForm;
                addressList = form.GetAddressList();
                ReadAllDeviceVersion(addressList);
            }
            // The dialog opens even when the panel is not hosted in MainForm; addressList is then null
            // and no versions are read.
            InfoReadForm infoReadForm = new InfoReadForm(addressList, ListVersion);
            infoReadForm.ShowDialog();
            infoReadForm.Dispose();
        }
        public void ReadAllDeviceVersion(List<byte> ListShortAddress)
        {
            if (daliDeviceParameter == null)
            {
                return;
            }
            ProgressForm progressForm = new ProgressForm("Read All Device Version");
            Action<List<byte>, List<string>> actionHandle = daliProtocolImplement.ReadDaliDeviceVersion;
            // ListVersion is passed in for the background read to fill, and InfoReadForm later
            // displays it.
            actionHandle.BeginInvoke(ListShortAddress, ListVersion, ReadAllVersionCallback, progressForm);
            progressForm.ShowDialog();
            progressForm.Dispose();
            Application.DoEvents();
        }      
        private void ReadAllVersionCallback(IAsyncResult ir)
        {
            try
            {
                var result = (System.Runtime.Remoting.Messaging.AsyncResult)ir;
                var action = (Action<List<byte>, List<string>>)result.AsyncDelegate;
                // EndInvoke raises any exception from the read, and the catch block reports it;
                // the dialog then shows whatever ListVersion holds.
                action.EndInvoke(ir);
            }
            catch (Exception)
            {
                var form = (ProgressForm)ir.AsyncState;
                Invoke(new Action(() =>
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
                var form = (ProgressForm)ir.AsyncState;
                if (form != null)
                {
                    // The callback runs on a worker thread, so the progress form must be closed
                    // through Invoke on the UI thread.
                    Invoke(new Action<Form>(frm =>
                    {
                        if (frm != null)
                        {
                            frm.Close();
                        }
                    }), new object[] { form });
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Base panel for device information views: subclasses override the virtual operations they
 * support, and any left unoverridden throws NotSupportedException, except SaveAllParameter, which
 * shows a message box, and DisablePanelFunction, which does nothing.
 */
using System.Windows.Forms;
using System;

namespace SmartKeyTool
{
    public class DeviceInfoPanelControl : UserControl
    {
        public virtual void UpdateFirmware() { throw new NotSupportedException(); }
        public virtual void SetPanelParameter(object DeviceParameter, bool refresh) { throw new NotSupportedException(); }
        public virtual void ReadParameter() { throw new NotSupportedException(); }
        public virtual void SaveAllParameter() { MessageBox.Show("Not support this function"); }
        public virtual void DisablePanelFunction() { }
        public virtual void ShowTreeNodeContextMenu(Control control, TreeNode treeNode, Object DeviceParameter) { throw new NotSupportedException(); }
    }
}

/*
 * A user control that only lays out the device information fields.
 */
using System.Windows.Forms;
using SmartKeyTool.ProtocolHandle;

namespace SmartKeyTool.Controls
{
    public partial class BasicSetting : UserControl
    {
        public BasicSetting()
        {
            InitializeComponent();
        }
    }
}

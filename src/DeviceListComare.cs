using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using SmartKeyTool.ProtocolHandle;

namespace SmartKeyTool
{
    class DeviceListComare : IComparer<KeyValuePair<string, object>>
    {
        public int Compare(KeyValuePair<string, object> x, KeyValuePair<string, object> y)
        {
            // Both values must be DmxRdmDeviceParameter; any other type or null makes the "as"
            // yield null and DmxStartAddress throws.
            DmxRdmDeviceParameter r1 = x.Value as DmxRdmDeviceParameter;
            DmxRdmDeviceParameter r2 = y.Value as DmxRdmDeviceParameter;
            int i_result_tmp = r1.DmxStartAddress;
            int i_other_tmp = r2.DmxStartAddress;

            if (i_result_tmp > i_other_tmp)
            {
                return 1;
            }
            if (i_result_tmp < i_other_tmp)
            {
                return -1;
            }

            return 0;
        }
    }
}

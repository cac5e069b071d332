/*
 * Sorts device entries by the DMX start address of each pair's value, which must be a
 * DmxRdmDeviceParameter, lowest address first.
 */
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
            DmxRdmDeviceParameter device1 = x.Value as DmxRdmDeviceParameter;
            DmxRdmDeviceParameter device2 = y.Value as DmxRdmDeviceParameter;
            int address1 = device1.DmxStartAddress;
            int address2 = device2.DmxStartAddress;

            // Ascending order: addresses 1 and 5 give -1, so address 1 sorts first; equal
            // addresses give 0.
            if (address1 > address2)
            {
                return 1;
            }
            if (address1 < address2)
            {
                return -1;
            }

            return 0;
        }
    }
}

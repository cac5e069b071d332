/*
 * Orders string/object pairs whose values are DmxRdmDeviceParameter instances by ascending DMX
 * start address; keys are ignored.
 */
using SmartKeyTool.ProtocolHandle;
using System.Collections.Generic;

namespace SmartKeyTool
{
    class DeviceListComareByDmxAddressAsc : IComparer<KeyValuePair<string, object>>
    {
        public int Compare(KeyValuePair<string, object> x, KeyValuePair<string, object> y)
        {
            // Both values must be DmxRdmDeviceParameter; otherwise the as cast gives null and
            // reading the start address throws NullReferenceException.
            DmxRdmDeviceParameter dev1 = x.Value as DmxRdmDeviceParameter;
            DmxRdmDeviceParameter dev2 = y.Value as DmxRdmDeviceParameter;

            int addr1 = dev1.DmxStartAddress;
            int addr2 = dev2.DmxStartAddress;

            // For example, 10 against 5 returns 1, so 5 sorts first.
            if (addr1 > addr2)
            {
                return 1;
            }
            else if (addr1 < addr2)
            {
                return -1;
            }
            return 0;
        }
    }

}

/*
 * Device parameter for the tool itself: its address is always Tool, setting an address does
 * nothing, and it is never a broadcast device.
 */
namespace SmartKeyTool.ProtocolHandle
{
	public class SmartKeyDeviceParameter : DeviceParameter
	{
        public override string GetDeviceAddress()
        {
            return "Tool";
        }

        public override void SetDeviceAddress(string address)
        {
        }

	    public override bool IsBroadcastDevice ()
        {
            return false;
        }

        public override string ToString()
        {
            return "Tool";
        }
    }
}

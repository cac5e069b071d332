// Stand-in for the Smart Key adapter box: hands the requests for its buses on.
namespace SmartKeyBox
{
    public partial class Box
    {
        private void HandleBusRequest(byte address, byte command, byte[] data)
        {
            if (command == SEND_DALI_CMD && data.Length == 4)
            {
                HandleDaliFrame(data[2], data[3]);
            }
            else if (System.Array.IndexOf(DaliUpgradeCommands, command) >= 0)
            {
                HandleDaliUpgradeRequest(address, command, data);
            }
            else
            {
                HandleOneWireRequest(address, command, data);
            }
        }
    }
}

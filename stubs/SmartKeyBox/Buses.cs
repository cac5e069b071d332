// Stand-in for the Smart Key adapter box: the buses behind it. Nothing answers on them yet.
namespace SmartKeyBox
{
    public partial class Box
    {
        private void HandleBusRequest(byte address, byte command, byte[] data)
        {
        }

        private void HandleDmxRdmFrame(byte address, byte breakLength, byte[] content)
        {
        }
    }
}

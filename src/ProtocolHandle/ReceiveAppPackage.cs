namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// Application package taken from one reply frame. AckCode starts as PackageValid, so an empty
    /// acknowledgement that leaves it unset counts as valid; Package stays null when the reply
    /// carries no data.
    /// </summary>
    public class ReceiveAppPackage
    {
        public enum PackageAck
        {
            PackageValid,
            PackageConflict,
            PackageNull,
        }

        public PackageAck AckCode { get; set; }

        public byte[] Package { get; set; }

        public byte command { get; set; }
    }
}

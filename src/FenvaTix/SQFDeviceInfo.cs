namespace FenvaTix
{
    /// <summary>
    /// One entry of MainForm's device list.
    /// </summary>
    public class SQFDeviceInfo
    {
        /// <summary>
        /// How the device's stored access code compares with Program.AccessCode.
        /// </summary>
        public enum AccessCodeState
        {
            SUCCESS,
            EMPTY,
            DIFFERENT
        }

        public AccessCodeState tAccessCodeState;
        public string szDeviceName;
        public int nDeviceNumber;
    }
}

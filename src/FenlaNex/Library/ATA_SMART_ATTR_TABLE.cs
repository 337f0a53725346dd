using System.Runtime.InteropServices;

namespace FenlaNex.Library
{
    /// <summary>
    /// The device's own S.M.A.R.T. figures, filled in place by SQF.GetSmartAttribute.
    /// nPowerOnTime is in seconds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ATA_SMART_ATTR_TABLE
    {
        public uint nMaxProgram;
        public uint nAverageProgram;
        public uint nEccCount;
        public uint nMaxReservedBlock;
        public uint nCurrentReservedBlock;
        public uint nGoodBlockRate;
        public uint nPowerOnTime;
    }
}

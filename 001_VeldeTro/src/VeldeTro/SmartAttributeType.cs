namespace VeldeTro
{
    /// <summary>
    /// The id byte of a standard S.M.A.R.T. attribute row. Ids not named here still parse as
    /// their number.
    /// </summary>
    public enum SmartAttributeType : byte
    {
        ReadErrorRate = 0x01,
        ThroughputPerformance = 0x02,
        SpinUpTime = 0x03,
        StartStopCount = 0x04,
        ReallocatedSectorsCount = 0x05,
        SeekErrorRate = 0x07,
        PowerOnHours = 0x09,
        SpinRetryCount = 0x0A,
        PowerCycleCount = 0x0C,
        AvailableReservedSpace = 0xAA,
        ProgramFailCount = 0xAB,
        EraseFailCount = 0xAC,
        WearLevelingCount = 0xAD,
        UnexpectedPowerLossCount = 0xAE,
        ReportedUncorrectableErrors = 0xBB,
        Temperature = 0xC2,
        HardwareEccRecovered = 0xC3,
        ReallocationEventCount = 0xC4,
        CurrentPendingSectorCount = 0xC5,
        UncorrectableSectorCount = 0xC6,
        UltraDmaCrcErrorCount = 0xC7,
    }
}

namespace VeldeTro
{
    /// <summary>
    /// The id byte of a standard S.M.A.R.T. attribute row. Ids not named here still parse as
    /// their number.
    /// </summary>
    public enum SmartAttributeType : byte
    {
        PowerOnHours = 0x09,
        Temperature = 0xC2,
    }
}

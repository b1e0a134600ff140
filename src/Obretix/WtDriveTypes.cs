namespace Obretix
{
    /// <summary>
    /// Drive kinds the drive list can be filtered by.
    /// </summary>
    public enum WtDriveTypes
    {
        Fixed = 0,
        CDRom = 1,
        Removable = 2
    }
}

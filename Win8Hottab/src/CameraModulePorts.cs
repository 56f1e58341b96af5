namespace Win8Hottab
{
    /// <summary>
    /// Camera module that drives the flash, as named by FlashControlType in HottabCfg.ini. 0 there
    /// means no flash, so no member is 0.
    /// </summary>
    public enum CameraModulePorts : uint
    {
        FANGTEK_CAM = 1,
        RICOH_CAM = 2,
        DUAL_CAM = 3
    }
}

namespace Win8Hottab
{
    /// <summary>
    /// Camera chips told apart by HotTabCamera.HotTabCameraGetDeviceId. An unknown chip is -1.
    /// </summary>
    public enum DetectChip : int
    {
        ASIX2670 = 1,
        ASIX2860,
        ASIX2870,
        RICOH1,
        RICOH14,
        RICOH15,
        RICOH16,
        RICOH17,
        SONIX1,
        SONIX2
    }
}

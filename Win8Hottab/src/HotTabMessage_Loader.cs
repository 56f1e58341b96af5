namespace Win8Hottab
{
    public static class HotTabMessage_Loader
    {
        // Posted to FormMain when the battery hot-swap fails; FormMain shows "BatterySwitch Error!".
        public const int WM_MSGID_Process = 0x8000 + 62;
    }
}

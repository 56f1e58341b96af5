namespace Win8Hottab
{
    public enum HotTabOEMSpecialVersion : uint
    {
        MobileLight = 6
    }
}

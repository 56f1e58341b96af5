/*
 * Names the tablet's four battery setups as unsigned values 0 to 3.
 */
namespace Win8Hottab
{
    public enum HotTabBatteryType : uint
    {
        SingleLarge = 0,
        LargeLarge = 1,
        LargeSmall = 2,
        LargeSmallOnlyDC = 3
    }
}

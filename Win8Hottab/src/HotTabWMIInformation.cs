using System;
using System.Management;

/// <summary>
/// What Windows Management Instrumentation tells about the tablet: operating system, BIOS, main
/// board and processor. Each getter returns "" when WMI has no such class, instance or property;
/// an empty BIOS version means that WMI is missing.
/// </summary>
public class HotTabWMIInformation
{
    /// <summary>
    /// Windows 7 (version 6.1).
    /// </summary>
    public static bool IsWindows7
    {
        get
        {
            Version os = GetOSVersion();
            return (os.Major == 6) && (os.Minor == 1);
        }
    }

    /// <summary>
    /// Windows 8 or later (version 6.2 and up), where Windows itself scales the forms.
    /// </summary>
    public static bool IsWindows8
    {
        get
        {
            return GetOSVersion() >= new Version(6, 2);
        }
    }

    public string Get_OSName()
    {
        return GetWMIProperty("Win32_OperatingSystem", "Caption");
    }

    public string GetWMI_BIOSVersion()
    {
        return GetWMIProperty("Win32_BIOS", "SMBIOSBIOSVersion");
    }

    /// <summary>
    /// The unit's serial number as shown to the user, without the padding the BIOS may store.
    /// </summary>
    public string GetWMI_BIOSSerialNumber()
    {
        return GetWMI_BIOSSerialNumberFull().Trim();
    }

    public string GetWMI_BIOSSerialNumberFull()
    {
        return GetWMIProperty("Win32_BIOS", "SerialNumber");
    }

    public string GetWMI_BIOSMainBoard()
    {
        return GetWMIProperty("Win32_BaseBoard", "Product");
    }

    /// <summary>
    /// Windows 10 version 1809 (build 17763) or later.
    /// </summary>
    public bool IsWindows10_1809()
    {
        Version os = GetOSVersion();
        return (os.Major == 10) && (os.Build >= 17763);
    }

    public string Get_ProcessorName()
    {
        return GetWMIProperty("Win32_Processor", "Name");
    }

    private static Version GetOSVersion()
    {
        Version version;
        if (!Version.TryParse(GetWMIProperty("Win32_OperatingSystem", "Version"), out version))
            return new Version(0, 0);
        return version;
    }

    /// <summary>
    /// The property of the first instance of the class, or "" when there is none.
    /// </summary>
    private static string GetWMIProperty(string className, string propertyName)
    {
        try
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + propertyName + " FROM " + className);
            foreach (ManagementObject mo in searcher.Get())
            {
                object value = mo[propertyName];
                if (value != null)
                    return value.ToString();
            }
        }
        catch (ManagementException)
        {
            // WMI answers an unknown class or property with an error.
        }
        return "";
    }
}

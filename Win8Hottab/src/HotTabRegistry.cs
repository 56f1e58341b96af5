using System.Runtime.InteropServices;
using Microsoft.Win32;

/// <summary>
/// The settings store of the HotTab programs. All of them use the one key
/// HKEY_CURRENT_USER\Software\HotTab, so a value that one program writes (isRfidConnected,
/// isBarcodeConnected, OpticonBarcodeScan_PortName, ...) is the value the others read.
/// </summary>
public class HotTabRegistry
{
    private const string HotTabKeyPath = @"Software\HotTab";

    [DllImport("kernel32")] //INI
    private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

    /// <summary>
    /// Reads a value of the HotTab key. Returns false when the value does not exist; value is then
    /// left as it was.
    /// </summary>
    public bool RegistryRead(string name, ref string value)
    {
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(HotTabKeyPath))
        {
            return ReadValue(key, name, ref value);
        }
    }

    public void RegistryWrite(string name, string value)
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(HotTabKeyPath))
        {
            key.SetValue(name, value);
        }
    }

    /// <summary>
    /// Reads a value of any key under HKEY_LOCAL_MACHINE, e.g. ("SOFTWARE", "OSVersion").
    /// Returns false when the key or the value does not exist.
    /// </summary>
    public static bool RegistryRead(string keyPath, string name, ref string value)
    {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath))
        {
            return ReadValue(key, name, ref value);
        }
    }

    public void IniWriteValue(string section, string key, string value, string filePath)
    {
        WritePrivateProfileString(section, key, value, filePath);
    }

    private static bool ReadValue(RegistryKey key, string name, ref string value)
    {
        object data = (key == null) ? null : key.GetValue(name);
        if (data == null)
            return false;
        value = data.ToString();
        return true;
    }
}

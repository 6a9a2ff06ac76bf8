using System;
using System.Management;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace OutlookNExpress
{
    internal static class GlobalRegistry
    {
        /// <summary>
        /// The program's own key under HKEY_CURRENT_USER\Software, writable, created when missing
        /// </summary>
        public static RegistryKey OpenRegistry()
        {
            return Registry.CurrentUser.CreateSubKey("Software\\OutlookNExpress");
        }
    }

    internal static class GlobalClass
    {
        /// <summary>
        /// Keeps the key that the licence server accepted; true when it is kept
        /// </summary>
        public static bool RegisterME(string key)
        {
            try
            {
                using (RegistryKey registryKey = GlobalRegistry.OpenRegistry())
                {
                    registryKey.SetValue("ActivationCode", key);
                }
                GlobalVariables.ActivationCode = key;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// First value of a WMI property, or "" where there is no WMI (Mono throws NotImplementedException)
        /// </summary>
        public static string GetWMIValue(string wmiClass, string property)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
                {
                    foreach (ManagementBaseObject obj in searcher.Get())
                    {
                        if (obj[property] != null)
                            return obj[property].ToString().Trim();
                    }
                }
            }
            catch (NotImplementedException)
            {
            }
            return "";
        }

        /// <summary>
        /// Address of the first network card that is up
        /// </summary>
        public static string GetMACAddress()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && nic.OperationalStatus == OperationalStatus.Up)
                    return nic.GetPhysicalAddress().ToString();
            }
            return "";
        }
    }
}

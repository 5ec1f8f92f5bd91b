/*
 * Collects MAC addresses of IP-enabled network adapters by querying WMI's
 * Win32_NetworkAdapterConfiguration class and skipping blank entries. Any exception ends
 * collection silently, returning whatever was gathered so far, possibly an empty list.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Controls;
using System.Windows;

namespace WriteSysUtil
{
    public static class MacManage
    {
        public static List<string> GetMacAddress()
        {
            string mac = string.Empty;

            List<string> _macList = new List<string>();

            try
            {
                ManagementObjectSearcher macCollection = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection objectCollection = macCollection.Get();
                foreach (ManagementObject manageObject in objectCollection)
                {
                    // The boolean property's string form is compared, so only adapters reporting
                    // IPEnabled true pass.
                    if (manageObject["IPEnabled"].ToString() == "True")
                    {
                        // A null MacAddress throws here, which the catch turns into an early
                        // return.
                        mac = manageObject["MacAddress"].ToString();
                        if (mac.Trim() != "")
                        {
                            _macList.Add(mac);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return _macList;
        }
    }
}

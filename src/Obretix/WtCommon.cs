using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows;

namespace Obretix
{
    /// <summary>
    /// Miscellaneous helpers for browser launch, paths and machine identity.
    /// </summary>
    public class WtCommon
    {
        /// <summary>
        /// Hands the address to the shell, so a mailto link opens the mail client instead of a
        /// browser.
        /// </summary>
        public static void OpenInternetPageInWindowsBrowser(string internetAddress)
        {
            System.Diagnostics.Process.Start(internetAddress);
        }

        /// <summary>
        /// Returns the directory of the executing assembly with a trailing backslash, unlike
        /// GetDirectoryLocation.
        /// </summary>
        public static string GetExeFileLocation()
        {
            var exeFileLocation = Assembly.GetExecutingAssembly().Location;
            exeFileLocation = exeFileLocation.Substring(0, exeFileLocation.LastIndexOf('\\')) + "\\";
            return exeFileLocation;
        }

        public static string GetDirectoryLocation()
        {
            return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        }

        /// <summary>
        /// Returns the ProcessorId of the last processor enumerated; if the WMI query throws, the
        /// MAC address is used instead.
        /// </summary>
        public static string GetProcessorID()
        {
            string ID = null;

            try
            {
                using (ManagementObjectSearcher mbs = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor"))
                using (ManagementObjectCollection moc = mbs.Get())
                {
                    foreach (ManagementObject mo in moc)
                    {
                        ID = mo["ProcessorId"].ToString();
                    }
                }
            }
            catch (Exception)
            {
                ID = GetMacAddress();
            }

            return ID;
        }

        /// <summary>
        /// Picks the fastest interface whose address has at least 12 hex characters; returns an
        /// empty string when none qualifies.
        /// </summary>
        public static string GetMacAddress()
        {
            string MAC = string.Empty;
            long maxSpeed = -1;

            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                string tempMac = nic.GetPhysicalAddress().ToString();
                if (nic.Speed > maxSpeed &&
                    !string.IsNullOrEmpty(tempMac) &&
                    tempMac.Length >= 12)
                {
                    maxSpeed = nic.Speed;
                    MAC = tempMac;
                }
            }

            return MAC;
        }

        /// <summary>
        /// Recursively copies a directory tree, overwriting existing files; destination must be
        /// non-empty.
        /// </summary>
        public static void CopyDirectory(string source, string destination)
        {
            // A trailing separator is ensured so that file names can be appended directly.
            if (destination[destination.Length - 1] != Path.DirectorySeparatorChar)
            {
                destination += Path.DirectorySeparatorChar;
            }
            if (!Directory.Exists(destination))
            {
                Directory.CreateDirectory(destination);
            }
            String[] files = Directory.GetFileSystemEntries(source);
            foreach (string element in files)
            {
                if (Directory.Exists(element))
                {
                    CopyDirectory(element, destination + Path.GetFileName(element));
                }
                else
                {
                    File.Copy(element, destination + Path.GetFileName(element), true);
                }
            }
        }
    }
}

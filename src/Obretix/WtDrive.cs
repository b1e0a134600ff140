using System;
using System.Collections.Generic;
using System.IO;
using System.Management;

namespace Obretix
{
    /// <summary>
    /// Static helpers for listing logical drives and formatting a volume through WMI.
    /// </summary>
    public class WtDrive
    {
        /// <summary>
        /// Returns every logical drive root, of any type, in the order the system reports them.
        /// </summary>
        public static List<string> GetAllDrives()
        {
            string[] drivesArray = Environment.GetLogicalDrives();
            var list = new List<string>();

            foreach (var drive in drivesArray)
            {
                list.Add(drive);
            }

            return list;
        }

        /// <summary>
        /// Returns the root names of drives whose DriveType matches the requested kind, compared by
        /// enum name text.
        /// </summary>
        public static List<string> GetDrive(WtDriveTypes driveType)
        {
            DriveInfo[] drivesArray = System.IO.DriveInfo.GetDrives();
            List<string> list = new List<string>();

            // Stays empty for a value outside the three cases, and no DriveType name is empty, so
            // the result is then an empty list.
            string expectedDriveInfoType = string.Empty;
            switch (driveType)
            {
                case WtDriveTypes.CDRom:
                {
                    expectedDriveInfoType = "CDRom";
                    break;
                }
                case WtDriveTypes.Fixed:
                {
                    expectedDriveInfoType = "Fixed";
                    break;
                }
                case WtDriveTypes.Removable:
                {
                    expectedDriveInfoType = "Removable";
                    break;
                }
            }

            for (int i = 0; i < drivesArray.Length; i++)
            {
                if (drivesArray[i].DriveType.ToString() == expectedDriveInfoType)
                {
                    list.Add(drivesArray[i].Name);
                }
            }

            return list;
        }

        /// <summary>
        /// Formats the volume with the given letter through the Win32_Volume Format method; the
        /// driveLetter must be like "E:", with no backslash.
        /// </summary>
        public static StatusResult FormatDrive(string driveLetter, string fileSystem = "NTFS", bool quickFormat = true, int clusterSize = 0, string label = "", bool enableCompression = false)
        {
            // Rejects anything other than a letter followed by a colon before the value is placed
            // into the WQL query text.
            if ((driveLetter.Length != 2) || (driveLetter[1] != ':') || (!Char.IsLetter(driveLetter[0])))
            {
                return StatusResult.UNSUCCESSFUL;
            }
            
            string queryString = string.Format("select * from Win32_Volume where DriveLetter = '{0}'", driveLetter);

            using (var s = new ManagementObjectSearcher(queryString))
            {
                using (ManagementObjectCollection results = s.Get())
                {
                    // No matching volume falls through to UNSUCCESSFUL below rather than reporting
                    // success.
                    if (results.Count != 0)
                    {
                        foreach (ManagementObject vi in results)
                        {
                            // Arguments are passed by position, so their order must match the
                            // Format method's parameter order.
                            var output = Convert.ToInt32(vi.InvokeMethod("Format", new object[] { fileSystem,
                                                                                                  quickFormat,
                                                                                                  clusterSize,
                                                                                                  label,
                                                                                                  enableCompression}));
                            // The first nonzero return code ends the loop; success is returned
                            // only after every matching volume formatted with zero.
                            if (output != 0)
                            {
                                switch (output)
                                {
                                    // Return code 3 is mapped to NotEnoughRights; every other
                                    // nonzero code becomes UNSUCCESSFUL.
                                    case 3:
                                    {
                                        return StatusResult.NotEnoughRights;
                                    }
                                    default:
                                    {
                                        return StatusResult.UNSUCCESSFUL;
                                    }
                                }
                            }
                        }
                        return StatusResult.SUCCESS;
                    }
                }
            }

            return StatusResult.UNSUCCESSFUL;
        }
    }
}

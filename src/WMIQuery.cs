using System;
using System.Collections.Generic;
using System.Management;

namespace WMIQuery
{
    /// <summary>
    /// Licensing information of one installed product, as the form shows it
    /// </summary>
    public class ProdInfo
    {
        public string Name;
        public string Architecture;
        public string Channel;                  // e.g. VOLUME_KMSCLIENT
        public string GracePeriod;              // Remaining grace in days, e.g. "25 days"
        public string ProductKey;
        public string LicenseStatus;
        public int RearmCount;
    }

    /// <summary>
    /// Collects the licensing information of Windows and Office through WMI
    /// </summary>
    public static class WMIInfo
    {
        public static List<ProdInfo> products;                  // Products installed, found by the last collection
        public static int minGraceDays;                         // Lowest remaining grace (days) of the products in grace
        public static bool verbose = false;                     // True also reports every WMI property

        private static List<string> keys;                       // Product keys found in the registry
        private static string architecture;                     // Architecture of the OS, shown for every product
        private static readonly string[] statusNames = { "Unlicensed", "Licensed", "OOBGrace", "OOTGrace", "NonGenuineGrace", "Notification", "ExtendedGrace" };

        /// <summary>
        /// Prepares a new collection
        /// </summary>
        /// <param name="keysFound">Product keys found in the registry</param>
        public static void Init(List<string> keysFound)
        {
            keys = keysFound;
            products = new List<ProdInfo>();
        }

        /// <summary>
        /// Adds the operating system to the report
        /// </summary>
        public static void GetOSInfo(RenraLio.DisplayString ds)
        {
            foreach (ManagementBaseObject os in new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem").Get())
            {
                architecture = Convert.ToString(os["OSArchitecture"]);
                ds.AddLine("Operating System: " + os["Caption"]);
                ds.AddLine("Version: " + os["Version"]);
                ds.AddLine("Architecture: " + architecture);
                AddProperties(ds, os);
            }
        }

        /// <summary>
        /// Adds each installed product of a WMI licensing class to the products and to the report
        /// </summary>
        /// <param name="wmiClass">SoftwareLicensingProduct or OfficeSoftwareProtectionProduct</param>
        /// <param name="condition">WHERE clause of the query, or "" for none</param>
        public static void GetLicencesInfo(RenraLio.DisplayString ds, string wmiClass, string condition)
        {
            string query = "SELECT * FROM " + wmiClass + (condition != "" ? " WHERE " + condition : "");
            foreach (ManagementBaseObject mo in new ManagementObjectSearcher(query).Get())
            {
                // Only an installed product has a partial product key
                if (mo["PartialProductKey"] == null)
                    continue;

                string partialKey = mo["PartialProductKey"].ToString();
                string description = Convert.ToString(mo["Description"]);
                uint graceMinutes = Convert.ToUInt32(mo["GracePeriodRemaining"]);
                int graceDays = (int)(graceMinutes / 1440);
                uint status = Convert.ToUInt32(mo["LicenseStatus"]);
                // The description ends with the channel, e.g. "Office 14, VOLUME_KMSCLIENT channel"
                string[] words = description.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);

                ProdInfo prodInfo = new ProdInfo();
                prodInfo.Name = Convert.ToString(mo["Name"]);
                prodInfo.Architecture = architecture;
                prodInfo.Channel = words.Length > 1 ? words[words.Length - 2] : "";
                prodInfo.GracePeriod = graceDays + " days";
                prodInfo.ProductKey = keys.Find(key => key.EndsWith(partialKey)) ?? partialKey;
                prodInfo.LicenseStatus = status < statusNames.Length ? statusNames[status] : status.ToString();
                try
                {
                    prodInfo.RearmCount = Convert.ToInt32(mo["RemainingSkuReArmCount"]);
                }
                catch (ManagementException)
                {
                    // Only some licensing classes have a rearm count
                    prodInfo.RearmCount = 0;
                }
                products.Add(prodInfo);

                // A product with no grace left is activated for good (or unlicensed): it does not count
                if (graceMinutes > 0 && graceDays < minGraceDays)
                    minGraceDays = graceDays;

                ds.AddLine("");
                ds.AddLine("Name: " + prodInfo.Name);
                ds.AddLine("Description: " + description);
                ds.AddLine("Product Key: " + prodInfo.ProductKey);
                ds.AddLine("License Status: " + prodInfo.LicenseStatus);
                ds.AddLine("Remaining Grace: " + prodInfo.GracePeriod);
                AddProperties(ds, mo);
            }
        }

        /// <summary>
        /// In verbose mode, adds every property of a WMI instance to the report
        /// </summary>
        private static void AddProperties(RenraLio.DisplayString ds, ManagementBaseObject mo)
        {
            if (verbose)
                foreach (PropertyData property in mo.Properties)
                    ds.AddLine("    " + property.Name + ": " + property.Value);
        }
    }
}

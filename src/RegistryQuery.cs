using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace RegistryQuery
{
    /// <summary>
    /// Reads the product keys of Windows and Office from the DigitalProductId values of the registry.
    /// </summary>
    public class FromRegistry
    {
        private const string keyDigits = "BCDFGHJKMPQRTVWXY2346789";       // The 24 characters a product key is written with

        /// <summary>
        /// Returns the product keys of Windows and of Office 2010/2013 (32 and 64 bits) found in HKEY_LOCAL_MACHINE
        /// </summary>
        public static List<string> GetAllKeys()
        {
            List<string> keys = new List<string>();
            AddKey(keys, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion", 52);
            foreach (string office in new string[] { @"SOFTWARE\Microsoft\Office", @"SOFTWARE\Wow6432Node\Microsoft\Office" })
            {
                foreach (string version in new string[] { @"\14.0\Registration", @"\15.0\Registration" })
                {
                    using (RegistryKey registration = Registry.LocalMachine.OpenSubKey(office + version))
                    {
                        // Each product installed has its own subkey
                        if (registration != null)
                            foreach (string product in registration.GetSubKeyNames())
                                AddKey(keys, office + version + "\\" + product, 808);
                    }
                }
            }
            return keys;
        }

        /// <summary>
        /// Decodes the DigitalProductId value of a registry key, when it has one, and adds the key to the list
        /// </summary>
        /// <param name="keys">List of the keys found</param>
        /// <param name="keyName">Registry key under HKEY_LOCAL_MACHINE</param>
        /// <param name="offset">Where the 15 bytes of the encoded key start in DigitalProductId</param>
        private static void AddKey(List<string> keys, string keyName, int offset)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
            {
                byte[] id = key == null ? null : key.GetValue("DigitalProductId") as byte[];
                if (id == null)
                    return;
                // The 15 bytes are one little-endian number: each division by 24 gives the next base-24 digit,
                // from the least significant one, which is the last character of the key
                byte[] number = new byte[15];
                Array.Copy(id, offset, number, 0, 15);
                char[] digits = new char[25];
                for (int i = 24; i >= 0; i--)
                {
                    int remainder = 0;
                    for (int j = 14; j >= 0; j--)
                    {
                        remainder = remainder * 256 + number[j];
                        number[j] = (byte)(remainder / 24);
                        remainder %= 24;
                    }
                    digits[i] = keyDigits[remainder];
                }
                string text = new string(digits);
                keys.Add(String.Join("-", text.Substring(0, 5), text.Substring(5, 5), text.Substring(10, 5), text.Substring(15, 5), text.Substring(20, 5)));
            }
        }
    }
}

/*
 * Reads a registry value as a string under HKEY_LOCAL_MACHINE (b) or HKEY_CURRENT_USER (a) through
 * one shared helper. The result is an empty string when the key cannot be opened or the value
 * cannot be read.
 */
using System;
using Microsoft.Win32;

namespace nsoftware.core
{
    internal class ipw80b2
    {
        public string b(String keyPath, String valueName)
        {
            return readValue(Registry.LocalMachine, keyPath, valueName);
        }

        public String a(String keyPath, String valueName)
        {
            return readValue(Registry.CurrentUser, keyPath, valueName);
        }

        private String readValue(RegistryKey root, String keyPath, String valueName)
        {
            String result;
            RegistryKey key = root.OpenSubKey(keyPath);
            if (key == null)
            {
                return String.Empty;
            }
            try
            {
                // GetValue returns null for a missing value, so ToString throws and the catch
                // turns that into an empty string.
                result = key.GetValue(valueName).ToString();
            }
            catch(Exception)
            {
                result = String.Empty;
            }
            return result;
        }

	}
}

/*
 * Builds a device identifier from the Manufacturer value of a USB function driver in the registry
 * and the OEM text from MyDeviceHardID, in the form "DevID:manufacturer[oem]".
 */
using System.Windows.Forms;
using Microsoft.Win32;
using EnvironmentConfig;

namespace UpdaterProject
{

    public class DeviceInfo
    {
        public DeviceInfo()
        {           
        }

        public string GetID()
        {
            // -- DevID:MANUFACTURER[XXXXX]
            string manufacturer = GetManufacturer();
            string oemInfoTextWithSerial = MyDeviceHardID.Device_OemInfo();
            // The second Trim strips null characters left in the OEM text: manufacturer " ABC "
            // and OEM "X1\0\0" give "DevID:ABC[X1]".
            return "DevID:" + manufacturer.Trim() + "[" + oemInfoTextWithSerial.Trim().Trim(new char[] { '\0' }) + "]";
        }

        private string GetManufacturer()
        {
            // Stays "?" if the key or every Manufacturer value is missing, or any registry call
            // throws.
            string manufacturer = "?";
            string functionDriversKey = @"Drivers\USB\FunctionDrivers";
            try
            {
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(functionDriversKey);
                string[] keynames = regkey.GetSubKeyNames();
                regkey.Close();
                foreach (string keyName in keynames)
                {
                    regkey = Registry.LocalMachine.OpenSubKey(functionDriversKey + @"\" + keyName);
                    try
                    {
                        // The first subkey with a Manufacturer value wins; a missing value throws,
                        // and the loop goes on to the next subkey.
                        manufacturer = regkey.GetValue("Manufacturer").ToString();
                        break;
                    }
                    catch
                    {
                        if (regkey != null)
                            regkey.Close();
                    }
                }
                regkey.Close();
            }
            catch
            {

            }

            return manufacturer;
        }
    }//class
}//namespace

/*
 * Asks the device for its OEM information string through a native SystemParametersInfo call in
 * Coredll and returns it as text. When the call fails or throws, it returns a fixed error string
 * instead.
 */
using System;
using System.Runtime.InteropServices; 

namespace EnvironmentConfig
{
    public class MyDeviceHardID
    {
        private const int SPI_GETOEMINFO = 0x102; 
        [DllImport("Coredll")] 
        private static extern bool SystemParametersInfo(int uiAction, int uiParam, byte[] pvParam, int fWinIni); 
        public static string Device_OemInfo() 
        { 
            byte[] buffer = new byte[128]; 
            int structSize = buffer.Length; 
            // Writes the buffer size into the first four bytes before the call.
            BitConverter.GetBytes(structSize).CopyTo(buffer, 0); 
            bool result; 
            try 
            { 
                result = SystemParametersInfo(SPI_GETOEMINFO, structSize, buffer, 0); 
            }
            catch (Exception) 
            { 
               result = false; 
            }
             
         if (result) 
         { 
             // Decodes all 128 bytes as UTF-16, so the result has 64 characters, including any NUL
             // characters left in the unused tail.
             return System.Text.Encoding.Unicode.GetString(buffer,0,structSize); 
         }
          return "Error_get_device"; 
         } 
            
        }
}

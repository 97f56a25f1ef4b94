/*
 * Writes the default gesture configuration file as key:value text lines, filling in application
 * paths from the registry and size thresholds chosen from the primary screen width.
 * WriteDefaultConfig first resolves the suite's application path and the target file path. It then
 * emits every line through WriteString, and GetTouchTaskManagerPath supplies the right-to-left
 * gesture target.
 */
using System;
using PInvokeLibrary;
using System.IO;
using System.Windows.Forms;
using CommonDialog;
using Microsoft.Win32;

namespace TouchControl_configuration
{
    public class Config
    {
        /// <summary>
        /// Appends CRLF and writes each character as its low byte, so the file holds one byte per
        /// character with no encoding preamble.
        /// </summary>
        private static void WriteString(FileStream fs, string s)
        {
            s += "\r\n";
            foreach (char c in s)
                fs.WriteByte((byte)c);
        }

        public static string GetTouchTaskManagerPath()
        {
            // Stays empty when the key is absent, and the AppPath lookup also defaults to empty,
            // so the config line then ends right after the colon.
            string taskManagerPath = "";
            RegistryKey rkTouchTaskManager = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\JalnoVex\TouchCommander\TouchTaskManager\", true);
            if (rkTouchTaskManager != null)
            {
                taskManagerPath = rkTouchTaskManager.GetValue("AppPath", "") as string;
                rkTouchTaskManager.Close();
            }
            return taskManagerPath;
        }


        public static void WriteDefaultConfig()
        {
            EnvironmentConfig.DataValue.ProductInfo pInfo = null;

            pInfo = TouchCommanderEnviromentConfig.TouchCommanderSuiteRegistryConfigInfo.CreateComponentProductInfo(TouchCommanderEnviromentConfig.TouchCommanderRegistryInfo.ComponentSubSuiteKey);
            string touchCommanderAppPath = pInfo.ApplicationPath;

            TouchCommanderEnviromentConfig.TouchControlEnviromentManager enviromentManager = new TouchCommanderEnviromentConfig.TouchControlEnviromentManager();
            string configFilePath = enviromentManager.TouchControlConfigPath;

            FileStream fs = null;

            // FileMode.Create truncates an existing file, so earlier settings are fully replaced;
            // any exception while writing is swallowed, and whatever was already written stays on
            // disk.
            try
            {
                //создание файла-конфига
                fs = new FileStream(configFilePath, FileMode.Create);

                WriteString(fs, "; FTouchFlo configuration file");
                WriteString(fs, "ReplaceHtcCube:0");
                WriteString(fs, "Delay:100");
                WriteString(fs, "GestureWaitingDelay:500");
                WriteString(fs, "DisableScroll:0");
                // The up-down gesture launches a helper executable from the same directory as the
                // main application.
                WriteString(fs, "UpDownApp:" + Path.GetDirectoryName(touchCommanderAppPath) + @"\" + @"SlideMinimize.exe");
                WriteString(fs, "UpDownAppCmdLine:");
                WriteString(fs, "DownUpApp:" + touchCommanderAppPath);
                WriteString(fs, "DownUpAppCmdLine:");
                WriteString(fs, "LeftRightApp:");
                WriteString(fs, "LeftRightAppCmdLine:");
                WriteString(fs, "RightLeftApp:" + GetTouchTaskManagerPath());
                WriteString(fs, "RightLeftAppCmdLine:");
                WriteString(fs, "Exclude:TouchCommander.exe");
                WriteString(fs, "Exclude:PocketCM.exe");
                WriteString(fs, "Exclude:TomTom Navigator");
                WriteString(fs, "Exclude:Flash lite");
                WriteString(fs, "Exclude:iContact.exe");
                WriteString(fs, "Exclude:jmm.exe");
                WriteString(fs, "Exclude:Picsel Browser");
                WriteString(fs, "Exclude:TouchTaskManager.exe");
                WriteString(fs, "Exclude:Create Ringtone.exe");
                WriteString(fs, "ExcludeIM:Transcriber");
                
                int curWidth = Screen.PrimaryScreen.Bounds.Width;
                // Widths 480 and 640 select the doubled thresholds. At width 480 the border is 80,
                // the tunnel max width 300 and the min length 200; at width 240 they are 40, 150
                // and 100.
                bool qVGA = ((curWidth == 640) || (curWidth == 480));
                WriteString(fs, "GestureBorderWidth:" + ((qVGA) ? "80" : "40"));
                WriteString(fs, "GestureTunnelMaxWidth:" + ((qVGA) ? "300" : "150"));
                WriteString(fs, "GestureTunnelMinLength:" + ((qVGA) ? "200" : "100"));
                WriteString(fs, "DrawTail:0");

            }
            catch (Exception) { };
            // Closing outside the try means the stream is still released after a swallowed
            // exception.
            if (fs != null)
                fs.Close();
        }

    }
}
